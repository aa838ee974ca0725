/*
 * Stand-in for the keyword pages of the SEO sites and search engines, not the real hosts: the
 * keywords a site ranks for on Baidu as Aizhan and Chinaz list them (ten a page, with links to the
 * other pages), and the keywords related to a keyword: Baidu's and Sogou's related searches and
 * the keyword tables of Aizhan and Chinaz. The words are the index words and the pages' meta
 * keywords of the Store; a site ranks for a word when the search finds one of its pages in the
 * first 100, and a word is related when it holds the keyword or is part of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;

namespace StandIn
{
    public class KeywordSites
    {
        private const int PageSize = 10;
        private readonly Store store;

        public KeywordSites(Store store)
        {
            this.store = store;
        }

        public void Register(Dictionary<string, Func<Request, Response>> hosts)
        {
            // baidurank.aizhan.com/baidu/{host}/[{page}/]
            hosts["baidurank.aizhan.com"] = request =>
            {
                string[] parts = request.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                return parts.Length < 2 ? Response.NotFound() : new Response(SiteWords(parts[1], parts.Length > 2 ? IntPlus.Parse(parts[2]) : 1,
                    "title", "pager", page => "/baidu/" + parts[1] + "/" + page + "/"));
            };
            Func<Request, Response> seoInfo = hosts["seo.chinaz.com"];
            hosts["seo.chinaz.com"] = request => request.Query["page"] == null ? seoInfo(request)
                : new Response(SiteWords(request["host"], IntPlus.Parse(request["page"]), "keyword", "pages", page => "/?host=" + request["host"] + "&keyword=&page=" + page));
            Func<Request, Response> baidu = hosts["www.baidu.com"];
            hosts["www.baidu.com"] = request =>
            {
                Response response = baidu(request);
                if (request.Path == "/s" && request.Query["usm"] == null && response.Status == 200)
                    response.Body = response.Body.Replace("</body>", "<div id=\"rs\">" + Links(Related(request["wd"])) + "</div></body>");
                return response;
            };
            hosts["www.sogou.com"] = request => new Response("<html><body><div id=\"hint_container\">" + Links(Related(request["query"])) + "</div></body></html>");
            hosts["ci.aizhan.com"] = request => new Response(Table(Related(Uri.UnescapeDataString(request.Path.Trim('/'))), "title"));
            hosts["data.chinaz.com"] = request => new Response(Table(Related(Uri.UnescapeDataString(request.Path.Split('/').Last())), "keyword"));
        }

        private IEnumerable<string> Words()
        {
            return store.Words.Select(w => w.Word).Concat(store.Pages.SelectMany(p => (p.Keywords ?? "").Split(',')))
                .Select(w => w.Trim()).Where(w => w.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase);
        }

        private List<string> Related(string keyword)
        {
            keyword = (keyword ?? "").Trim().ToLower();
            return Words().Where(w => keyword.Length > 0 && w.ToLower() != keyword && (w.ToLower().Contains(keyword) || keyword.Contains(w.ToLower()))).ToList();
        }

        private string SiteWords(string host, int page, string cell, string pager, Func<int, string> pageUrl)
        {
            string root = RequestPlus.GetRootUrl(host);
            List<string> words = Words().Where(w => store.Search(w).Take(100).Any(p => RequestPlus.GetRootUrl(p.Url) == root)).ToList();
            StringBuilder html = new StringBuilder(Table(words.Skip((Math.Max(page, 1) - 1) * PageSize).Take(PageSize), cell).Replace("</body></html>", ""));
            html.AppendFormat("<div class=\"{0}\">", pager);
            for (int i = 1; (i - 1) * PageSize < words.Count; i++)
                html.AppendFormat("<a href=\"{0}\">{1}</a>", Sites.Encode(pageUrl(i)), i);
            return html.Append("</div></body></html>").ToString();
        }

        private static string Table(IEnumerable<string> words, string cell)
        {
            return "<html><body><table>" + string.Concat(words.Select(w => string.Format("<tr><td class=\"{0}\"><a href=\"#\">{1}</a></td></tr>", cell, Sites.Encode(w)))) + "</table></body></html>";
        }

        private static string Links(IEnumerable<string> words)
        {
            return string.Concat(words.Select(w => "<a href=\"#\">" + Sites.Encode(w) + "</a>"));
        }
    }
}
