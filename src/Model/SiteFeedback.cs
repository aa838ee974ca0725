/*
 * Holds one visitor feedback entry tied to a site by SiteID, with the contact name, phone, message
 * text and a read flag. Each property stores and returns its own private field with no checks, so
 * any value is accepted, including null strings. The constructor stamps CreateTime with the local
 * clock, and the Serializable mark lets its fields go through binary serialization.
 */
using System;

namespace Model
{
    /// <summary>
    /// 留言反馈
    /// </summary>
    [Serializable]
    public class SiteFeedback
    {
        public SiteFeedback()
        {
            // Uses local time from DateTime.Now, not UTC, and a caller can overwrite it through
            // CreateTime.
            this._createtime = DateTime.Now;
        }

        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        private string _realname;
        private string _tel;
        private string _message;
        /// <summary>
        /// Starts false, so a new entry counts as unread until IsRead is set.
        /// </summary>
        private bool _isread;

        /// <summary>
        /// id
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 网站Id
        /// </summary>
        public Guid SiteID
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// 写入时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string RealName
        {
            set { _realname = value; }
            get { return _realname; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        /// <summary>
        /// 反馈内容
        /// </summary>
        public string Message
        {
            set { _message = value; }
            get { return _message; }
        }
        /// <summary>
        /// 是否已读
        /// </summary>
        public bool IsRead
        {
            set { _isread = value; }
            get { return _isread; }
        }
        #endregion

    }
}
