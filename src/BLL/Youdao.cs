/*
 * Youdao as a search engine: the result count of a page, index and backlink counts from site: and
 * link: queries, and a site's rank on a result page. It has no site weight of its own.
 */
using System;
using System.Collections.Generic;
using Common;
using Model;
using Model.Client;

namespace BLL
{
    public class Youdao : ISearchEnginer
    {
        /// <summary>
        /// 结果页的结果数
        /// </summary>
        public int GetResults(string html)
        {
            return UrlHelper.GetResultNum(html, UrlHelper.NumsRegex);
        }

        public int GetResultNum(string html)
        {
            return GetResults(html);
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException("Youdao: 无网站权重");
        }

        public int GetIncludeNum(string url)
        {
            return UrlHelper.GetIncludeNum("http://www.youdao.com/search?q=site:" + url, UrlHelper.NumsRegex);
        }

        public int GetRefLinks(string url)
        {
            return UrlHelper.GetIncludeNum("http://www.youdao.com/search?q=link:" + url, UrlHelper.NumsRegex);
        }

        public KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keywordType, pageTitle, "//h3/a", GetResults(html));
        }

        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            throw new NotSupportedException("Youdao: 未提供关键词全部排名");
        }
    }
}
