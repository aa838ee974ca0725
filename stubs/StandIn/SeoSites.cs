/*
 * Stand-in for the SEO tool sites and whois services, not the real hosts: chinaz, aizhan,
 * siteinfo, linkvehicle, checkoutbacklink, sitesafe, liulanqi, itdog, 8760, the xfenxi API and
 * the whois services. Every figure is derived from the Store: a site's IP, visitors, weight,
 * backlinks, DNS records and registration come from the sites it holds, keyword figures from its
 * pages and words. A site or word it does not hold gets the service's "no data" answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using Common;
using Model.Client;
using Newtonsoft.Json;

namespace StandIn
{
    public class SeoSites
    {
        private readonly Store store;

        public SeoSites(Store store)
        {
            this.store = store;
        }

        public void Register(Dictionary<string, Func<Request, Response>> hosts)
        {
            hosts["seo.chinaz.com"] = request => new Response(SeoInfo(request["host"]));
            hosts["tool.chinaz.com"] = request => new Response(IpInfo(request["url"]));
            hosts["pr.aizhan.com"] = request => new Response(LinkInfo(request["domain"]));
            hosts["x.siteinfo.cn"] = request => new Response(DnsInfo(request["host"]));
            hosts["www.linkvehicle.com"] = request => new Response(string.Format("<p>共找到和<font color=\"red\">{0}</font>条反向链接</p>", store.Backlinks(request["q"]).Count));
            hosts["checkoutbacklink.net"] = request => new Response(BacklinkReport(request), "application/json; charset=utf-8");
            hosts["www.sitesafe.cn"] = SiteSafe;
            hosts["www.liulanqi.net"] = Browse;
            hosts["www.itdog.cn"] = request => new Response(string.Format("<div class=\"whois\"><div id=\"first\">{0}</div>年</div>", DomainYears(store.SiteOf(request["url"]))));
            hosts["api.8760.cn"] = request => new Response(KeywordInfo(request["key"]), "text/xml; charset=utf-8");
            hosts["www.xfenxi.com"] = Xfenxi;
            hosts["whois.example"] = request => new Response(store.SiteOf(request["domain"]) == null
                ? string.Format("<p>No match for \"{0}\".</p>", Sites.Encode(request["domain"]))
                : "<html><body><PRE>" + Sites.Encode(WhoisText(store.SiteOf(request["domain"]))) + "</PRE></body></html>");
            hosts["can.cn.alibaba.com"] = request => new Response(string.Format("<p>{0} {1}</p>", Sites.Encode(request["domainName"]), store.SiteOf(request["domainName"]) == null ? "可以注册" : "已被注册"));
            hosts["who.cn.alibaba.com"] = request => new Response(store.SiteOf(request["domain_name"]) == null
                ? "<p>没有找到该域名的注册信息</p>" : "<pre>" + Sites.Encode(WhoisText(store.SiteOf(request["domain_name"]))) + "</pre>");
            hosts["www.whoisxmlapi.com"] = request => new Response(WhoisXml(request["domainName"]), "text/xml; charset=utf-8");
        }

        private string NoData(string host)
        {
            return string.Format("<div class=\"nodata\">暂无 {0} 的数据</div>", Sites.Encode(host));
        }

        private string SeoInfo(string host)
        {
            SiteData site = store.SiteOf(host);
            if (site == null) return NoData(host);
            return string.Format("<div class=\"seoinfo\"><span>Alexa排名：{0}</span><span>日均IP：{1}</span><span>日均PV：{2}</span><span>百度权重：{3}</span><span>百度收录：{4}</span><span>百度反链：{5}</span></div>",
                Store.AlexaRank(site), site.DailyIp, site.DailyIp * site.Pages.Count, Store.Weight(site), site.Pages.Count, store.Backlinks(site.Domain).Count);
        }

        private string IpInfo(string host)
        {
            SiteData site = store.SiteOf(host);
            if (site == null) return NoData(host);
            return string.Format("<div class=\"IcpMain\"><span>{0}</span><span>{1}</span><span>{2}</span></div>", Sites.Encode(RequestPlus.GetDryUrl(host)), site.Ip, Sites.Encode(site.Location));
        }

        private string LinkInfo(string host)
        {
            SiteData site = store.SiteOf(host);
            if (site == null) return NoData(host);
            return string.Format("<div class=\"links\"><span>百度反链：{0}</span><span>PR：{1}</span></div>", store.Backlinks(site.Domain).Count, store.Pr(site));
        }

        private string DnsInfo(string host)
        {
            SiteData site = store.SiteOf(host);
            if (site == null) return NoData(host);
            List<string> records = new List<string> { "A " + site.Ip };
            records.AddRange(site.Dns.Select(d => "NS " + d));
            return string.Format("<div class=\"dnsinfo\"><b>{0}</b> 条解析记录<ul><li>{1}</li></ul></div>", records.Count, string.Join("</li><li>", records));
        }

        /// <summary>
        /// 反链列表：每条链接单独一个 [{...}]，每页 100 条；limit 为月数，只留近 limit 个月收录的来源页
        /// </summary>
        private string BacklinkReport(Request request)
        {
            string root = RequestPlus.GetRootUrl(request["domain"]);
            int months = IntPlus.Parse(request["limit"]), page = Math.Max(1, IntPlus.Parse(request["nocache"]));
            var links = store.Backlinks(root).Where(p => months <= 0 || p.Days <= months * 30)
                .SelectMany(p => p.Links.Where(l => RequestPlus.GetRootUrl(l) == root).Select(l => new { Page = p, To = l })).ToList();
            StringBuilder json = new StringBuilder("{\"status\":1,\"links\":{");
            int n = 0;
            foreach (var link in links.Skip((page - 1) * 100).Take(100))
            {
                var item = new
                {
                    url_title = link.Page.Title,
                    url_from = link.Page.Url,
                    url_domain_title = link.Page.Site.Pages[0].Title,
                    url_to = link.To,
                    link_form_pr = store.Pr(link.Page.Site).ToString(),
                    link_from_br = Store.Weight(link.Page.Site).ToString(),
                    link_count = link.Page.Links.Count.ToString()
                };
                json.AppendFormat("{0}\"{1}\":[{2}]", n++ > 0 ? "," : "", n, JsonConvert.SerializeObject(item));
            }
            return json.AppendFormat("}},\"cnt_all_links\":\"{0}\"}}", links.Count).ToString();
        }

        private Response SiteSafe(Request request)
        {
            switch (request.Path)
            {
                case "/getPhishState":
                    // 参数 url 为网址的 URL 安全 Base64（id 为账号）；虚假（xujia）网站为钓鱼网站 0，其余 1，不认识的网站 -1
                    SiteData site = store.SiteOf(FromBase64(request["url"]));
                    return new Response(JsonConvert.SerializeObject(new { status = site == null ? "-1" : site.Risks.Contains("xujia") ? "0" : "1" }), "application/json; charset=utf-8");
                case "/webstate":
                    return new Response(JsonConvert.SerializeObject(WebState(store.SiteOf(FromBase64(request["url"])))), "application/json; charset=utf-8");
                default:
                    return Response.NotFound();
            }
        }

        private static string FromBase64(string text)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(text.Replace("-", "+").Replace("_", "/"))); }
            catch (FormatException) { return ""; }
        }

        /// <summary>
        /// 风险预警：每个风险项为"危险"，总评按风险项数为 安全、紧张、危险、剧毒，不认识的网站为 无数据
        /// </summary>
        private static object WebState(SiteData site)
        {
            string[] verdicts = { "安全", "紧张", "危险", "剧毒" };
            Func<string, object> item = name =>
            {
                bool risk = site != null && site.Risks.Contains(name);
                string msg = site == null ? "无数据" : risk ? "危险" : "安全";
                return new { high = risk ? "1" : "0", mid = "0", low = "0", info = "0", score = risk ? "0" : "100", level = risk ? "3" : "0", msg };
            };
            int count = site == null ? 0 : site.Risks.Count;
            string verdict = site == null ? "无数据" : verdicts[Math.Min(count, 3)];
            return new
            {
                state = site == null ? "0" : "1",
                webstate = count.ToString(),
                msg = verdict,
                Data = new
                {
                    loudong = item("loudong"),
                    guama = item("guama"),
                    xujia = item("xujia"),
                    cuangai = item("cuangai"),
                    pangzhu = item("pangzhu"),
                    google = item("google"),
                    score = new { score = site == null ? "0" : Math.Max(0, 100 - 25 * count).ToString(), msg = verdict },
                    violation = (object)null
                }
            };
        }

        /// <summary>
        /// 代为打开网站：挂马（guama）网站被拦截，转向固定的提示页
        /// </summary>
        private Response Browse(Request request)
        {
            SiteData site = store.SiteOf(request["url"]);
            if (site != null && site.Risks.Contains("guama"))
                return new Response("<script>window.top.location=\"http://ip.chinaz.com/getip.aspx\"</script>");
            return site == null ? new Response("<html><body>无法访问该网站</body></html>") : new Response(Sites.Render(site.Pages[0], site.Pages[0].Title));
        }

        private static string DomainYears(SiteData site)
        {
            return site == null ? "" : ((int)((DateTime.Today - site.Created).TotalDays / 365.25)).ToString();
        }

        /// <summary>
        /// 关键词分析：相关网页数、参与竞争的网站数与热度
        /// </summary>
        private string KeywordInfo(string keyword)
        {
            List<PageData> found = store.Search(keyword);
            WordData word = store.Words.FirstOrDefault(w => w.Word == keyword.Trim().ToLower());
            return string.Format("<result><practices>{0}</practices><competition>{1}</competition><information>{2}</information></result>",
                found.Count, found.Select(p => p.Site).Distinct().Count(), word == null ? 0 : word.Hot);
        }

        /// <summary>
        /// xfenxi 接口：/api/名称/参数(编码)/参数；BaiduBr、GooglePr 为网站权重，ZhiShu 为词的指数，
        /// 名称含 List 时为相关词的指数表；Accept 为 JSON 时答 JSON，否则答 XML
        /// </summary>
        private Response Xfenxi(Request request)
        {
            string[] segments = request.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = { "baidubr", "googlepr", "zhishu", "zhishulist", "getlist" };
            int name = Array.FindLastIndex(segments, s => names.Contains(s.ToLower()));
            if (name < 0 || name + 1 >= segments.Length)
                return Response.NotFound();
            string arg = HttpServer.Decode(segments[name + 1]).Trim().ToLower();
            string path = request.Path.ToLower();
            if (path.Contains("baidubr"))
                return new Response(JsonConvert.SerializeObject(new BaiduBrModel { Br = Store.Weight(store.SiteOf(arg)) }), "application/json; charset=utf-8");
            if (path.Contains("googlepr"))
                return new Response(JsonConvert.SerializeObject(new GooglePrModel { Status = "ok", Data = store.Pr(store.SiteOf(arg)) }), "application/json; charset=utf-8");
            List<ZhiShuModel> words = store.Words.Where(w => w.Word == arg || (path.Contains("list") && arg.Length > 0 && w.Word.Contains(arg)))
                .Select(w => new ZhiShuModel { word = w.Word, zhishu = w.Hot.ToString() }).ToList();
            object reply = path.Contains("list") ? (object)words : words.FirstOrDefault() ?? new ZhiShuModel { word = arg, zhishu = "0" };
            return (request.Headers["Accept"] ?? "").Contains("json")
                ? new Response(JsonConvert.SerializeObject(reply), "application/json; charset=utf-8")
                : new Response(DbXml.SerializeXml(reply), "text/xml; charset=utf-8");
        }

        private static string WhoisText(SiteData site)
        {
            StringBuilder text = new StringBuilder();
            text.AppendFormat("Domain Name: {0}\r\nRegistrar: {1}\r\nCreation Date: {2:yyyy-MM-dd}\r\nRegistry Expiry Date: {3:yyyy-MM-dd}\r\n", site.Domain.ToUpper(), site.Registrar, site.Created, site.Expires);
            text.AppendFormat("Registrant Organization: {0}\r\nRegistrant Email: {1}\r\n", site.Owner, site.Email);
            foreach (string dns in site.Dns)
                text.AppendFormat("Name Server: {0}\r\n", dns.ToUpper());
            return text.ToString();
        }

        private string WhoisXml(string domain)
        {
            SiteData site = store.SiteOf(domain);
            if (site == null)
                return string.Format("<ErrorMessage><msg>No data found for {0}</msg></ErrorMessage>", SecurityElement.Escape(domain));
            return string.Format("<WhoisRecord><domainName>{0}</domainName><registrarName>{1}</registrarName><createdDate>{2:yyyy-MM-dd}</createdDate><expiresDate>{3:yyyy-MM-dd}</expiresDate><registrant><organization>{4}</organization><email>{5}</email></registrant><nameServers>{6}</nameServers></WhoisRecord>",
                site.Domain, SecurityElement.Escape(site.Registrar), site.Created, site.Expires, SecurityElement.Escape(site.Owner), SecurityElement.Escape(site.Email), string.Join(" ", site.Dns));
        }
    }
}
