/*
 * Represents one registered site with its address and its creation time. The constructor sets that
 * time to the local clock, and CreateTime can replace it later.
 */
using System;

namespace Model
{
    /// <summary>
    /// 网站信息
    /// </summary>
    [Serializable]
    public class Sites
    {
        public Sites()
        {
            this._createtime = DateTime.Now;
        }
        #region Model

        private Guid _id;
        /// <summary>
        /// Stored exactly as given, with no trimming or format check.
        /// </summary>
        private string _url;
        private DateTime _createtime;
        /// <summary>
        /// id
        /// </summary>
        /// <summary>
        /// 是否开放人工查询
        /// </summary>
        public bool IsOpenArtificial { get; set; }
        public Guid id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 网址
        /// </summary>
        public string Url
        {
            set { _url = value; }
            get { return _url; }
        }
        /// <summary>
        /// 网站创建时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion

    }
}
