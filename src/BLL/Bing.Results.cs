/*
 * The rest of Bing as a search engine: the result count of a page and a site's rank on a result
 * page. Bing has no site weight of its own.
 */
using System;
using Common;
using Model.Client;

namespace BLL
{
    public partial class Bing
    {
        public int GetResultNum(string html)
        {
            return UrlHelper.GetResultNum(html, RegexResult);
        }

        public int GetPageRank(string url)
        {
            throw new NotSupportedException("Bing: 无网站权重");
        }

        public KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle)
        {
            return UrlHelper.GetRanking(html, url, keywordType, pageTitle, "//h2/a", GetResultNum(html));
        }
    }
}
