using System;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Common;
using Model;
using System.Data.Sql;
using System.Data.SqlClient;

namespace DataType
{
    /// <summary>
    /// 获取委托优化秘钥操作
    /// </summary>
    public class Get_DelegateSeo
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
            /// 客户端版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 站点编号，用户自己的外部网站数据编号
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 客户端编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 秘钥可用状态,0表示成功写入秘钥，1为秘钥问题，2为其他问题
            /// </summary>
            public int KeyStatus { get; set; }
        }

        /// <summary>
        /// 获取结构
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 返回的秘钥列表
            /// </summary>
            public List<KeyDelegate> List { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public bool Status { get; set; }
            /// <summary>
            /// 提示信息
            /// </summary>
            public string Message { get; set; }
        }
    }
}
