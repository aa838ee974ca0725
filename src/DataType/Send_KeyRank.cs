/*
 * Pairs a request and reply for reporting the query ranks of many keywords in one call. Send holds
 * the client and account fields and a KeywordList of nested Model entries, each a string KeywordID
 * with its Rank. Unlike the other messages, it carries no SiteID. Get signals failure through
 * IsError and Error, the opposite sense of the Status flag in the daily rank record.
 */
using System;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// 排名返利金
    /// </summary>
    public class Send_KeyRank
    {
        /// <summary>
        /// 发送关键词实体
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 关键词ID
            /// </summary>
            public string KeywordID { get; set; }
            /// <summary>
            /// 查询排名
            /// </summary>
            public int Rank { get; set; }
        }

        /// <summary>
        /// 发送
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 用户ID
            /// </summary>
            public string ClientNo { get; set; }
            /// <summary>
            /// 客户端类型
            /// </summary>
            public Common.ClientType ClientType { get; set; }
            /// <summary>
            /// 版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 账户
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
            /// <summary>
            /// 关键词查询信息列表
            /// </summary>
            public List<Model> KeywordList { get; set; }

            /// <summary>
            /// KeywordList is created empty, so callers can add entries right away without a null
            /// check. Inside this class, Model resolves to the nested class, not to the Model
            /// namespace that holds ResultInfo in the other messages.
            /// </summary>
            public Send()
            {
                // An empty list means a request that reports no keywords; nothing here rejects
                // that case.
                this.KeywordList = new List<Model>();
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否有错误
            /// </summary>
            public bool IsError { get; set; }
            /// <summary>
            /// 错误描述
            /// </summary>
            public string Error { get; set; }
        }
    }
}
