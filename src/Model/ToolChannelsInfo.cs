using System;

namespace Model
{
    /// <summary>
    /// 工具频道信息
    /// </summary>
    [Serializable]
    public class ToolChannelsInfo
    {
        /// <summary>
        /// 频道id
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 链接
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int? OrderBy { get; set; }
        /// <summary>
        /// 动作
        /// </summary>
        public string Action { get; set; }
    }
}
