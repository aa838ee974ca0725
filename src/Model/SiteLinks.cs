/*
 * Describes one partner link for a site: the partner's name, its address and whether it appears on
 * the public pages. The properties pass values straight to their fields with no validation. The
 * constructor sets CreateTime to the current local time.
 */
using System;

namespace Model
{
    /// <summary>
    ///友情连接
    /// </summary>
    [Serializable]
    public class SiteLinks
    {
        public SiteLinks()
        {
            this._createtime = DateTime.Now;
        }

        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        private string _sitename;
        private string _url;
        /// <summary>
        /// Defaults to false, so a newly made link stays hidden until IsShow is set to true.
        /// </summary>
        private bool _isshow;
        /// <summary>
        /// id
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
        /// 网站名称
        /// </summary>
        public string SiteName
        {
            set { _sitename = value; }
            get { return _sitename; }
        }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string Url
        {
            // Stored as given, with no check that it is a well-formed address.
            set { _url = value; }
            get { return _url; }
        }
        /// <summary>
        /// 是否前台显示
        /// </summary>
        public bool IsShow
        {
            set { _isshow = value; }
            get { return _isshow; }
        }
        #endregion

    }
}
