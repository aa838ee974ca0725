/*
 * Stand-in for the users' own web sites, not real hosts: the sites the Store holds answer with
 * their pages (title, meta keywords and description, text, links, images), /sitemap.xml where the
 * site has one, each after the site's own response time; any other address is 404.
 */
using System.Text;

namespace StandIn
{
    public class Sites
    {
        private readonly Store store;

        public Sites(Store store)
        {
            this.store = store;
        }

        public Response Answer(Request request)
        {
            SiteData site = store.SiteOf(request.Host);
            if (site == null)
                return null;
            Response response = Response.NotFound();
            PageData page = store.PageOf(request.Host + request.Path);
            if (page != null)
                response = new Response(Render(page, page.Title));
            else if (request.Path == "/sitemap.xml" && site.Sitemap)
            {
                StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><urlset>");
                foreach (PageData p in site.Pages)
                    xml.AppendFormat("<url><loc>{0}</loc><lastmod>{1:yyyy-MM-dd}</lastmod></url>", Encode(p.Url), p.Date);
                response = new Response(xml.Append("</urlset>").ToString(), "text/xml; charset=utf-8");
            }
            response.Delay = site.Delay;
            return response;
        }

        /// <summary>
        /// 转义 &amp; &lt; &gt; 与引号，其余文字原样（中文不转为字符实体）
        /// </summary>
        public static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        public static string Render(PageData page, string title)
        {
            StringBuilder html = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            html.AppendFormat("<title>{0}</title><meta name=\"keywords\" content=\"{1}\"><meta name=\"description\" content=\"{2}\"></head><body>",
                Encode(title), Encode(page.Keywords ?? ""), Encode(page.Description ?? ""));
            html.AppendFormat("<h1>{0}</h1><p>{1}</p><ul>", Encode(title), Encode(page.Text ?? ""));
            foreach (string link in page.Links)
                html.AppendFormat("<li><a href=\"{0}\">{0}</a></li>", Encode(link));
            html.Append("</ul>");
            for (int i = 0; i < page.Images.Count; i++)
                html.AppendFormat(page.Images[i].Length > 0 ? "<img src=\"/images/{0}.png\" alt=\"{1}\">" : "<img src=\"/images/{0}.png\">", i + 1, Encode(page.Images[i]));
            return html.Append("</body></html>").ToString();
        }
    }
}
