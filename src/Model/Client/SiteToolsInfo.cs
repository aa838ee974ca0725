namespace Model.Client
{
    /// <summary>
    /// 外部网站SEO工具
    /// </summary>
    public class SiteToolsInfo
    {
        /// <summary>
        /// 网页可见文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 网页链接地址
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 在ImageList中的索引
        /// </summary>
        public int ImageIndex { get; set; }
    }
}
