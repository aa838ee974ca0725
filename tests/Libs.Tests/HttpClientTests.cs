using System.Text;
using System.Web;
using Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Libs.Tests
{
    public class HttpClientTests
    {
        [Fact]
        public void PostsWhenFormDataIsAddedOrPostIsSetElseGets()
        {
            using (var server = new LocalServer((request, body) => request.HttpMethod + "|" + HttpUtility.ParseQueryString(body)["wd"]))
            {
                Assert.Equal("GET|", new HttpClient(server.Url).GetString());

                var form = new HttpClient(server.Url);
                form.PostingData.Add("wd", "百度 seo");
                Assert.Equal("POST|百度 seo", form.GetString());

                Assert.Equal("POST|", new HttpClient(server.Url) { Verb = HttpVerb.POST }.GetString());
            }
        }

        [Fact]
        public void DecodesGbkPagesThatNameNoCharsetInTheHeader()
        {
            Encoding gbk = Encoding.GetEncoding("gb2312");
            using (var plain = new LocalServer((request, body) => "<p>百度为您找到相关结果</p>", "text/html", gbk))
            using (var meta = new LocalServer((request, body) => "<meta charset=\"gbk\"><title>网站标题</title>", "text/html", gbk))
            {
                Assert.Equal("<p>百度为您找到相关结果</p>", new HttpClient(plain.Url).GetString());
                Assert.Equal("网站标题", BLL.UrlHelper.GetTitle(meta.Url));
            }
        }
    }
}
