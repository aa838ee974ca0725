/*
 * Stores one reusable mail template, made of a title and body with an id and the time it was
 * added, as a Serializable property bag with no checks.
 */
using System;

namespace Model
{
    /// <summary>
    /// 自定义邮件模板（表）
    /// </summary>
    [Serializable]
    public class EmailTemplate
    {
        public EmailTemplate()
        { }

        #region Model
        private Guid _id;
        private string _title;
        private string _body;
        /// <summary>
        /// Addtime is a non-nullable DateTime, so unlike the nullable times in the other records it
        /// is never null and holds DateTime.MinValue until set.
        /// </summary>
        private DateTime _addtime;
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 邮件标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 邮件内容
        /// </summary>
        public string Body
        {
            set { _body = value; }
            get { return _body; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
