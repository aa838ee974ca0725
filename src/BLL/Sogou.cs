/*
 * Sogou as a search engine: its own site weight (the Sogou rank service), index and backlink
 * counts from site: and link: queries, and a site's rank on a result page.
 */
using System;
using System.Collections.Generic;
using Common;
using Model;
using Model.Client;

namespace BLL
{
    public class Sogou : ISearchEnginer
    {
        /// <summary>
        /// 搜狗权重：应答为 sogourank=N，无法识别时为 0
        /// </summary>
        public int GetPageRank(string url)
        {
            HttpClient httpClient = new HttpClient("http://rank.ie.sogou.com/sogourank.php?ur=" + RequestPlus.GetHttpUrl(url));
            return IntPlus.Parse(StringHelper.getMatchValue(httpClient.GetString(), @"sogourank=(\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
        }

        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, UrlHelper.NumsRegex);
        }

        public int GetIncludeNum(string url)
        {
            return UrlHelper.GetIncludeNum("http://www.sogou.com/web?query=site:" + url, UrlHelper.NumsRegex);
        }

        public int GetRefLinks(string url)
        {
            return UrlHelper.GetIncludeNum("http://www.sogou.com/web?query=link:" + url, UrlHelper.NumsRegex);
        }

        public KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keywordType, pageTitle, "//h3/a", GetResultNum(html));
        }

        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            throw new NotSupportedException("Sogou: 未提供关键词全部排名");
        }
    }
}
