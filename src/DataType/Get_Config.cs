/*
 * Declares the configuration call, in which the client sends its identity and credentials and gets
 * back timing periods, score limits, supported search engines, a URL pattern and update addresses.
 * Each supported engine arrives as one nested Model entry in the reply's list, with its id, name,
 * keyword-check URL and home page. The reply's constructor seeds defaults, so a reply whose score
 * limits or engine list were never assigned still has non-zero limits and a non-null list.
 */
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
    /// Inside this class the name Model resolves to the nested class rather than to the imported
    /// Model namespace, which is why ModelList holds these engine entries.
    /// </summary>
    public class Get_Config
    {
        /// <summary>
        /// 模型
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 编号
            /// </summary>
            public Guid Id { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string SearchEngineName { get; set; }
            /// <summary>
            /// URL
            /// </summary>
            public string UrlForCheckKeywords { get; set; }
            /// <summary>
            /// 首页
            /// </summary>
            public string SearchEngineHomePage { get; set; }
        }

        /// <summary>
        /// 发送结构
        /// </summary>
        public class Send
        {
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
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Password { get; set; }
        }

        /// <summary>
        /// 获取结构
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 客户端更新周期
            /// </summary>
            public int ClientUpdateInfoSpan { get; set; }
            /// <summary>
            /// 客户端获取任务周期
            /// </summary>
            public int ClientTasksSpan { get; set; }
            /// <summary>
            /// 客户端网络错误退出周期
            /// </summary>
            public int ClientNetErrorSpan { get; set; }
            /// <summary>
            /// 生产URL的网站
            /// </summary>
            public int AddUrls { get; set; }
            /// <summary>
            /// 用户等级
            /// </summary>
            public int UserLevel { get; set; }
            /// <summary>
            /// 客户端每天用分数
            /// </summary>
            public int ScoreUsedPerDay { get; set; }
            /// <summary>
            /// 客户端作弊警告分数
            /// </summary>
            public int ScoreSeoWarning { get; set; }
            /// <summary>
            /// 支持的搜索引擎前缀
            /// </summary>
            public List<Model> ModelList { get; set; }
            /// <summary>
            /// URL正则表达式
            /// </summary>
            public string UrlRegex { get; set; }
            /// <summary>
            /// 软件更新地址
            /// </summary>
            public string SoftUpdate { get; set; }
            /// <summary>
            /// 更新地址
            /// </summary>
            public string SoftUpdateAgent { get; set; }

            /// <summary>
            /// Runs for every new reply; properties not set here keep their type defaults, so the
            /// three period fields, AddUrls and UserLevel start at 0 and the string fields at null.
            /// </summary>
            public Get()
            {
                // Starts the daily score usage at 1 rather than 0, so a reply that never had it
                // assigned still reports a non-zero value.
                ScoreUsedPerDay = 1;
                // Gives the warning score the same non-zero starting value.
                ScoreSeoWarning = 1;
                // An empty list up front means code walking ModelList, for example in a foreach,
                // sees zero engines instead of null; assigning the property later replaces this
                // list.
                ModelList = new List<Model>();
            }
        }
    }
}
