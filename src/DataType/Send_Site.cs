/*
 * Carries a website submission to the server and the server's answer. Send bundles the site's
 * address, display name and title, a login, and Guid identifiers for the large and small category,
 * the site source, the province and the city. It also carries the client number, type and version.
 * Get returns whether the site was added, an error text and the site's Guid. Every Guid property
 * starts as Guid.Empty, so a category or region left unset is sent as that value rather than being
 * left out.
 */
using System;
using Common;

namespace DataType
{
    /// <summary>
    /// Only a container that lets the request and reply share one name; callers create
    /// Send_Site.Send and read Send_Site.Get, and this outer class is never instantiated with data.
    /// </summary>
    public class Send_Site
    {
        /// <summary>
        /// 站点发送数据类
        /// </summary>
        public class Send
        {
            /// <summary>
            /// URL
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// URL名称
            /// </summary>
            public string UrlName { get; set; }
            /// <summary>
            /// 标题
            /// </summary>
            public string Title { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string PassWord { get; set; }
            /// <summary>
            /// 大类
            /// </summary>
            public System.Guid BigType { get; set; }
            /// <summary>
            /// 小类
            /// </summary>
            public System.Guid SmallType { get; set; }
            /// <summary>
            /// 站点来源
            /// </summary>
            public System.Guid SiteType { get; set; }
            /// <summary>
            /// 省
            /// </summary>
            public System.Guid Privince { get; set; }
            /// <summary>
            /// 市
            /// </summary>
            public System.Guid City { get; set; }
            /// <summary>
            /// 版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public ClientType ClientType { get; set; }
        }
        /// <summary>
        /// 站点接收数据类
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否新增
            /// </summary>
            public bool IsAdd { get; set; }
            /// <summary>
            /// 错误描述
            /// </summary>
            public string Error { get; set; }
            /// <summary>
            /// 站点ID
            /// </summary>
            public System.Guid Id { get; set; }
        }
    }
}
