/*
 * Pairs a request and reply for submitting a page the server reported as not indexed. The page is
 * named by its Url string rather than by a Guid as in the include check. Send adds the URL and
 * service type to the shared account, client and site fields, and Get carries the server's Result.
 */
using System;

namespace DataType
{
    /// <summary>
    /// 服务器发送未收录URL
    /// </summary>
    public class Send_IncludeUrl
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
            /// 查询的URL
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// 服务类型（同收录服务）
            /// </summary>
            public Common.IncludeType IncludeType { get; set; }


            /// <summary>
            /// As in the include-check request, IncludeType defaults to 快速收录, so a request that
            /// never sets it still names a service.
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
            /// A new reply starts with an empty ResultInfo rather than null, matching the other
            /// include replies.
            /// </summary>
            public Get()
            {
                this.Result = new Model.ResultInfo();
            }
        }
    }
}
