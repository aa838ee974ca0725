/*
 * Sets how often the server checks one of the user's sites (Dal.Urls.SetTime): Send carries the
 * account and client fields with the site in Url, Get the server's result.
 */
namespace DataType
{
    /// <summary>
    /// URL频率设置
    /// </summary>
    public class Send_UrlRate
    {
        public class Send
        {
            public string UserName { get; set; }
            public string Password { get; set; }
            public string ClientNo { get; set; }
            public Common.ClientType ClientType { get; set; }
            public string Version { get; set; }
            /// <summary>
            /// 网址及其频率
            /// </summary>
            public Model Url { get; set; }
        }

        public class Model
        {
            public string Url { get; set; }
            /// <summary>
            /// 每天查询次数
            /// </summary>
            public int Rate { get; set; }
        }

        public class Get
        {
            public bool IsSuc { get; set; }
            public string Info { get; set; }
        }
    }
}
