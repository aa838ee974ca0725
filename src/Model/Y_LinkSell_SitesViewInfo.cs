/*
 * Holds one link-selling order row joined with its site's details, like the single-order view. In
 * place of one accepter's contact details it has the AcceptIDs and OrderIDs strings and a
 * CompleteNum count. It is marked Serializable and has an explicit parameterless constructor, so
 * it can be created empty and filled property by property. Properties only read and write their
 * backing fields, with no validation or derived values. A new instance holds Guid.Empty ids, zero
 * counts and price, null strings and DateTime.MinValue.
 */
using System;
namespace Model
{
    /// <summary>
    /// 实体类Model.Y_LinkSell_SitesViewInfo 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Y_LinkSell_SitesViewInfo
    {
        /// <summary>
        /// Leaves every field at its default; callers set the properties afterwards.
        /// </summary>
        public Y_LinkSell_SitesViewInfo()
        {
        }
        #region Model
        private Guid _id;
        private Guid _siteid;
        private string _linkname;
        /// <summary>
        /// TotalNum, AcceptNum and CompleteNum are three separate counts; nothing here keeps
        /// CompleteNum at or below AcceptNum, or AcceptNum at or below TotalNum.
        /// </summary>
        private int _totalnum;
        private int _acceptnum;
        private int _price;
        /// <summary>
        /// QQ is a string here but an int? in the single-order view, so copying between the two
        /// needs a conversion, and a value with leading zeros keeps them only on this side.
        /// </summary>
        private string _qq;
        private string _tel;
        private int _dealstatus;
        private DateTime _createtime;
        private Guid _publishid;
        /// <summary>
        /// AcceptIDs and OrderIDs are single strings that this class neither splits nor checks, so
        /// their content and format are set by the code that fills them.
        /// </summary>
        private string _acceptids;
        private int _completenum;
        private string _orderids;
        private string _sitename;
        private string _url;
        private Guid _bigtype;
        private Guid _smalltype;
        /// <summary>
        /// Br, Pr and BaiduLinks are plain ints with no range check, so whatever is stored reads
        /// back unchanged, and a value never set reads as zero.
        /// </summary>
        private int _br;
        private int _pr;
        private int _baidulinks;
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// SiteID
        /// </summary>
        public Guid SiteID
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// LinkName
        /// </summary>
        public string LinkName
        {
            set { _linkname = value; }
            get { return _linkname; }
        }
        /// <summary>
        /// TotalNum
        /// </summary>
        public int TotalNum
        {
            set { _totalnum = value; }
            get { return _totalnum; }
        }
        /// <summary>
        /// AcceptNum
        /// </summary>
        public int AcceptNum
        {
            set { _acceptnum = value; }
            get { return _acceptnum; }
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
        /// CreateTime
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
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
        /// AcceptIDs
        /// </summary>
        public string AcceptIDs
        {
            set { _acceptids = value; }
            get { return _acceptids; }
        }
        /// <summary>
        /// CompleteNum
        /// </summary>
        public int CompleteNum
        {
            set { _completenum = value; }
            get { return _completenum; }
        }
        /// <summary>
        /// OrderIDs
        /// </summary>
        public string OrderIDs
        {
            set { _orderids = value; }
            get { return _orderids; }
        }
        /// <summary>
        /// SiteName
        /// </summary>
        public string SiteName
        {
            set { _sitename = value; }
            get { return _sitename; }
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
        /// BigType
        /// </summary>
        public Guid BigType
        {
            set { _bigtype = value; }
            get { return _bigtype; }
        }
        /// <summary>
        /// SmallType
        /// </summary>
        public Guid SmallType
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        /// <summary>
        /// Br
        /// </summary>
        public int Br
        {
            set { _br = value; }
            get { return _br; }
        }
        /// <summary>
        /// Pr
        /// </summary>
        public int Pr
        {
            set { _pr = value; }
            get { return _pr; }
        }
        /// <summary>
        /// BaiduLinks
        /// </summary>
        public int BaiduLinks
        {
            set { _baidulinks = value; }
            get { return _baidulinks; }
        }
        #endregion Model

    }
}
