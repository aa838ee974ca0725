/*
 * Holds one paid media-posting task: the target Url, the Title and Answer text, the price, the
 * publisher's contact details, who published and who accepted it, and separate deal and task
 * states. It is Serializable with an empty constructor, and its properties only store values, so
 * every rule about prices or status changes lives in the code that sets them.
 */
using System;
namespace Model
{
    /// <summary>
    /// 实体类Model.Y_MediaBuyInfo 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Y_MediaBuyInfo
    {
        public Y_MediaBuyInfo()
        { }
        #region Model
        private Guid _id;
        private string _url;
        private string _title;
        private string _answer;
        /// <summary>
        /// Price is a whole-number int, so fractional amounts cannot be stored here.
        /// </summary>
        private int _price;
        private string _qq;
        private string _tel;
        /// <summary>
        /// DealStatus and TaskStatus are independent ints; nothing here ties one to the other or
        /// limits either to a range.
        /// </summary>
        private int _dealstatus;
        private int _taskstatus;
        private Guid _publishid;
        /// <summary>
        /// AcceptID is a non-nullable Guid, so it can never be null and holds Guid.Empty until set;
        /// the link-selling records keep their accepter ids as strings instead.
        /// </summary>
        private Guid _acceptid;
        private DateTime _createtime;
        /// <summary>
        /// MediaType is a bare int with no range check, so its values are interpreted only by the
        /// code that reads it.
        /// </summary>
        private int _mediatype;
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// Url
        /// </summary>
        public string Url
        {
            set { _url = value; }
            get { return _url; }
        }
        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// Answer
        /// </summary>
        public string Answer
        {
            set { _answer = value; }
            get { return _answer; }
        }
        /// <summary>
        /// Price
        /// </summary>
        public int Price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            set { _qq = value; }
            get { return _qq; }
        }
        /// <summary>
        /// Tel
        /// </summary>
        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        /// <summary>
        /// DealStatus
        /// </summary>
        public int DealStatus
        {
            set { _dealstatus = value; }
            get { return _dealstatus; }
        }
        /// <summary>
        /// TaskStatus
        /// </summary>
        public int TaskStatus
        {
            set { _taskstatus = value; }
            get { return _taskstatus; }
        }
        /// <summary>
        /// PublishID
        /// </summary>
        public Guid PublishID
        {
            set { _publishid = value; }
            get { return _publishid; }
        }
        /// <summary>
        /// AcceptID
        /// </summary>
        public Guid AcceptID
        {
            set { _acceptid = value; }
            get { return _acceptid; }
        }
        /// <summary>
        /// CreateTime
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// MediaType
        /// </summary>
        public int MediaType
        {
            set { _mediatype = value; }
            get { return _mediatype; }
        }
        #endregion Model

    }
}
