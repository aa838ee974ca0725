using System;
using System.Collections.Generic;
using Model.Client;

namespace DataType
{
    /// <summary>
    /// 委托查询
    /// </summary>
    public class Send_DelegateSeo
    {
        /// <summary>
        /// 提交到WEBAPI
        /// </summary>
        public class Send
        {
            #region 发送参数

            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 客户端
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
            /// 版本号
            /// </summary>
            public string Version { get; set; }

            /// <summary>
            /// 关键字列表
            /// </summary>
            public List<CheckKey> List { get; set; }
            /// <summary>
            /// 提交域名
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public int Price { get; set; }
            #endregion
        }

        /// <summary>
        /// 返回
        /// </summary>
        public class Get
        {
            #region 返回参数
            /// <summary>
            /// true：成功，false，失败
            /// </summary>
            public bool Status { get; set; }
            /// <summary>
            /// 消息
            /// </summary>
            public string Message { get; set; } 
            #endregion
        }
    }
}
