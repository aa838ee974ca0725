/*
 * Gathers everything the client needs at start-up into one mutable settings object with no logic
 * of its own. Every collection and nested object is created along with the instance, so a new
 * config can be read and appended to without null checks. Null comes back only if a caller assigns
 * null through a setter. IsShowLink starts true and ScoreUsedPerDay starts at 1, while every other
 * flag, number and string keeps its type's default until a caller sets it.
 */
using System.Collections.Generic;



namespace Model.Client
{
    /// <summary>
    /// 客户端初始信息
    /// </summary>
    public class BaseConfigInfo
    {
        #region ==属性==

        /// <summary>
        /// 是否显示外链
        /// </summary>
        private bool _isShowLink = true;
        /// <summary>
        /// 当前UI的名称，即XML文件的名称
        /// </summary>
        public string UI { get; set; }

        
        //当前UI的名称，即XML文件的名称
        public string UIName
        {
            get;
            set;
        }
        /// <summary>
        /// 是否显示外链
        /// </summary>
        public bool IsShowLink
        {
            // Reads and writes _isShowLink, which starts true, so a config that never sets this
            // flag shows links.
            get { return _isShowLink; }
            set{_isShowLink = value;}
        }
        /// <summary>
        /// UI ID
        /// </summary>
        public int MenuUI { get; set; }

        /// <summary>
        /// Created along with the config, so Menu is never null unless a caller assigns null.
        /// </summary>
        private MenuInfo _Menu = new MenuInfo();
        /// <summary>
        /// 菜单信息
        /// </summary>
        public MenuInfo Menu
        {
            get { return _Menu; }
            set { _Menu = value; }
        }
        /// <summary>
        /// 工具UI ID
        /// </summary>
        public int ToolUI { get; set; }
        #region 工具箱

        /// <summary>
        /// Starts as an empty list rather than null. The setter replaces the list as a whole, so
        /// code still holding the old list will not see items added through the config afterwards.
        /// </summary>
        private List<ToolboxGroupInfo> _ToolBoxGrops = new List<ToolboxGroupInfo>();
        /// <summary>
        /// 工具箱集合
        /// </summary>
        public List<ToolboxGroupInfo> ToolBoxGrops
        {
            get { return _ToolBoxGrops; }
            set { _ToolBoxGrops = value; }
        }
        #endregion


        /// <summary>
        /// Same pattern as the toolbox list: empty from construction, and replaced rather than
        /// merged by the setter.
        /// </summary>
        private List<ToolInfo> _HomeTools = new List<ToolInfo>();
        /// <summary>
        /// 首页工具
        /// </summary>
        public List<ToolInfo> HomeTools
        {
            get { return _HomeTools; }
            set { _HomeTools = value; }
        }
        /// <summary>
        /// 当前登录软件的用户信息
        /// </summary>
        private UserInfo _UserInfo = new UserInfo();
        /// <summary>
        /// 当前登录软件的用户信息
        /// </summary>
        public UserInfo UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }

        /// <summary>
        /// 链接地址列表
        /// </summary>
        private List<UrlInfo> _UrlList = new List<UrlInfo>();
        /// <summary>
        /// 链接地址列表
        /// </summary>
        public List<UrlInfo> UrlList
        {
            get { return _UrlList; }
            set { _UrlList = value; }
        }

        /// <summary>
        /// 分地区省份
        /// </summary>
        private List<ProvinceInfo> _Zone = new List<ProvinceInfo>();
        /// <summary>
        /// 分地区省份
        /// </summary>
        public List<ProvinceInfo> Zone
        {
            // Zone also starts empty. As with the other lists, the getter returns whatever the
            // setter last stored, including null.
            get { return _Zone; }
            set { _Zone = value; }
        }

        /// <summary>
        /// 网站类别一
        /// </summary>
        private List<SiteClassInfo> _SiteClass = new List<SiteClassInfo>();
        /// <summary>
        /// 分类集合
        /// </summary>
        public List<SiteClassInfo> SiteClass
        {
            get { return _SiteClass; }
            set { _SiteClass = value; }
        }
        /// <summary>
        /// 网站类别二
        /// </summary>
        private List<ChannelInfo> _SiteType = new List<ChannelInfo>();
        /// <summary>
        /// 网站类别二
        /// </summary>
        public List<ChannelInfo> SiteType
        {
            get { return _SiteType; }
            set { _SiteType = value; }
        }
        /// <summary>
        /// 搜索引擎列表
        /// </summary>
        private List<SearchEngineInfo> _SearchEngineList = new List<SearchEngineInfo>();
        /// <summary>
        /// 搜索引擎列表
        /// </summary>
        public List<SearchEngineInfo> SearchEngineList
        {
            // Starts empty, so code that loops over the search engines before they are filled runs
            // zero times instead of failing.
            get { return _SearchEngineList; }
            set { _SearchEngineList = value; }
        }
        /// <summary>
        /// 软件名称
        /// </summary>
        public string SoftName { get; set; }

        /// <summary>
        /// 每天操作积分数量
        /// </summary>
        private int _ScoreUsedPerDay = 1;
        /// <summary>
        /// 每天操作积分数量
        /// </summary>
        public int ScoreUsedPerDay
        {
            // Defaults to 1, so a config that is never given a value still uses one point per day.
            // The setter accepts any int, including zero and negative values, without checks.
            get { return _ScoreUsedPerDay; }
            set { _ScoreUsedPerDay = value; }
        }

        /// <summary>
        /// 客户端类型，收费版，免费版，验证版等，多次定义
        /// </summary>
        public Common.ClientType ClientType { get; set; }
        /// <summary>
        /// 是否是免费版
        /// </summary>
        public bool IsFree {get;set;}

        /// <summary>
        /// 是否是自有软件
        /// </summary>
        public bool IsOurs { get; set; }

        /// <summary>
        /// 是否自动登录
        /// </summary>
        public bool AutoLogin { get; set; }

        //软件主页链接
        public string SoftHomeLink { get; set; }

        //软件帮助链接
        public string SoftHelpLink { get; set; }

        //是否是站长登录
        public bool IsSEO { get; set; }

        //本地基数
        public int SeoBase { get; set; }

        //正式服务器的接口
        public string Extended { get; set; }

        //服务器基数
        public double WebSeoBase { get; set; }

        //代理商网站设置
        public Model.Sites Site { get; set; }
        #endregion
    }
}
