/*
 * Request and reply pair for fetching keywords that have no ranking for a site. The caller fills
 * Send with credentials, version, client type, client number and main site ID. It then reads the
 * outcome from Get, where Status and Message describe the result and List holds the keywords.
 */
using Common;
using System;
using System.Collections.Generic;

namespace DataType
{
    public class Get_NoRankKeyWord
    {
        public Get_NoRankKeyWord()
        {
        }

        /// <summary>
        /// SiteID is a string here, unlike the Guid used for the site ID in Get_SiteConfig.Send.
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 软件版本号
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public ClientType ClientType { get; set; }
            /// <summary>
            /// 主站点id
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }

        }

        /// <summary>
        /// List is not initialised, so it stays null unless assigned.
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 服务端返回数据
            /// </summary>
            public List<Model.Client.NoRankKeyWord> List { get; set; }
            /// <summary>
            /// 服务端返回状态
            /// </summary>
            public bool Status { get; set; }
            /// <summary>
            /// 服务端返回信息
            /// </summary>
            public string Message { get; set; }
        }

    }
}
