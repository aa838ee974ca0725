/*
 * Request for proxies from the server; Send identifies the client only by number, type and
 * version, with no user credentials.
 */
using Common;
using System;

namespace DataType
{
    public class Get_Proxy
    {
        public Get_Proxy()
        {
        }

        public class Send
        {
            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public ClientType ClientType { get; set; }
            /// <summary>
            /// 软件版本号
            /// </summary>
            public string Version { get; set; }
        }
    }
}
