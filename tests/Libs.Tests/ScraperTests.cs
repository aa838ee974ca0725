using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using BLL;
using Common;
using Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Libs.Tests
{
    public class ScraperTests
    {
        private const string BaiduPage =
            "<span class=\"nums\">百度为您找到相关结果12,345个</span><div id=\"content_left\">" +
            "<div class=\" c-container\" id=\"1\"><h3><a href=\"http://www.baidu.com/link?url=1\">Other</a></h3><div>x</div>" +
            "<div><span class=\"g\">www.other.com/ 2014-05-03</span></div></div>" +
            "<div class=\" c-container\" id=\"2\"><h3><a href=\"http://www.baidu.com/link?url=2\">Example</a></h3><div>abstract</div>" +
            "<div><span class=\"g\">www.example.com/a.html 2014-5-3</span><span><a href=\"http://cache.example/c?2\">快照</a></span></div></div></div>";

        /// <summary>
        /// Runs the action with every outbound request sent to a local server that answers as the
        /// handler says.
        /// </summary>
        private static void ThroughProxy(Func<HttpListenerRequest, string, string> handler, Action action)
        {
            IWebProxy previous = WebRequest.DefaultWebProxy;
            using (var server = new LocalServer(handler))
            {
                WebRequest.DefaultWebProxy = new WebProxy(server.Url);
                try { action(); }
                finally { WebRequest.DefaultWebProxy = previous; }
            }
        }

        [Fact]
        public void GetAllRankingSearchesItsOwnEngineAndRanksTheSite()
        {
            var hosts = new List<string>();
            ThroughProxy((request, body) =>
            {
                hosts.Add(request.Url.Host);
                if (request.Url.Host == "cn.bing.com")
                    return "<span class=\"nums\"></span><span class=\"sb_count\">8</span><ol><li class=\"b_algo\"><h2><a href=\"http://x.com/\">X</a></h2></li>" +
                           "<li class=\"b_algo\"><h2><a href=\"http://www.example.com/b\">B</a></h2></li></ol>";
                return request.Url.Query.Contains("pn=0") ? BaiduPage : "<span class=\"nums\">百度为您找到相关结果0个</span>";
            }, () =>
            {
                ISearchEnginer baidu = new Baidu();
                List<KeysView> ranks = baidu.GetAllRanking("seo", "example.com");
                KeysView rank = Assert.Single(ranks);
                Assert.Equal(2, rank.CurrentRanking);
                Assert.Equal("http://cache.example/c?2", rank.CacheUrl);
                Assert.Equal(12345, rank.IncludeNum);

                KeysView bing = Assert.Single(new Bing().GetAllRanking("seo", "example.com"));
                Assert.Equal(2, bing.CurrentRanking);
                Assert.Equal(8, bing.IncludeNum);
            });
            Assert.Equal(new[] { "www.baidu.com", "www.baidu.com", "cn.bing.com" }, hosts);
        }

        [Fact]
        public void BaiduWeightComesFromTheApiTemplateItsCallerNames()
        {
            string path = null;
            ThroughProxy((request, body) => { path = request.Url.Host + request.Url.AbsolutePath; return "{\"Br\":3}"; },
                () => Assert.Equal(3, new Baidu().GetPageRank("www.a.com")));
            Assert.Equal("www.xfenxi.com/api/BaiduBr/www.a.com/www.a.com", path);
        }

        [Fact]
        public void KeyHotSkipsARelatedWordWhoseLinkHasNoStrongText()
        {
            ThroughProxy((request, body) => "<ul class=\"word-list\"><li><a href=\"#\">seo优化</a><span class=\"cos_rate\">10</span></li>" +
                                            "<li><a href=\"#\">seo</a><span class=\"cos_rate\">2480</span></li></ul>",
                () => Assert.Equal(2480, Baidu.GetKeyHot("seo")));
        }

        [Fact]
        public void MobileBaiduFollowsTheNextPageLinkAndCountsAHundredAPage()
        {
            Func<string, string> result = site => "<div><h3><a href=\"http://" + site + "/\">T</a></h3><div>x</div><div><div><cite>" + site + "/</cite><span>2014-05-03</span></div></div></div>";
            Func<int, string> link = pn => "<a class=\"n\" href=\"/s?usm=4&amp;rn=100&amp;ie=utf-8&amp;wd=seo&amp;pn=" + pn + "\">" + pn + "</a>";
            ThroughProxy((request, body) =>
            {
                int pn = int.Parse(request.QueryString["pn"]);
                string list = pn == 200 ? result("www.example.com") : string.Concat(System.Linq.Enumerable.Repeat(result("www.other.com"), 100));
                return "<div id=\"content_left\">" + list + "</div><div class=\"page\">" + (pn > 0 ? link(pn - 100) : "") + link(pn + 100) + "</div>";
            }, () =>
            {
                string error = "";
                Assert.Equal(201, new BLL.Mbaidu().GetBaiduModelRank("seo", "www.example.com", ref error).Rank);
            });
        }

        [Fact]
        public void So360AsksForEachResultPageOnce()
        {
            var pages = new List<string>();
            ThroughProxy((request, body) =>
            {
                pages.Add(request.QueryString["pn"]);
                string site = request.QueryString["pn"] == "3" ? "www.example.com" : "www.other.com";
                return "<span class=\"nums\">30</span><ul><li class=\"res-list\"><h3><a href=\"http://" + site + "/\">T</a></h3></li></ul>";
            }, () => Assert.Equal(21, new So().GetRankInfo("seo", "example.com").Rank));
            Assert.Equal(new[] { null, "2", "3" }, pages);
        }

        [Fact]
        public void BaiduReadsRankCountAndSnapshotDateFromAResultPage()
        {
            Baidu baidu = new Baidu();
            Assert.Equal(2, baidu.GetRankByHtml(BaiduPage, "example.com"));
            Assert.Equal(0, baidu.GetRankByHtml(BaiduPage, "nowhere.com"));
            Assert.Equal(12345, baidu.GetResultNum(BaiduPage));
            // Without an element of class "nums" the page counts nothing.
            Assert.Equal(0, baidu.GetResultNum(BaiduPage.Replace("class=\"nums\"", "class=\"n\"")));
            Assert.Equal(new DateTime(2014, 5, 3), baidu.GetPageShotTime("<span class=\"g\">www.example.com/ 2014-5-3</span>", "http://www.example.com"));
            Assert.Equal(DateTime.MinValue, baidu.GetPageShotTime("<span class=\"g\">www.other.com/ 2014-5-3</span>", "www.example.com"));
            Model.Client.KeywordRankInfo info = baidu.GetRanking(BaiduPage, "example.com", KeywordType.独立关键词, "Example page title");
            Assert.Equal(2, info.Rank);
            Assert.Null(baidu.GetRanking(BaiduPage, "example.com", KeywordType.独立关键词, "Another page"));
        }

        [Fact]
        public void SnapshotListKeepsRowsWithACacheLink()
        {
            string html = "<table><tr><td class=\"f\" id=\"3\"><h3><a href=\"//www.a.com/x\">A</a></h3>" +
                          "<font>www.a.com/x 2013年05月06日 <nobr><a class=\"m\" href=\"http://cache/1\">快照</a></nobr></font></td>" +
                          "<td class=\"f\" id=\"4\"><h3><a href=\"http://www.b.com/\">B</a></h3><font>www.b.com</font></td></tr></table>";
            var links = new SiteHelper().GetLinks(html, true);
            var link = Assert.Single(links);
            Assert.Equal(3, link.Rank);
            Assert.Equal("http://www.a.com/x", link.Url);
            Assert.Equal("http://cache/1", link.CacheUrl);
            Assert.Equal(new DateTime(2013, 5, 6), link.ShotTime);
        }

        [Fact]
        public void SnapshotSomeDaysOldIsDatedThatManyDaysBack()
        {
            string html = "<table><tr><td class=\"f\" id=\"1\"><h3><a href=\"http://www.a.com/\">A</a></h3>" +
                          "<font>www.a.com/ 3天前 <nobr><a class=\"m\" href=\"http://cache/1\">快照</a></nobr></font></td></tr></table>";
            Assert.Equal(DateTime.Today.AddDays(-3), Assert.Single(new SiteHelper().GetLinks(html, true)).ShotTime);
        }

        [Fact]
        public void SiteReportCountsAFlashObjectAsFlashNotAsAFrame()
        {
            ThroughProxy((request, body) => "<html><head><title>A</title></head><body><object data=\"a.swf\"></object></body></html>", () =>
            {
                DataType.Get_SiteReport report = new SiteHelper().GetSiteReport("http://www.a.com");
                Assert.Equal(0, report.FrameCount);
                Assert.Equal(1, report.NoTextFlashCount);
            });
        }

        [Fact]
        public void SiteSafeSendsTheAccountAsIdAndTheEncodedAddressAsUrl()
        {
            // The service knows the address only in url, signed for the account in id: 0 is phishing,
            // and for a download 1 is safe.
            ThroughProxy((request, body) => "{\"status\":\"" + (request.QueryString["id"] == "YOUR_SITESAFE_ID" &&
                request.QueryString["url"] == SiteSafe.UrlsafeBase64Code("http://www.a.com") ? (request.Url.AbsolutePath == "/getPhishState" ? "0" : "1") : "-1") + "\"}",
                () =>
                {
                    Assert.True(SiteSafe.IsPhish("http://www.a.com", SiteSafe.TimeStamp));
                    Assert.False(new SiteSafe().IsDownload("http://www.a.com", SiteSafe.TimeStamp));
                });
        }

        [Fact]
        public void BugReportsGoEncryptedToTheConfiguredEndpoint()
        {
            var received = new ManualResetEvent(false);
            string action = null, title = null, host = null;
            ThroughProxy((request, body) =>
            {
                var form = System.Web.HttpUtility.ParseQueryString(body);
                host = request.Url.Host;
                action = form["action"];
                title = (string)JObject.Parse(Security.DecryptString(form["data"]))["BugInfo"]["Title"];
                received.Set();
                return Security.EncryptString("{\"Result\":{\"IsSuccess\":true}}");
            }, () =>
            {
                BLL.Client.OprBugs.Error("解析出错", new InvalidOperationException("x"), BugProduct.类库);
                Assert.True(received.WaitOne(10000));
            });
            Assert.Equal("api.example.com", host);
            Assert.Equal("send_bug", action);
            Assert.Equal("解析出错", title);
        }
    }
}
