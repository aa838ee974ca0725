/*
 * Pairs a request and reply for fetching the outcome of an earlier indexing task by its Guid
 * TaskID. Send has the same account, client and site fields as the other include messages but no
 * page or service type. It also has no constructor, so each unset property keeps its type default.
 * Get starts with a fresh ResultInfo.
 */
using System;

namespace DataType
{
    /// <summary>
    /// 获取任务结果
    /// </summary>
    public class Send_IncludeTask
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
            /// 任务ID
            /// </summary>
            public Guid TaskID { get; set; }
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
            /// Result is created here, so a new reply is never left with a null Result before the
            /// server's data is copied in.
            /// </summary>
            public Get()
            {
                this.Result = new Model.ResultInfo();
            }
        }
    }
}
