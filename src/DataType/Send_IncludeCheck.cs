/*
 * Pairs a request and reply for asking the server whether one page, identified by its Guid UrlID,
 * is indexed under a given service type. Send carries the account, client and site identity plus
 * the page and service type, and Get holds the server's Result. Both constructors fill in
 * defaults, so a freshly built instance never has an unset service type or a null Result.
 */
using System;

namespace DataType
{
    /// <summary>
    /// 收录查询
    /// </summary>
    public class Send_IncludeCheck
    {
        /// <summary>
        /// 发送
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 账户
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 站点ID
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 站点版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 网页ID
            /// </summary>
            public Guid UrlID { get; set; }
            /// <summary>
            /// 服务类型（同收录服务）
            /// </summary>
            public Common.IncludeType IncludeType { get; set; }

            /// <summary>
            /// Presets the service type, so a caller that fills in only the credentials and UrlID
            /// still sends a defined IncludeType; any later assignment replaces it.
            /// </summary>
            public Send()
            {
                this.IncludeType = Common.IncludeType.快速收录;
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 结果
            /// </summary>
            public Model.ResultInfo Result { get; set; }


            /// <summary>
            /// A reply built with this constructor starts with an empty ResultInfo, so reading
            /// Result before the server's answer is filled in finds an object, not null; a later
            /// assignment can still set it to null.
            /// </summary>
            public Get()
            {
                this.Result = new Model.ResultInfo();
            }
        }
    }
}
