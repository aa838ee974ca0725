/*
 * A serializable record of one visitor hit, with the page, referrer, keyword, title, visitor IP
 * and address, and when it happened.
 */
namespace Model
{
    using System;

    [Serializable]
    public class QQVisitorCountInfo
    {
        public Guid id { get; set; }

        public string Url { get; set; }

        public string Referrer { get; set; }

        public string Keyword { get; set; }

        public string Sch { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// This Guid of a URL record is separate from the hit's own id.
        /// </summary>
        public Guid UrlID { get; set; }

        public string IP { get; set; }

        public string Address { get; set; }

        /// <summary>
        /// CreateTime is nullable, so a hit may have no recorded time.
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
