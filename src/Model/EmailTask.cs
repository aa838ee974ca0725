/*
 * Holds one queued outgoing e-mail as a plain property bag. It carries the sender and recipient
 * addresses and names, the subject and body, an optional attachment path with its display name,
 * and the mail server host, port and login to send through. It also carries the timestamps, a
 * status code and an error text. Every property reads and writes its own private field with no
 * checks or conversions, so any value, including null, is stored as given. Because the class is
 * Serializable, the server login is serialized along with the rest of the object.
 */
using System;

namespace Model
{
    /// <summary>
    /// 实体类 EmailTask 。(属性说明自动提取数据库字段的描述信息)
    /// 发送邮件任务
    /// </summary>
    [Serializable]
    public class EmailTask
    {
        /// <summary>
        /// Guid fields cannot be null, unlike the nullable time, status and port fields, so a null
        /// check cannot tell whether id or SmtpID has been set.
        /// </summary>
        private Guid _id;
        private string _fromMail;
        private string _fromName;
        private string _toMail;
        private string _toName;
        private string _subject;
        private string _body;
        /// <summary>
        /// All three times are nullable, so a null CreateTime, TaskTime or SendTime means that time
        /// is not recorded; nothing here keeps them in order.
        /// </summary>
        private DateTime? _createtime;
        private DateTime? _tasktime;
        private DateTime? _sendtime;
        private int? _status;
        private string _attachment;
        private string _error;
        /// <summary>
        /// AttachmentName is stored apart from Attachment, so the name used for a file can differ
        /// from its path, and neither is checked against the other.
        /// </summary>
        private string _AttachmentName;
        private string _smtpServer;
        private int? _port;
        private string _userName;
        private string _passWord;
        private Guid _SmtpID;

        public string AttachmentName
        {
            get { return _AttachmentName; }
            set { _AttachmentName = value; }
        }
        // 处理错误
        public string Error
        {
            set { _error = value; }
            get { return _error; }
        }
        // 附件路径
        public string Attachment
        {
            set { _attachment = value; }
            get { return _attachment; }
        }
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string FromMail
        {
            set { _fromMail = value; }
            get { return _fromMail; }
        }
        public string FromName
        {
            set { _fromName = value; }
            get { return _fromName; }
        }
        public string ToMail
        {
            set { _toMail = value; }
            get { return _toMail; }
        }
        public string ToName
        {
            set { _toName = value; }
            get { return _toName; }
        }
        public string Subject
        {
            set { _subject = value; }
            get { return _subject; }
        }
        public string Body
        {
            set { _body = value; }
            get { return _body; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public DateTime? TaskTime
        {
            set { _tasktime = value; }
            get { return _tasktime; }
        }
        public DateTime? SendTime
        {
            set { _sendtime = value; }
            get { return _sendtime; }
        }
        /// <summary>
        /// 任务状态
        /// </summary>
        public int? Status
        {
            set { _status = value; }
            get { return _status; }
        }

        public string SmtpServer
        {
            set { _smtpServer = value; }
            get { return _smtpServer; }
        }

        public int? Port
        {
            set { _port = value; }
            get { return _port; }
        }
        public string UserName
        {
            set { _userName = value; }
            get { return _userName; }
        }
        public string Password
        {
            set { _passWord = value; }
            get { return _passWord; }
        }

        public Guid SmtpID
        {
            set { _SmtpID = value; }
            get { return _SmtpID; }
        }
    }
}
