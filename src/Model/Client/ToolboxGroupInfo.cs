/*
 * Names a toolbox group and holds its tools.
 */
using System.Collections.Generic;
namespace Model.Client
{
    public class ToolboxGroupInfo
    {
        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 工具
        /// </summary>
        public List<ToolInfo> Tools { get; set; }

        public ToolboxGroupInfo()
        {
            // Starts empty so callers can add tools without a null check.
            Tools = new List<ToolInfo>();
        }
    }
}
