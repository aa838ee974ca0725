using System.Linq;
using BLL;
using Common;
using Model;
using Model.Client;
using Xunit;

namespace StandIn.Tests
{
    /// <summary>
    /// Keyword ranks and popularity, through the BLL calls the keyword screens make. The
    /// stand-in ranks its pages by how often the keyword stands in their address, title, meta
    /// keywords, description and text: for SEO教程 alpha's tutorial comes first and delta's blog
    /// second; for 建材 beta's home page first.
    /// </summary>
    [Collection("StandIn")]
    public class RankJobTests
    {
        [Theory]
        [InlineData("SEO优化", "alpha.example", new[] { 1, 2 }, 4)]
        [InlineData("SEO教程", "delta.example", new[] { 2 }, 3)]
        public void BaiduRanksEveryResultOfTheSite(string keyword, string site, int[] ranks, int results)
        {
            ISearchEnginer baidu = new Baidu();
            var found = baidu.GetAllRanking(keyword, site);
            Assert.Equal(ranks, found.Select(k => k.CurrentRanking));
            Assert.All(found, k => Assert.Equal(results, k.IncludeNum));
            Assert.All(found, k => Assert.StartsWith("http://cache.baiducontent.com/", k.CacheUrl));
            Assert.Empty(baidu.GetAllRanking("", site));
        }

        [Theory]
        [InlineData("SEO教程", "http://www.delta.example/", 2)]
        [InlineData("建材", "www.beta.example", 1)]
        public void MobileBaiduFindsTheSitesRank(string keyword, string url, int rank)
        {
            string error = "";
            Model.Client.Mbaidu found = new BLL.Mbaidu().GetBaiduModelRank(keyword, url, ref error);
            Assert.Equal(rank, found.Rank);
            Assert.Contains(url.Replace("http://", ""), found.Site);
            Assert.Null(new BLL.Mbaidu().GetBaiduModelRank(keyword, "www.nowhere.example", ref error));
            Assert.Equal("", error);
        }

        [Theory]
        [InlineData("SEO教程", "delta.example", 2, 3)]
        [InlineData("建材", "beta.example", 1, 3)]
        public void So360FindsTheSitesRank(string keyword, string domain, int rank, int results)
        {
            KeywordRankInfo info = new So().GetRankInfo(keyword, domain);
            Assert.Equal(rank, info.Rank);
            Assert.Equal(results, info.IncludeNum);
            Assert.Equal(0, new So().GetRankInfo(keyword, "nowhere.example").Rank);
        }

        [Theory]
        [InlineData("seo", 2480)]
        [InlineData("建材", 1350)]
        public void KeyHotIsTheWordsPopularity(string keyword, int hot)
        {
            Assert.Equal(hot, Baidu.GetKeyHot(keyword));
            Assert.Equal(0, Baidu.GetKeyHot("无此词"));
        }
    }
}
