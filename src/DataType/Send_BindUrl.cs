using System;

namespace DataType
{
    /// <summary>
    /// 将匹配URL与对应的用户相关联，实现其父子域名的自动判定（如果用户需要提交自己站点的URL，则先进行此步操作）
    /// </summary>
    public class Send_BindUrl
    {
        /// <summary>
        /// 提交到WEBAPI
        /// </summary>
        public class Send
        {
            #region 发送参数
            /// <summary>
            /// 提交URL
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// Seo工具提供的站点ID
            /// </summary>
            public Guid Id { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 客户端标识
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 站点ID
            /// </summary>
            public Guid SiteID { get; set; }
            /// <summary>
            /// 版本号
            /// </summary>
            public string Version { get; set; }
            #endregion
        }

        /// <summary>
        /// 返回客户端
        /// </summary>
        public class Get
        {
            #region 返回参数
            /// <summary>
            /// 是否成功
            /// </summary>
            public bool IsBind { get; set; } 
            /// <summary>
            /// 错误信息
            /// </summary>
            public string Error { get; set; }
            #endregion
        }
    }
}
