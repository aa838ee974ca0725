/*
 * Stand-in for the search engines, not the real hosts: Baidu (www, its mobile result pages, the
 * keyword index and the snapshot cache), 360 Search, Bing, Soso and Google's toolbar rank. Each
 * searches the pages of the Store and answers with the matches ranked and counted, in the markup
 * the client's parsers read: Baidu's result blocks carry the rank as id, the shown address in
 * span.g and the snapshot link; counts stand in an element of class "nums" (Bing also in
 * span.sb_count). Baidu's /baidu entry shows the snapshot date inside span.g.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;

namespace StandIn
{
    public class SearchEngines
    {
        private readonly Store store;

        public SearchEngines(Store store)
        {
            this.store = store;
        }

        public void Register(Dictionary<string, Func<Request, Response>> hosts)
        {
            hosts["www.baidu.com"] = Baidu;
            hosts["m.baidu.com"] = Baidu;
            hosts["index.baidu.com"] = request => new Response(WordList(request["wd"]));
            hosts["cache.baiducontent.com"] = Cache;
            hosts["www.so.com"] = So;
            hosts["cn.bing.com"] = Bing;
            hosts["www.soso.com"] = request => new Response(Plain(store.Search(request["w"]), "<span class=\"nums\">搜索到约{0}项结果</span>", "h3"));
            hosts["toolbarqueries.google.com"] = request => new Response("Rank_1:0:" + store.Pr(store.SiteOf(request["q"].Replace("info:", ""))), "text/plain; charset=utf-8");
        }

        private static string Abstract(PageData page)
        {
            string text = string.IsNullOrEmpty(page.Description) ? page.Text ?? "" : page.Description;
            return Sites.Encode(text.Length > 60 ? text.Substring(0, 60) + "..." : text);
        }

        private static string Shown(PageData page)
        {
            string url = page.Url;
            return url.Substring(url.IndexOf("://") + 3);
        }

        public static string CacheUrl(PageData page)
        {
            return "http://cache.baiducontent.com/c?u=" + Uri.EscapeDataString(page.Url);
        }

        private Response Baidu(Request request)
        {
            int pn = IntPlus.Parse(request["pn"]), rn = IntPlus.Parse(request["rn"]);
            if (rn <= 0) rn = 10;
            List<PageData> found;
            switch (request.Path)
            {
                case "/s":
                case "/baidu":
                    found = store.Search(request["wd"]);
                    break;
                case "/links":
                    found = store.Backlinks(request["wd"]);
                    break;
                case "/baidu.php":
                    found = store.Search("site:" + request["url"]);
                    // gpc=stf=从,到|stftype=1：只留快照日期在这两个时间戳之间的页面
                    string[] range = request["gpc"].Replace("stf=", "").Split('|')[0].Split(',');
                    if (range.Length == 2)
                    {
                        DateTime from = Stamp(range[0]), to = Stamp(range[1]);
                        found = found.Where(p => p.Date >= from && p.Date <= to).ToList();
                    }
                    break;
                default:
                    return Response.NotFound();
            }
            if (request.Query["usm"] != null)
                return new Response(Mobile(request, found, pn, rn));

            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>百度搜索</title></head><body>");
            html.AppendFormat("<div id=\"head\"><span class=\"nums\">百度为您找到相关结果{0}个</span></div><div id=\"content_left\">", found.Count);
            for (int i = pn; i < found.Count && i < pn + rn; i++)
            {
                PageData page = found[i];
                string date = page.Date.ToString("yyyy-MM-dd");
                string shown = request.Path == "/baidu" ? Shown(page) + " " + date : Shown(page);
                html.AppendFormat("<div class=\" c-container\" id=\"{0}\"><table><tr><td class=\"f\" id=\"{0}\"><h3><a href=\"{1}\">{2}</a></h3>", i + 1, Sites.Encode(page.Url), Sites.Encode(page.Title));
                html.AppendFormat("<div>{0}</div><div><span class=\"g\">{1}</span><span>{2}</span><span><a href=\"{3}\">百度快照</a></span></div>", Abstract(page), Sites.Encode(shown), date, Sites.Encode(CacheUrl(page)));
                html.AppendFormat("<font>{0} {1} <nobr><a class=\"m\" href=\"{2}\">百度快照</a></nobr></font></td></tr></table></div>", Abstract(page), date, Sites.Encode(CacheUrl(page)));
            }
            html.AppendFormat("</div><div id=\"page\"><span>百度为您找到相关结果约<b>{0}</b>个</span></div></body></html>", found.Count);
            return new Response(html.ToString());
        }

        private static DateTime Stamp(string seconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(IntPlus.Parse(seconds)).ToLocalTime().Date;
        }

        /// <summary>
        /// 手机版结果页：结果块为 h3、摘要与显示网址（cite）、日期，下一页为 a.n
        /// </summary>
        private static string Mobile(Request request, List<PageData> found, int pn, int rn)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><div id=\"content_left\">");
            for (int i = pn; i < found.Count && i < pn + rn; i++)
            {
                PageData page = found[i];
                html.AppendFormat("<div class=\"result\"><h3><a href=\"{0}\">{1}</a></h3><div>{2}</div>", Sites.Encode(page.Url), Sites.Encode(page.Title), Abstract(page));
                html.AppendFormat("<div><div><cite>{0}</cite><span>{1:yyyy-MM-dd}</span></div></div></div>", Sites.Encode(page.Url), page.Date);
            }
            html.Append("</div>");
            if (pn + rn < found.Count)
                html.AppendFormat("<div class=\"page\"><a class=\"n\" href=\"/s?usm=4&amp;rn={0}&amp;ie=utf-8&amp;wd={1}&amp;pn={2}\">下一页</a></div>", rn, Uri.EscapeDataString(request["wd"]), pn + rn);
            return html.Append("</body></html>").ToString();
        }

        /// <summary>
        /// 百度指数：与查询词相关的词（含该词或为其一部分）及其热度
        /// </summary>
        private string WordList(string word)
        {
            word = word.Trim().ToLower();
            StringBuilder html = new StringBuilder("<html><body><ul class=\"word-list\">");
            foreach (WordData data in store.Words.Where(w => word.Length > 0 && (w.Word.Contains(word) || word.Contains(w.Word))).OrderBy(w => w.Word != word))
                html.AppendFormat("<li><a href=\"#\"><strong>{0}</strong></a><span class=\"cos_rate\">{1}</span></li>", Sites.Encode(data.Word), data.Hot);
            return html.Append("</ul></body></html>").ToString();
        }

        /// <summary>
        /// 百度快照：页面在收录时的样子（标题取 CacheTitle）
        /// </summary>
        private Response Cache(Request request)
        {
            PageData page = store.PageOf(request["u"]);
            return page == null ? Response.NotFound() : new Response(Sites.Render(page, page.CacheTitle ?? page.Title));
        }

        /// <summary>
        /// 360 搜索：q 为查询，pc_url 为反链查询；pn 为页码，每页 10 条，data-pos 为名次
        /// </summary>
        private Response So(Request request)
        {
            List<PageData> found = request.Query["pc_url"] != null ? store.Backlinks(request["pc_url"]) : store.Search(request["q"]);
            int page = Math.Max(1, IntPlus.Parse(request["pn"]));
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>");
            html.AppendFormat("<span class=\"nums\">找到相关结果约{0}个</span><ul id=\"m-result\">", found.Count);
            for (int i = (page - 1) * 10; i < found.Count && i < page * 10; i++)
                html.AppendFormat("<li class=\"res-list\" data-pos=\"{0}\"><h3><a href=\"{1}\">{2}</a></h3><p>{3}</p></li>", i + 1, Sites.Encode(found[i].Url), Sites.Encode(found[i].Title), Abstract(found[i]));
            return new Response(html.Append("</ul></body></html>").ToString());
        }

        private Response Bing(Request request)
        {
            List<PageData> found = store.Search(request["q"]);
            return new Response(Plain(found, "<span class=\"sb_count\">{0}</span><span class=\"nums\"></span>", "h2"));
        }

        private static string Plain(List<PageData> found, string count, string heading)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>");
            html.AppendFormat(count, found.Count).Append("<ol>");
            foreach (PageData page in found.Take(10))
                html.AppendFormat("<li><{0}><a href=\"{1}\">{2}</a></{0}><p>{3}</p></li>", heading, Sites.Encode(page.Url), Sites.Encode(page.Title), Abstract(page));
            return html.Append("</ol></body></html>").ToString();
        }
    }
}
