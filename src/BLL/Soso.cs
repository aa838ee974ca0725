/*
 * Soso as a search engine: index and backlink counts from site: and link: queries, and a site's
 * rank on a result page. It has no site weight of its own.
 */
using System;
using System.Collections.Generic;
using Common;
using Model;
using Model.Client;

namespace BLL
{
    public class Soso : ISearchEnginer
    {
        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, UrlHelper.NumsRegex);
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException("Soso: 无网站权重");
        }

        public int GetIncludeNum(string url)
        {
            return UrlHelper.GetIncludeNum("http://www.soso.com/q?w=site:" + StringHelper.UrlEncode(url, System.Text.Encoding.UTF8), UrlHelper.NumsRegex);
        }

        public int GetRefLinks(string url)
        {
            return UrlHelper.GetIncludeNum("http://www.soso.com/q?w=link:" + StringHelper.UrlEncode(url, System.Text.Encoding.UTF8), UrlHelper.NumsRegex);
        }

        public KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keywordType, pageTitle, "//h3/a", GetResultNum(html));
        }

        public List<KeysView> GetAllRanking(string keywords, string url)
        {
            throw new NotSupportedException("Soso: 未提供关键词全部排名");
        }
    }
}
