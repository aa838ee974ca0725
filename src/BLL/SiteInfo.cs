namespace BLL
{
    /// <summary>
    /// 记录网站信息
    /// </summary>
    public class SiteInfo
    {
        /// <summary>
        /// 获取或设置Title标签的Text
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 获取或设置Meta:Keyword的内容
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 获取或设置Meta:Description的内容
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 获取或设置百度权重
        /// </summary>
        public int BR { get; set; }
        /// <summary>
        /// 获取或设置Google权重
        /// </summary>
        public int PR { get; set; }
        /// <summary>
        /// 获取或设置搜狗权重
        /// </summary>
        public int SR { get; set; }
    }
}
