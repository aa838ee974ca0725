/*
 * Defines plain message shapes for adding keywords: Send bundles account and client details,
 * search settings and a list of Model entries, each describing one keyword with its address, rank,
 * titles, engine and metrics, while Get holds the reply. The outer class has only an empty
 * constructor and serves as a grouping, so callers write Send_Keywords.Send, Send_Keywords.Get and
 * Send_Keywords.Model. Every member is a field-backed property with no validation, so null
 * strings, negative numbers and duplicate entries pass through unchanged. Only Send's constructor
 * sets defaults; every other field starts at its type's default.
 */
using System;
using System.Collections.Generic;

namespace DataType
{
    /// <summary>
    /// 添加关键词
    /// </summary>
    public class Send_Keywords
    {
        /// <summary>
        /// Sets nothing, because the outer class holds no fields of its own.
        /// </summary>
        public Send_Keywords()
        {

        }

        /// <summary>
        /// A fresh entry has null strings, zero for every int and false for IsChecked, so a caller
        /// that fills only Url and Keywords sends zero for Ranking, IncludeNum, Competitor and E.
        /// </summary>
        public class Model
        {
            /// <summary>
            /// 是否选中
            /// </summary>
            private bool isChecked;
            public bool IsChecked
            {
                get { return isChecked; }
                set { isChecked = value; }
            }

            /// <summary>
            /// URL网址
            /// </summary>
            private string url;
            public string Url
            {
                get { return url; }
                set { url = value; }
            }

            /// <summary>
            /// 关键词
            /// </summary>
            private string keywords;
            public string Keywords
            {
                get { return keywords; }
                set { keywords = value; }
            }

            /// <summary>
            /// 关键词排名
            /// </summary>
            private int ranking;
            /// <summary>
            /// Any int is accepted, including zero and negatives, so whatever range the other side
            /// expects has to be kept by the caller.
            /// </summary>
            public int Ranking
            {
                get { return ranking; }
                set { ranking = value; }
            }

            /// <summary>
            /// 抓取标题
            /// </summary>
            private string title;
            public string Title
            {
                get { return title; }
                set { title = value; }
            }

            /// <summary>
            /// URL前缀
            /// </summary>
            private string urlPrefix;
            public string UrlPrefix
            {
                get { return urlPrefix; }
                set { urlPrefix = value; }
            }

            /// <summary>
            /// 搜索页数
            /// </summary>
            private int includeNum;
            /// <summary>
            /// Stored without bounds; unset it is 0.
            /// </summary>
            public int IncludeNum
            {
                get { return includeNum; }
                set { includeNum = value; }
            }

            /// <summary>
            /// 搜索引擎
            /// </summary>
            private string searchEngine;
            public string SearchEngine
            {
                get { return searchEngine; }
                set { searchEngine = value; }
            }

            /// <summary>
            /// 网页链接
            /// </summary>
            private string linkUrl;
            public string LinkUrl
            {
                get { return linkUrl; }
                set { linkUrl = value; }
            }

            /// <summary>
            /// KeywordID(关键词ID)
            /// </summary>
            private string keywordID;
            /// <summary>
            /// Held as a string here, while the rank-update message keys a keyword by Guid, so
            /// passing an id between the two needs Guid.Parse, which throws on a null or malformed
            /// value.
            /// </summary>
            public string KeywordID
            {
                get { return keywordID; }
                set { keywordID = value; }
            }

            /// <summary>
            /// Url相关文章
            /// </summary>
            private string ralateUrl;
            public string RalateUrl
            {
                get { return ralateUrl; }
                set { ralateUrl = value; }
            }

            /// <summary>
            /// 关键词类型
            /// </summary>
            private Common.KeywordType keywordType;
            public Common.KeywordType KeywordType
            {
                get { return keywordType; }
                set { keywordType = value; }
            }

            /// <summary>
            /// 网页标题
            /// </summary>
            private string pageTitle;
            public string PageTitle
            {
                get { return pageTitle; }
                set { pageTitle = value; }
            }

            /// <summary>
            /// 已收录
            /// </summary>
            private string status;
            /// <summary>
            /// A free string rather than a bool, so no fixed set of values is enforced here.
            /// </summary>
            public string Status
            {
                get { return status; }
                set { status = value; }
            }

            /// <summary>
            /// 权重
            /// </summary>
            private string index;
            /// <summary>
            /// Kept as a string, so any numeric use needs parsing by the reader.
            /// </summary>
            public string Index
            {
                get { return index; }
                set { index = value; }
            }

            /// <summary>
            /// 竞争度
            /// </summary>
            private int competitor;
            public int Competitor
            {
                get { return competitor; }
                set { competitor = value; }
            }

