/*
 * Records one activity log entry for a site: the address involved, a description, the user name,
 * the client IP and a free-form log type. Every property is a bare wrapper over its field, so the
 * strings stay null until they are assigned. The constructor fills CreateTime with the local clock
 * at the moment the object is built.
 */
using System;

namespace Model
{
    /// <summary>
    /// 系统日志
    /// </summary>
    [Serializable]
    public class SiteLogs
    {
        public SiteLogs()
        {
            this._createtime = DateTime.Now;
        }

        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        private string _url;
        private string _info;
        private string _username;
        /// <summary>
        /// Kept as a plain string, so it accepts IPv4 or IPv6 text and enforces no format.
        /// </summary>
        private string _ip;
        /// <summary>
        /// A string rather than an enum, so any label is accepted and comparisons depend on the
        /// exact text.
        /// </summary>
        private string _logtype;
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
        /// 地址
        /// </summary>
        public string Url
        {
            set { _url = value; }
            get { return _url; }
        }
        /// <summary>
        /// 信息描述
        /// </summary>
        public string Info
        {
            set { _info = value; }
            get { return _info; }
        }
        /// <summary>
        /// 添加用户
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// IP
        /// </summary>
        public string IP
        {
            set { _ip = value; }
            get { return _ip; }
        }
        /// <summary>
        /// 日志类型
        /// </summary>
        public string LogType
        {
            set { _logtype = value; }
            get { return _logtype; }
        }
        #endregion

    }
}
