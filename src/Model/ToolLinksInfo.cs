/*
 * Holds one saved tool link: an identifier, a site name and its address.
 */
using System;
namespace Model
{
    /// <summary>
    /// Marked for serialization, which covers the three private backing fields behind the
    /// properties.
    /// </summary>
    [Serializable]
    public class ToolLinksInfo
    {
        /// <summary>
        /// Each property only passes values through to its field, with no checks.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// ID
        /// </summary>
        public Guid id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _SiteName;
        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName
        {
            get { return _SiteName; }
            set { _SiteName = value; }
        }

        private string _Link;
        /// <summary>
        /// 链接
        /// </summary>
        public string Link
        {
            get { return _Link; }
            set { _Link = value; }
        }
    }
}
