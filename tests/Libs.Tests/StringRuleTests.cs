using System.Text.RegularExpressions;
using Common;
using Xunit;

namespace Libs.Tests
{
    public class StringRuleTests
    {
        [Fact]
        public void MatchValueIsTheNamedGroupElseGroupOneElseTheWholeMatch()
        {
            Assert.Equal("42", StringHelper.getMatchValue("\"cnt_all_links\":\"42\"", "\"cnt_all_links\"\\:\"(?<name>.*?)\"", RegexOptions.None));
            Assert.Equal("0", StringHelper.getMatchValue("{\"status\":\"0\"}", "\"status\":\"(.*?)\"", RegexOptions.None));
            // A group inside a look-around gives way to the match it surrounds ...
            Assert.Equal("1234", StringHelper.getMatchValue("共找到和<font color=red>1234</font>条", "(?<=(共找到和<font[^>]*>)).*(?=(</font>))", RegexOptions.None));
            // ... unless the match is empty, as with a look-behind alone.
            Assert.Equal("2013年05月06日", StringHelper.getMatchValue("快照 2013年05月06日", "(?<=(20[0-1][0-9]年(0[1-9]|1[0-2])月(0[1-9]|[12][0-9])日))", RegexOptions.None));
            Assert.Equal(2, StringHelper.getMatchValueList("a1 b2", "\\w(\\d)", RegexOptions.None).Count);
            // RegularInput takes no group 1: the count pattern's (,\d{3}) groups stay inside the whole match.
            Assert.Equal("12,345", StringPlus.RegularInput(new BLL.Baidu().RegexResult, "<span class=\"nums\">百度为您找到相关结果12,345个</span>"));
        }

        [Fact]
        public void UrlsReduceToHostRootAndPrefix()
        {
            Assert.Equal("bbs.a.com.cn", RequestPlus.GetDryUrl("HTTP://bbs.a.com.cn:8080/x?y"));
            Assert.Equal("a.com.cn", RequestPlus.GetRootUrl("http://bbs.a.com.cn/x"));
            Assert.Equal("a.com", RequestPlus.GetRootUrl("www.a.com"));
            Assert.Equal("bbs", RequestPlus.GetUrlPrefix("bbs.a.com"));
            Assert.Equal("", RequestPlus.GetUrlPrefix(null));
            Assert.Equal("http://www.a.com/", RequestPlus.GetHttpWWWUrl("a.com"));
            Assert.Equal("http://bbs.a.com/", RequestPlus.GetHttpWWWUrl("bbs.a.com"));
            Assert.True(RequestPlus.IsUrl("www.a.com/x.html"));
            Assert.False(RequestPlus.IsUrl("a com"));
            Assert.True(RequestPlus.IsMatchRootUrl("http://m.a.com/x", "a.com"));
            Assert.False(RequestPlus.IsMatchRootUrl("http://ba.com/x", "a.com"));
        }
    }
}
