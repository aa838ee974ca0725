using System;
using System.Web;
using Newtonsoft.Json;
using Common;
using Model;
using System.Data.Sql;
using System.Data.SqlClient;

namespace DataType
{
    /// <summary>
    /// 获取百度收录URL操作
    /// </summary>
    public class Get_BdIncludeUrls
    {
        /// <summary>
        /// 发送结构
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 账号
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 客户端编号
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

        /// <summary>
        /// 获取结构
        /// </summary>
        public class Get
        {
        }
    }
}
