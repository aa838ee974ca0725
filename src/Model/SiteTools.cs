/*
 * Describes one quick tool entry for a site: a display name, a tool identifier, a default name,
 * and whether and where it appears in the home navigation. The constructor sets nothing, so
 * CreateTime starts at DateTime.MinValue until the caller assigns it. All properties are direct
 * field wrappers with no checks.
 */
using System;

namespace Model
{
    /// <summary>
    /// 快捷工具
    /// </summary>
    [Serializable]
    public class SiteTools
    {
        public SiteTools()
        { }
        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        private string _toolname;
        /// <summary>
        /// A string, separate from the Guid in id, and nothing here ties the two together.
        /// </summary>
        private string _toolid;
        private bool _ishome;
        /// <summary>
        /// A plain int, unlike SortID in the group record, so an entry with no set position sorts
        /// as 0 next to any real position 0.
        /// </summary>
        private int _homesortid;
        private string _defaultname;
        /// <summary>
        /// 快捷工具ID
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 父级网站编号
        /// </summary>
        public Guid SiteID
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 工具名称
        /// </summary>
        public string ToolName
        {
            set { _toolname = value; }
            get { return _toolname; }
        }
        /// <summary>
        /// 工具ID
        /// </summary>
        public string ToolID
        {
            set { _toolid = value; }
            get { return _toolid; }
        }
        /// <summary>
        /// 是否为首页导航
        /// </summary>
        public bool IsHome
        {
            set { _ishome = value; }
            get { return _ishome; }
        }
        /// <summary>
        /// 首页导航排序编号
        /// </summary>
        public int HomeSortID
        {
            set { _homesortid = value; }
            get { return _homesortid; }
        }
        /// <summary>
        /// 默认工具名称
        /// </summary>
        public string DefaultName
        {
            set { _defaultname = value; }
            get { return _defaultname; }
        }
        #endregion

    }
}
