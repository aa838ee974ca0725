/*
 * Holds one keyword's ranking result. [XmlIgnore] keeps the title, search URL, counts, scores and
 * next-page URL out of XmlSerializer output, so only SiteList, Rank, Keyword and RealLinkUrl
 * survive a save and reload through XmlSerializer; the rest come back at their defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Model.Client
{
    public class KeywordRankInfo
    {
        /// <summary>
        /// 排名数据
        /// </summary>
        public List<string> SiteList { get; set; }
        /// <summary>
        /// 排名值
        /// </summary>
        public int Rank { get; set; }
        /// <summary>
        /// Has no [XmlIgnore], so it is saved along with Rank.
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// <para>匹配出来的关键词标题</para>
        /// </summary>
        [XmlIgnore]
        public string KeywordTitle { get; set; }
        /// <summary>
        /// <para>搜索结果出来的Url</para>
        /// </summary>
        [XmlIgnore]
        public string LinkUrl { get; set; }
        /// <summary>
        /// <para>最终的真实链接URL</para>
        /// </summary>
        public string RealLinkUrl { get; set; }

        /// <summary>
        /// 收录数量
        /// </summary>
        [XmlIgnore]
        public int IncludeNum { get; set; }
        /// <summary>
        /// 搜索反馈相关搜索
        /// </summary>
        [XmlIgnore]
        public string RelateUrl { get; set; }

        /// <summary>
        /// 域名匹配系数
        /// </summary>
        [XmlIgnore]
        public int E { get; set; }
        /// <summary>
        /// 搜索结果数量及竞争度
        /// </summary>
        [XmlIgnore]
        public int Competitor { get; set; }
        /// <summary>
        /// 百度权值
        /// </summary>
        [XmlIgnore]
        public int KeyWordIndex { get; set; }

        /// <summary>
        /// Also excluded from XML; after a reload it is null.
        /// </summary>
        [XmlIgnore]
        public string NextPageUrl { get; set; }
        public KeywordRankInfo()
        {
            // Creating the list here means a new instance always has an empty SiteList instead of
            // null, so callers can add to it straight away.
            SiteList = new List<string>();
        }

    }
}
