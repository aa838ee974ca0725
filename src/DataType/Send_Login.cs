/*
 * Groups the login exchange into nested classes: Send carries the credentials and client identity
 * sent to the server, Get holds the server's reply, and Keyword pairs a search engine and URL with
 * a keyword count. Send's Password holds the MD5 digest string of the password, not the plain
 * text. Get reports success through Islogin and a failure reason through Error, which may be
 * empty. Of Get's collections, only UrlList exists after construction; BaseConfig and
 * SiteToolGropList stay null until something assigns them.
 */
namespace DataType
{
    /// <summary>
    /// 登录
    /// </summary>
    public class Send_Login
    {
        /// <summary>
        /// 用户登录的请求模型
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码的md5加密后的字符
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 客户编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 客户端编码
            /// </summary>
            public System.Guid SiteID { get; set; }
            /// <summary>
            /// 系统版本号
            /// </summary>
            public string Version { get; set; }
        }

        /// <summary>
        /// 用户登录的返回结果模型
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 网址列表
            /// </summary>
            public System.Collections.Generic.List<Model.Client.UrlInfo> UrlList { get; set; }
            /// <summary>
            /// 是否登录成功
            /// </summary>
            public bool Islogin { get; set; }
            /// <summary>
            /// 是否提交获取配置
            /// </summary>
            public bool IsInfo { get; set; }
            /// <summary>
            /// 错误消息 可以为空
            /// </summary>
            public string Error { get; set; }
            /// <summary>
            /// 基础配置
            /// </summary>
            public Model.Client.BaseConfigInfo BaseConfig { get; set; }
            /// <summary>
            /// 组件组信息
            /// </summary>
            public System.Collections.Generic.List<Model.SiteToolGroup> SiteToolGropList { get; set; }

            /// <summary>
            /// Only UrlList is initialised here, so code reading a fresh Get must still check
            /// BaseConfig and SiteToolGropList for null.
            /// </summary>
            public Get()
            {
                // Starting with an empty list lets callers enumerate or add to UrlList without a
                // null check, even when a reply names no sites.
                UrlList = new System.Collections.Generic.List<Model.Client.UrlInfo>();
            }
        }
        /// <summary>
        /// 搜索引擎和关键詞单元
        /// </summary>
        public class Keyword
        {
            /// <summary>
            /// 搜索引擎
            /// </summary>
            public string Searchenginers { get; set; }

            /// <summary>
            /// 关键词数量
            /// </summary>
            public int KeywordsNum { get; set; }

            /// <summary>
            /// 网址
            /// </summary>
            public string Url { get; set; }
        }
    }
}
