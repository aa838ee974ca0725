/*
 * Holds one industry news article for a site: the author's user name, a custom category, the
 * title, the body and a picture reference. The properties only read and write their backing
 * fields, so the class enforces no required fields or lengths. CreateTime is set to the local time
 * when the object is constructed, and its setter can replace it.
 */
using System;

namespace Model
{
    /// <summary>
    /// 行业资讯
    /// </summary>
    [Serializable]
    public class SiteNews
    {
        public SiteNews()
        {
            this._createtime = DateTime.Now;
        }

        #region Model

        private Guid _id;
        private Guid _siteid;
        private DateTime _createtime;
        private string _createuser;
        /// <summary>
        /// The category is free text chosen for each article, not a fixed list, so grouping relies
        /// on matching strings.
        /// </summary>
        private string _newstype;
        private string _title;
        private string _news;
        /// <summary>
        /// Holds text that refers to the picture, and stays null when an article has none set.
        /// </summary>
        private string _pic;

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
        /// 添加用户
        /// </summary>
        public string CreateUser
        {
            set { _createuser = value; }
            get { return _createuser; }
        }
        /// <summary>
        /// 自定义分类
        /// </summary>
        public string NewsType
        {
            set { _newstype = value; }
            get { return _newstype; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string News
        {
            set { _news = value; }
            get { return _news; }
        }
        /// <summary>
        /// 资讯图片
        /// </summary>
        public string Pic
        {
            set { _pic = value; }
            get { return _pic; }
        }
        #endregion

    }
}
