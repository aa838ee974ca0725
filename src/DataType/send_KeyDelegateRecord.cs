/*
 * Pairs a request and reply for recording one keyword's rank on one day. Send names the keyword by
 * Guid KeyId and carries DayTime and Rank beside the account, client and site fields. Get reports
 * the outcome as a Status bool with a Message, not the ResultInfo the include messages use.
 * Neither class has a constructor, so unset fields keep their type defaults: Rank 0, Status false,
 * null strings.
 */
using System;

namespace DataType
{
    /// <summary>
    /// The outer class only groups the nested Send and Get and has no members of its own.
    /// </summary>
    public class send_KeyDelegateRecord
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
            /// 版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 版本类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 站点ID
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 关键词ID
            /// </summary>
            public Guid KeyId { get; set; }
            /// <summary>
            /// 日期
            /// </summary>
            public DateTime DayTime { get; set; }
            /// <summary>
            /// 排名
            /// </summary>
            public int Rank { get; set; }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public class Get
        {
            
            /// <summary>
            /// 是否成功
            /// </summary>
            public bool Status { get; set; }
            /// <summary>
            /// 返回信息
            /// </summary>
            public string Message { get; set; }
        }
    }
}
