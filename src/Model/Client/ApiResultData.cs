/*
 * Wraps a service reply: a message, a status code and a typed payload.
 */
namespace Model.Client
{
    public class ApiResultData<T>
    {
        public string Msg { get; set; }
        public T Data { get; set; }
        public int Status { get; set; }
    }
}
