using System;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// 上传的不在排名的关键词
    /// </summary>
    public class Send_NoRankKeyWord
    {
        /// <summary>
        /// 发送未上排名的关键词统计
        /// </summary>
        public class Send
        {
            #region user
            /// <summary>
            /// 用户登陆的用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 用户登陆的密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 用户登陆的客户编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 客户端编码
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 客户端版本号
            /// </summary>
            public string Version { get; set; }
            #endregion


            /// <summary>
            /// 列表
            /// </summary>
            public List<Model.Client.NoRankKeyWord> List { get; set; }

            /// <summary>
            /// 未匹配到数据的关键词的价格
            /// </summary>
            public int Price { get; set; }
        }

        /// <summary>
        /// 返回数据模型
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 返回上传的状态
            /// </summary>
            public bool Status { get; set; }

            /// <summary>
            /// 上传错误的提示消息，如果成功为NULL
            /// </summary>
            public string Message { get; set; }

        }
    }
}
