/*
 * What the client asks of every search engine: the result count of a page, a site's weight, index
 * and backlink counts, the site's rank on a result page, and all of a site's ranks for a keyword.
 */
using System.Collections.Generic;
using Common;
using Model;
using Model.Client;

namespace BLL
{
    public interface ISearchEnginer
    {
        int GetResultNum(string html);

        int GetPageRank(string url);

        int GetIncludeNum(string url);

        int GetRefLinks(string url);

        KeywordRankInfo GetRanking(string html, string url, KeywordType keywordType, string pageTitle);

        List<KeysView> GetAllRanking(string keywords, string url);
    }
}
