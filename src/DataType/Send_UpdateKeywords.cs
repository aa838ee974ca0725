/*
 * Uploads keyword ranking results. Send carries the client number, login, client type and version,
 * the integer values Action, Days and Rate, and a list of Model entries that each pair a keyword
 * Guid with its rank. Get reports through IsError whether anything failed, and Error describes the
 * keywords that were not updated.
 */
using System;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// Only a container for the Model, Send and Get types.
    /// </summary>
    public class Send_UpdateKeywords
    {
        /// <summary>
        /// One ranking result; KeyRank is a plain int, so an entry built without setting it carries
        /// 0.
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 关键词编号
            /// </summary>
            public System.Guid KeywordID { get; set; }
            /// <summary>
            /// 关键词的排名
            /// </summary>
            public int KeyRank { get; set; }
        }

        public class Send
        {
            /// <summary>
            /// 客户编号
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 软件版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 动作
            /// </summary>
            public int Action { get; set; }
            /// <summary>
            /// 更新天数
            /// </summary>
            public int Days { get; set; }
            /// <summary>
            /// 更新频率
            /// </summary>
            public int Rate { get; set; }
            /// <summary>
            /// 模型列表
            /// </summary>
            public List<Model> ModelList { get; set; }

            public Send()
            {
                // Starts empty so rankings can be appended directly, as Send_TaskInfo.Send does; a
                // Send with no entries is still a complete object.
                ModelList = new List<Model>();
            }
        }

        /// <summary>
        /// 更新接收数据类
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否存在错误
            /// </summary>
            public bool IsError { get; set; }
            /// <summary>
            /// 没有更新的关键词描述
            /// </summary>
            public string Error { get; set; }
        }
    }
}
