/*
 * Defines the message a reseller sends to renew a licence key and the reply it receives, as two
 * nested classes that only hold properties. The caller fills Send with the account login, the
 * software version, the client type and number, the site and the KeyId of the key to renew. Get
 * returns a Status flag with explanatory text in Message.
 */
using System;
using Common;

namespace DataType
{
    /// <summary>
    /// Has no members of its own and only groups the pair, so callers write
    /// Send_RenewalKeyDelegate.Send and Send_RenewalKeyDelegate.Get.
    /// </summary>
    public class Send_RenewalKeyDelegate
    {
        /// <summary>
        /// 系统经销商续费Key发送数据类
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 用户密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 软件版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public ClientType ClientType { get; set; }
            /// <summary>
            /// 站点ID
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// KeyId编号
            /// </summary>
            public System.Guid KeyId { get; set; }
        }

        /// <summary>
        /// 系统经销商续费Key接收数据类
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 执行状态
            /// </summary>
            public bool Status { get; set; }
            /// <summary>
            /// 消息
            /// </summary>
            public string Message { get; set; }
        }
    }
}
