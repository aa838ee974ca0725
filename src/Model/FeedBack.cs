/*
 * Holds one piece of user feedback as given, with no checks. It stores a title and detail text, a
 * type code, the creation time, a reply, an audit flag and the id of the user who sent it.
 */
using System;

namespace Model
{
    /// <summary>
    /// 实体类 FeedBack 。(属性说明自动提取数据库字段的描述信息)
    /// 用户反馈（表）
    /// </summary>
    [Serializable]
    public class FeedBack
    {
        public FeedBack()
        { }

        #region Model
        private Guid _id;
        private string _title;
        private string _detail;
        /// <summary>
        /// Type is a nullable code whose values are not defined in this class, so null means no
        /// type was given.
        /// </summary>
        private int? _type;
        private DateTime? _createtime;
        private string _reply;
        /// <summary>
        /// IsAudit is a plain bool, so a new record starts as false and has no separate unset
        /// state, unlike the nullable Type and CreateTime.
        /// </summary>
        private bool _isaudit;
        private Guid _userid;
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string Detail
        {
            set { _detail = value; }
            get { return _detail; }
        }
        public int? Type
        {
            set { _type = value; }
            get { return _type; }
        }
        public string Reply
        {
            set { _reply = value; }
            get { return _reply; }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public bool IsAudit
        {
            set { _isaudit = value; }
            get { return _isaudit; }
        }
        /// <summary>
        /// 用户主键
        /// </summary>
        public Guid UserId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        #endregion Model

    }
}
