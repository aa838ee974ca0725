/*
 * Google as a search engine: index and backlink counts from site: and link: queries, the page rank
 * from the toolbar query in UrlHelper, and a site's rank on a result page.
 */
using System;
using System.Collections.Generic;
using Common;
using Model;
using Model.Client;

namespace BLL
{
    public class Google : ISearchEnginer
    {
        public static string GetGoogleUrl()
        {
            return "http://www.google.com";
        }

        /// <summary>
        /// 收录查询地址，{0} 为 Google 地址，{1} 为网址
        /// </summary>
        public string GetQueryUrlSim()
        {
            return "{0}/search?q=site:{1}";
        }

        public int GetResults(string schurl)
        {
            return UrlHelper.GetIncludeNum(schurl, UrlHelper.NumsRegex);
        }

        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, UrlHelper.NumsRegex);
        }

        public int GetPageRank(string url)
        {
            return UrlHelper.GooglePR(url);
        }

        public int GetIncludeNum(string url)
        {
            return GetResults(string.Format(GetQueryUrlSim(), GetGoogleUrl(), url));
        }

        public int GetRefLinks(string url)
        {
            return GetResults(GetGoogleUrl() + "/search?q=link:" + url);
        }

        public KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keywordType, pageTitle, "//h3/a", GetResultNum(html));
        }

        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            throw new NotSupportedException("Google: 未提供关键词全部排名");
        }
    }
}
