/*
 * Declares the request and reply shapes for the site-inclusion call, a plain pair of property bags
 * with no logic: Send carries the site address together with the account and client identity, and
 * Get carries the outcome.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using Common;
using Model;
using System.Data.Sql;
using System.Data.SqlClient;

namespace DataType
{
    //获取需要搜索以便包含的搜索地址
    /// <summary>
    /// 获取需要搜索以便包含的搜索地址
    /// </summary>
    public class Get_BdIncludeResult
    {
        /// <summary>
        /// Request body: the site Url plus the same credential and client identity fields the other
        /// requests send; nothing here checks or fills them, so the caller must set each property.
        /// </summary>
        public class Send
        {
            /// <summary>
            /// 用户自己的站点Url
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
        /// Reply: IsSuc reports the outcome and Info carries the accompanying text; they start as
        /// false and null until assigned.
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 是否成功
            /// </summary>
            public bool IsSuc { get; set; }
            /// <summary>
            /// 信息
            /// </summary>
            public string Info { get; set; }
        }
    }
}
