/*
 * Request and reply shapes for two service calls: each outer class nests a Send that the client
 * fills with credentials and client identity, and a Get that carries back a success flag and a
 * message.
 */
using System;

namespace DataType
{
    public class Send_AddEndDayKeyDelegate
    {
        public class Send
        {
            public string UserName { get; set; }
            public string Password { get; set; }

            /// <summary>
            /// 版本
            /// </summary>
            public string Version { get; set; }

            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// A string here but a Guid in Send_UpdateUserInfo.Send, so one site value needs
            /// converting between the two.
            /// </summary>
            public string SiteID { get; set; }
            public string ClientNo { get; set; }
            /// <summary>
            /// Stays Guid.Empty unless set, since Guid is a value type.
            /// </summary>
            public Guid KeyId { get; set; }
        }
        /// <summary>
        /// An unset Status stays false, so it reads as failure.
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 返回结果
            /// </summary>
            public Boolean Status { get; set; }
            /// <summary>
            /// 消息
            /// </summary>
            public string Message { get; set; }
        }
    }
    public class Send_UpdateUserInfo
    {
        /// <summary>
        /// Carries no key; the account is named by UserName and Password alone.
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
            /// 站点ID
            /// </summary>
            public Guid SiteID { get; set; }

            /// <summary>
            /// 终端型号
            /// </summary>
            public Common.ClientType ClientType { get; set; }

            /// <summary>
            /// 版本
            /// </summary>
            public string Version { get; set; }

            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }
        }
        /// <summary>
        /// Same shape as Send_AddEndDayKeyDelegate.Get, so both replies are read the same way.
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 返回结果
            /// </summary>
            public Boolean Status { get; set; }
            /// <summary>
            /// 消息
            /// </summary>
            public string Message { get; set; }
        }
    }



}
