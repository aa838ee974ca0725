/*
 * Holds one link-selling order row joined with its site's name, address, type ids and ranking
 * metrics and with the contact details of whoever accepted it, so a screen can show it without
 * further lookups. Each property only reads or writes its own private field. There is no
 * validation, no derived value and no change notification, so a bound grid shows an edit made in
 * code only after its binding is refreshed. A new instance holds Guid.Empty for every id, zero for
 * every number, null for every string and for QQ, and DateTime.MinValue for CreateTime until those
 * are set.
 */
using System;
namespace Model
{
    /// <summary>
    /// Unlike the other two records, this class carries no Serializable attribute, so it cannot go
    /// through binary serialization as they can.
    /// </summary>
    public class Y_LinkSellViewInfo
    {
        private Guid _id;
        private Guid _siteid;
        private string _linkname;
        /// <summary>
        /// TotalNum and AcceptNum are stored independently; nothing here keeps AcceptNum at or
        /// below TotalNum, so any such check belongs to the code that sets them.
        /// </summary>
        private int _totalnum;
        private int _acceptnum;
        private int _price;
        /// <summary>
        /// Nullable, so a missing QQ stays null rather than 0. As an int it holds at most
        /// 2147483647 and keeps no leading zeros, and it differs from the string AcceptQQ and from
        /// the string QQ in the sites view, so copying between them needs a conversion.
        /// </summary>
        private int? _qq;
        private string _tel;
        private int _dealstatus;
        private DateTime _createtime;
        private Guid _publishid;
        /// <summary>
        /// AcceptID is a string here, whereas the media record keeps its accepter as a Guid, so
        /// comparisons across the two need a conversion.
        /// </summary>
        private string _acceptid;
        private string _sitename;
        private string _url;
        /// <summary>
        /// BigType and SmallType are Guids, not names, so showing them as text needs a lookup
        /// elsewhere.
        /// </summary>
        private Guid _bigtype;
        private Guid _smalltype;
        private int _br;
        private int _pr;
        private int _baidulinks;
        private string _acceptusername;
        private string _accepttel;
        private string _acceptqq;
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
        public int? QQ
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
        /// AcceptID
        /// </summary>
        public string AcceptID
        {
            set { _acceptid = value; }
            get { return _acceptid; }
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
        /// <summary>
        /// 接单用户名称
        /// </summary>
        public string AcceptUserName
        {
            set { _acceptusername = value; }
            get { return _acceptusername; }
        }
        /// <summary>
        /// 接单用户电话
        /// </summary>
        public string AcceptTel
        {
            set { _accepttel = value; }
            get { return _accepttel; }
        }
        /// <summary>
        /// 接单用户QQ
        /// </summary>
        public string AcceptQQ
        {
            set { _acceptqq = value; }
            get { return _acceptqq; }
        }
    }
}
