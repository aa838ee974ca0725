/*
 * Reads Bing result counts for a site's indexed pages and backlinks, and hands keyword rankings to
 * UrlHelper. Counts come from Bing's search page through the RegexResult pattern set in the
 * constructor; GetIncludeNum and GetRefLinks differ only in the site: or link: operator they put
 * before the URL.
 */
using System;
using System.Collections.Generic;
using Model;

namespace BLL
{
    /// <summary>
    /// 必应搜索引擎
    /// </summary>
    public partial class Bing : ISearchEnginer
    {
        private String regexresult;
        public string RegexResult
        {
            get { return regexresult; }
            set { regexresult = value; }
        }

        public Bing()
        {
            // Captures everything inside the sb_count span up to its closing tag; turning that
            // text into a number is left to UrlHelper.GetIncludeNum.
            this.RegexResult = "(?<=<span class=\"sb_count\">)[^\"]*(?=</span>)";
        }

        #region ISearchEnginer 成员

        /// <summary>
        ///  Bing 得到排名
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            return UrlHelper.GetAllRanking(keywords, url, "Bing", RegexResult, "//h2/a");
        }

        /// <summary>
        /// 获取网站收录次数(必应)
        /// </summary>
        /// <param name="url">Url地址</param>
        /// <returns>The Includes.</returns>
        public int GetIncludeNum(string url)
        {
            // url is appended without encoding, so it must be a bare host or path free of spaces
            // and &.
            string schurl = "http://cn.bing.com/search?q=site:" + url;
            return GetResults(schurl);
        }

        /// <summary>
        /// 获取外链数(必应)
        /// </summary>
        /// <param name="url">Url地址.</param>
        public int GetRefLinks(string url)
        {
            string schurl = "http://cn.bing.com/search?q=link:" + url;
            return GetResults(schurl);
        }

        //获取网页搜索结果数
        public int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, RegexResult);
        }

        #endregion
    }
}
