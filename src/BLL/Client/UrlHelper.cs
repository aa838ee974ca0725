/*
 * The client's URL helpers: a page's title (as BLL.UrlHelper reads it) and the search address that
 * shows a keyword's results on the engine named, Baidu unless the name is another EngineName; the
 * result viewer adds the page offset of the rank itself. Empty when there is no rank to show.
 */
using System;
using Common;

namespace BLL.Client
{
    public class UrlHelper
    {
        public static string GetTitle(string url)
        {
            return BLL.UrlHelper.GetTitle(url);
        }

        public static string GetSearchUrlOfMaxRank(string keyword, string engine, int rank)
        {
            if (rank <= 0 || string.IsNullOrEmpty(keyword))
                return string.Empty;
            EngineName engineName;
            return BLL.UrlHelper.GetSearchUrl(keyword, Enum.TryParse(engine, out engineName) ? engineName : EngineName.百度);
        }
    }
}
