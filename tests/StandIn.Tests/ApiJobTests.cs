using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BLL;
using Common;
using Model.Client;
using Newtonsoft.Json.Linq;
using Xunit;

namespace StandIn.Tests
{
    /// <summary>
    /// The vendor-side APIs the libraries call: the xfenxi index API (under the names the
    /// outsourcing screen passes) and the bug reports every catch block sends.
    /// </summary>
    [Collection("StandIn")]
    public class ApiJobTests
    {
        private readonly StandInFixture standIn;

        public ApiJobTests(StandInFixture standIn)
        {
            this.standIn = standIn;
        }

        [Theory]
        [InlineData("seo", "2480", "seo seo优化 seo教程 seo优化公司 seo工具")]
        [InlineData("建材", "1350", "建材 建材市场")]
        public void IndexApiGivesTheWordAndItsRelatedWords(string word, string index, string related)
        {
            HttpApiManager api = new HttpApiManager();
            Assert.Equal(index, api.HttpApiRequest<ZhiShuModel>("zhishu", word, false).zhishu);
            Assert.Equal(related, string.Join(" ", api.HttpApiRequest<List<ZhiShuModel>>("zhiShuList", word, false).Select(z => z.word)));
            Assert.Equal(related, string.Join(" ", api.HttpApiRequest<List<ZhiShuModel>>("api/ZhiShu/GetList", word, true).Select(z => z.word)));
            Assert.Equal(-1, new Baidu().GetPageRank(""));
        }

        [Fact]
        public void BugReportsReachTheVendor()
        {
            BLL.Client.OprBugs.Error("测试报告", new InvalidOperationException("出错了"), BugProduct.类库, "tester", "第一项");
            JToken bug = null;
            for (int i = 0; i < 100 && bug == null; i++, Thread.Sleep(100))
                bug = (standIn.Data["Bugs"] ?? new JArray()).FirstOrDefault(b => (string)b["Title"] == "测试报告");
            Assert.NotNull(bug);
            Assert.Equal(new[] { "类库", "出错了", "tester", "第一项" }, new[] { "Product", "Message", "Reporter", "Attr1" }.Select(n => (string)bug[n]));
        }
    }
}
