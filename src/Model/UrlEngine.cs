/*
 * Pairs a link address with a search engine name and that engine's keyword-check address.
 * Serializable, with no logic beyond get/set.
 */
using System;

namespace Model
{
    [Serializable]
    public class UrlEngine
    {
        #region 实体属性
        string m_Url;

        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }
        string m_searchEngineName;

        public string SearchEngineName
        {
            get { return m_searchEngineName; }
            set { m_searchEngineName = value; }
        }
        /// <summary>
        /// Set independently of Url; neither value is built from the other.
        /// </summary>
        string m_urlForCheckKeywords;

        public string UrlForCheckKeywords
        {
            get { return m_urlForCheckKeywords; }
            set { m_urlForCheckKeywords = value; }
        }
        #endregion
    }
}
