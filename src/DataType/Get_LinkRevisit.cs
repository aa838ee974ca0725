/*
 * Request and reply shapes for fetching URL data. Send carries account credentials, client
 * identity, a site ID and the target URL, and Get returns a list of URL records with a result
 * record. Get creates both members in its constructor, so callers can use them without null
 * checks.
 */
using System.Collections.Generic;

namespace DataType
{
    public class Get_LinkRevisit
    {
        public class Send
        {
            /// <summary>
            /// 会员系统登录账号
            /// </summary>
            public string UserName { get; set; }

            /// <summary>
            /// 会员系统登录密码
            /// </summary>
            public string Password { get; set; }

            /// <summary>
            /// 客户端编码
            /// </summary>
            public string ClientNo { get; set; }

            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }

            /// <summary>
            /// 会员系统唯一ID
            /// </summary>
            public string SiteID { get; set; }

            /// <summary>
            /// 客户端版本
            /// </summary>
            public string Version { get; set; }
            
            /// <summary>
            /// SEO数据类型
            /// </summary>
            public Common.IncludeType IncludeType { get; set; }
            
            /// <summary>
            /// 完整URL
            /// </summary>
            public string Url { get; set; }

            public Send()
            {
                // Defaults the data type to 反链回访, so a request that never sets IncludeType still
                // asks for that kind; callers can overwrite it after construction.
                IncludeType = Common.IncludeType.反链回访;
            }
        }

        public class Get
        {
            public List<Model.IncludeUrlInfo> Urls { get; set; }

            public Model.ResultInfo Result { get; set; }

            public Get()
            {
                // Starts as an empty list rather than null, so a reply with no URLs can be
                // enumerated directly.
                Urls = new List<Model.IncludeUrlInfo>();
                Result = new Model.ResultInfo();
            }
        }
    }
}
