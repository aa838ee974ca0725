using System;
using System.Drawing;

namespace Model.Client
{
    /// <summary>
    /// “绑定”（挂）在左侧工具”收藏栏”上的工具
    /// </summary>
    public class ToolInfo
    {
        /// <summary>
        /// 工具名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 工具类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public Image Image { get; set; }
    }
}