            /// <summary>
            /// 登录百度优化大师
            /// </summary>
            private int e;
            /// <summary>
            /// Holds any int and is 0 when never set.
            /// </summary>
            public int E
            {
                get { return e; }
                set { e = value; }
            }


        }


        /// <summary>
        /// 发送
        /// </summary>
        public class Send
        {
            /// <summary>
            /// These defaults let a message built with new Send() carry a rate of 1 instead of 0,
            /// accept entries straight away through ModelList.Add without a null check, and send
            /// empty strings rather than null for Url and PageTitle. SearchEngine, ClientNo,
            /// UserName, Password and Version stay null, Days stays 0 and IsUrlTask stays false
            /// until set.
            /// </summary>
            public Send()
            {
                this.Rate = 1;
                // The setter can later swap this for null or for another list, so the non-null
                // guarantee holds only until ModelList is assigned.
                this.ModelList = new List<Model>();
                this.Url = "";
                this.PageTitle = "";
            }

            /// <summary>
            /// 搜索引擎
            /// </summary>
            private string searchEngine;
            public string SearchEngine
            {
                get { return searchEngine; }
                set { searchEngine = value; }
            }

            /// <summary>
            /// 客户编号
            /// </summary>
            private string clientNo;
            public string ClientNo
            {
                get { return clientNo; }
                set { clientNo = value; }
            }

            /// <summary>
            /// 用户名
            /// </summary>
            private string userName;
            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }

            /// <summary>
            /// 密码
            /// </summary>
            private string password;
            public string Password
            {
                get { return password; }
                set { password = value; }
            }

            /// <summary>
            /// 搜索天数
            /// </summary>
            private int days;
            /// <summary>
            /// No default is given, so an unset value is 0.
            /// </summary>
            public int Days
            {
                get { return days; }
                set { days = value; }
            }

            /// <summary>
            /// 刷新速度
            /// </summary>
            private int rate;
            public int Rate
            {
                get { return rate; }
                set { rate = value; }
            }

            /// <summary>
            /// 关键词列表
            /// </summary>
            private List<Model> modelList;
            /// <summary>
            /// The getter returns the same list object each time, so adding or removing through it
            /// changes the message itself, and assigning a caller's list makes the message share
            /// that list rather than copy it.
            /// </summary>
            public List<Model> ModelList
            {
                get { return modelList; }
                set { modelList = value; }
            }

            /// <summary>
            /// 已收录URL
            /// </summary>
            private string url;
            public string Url
            {
                get { return url; }
                set { url = value; }
            }

            /// <summary>
            /// 抓取标题
            /// </summary>
            private string pageTitle;
            public string PageTitle
            {
                get { return pageTitle; }
                set { pageTitle = value; }
            }

            /// <summary>
            /// 是否是Url抓词
            /// </summary>
            private bool isUrlTask;
            /// <summary>
            /// False unless set, so a default message is not marked as a Url task.
            /// </summary>
            public bool IsUrlTask
            {
                get { return isUrlTask; }
                set { isUrlTask = value; }
            }

            /// <summary>
            /// 客户端类型 暂时用不到不判断
            /// </summary>
            private Common.ClientType clientType;
            public Common.ClientType ClientType
            {
                get { return clientType; }
                set { clientType = value; }
            }

            /// <summary>
            /// 版本号
            /// </summary>
            private string version;
            public string Version
            {
                get { return version; }
                set { version = value; }
            }
        }


        /// <summary>
        /// 接收
        /// </summary>
        public class Get
        {
            /// <summary>
            /// Nothing is initialised, so a reply that was never filled reads CanAdd false,
            /// TotalNum 0, IsAsyn false and Error null, which looks the same as a refusal with no
            /// error text.
            /// </summary>
            public Get()
            {

            }

            /// <summary>
            /// 能否继续添加
            /// </summary>
            private bool canAdd;
            public bool CanAdd
            {
                get { return canAdd; }
                set { canAdd = value; }
            }

            /// <summary>
            /// 关键词总数
            /// </summary>
            private int totalNum;
            /// <summary>
            /// Unset it is 0.
            /// </summary>
            public int TotalNum
            {
                get { return totalNum; }
                set { totalNum = value; }
            }

            /// <summary>
            /// 是否异步扫描
            /// </summary>
            private bool isAsyn;
            public bool IsAsyn
            {
                get { return isAsyn; }
                set { isAsyn = value; }
            }

            /// <summary>
            /// 错误
            /// </summary>
            private string error;
            /// <summary>
            /// Null when unset, so a check with string.IsNullOrEmpty treats an unset error and an
            /// empty one alike.
            /// </summary>
            public string Error
            {
                get { return error; }
                set { error = value; }
            }
        }
    }
}
