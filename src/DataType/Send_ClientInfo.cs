using System;

namespace DataType
{
    /// <summary>
    /// 客户端信息
    /// </summary>
    public class Send_ClientInfo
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
            /// 版本号
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 站点ID
            /// </summary>
            public Guid SiteID { get; set; }
       
            #endregion
        }

        /// <summary>
        /// 返回客户端
        /// </summary>
        public class Get
        {
            #region 返回参数
            /// <summary>
            /// true：成功，false，失败
            /// </summary>
            public bool Result { get; set; }
            #endregion
        }
    }
}
