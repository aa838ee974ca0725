/*
 * A serializable licence record keyed by a Guid, holding contact details, the licence code, and
 * optional validity dates and product.
 */
namespace Model
{
    using System;

    [Serializable]
    public class LicenseInfo
    {
        public Guid id { get; set; }

        public string RealName { get; set; }

        public string QQ { get; set; }

        public string Tel { get; set; }

        public string LicenseCode { get; set; }

        /// <summary>
        /// StartTime, EndTime and Product may be null, unlike CreateTime.
        /// </summary>
        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        /// <summary>
        /// This is stored as a nullable int rather than the LicenseProduct type used by
        /// LicenseCodeInfo.
        /// </summary>
        public int? Product { get; set; }

        public string Url { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
