namespace Model.Client
{
    /// <summary>
    /// 请求处理结果
    /// </summary>
    public class ResultData<T>
    {
        /// <summary>
        /// 提示消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 请求处理结果
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 是否出错
        /// </summary>
        public bool IsError { get; set; }
    }
}
