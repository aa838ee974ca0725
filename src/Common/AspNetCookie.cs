/*
 * The form field names of the client-server channel: the action (an IOAction name) and the data.
 */
namespace Common
{
    public class AspNetCookie
    {
        public const string SEOClientAction = "action";
        public const string SEOClientData = "data";
    }
}
