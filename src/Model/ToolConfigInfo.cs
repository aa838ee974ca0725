using System;

namespace Model
{
    /// <summary>
    /// 工具配置信息
    /// </summary>
    [Serializable]
    public class ToolConfigInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 配置名字
        /// </summary>
        public string SiteName { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 配置URL
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 版权
        /// </summary>
        public string Copyright { get; set; }
        /// <summary>
        /// 站点验证代码
        /// </summary>
        public string SiteVerCode { get; set; }
        /// <summary>
        /// 顶部广告
        /// </summary>
        public string AdTop { get; set; }
        /// <summary>
        /// 二屏广告
        /// </summary>
        public string AdBanner { get; set; }
        /// <summary>
        /// 右侧广告
        /// </summary>
        public string AdRight { get; set; }
        /// <summary>
        /// 左侧广告
        /// </summary>
        public string AdLeft { get; set; }
        /// <summary>
        /// 首页底部广告
        /// </summary>
        public string AdHomeFoot { get; set; }
        /// <summary>
        /// 底部广告
        /// </summary>
        public string AdFoot { get; set; }
    }
}
