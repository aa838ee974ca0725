/*
 * Records one change entry, linked to a URL by UrlID and to a warning by WarningID.
 */
using System;

namespace Model
{
    [Serializable]
    public class SEOWarningChanges
    {
        public Guid id { get; set; }
        public Guid UrlID { get; set; }
        public Guid WarningID { get; set; }
        public string ChangeType { get; set; }
        /// <summary>
        /// Before and after values come as string and nullable integer pairs.
        /// </summary>
        public string StringStart { get; set; }
        public string StringEnd { get; set; }
        public int? IntStart { get; set; }
        public int? IntEnd { get; set; }
        public DateTime? CreateTime { get; set; }
    }
}
