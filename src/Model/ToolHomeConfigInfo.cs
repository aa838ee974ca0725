/*
 * A serializable settings block for one home-page entry of the tools site: its name, text,
 * visibility flag, position and action.
 */
using System;

namespace Model
{
    /// <summary>
    /// 工具站首页配置
    /// </summary>
    [Serializable]
    public class ToolHomeConfigInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow { get; set; }
        /// <summary>
        /// This is a plain int, unlike the nullable OrderBy in ToolChannelsInfo, so an unset value
        /// reads as 0.
        /// </summary>
        public int OrderBy { get; set; }
        public string Action { get; set; }
    }
}
