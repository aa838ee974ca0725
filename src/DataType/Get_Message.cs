/*
 * Request and reply shapes for fetching messages: Send carries account credentials and client
 * identity, and Get returns message titles along with an unread count.
 */
using System.Collections.Generic;

namespace DataType
{
    public class Get_Message
    {
        public class Model
        {
            /// <summary>
            /// 标题
            /// </summary>
            public string Title { get; set; }
        }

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
            /// 客户端版本
            /// </summary>
            public string Version { get; set; }
        }

        public class Get
        {
            public List<Model> List { get; set; }

            /// <summary>
            /// Nothing ties this value to List, so it need not equal the number of items held
            /// there.
            /// </summary>
            public int NoReadCount { get; set; }

            public Get()
            {
                // Starts as an empty list rather than null, so a reply with no messages can be
                // iterated without a null check.
                List = new List<Model>();
            }
        }
    }
}
