using System;
using System.Collections.Generic;
using System.Linq;
using BLL;
using Common;
using Model;
using Model.Client;
using Xunit;

namespace StandIn.Tests
{
    /// <summary>
    /// The toolbox's jobs, each through the BLL calls its screen makes, for two sites the stand-in
    /// holds (data.json): alpha.example (3200 visitors a day, 3 pages, linked from 3 other sites)
    /// and beta.example (450 a day, 2 pages, 2 backlinks, a slow site without a sitemap).
    /// </summary>
    [Collection("StandIn")]
    public class WebJobTests
    {
        private static int Age(DateTime created)
        {
            int years = DateTime.Today.Year - created.Year;
            return created.AddYears(years) > DateTime.Today ? years - 1 : years;
        }

        [Theory]
        [InlineData("alpha.example", "192.0.2.10", 3, 3, 3, 0, 31250, "SEO优化")]
        [InlineData("beta.example", "192.0.2.20", 1, 2, 2, 5, 222222, "建材")]
        public void SiteContrastReadsEachSitesFigures(string site, string ip, int weight, int pages, int backlinks, int shotDaysAgo, int alexa, string keyword)
        {
            Baidu baidu = new Baidu();
            Assert.Equal(weight, baidu.GetPageRank("www." + site));
            Assert.Equal(pages, baidu.GetIncludeNum(site));
            Assert.Equal(DateTime.Today.AddDays(-shotDaysAgo), baidu.GetSiteShotTime("www." + site));
            Assert.Contains(ip, baidu.GetBaiduIp(site));
            Assert.Contains("Alexa排名：" + alexa, Alexa.Alexa3month(site));
            Assert.Contains("A " + ip, SiteDns.GetDnsNum(site));
            Assert.Contains("百度反链：" + backlinks, Link.GetHomebackLinkByAizhan(site));
            Assert.Equal(backlinks.ToString(), new SiteHelper().GetRefLink(site, Engine.baidu));
            Assert.Contains(keyword, new BLL.Client.URLKeywords().GetKeywords("www." + site, false).Keywords.Cast<string>());
            Assert.Equal(1, baidu.GetRankByHtml(baidu.GetBaiduHtmlSource(keyword, 0), site));
            Assert.Throws<ArgumentNullException>(() => { baidu.GetBaiduIp(null); });
        }

        [Theory]
        [InlineData("alpha.example", "2009-03-15")]
        [InlineData("beta.example", "2016-08-20")]
        public void WhoisGivesTheRegistrationOfTheDomain(string domain, string created)
        {
            Assert.Contains("Creation Date: " + created, Whois.GetWhois(domain));
            Assert.Contains("<createdDate>" + created + "</createdDate>", Whois.GetShotWhois(domain));
            // No record for an empty domain: the code falls back to the second service.
            Assert.Contains("可以注册", Whois.GetWhois(""));
        }

        [Theory]
        [InlineData("alpha.example", "http://www.beta.example/ http://www.gamma.example/ http://www.delta.example/")]
        [InlineData("beta.example", "http://www.alpha.example/ http://www.delta.example/")]
        public void LinkSearchListsThePagesLinkingToTheDomain(string domain, string sources)
        {
            Model.LinkInfo links = Link.GetLinkSearch(domain, "1");
            Assert.Equal(sources, string.Join(" ", links.LinkList.Select(l => l.LinkUrl)));
            Assert.Equal(links.LinkList.Count.ToString(), links.LinkCount);
            Assert.Equal(new[] { "1" }, links.PageList);
            Assert.Equal("0", Link.GetLinkSearch("", "1").LinkCount);
        }

        [Theory]
        [InlineData("www.gamma.example", true, false, "危险")]
        [InlineData("www.alpha.example", false, true, "安全")]
        public void SiteSafetyFlagsTheRiskySite(string site, bool phish, bool safe, string verdict)
        {
            Assert.Equal(phish, SiteSafe.IsPhish("http://" + site, SiteSafe.TimeStamp));
            Assert.Equal(safe, SiteSafe.IsSafe("http://" + site));
            SiteSafe.SiteState state = new SiteSafe().SiteSafeWebState(site);
            Assert.Equal(verdict, state.msg);
            Assert.Equal(phish ? "危险" : "安全", state.Data.xujia.msg);
            Assert.Equal("无数据", new SiteSafe().SiteSafeWebState("").msg);
        }

        [Theory]
        [InlineData("http://www.alpha.example", "2", 0, true, 18, 1, 1, 0)]
        [InlineData("http://www.beta.example", "1", 5, false, 13, 2, 0, 300)]
        public void SiteCheckReportsThePageIndexAndSpeed(string url, string indexedToday, int shotDaysAgo, bool sitemap, int titleLength, int imagesWithoutAlt, int dynamicLinks, int delay)
        {
            SiteHelper helper = new SiteHelper();
            DataType.Get_SiteReport report = helper.GetSiteReport(url);
            Assert.Equal(titleLength, report.TitleLength);
            Assert.Equal(imagesWithoutAlt, report.NoAltImgCount);
            Assert.Equal(dynamicLinks, report.DynamicParameter);
            Assert.Equal(sitemap, helper.GetSiteMap(url));
            Assert.Equal(DateTime.Today.AddDays(-shotDaysAgo).ToShortDateString(), helper.GetSiteShot(url));
            Assert.Equal(indexedToday, helper.GetInclude(url, DateType.day, Engine.baidu));
            Assert.InRange(double.Parse(helper.GetSiteSpeed(url)), delay, delay + 5000);
            Assert.Null(helper.GetSiteReport(""));
        }

        [Theory]
        [InlineData("SEO优化", "www.alpha.example", "3", 3, "2009-03-15", "有变化", 4, 3, 1860)]
        [InlineData("建材", "www.beta.example", "1", 2, "2016-08-20", "没变化", 3, 2, 1350)]
        public void KeywordAnalysisRatesTheSitesThatRankFirst(string keyword, string host, string weight, int backlinks, string created, string cacheStatus, int results, int sites, int hot)
        {
            SiteHelper helper = new SiteHelper();
            List<ShotInfo> list = helper.GetLinks(new Model.Keywords { Keyword = keyword }, 10, true);
            Assert.Equal(results, list.Count);
            ShotInfo first = list[0];
            Assert.Equal(host, first.RelateUrl);
            helper.CheckCache(first);
            Assert.Equal(cacheStatus, first.Status);
            Assert.Equal(weight, helper.GetSiteRank(first.RelateUrl, Engine.baidu));
            Assert.Equal(backlinks.ToString(), helper.GetSiteRank(first.RelateUrl, Engine.google));
            Assert.Equal(backlinks.ToString(), helper.GetRefLink(first.RelateUrl, Engine.baidu));
            Assert.Equal(backlinks.ToString(), helper.GetReverseLinks(first.RelateUrl));
            Assert.Equal(Age(DateTime.Parse(created)).ToString(), helper.GetDomainYear(first.RelateUrl));
            Assert.Contains("<span>索引量</span>" + results + "</div>", SiteHelper.GetBaiduKeyWord(keyword));
            Dictionary<string, string> analysis = SiteHelper.GetKeywordAnalysis(keyword);
            Assert.Equal(new[] { results.ToString(), sites.ToString(), hot.ToString() }, new[] { analysis["practices"], analysis["competition"], analysis["information"] });
        }
    }
}
