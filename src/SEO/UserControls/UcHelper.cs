/*
 * Small helpers of the keyword screens: the kind of job a digging tab runs, the engine names and
 * URL patterns the digging code reads, and the texts of its hints.
 */
namespace SEO.UserControls
{
    /// <summary>
    /// The job of one UcKeywordsDig tab; it picks the input panel the tab shows.
    /// </summary>
    public enum KeywordsDigType { FromSite, Batch, FromWeb, Keyword, Independent, BatchCache, BatchCacheImport }

    public static class UcHelper
    {
        public enum SearchEngine { 百度 }
    }

    public static class Params
    {
        /// <summary>
        /// A site address, with or without its scheme and path.
        /// </summary>
        public const string URLMatch = @"^(https?://)?([\w-]+\.)+[\w-]+(:\d+)?(/\S*)?$";

        /// <summary>
        /// Aizhan's page of a site's Baidu keywords; {0} is the site's host.
        /// </summary>
        public const string BaiduAuthority = "http://baidurank.aizhan.com/baidu/{0}/";
    }

    public static class Url
    {
        public const string SearchUrl = "http://www.baidu.com/";
    }

    public static class Resource
    {
        public static class Common
        {
            public const string ToolTipTitle = "提示";
            public const string NotInputUrlCorrect = "请输入正确的网址";
            public const string WinformIpProxyUrl = "网址较多，查询频繁时请使用代理IP";
        }

        public static class ToolTip
        {
            public const string WebUpdateOnlyAdvanceUser = "该功能仅对高级用户开放";
            public const string FileNoExist = "文件不存在";
            public const string UrlNoNull = "网址和关键词不能为空";
        }

        public static class Keywrods
        {
            public const string NoOptCacheKeys = "没有可查询的关键词，请先查询排名";
            public const string QueryWillCostTime = "查询需要一些时间，请稍候";
        }
    }
}
