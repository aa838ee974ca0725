/*
 * Defines a named group of quick tools for a site, with a sort position and a flag for showing it
 * on the home navigation bar. The group's tools are kept as one string in ToolNumIDs rather than
 * as a collection, so callers must split it themselves. Unlike most of these records, the empty
 * constructor leaves CreateTime at DateTime.MinValue until it is assigned.
 */
using System;

namespace Model
{
    /// <summary>
    /// 工具分组表
    /// </summary>
    [Serializable]
    public class SiteToolGroup
    {
        public SiteToolGroup()
        { }
        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        private string _groupname;
        private string _toolnumids;
        /// <summary>
        /// Nullable, so an unsorted group has no SortID instead of 0, and ordering code has to
        /// decide where the nulls go.
        /// </summary>
        private int? _sortid;
        private bool _ishome;
        /// <summary>
        /// 工具分组ID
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
        /// 分组名称
        /// </summary>
        public string GroupName
        {
            set { _groupname = value; }
            get { return _groupname; }
        }
        /// <summary>
        /// 工具ID合集
        /// </summary>
        public string ToolNumIDs
        {
            set { _toolnumids = value; }
            get { return _toolnumids; }
        }
        /// <summary>
        /// 分组排序ID
        /// </summary>
        public int? SortID
        {
            set { _sortid = value; }
            get { return _sortid; }
        }
        /// <summary>
        /// 是否为首页导航栏
        /// </summary>
        public bool IsHome
        {
            set { _ishome = value; }
            get { return _ishome; }
        }
        #endregion

    }
}
