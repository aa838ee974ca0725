/*
 * Holds one URL's previous and current title, keywords, description, BR and PR values, each with
 * its own change time and alert flag, plus record creation and update times. It is a serializable
 * data holder with no behaviour.
 */
using System;

namespace Model
{
    /// <summary>
    /// 以URL为单位的优化信息
    /// </summary>
    [Serializable]
    public class SEOWarning
    {
        public Guid id { get; set; }
        /// <summary>
        /// 对应的Url的索引的ID
        /// </summary>
        public Guid UrlID { get; set; }
        /// <summary>
        /// Each tracked value is an Old/New pair; its change time stays null until assigned, and
        /// its alert flag starts false.
        /// </summary>
        public string TitleOld { get; set; }
        public string TitleNew { get; set; }
        public DateTime? TitleChangeTime { get; set; }
        public bool TitleIsAlert { get; set; }
        public string SiteKeywordOld { get; set; }
        public string SiteKeywordNew { get; set; }
        public DateTime? SiteKeywordChangeTime { get; set; }
        public bool SiteKeywordIsAlert { get; set; }
        public string DescriptionOld { get; set; }
        public string DescriptionNew { get; set; }
        public DateTime? DescriptionChangeTime { get; set; }
        public bool DescriptionIsAlert { get; set; }
        /// <summary>
        /// BR and PR are nullable, so an unset value stays null rather than 0.
        /// </summary>
        public int? BROld { get; set; }
        public int? BRNew { get; set; }
        public DateTime? BRChangeTime { get; set; }
        public bool BRIsAlert { get; set; }
        public int? PROld { get; set; }
        public int? PRNew { get; set; }
        public DateTime? PRChangeTime { get; set; }
        public bool PRIsAlert { get; set; }

        /// <summary>
        /// No constructor sets these, so they stay DateTime.MinValue until assigned.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public DateTime LastUpdateTime { get; set; }

        public string Url { get; set; }
    }
}
