using System;

namespace DataType
{
    /// <summary>
    /// 提交百度收录
    /// </summary>
    public class Send_BdInclude
    {
        /// <summary>
        /// 提交到WEBAPI
        /// </summary>
        public class Send
        {
            #region 发送参数
            /// <summary>
            /// URLs地址
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 客户端标识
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
            #endregion
        }

        /// <summary>
        /// 返回客户端
        /// </summary>
        public class Get
        {
            #region 返回参数
            /// <summary>
            /// 执行结果
            /// </summary>
            public bool IsSuc { get; set; } 
            /// <summary>
            /// 返回的消息
            /// </summary>
            public string Info { get; set; }
            #endregion
        }
    }
}
