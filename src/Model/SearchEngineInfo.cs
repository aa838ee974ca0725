namespace Model
{
    /// <summary>
    /// 搜索引擎
    /// </summary>
    public class SearchEngineInfo
    {
        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 搜索地址
        /// </summary>
        public string SearchUrl { get; set; }
        /// <summary>
        /// 主页地址
        /// </summary>
        public string HomePage { get; set; }
    }
}
