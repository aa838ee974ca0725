/*
 * Plain serializable records for client sessions: ClientVisits carries one client's identity,
 * timestamps, user, IP, online flag, version and client type, while ClientVisitsView carries the
 * same session data for display, dropping version and type and adding the bound purchase number.
 * Both keep every value in a private field behind a get/set pair with no checks, so whatever is
 * assigned is stored as is and read back unchanged.
 */
using System;
namespace Model
{
    /// <summary>
    /// 客户端访问记录
    /// </summary>
    [Serializable]
    public class ClientVisits
    {
        /// <summary>
        /// Because the class is [Serializable], binary and SOAP formatters write these private
        /// fields by name, so renaming a field breaks reading data that was saved earlier.
        /// </summary>
        private Guid _id;
        private Guid _clientid;
        /// <summary>
        /// Nullable, so a record that never had its creation time set holds null instead of
        /// DateTime.MinValue; readers must check HasValue before using the value.
        /// </summary>
        private DateTime? _createtime;
        private DateTime? _lastupdatetime;
        private string _username;
        private string _ip;
        /// <summary>
        /// Defaults to false on a new record, so a client counts as offline until this is set.
        /// </summary>
        private bool _isonline ;
        private string _version;
        /// <summary>
        /// Defaults to 0, which is none of the 1, 2 or 3 values the ClientType comment lists, so an
        /// unset record is easy to tell apart.
        /// </summary>
        private int _clienttype ;
        /// <summary>
        /// Default constructor
        /// </summary>
        public ClientVisits()
        {
        }

        /// <summary>
        /// Lower-case name kept as is; it defaults to Guid.Empty until assigned, and nothing here
        /// makes it unique.
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 客户端标识ID
        /// </summary>
        public Guid ClientID
        {
            set { _clientid = value; }
            get { return _clientid; }
        }
        /// <summary>
        /// 创建端日期
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 最近更新时间
        /// </summary>
        public DateTime? LastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 当前IP
        /// </summary>
        public string IP
        {
            set { _ip = value; }
            get { return _ip; }
        }
        /// <summary>
        /// 当前客户端是否在线
        /// </summary>
        public bool IsOnline
        {
            set { _isonline = value; }
            get { return _isonline; }
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            set { _version = value; }
            get { return _version; }
        }
        /// <summary>
        /// 客户端类型(1排名监控客户端2站群系统客户端3ROBOT)
        /// </summary>
        public int ClientType
        {
            set { _clienttype = value; }
            get { return _clienttype; }
        }
    }
    /// <summary>
    /// 客戶端訪問記錄
    /// </summary>
    [Serializable]
    public class ClientVisitsView
    {
        private Guid _id;
        private Guid _clientid;
        private DateTime? _createtime;
        private DateTime? _lastupdatetime;
        private string _username;
        private string _ip;
        private bool _isonline;
        /// <summary>
        /// Null until set; neither class ever fills it.
        /// </summary>
        private string _clientNo;
        /// <summary>
        /// Default constructor
        /// </summary>
        public ClientVisitsView()
        {
        }
        /// <summary>
        /// 主键
        /// </summary>
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        public Guid ClientID
        {
            set { _clientid = value; }
            get { return _clientid; }
        }
        /// <summary>
        /// 创建端日期
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 最近更新时间
        /// </summary>
        public DateTime? LastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 当前IP
        /// </summary>
        public string IP
        {
            set { _ip = value; }
            get { return _ip; }
        }
        /// <summary>
        /// 当前客户端是否在线
        /// </summary>
        public bool IsOnline
        {
            set { _isonline = value; }
            get { return _isonline; }
        }
        /// <summary>
        /// 绑定购买编号
        /// </summary>
        public string ClientNo
        {
            set { _clientNo = value; }
            get { return _clientNo; }
        }
    

    }
}
