/*
 * Holds the sites found on one IP address, with the area where it is located.
 */
using System.Collections.Specialized;

namespace Model
{
    /// <summary>
    /// 同IP站点
    /// </summary>
    public class SameIPSiteInfo
    {
        /// <summary>
        /// 同IP站点
        /// </summary>
        public StringCollection Urls { get; set; }
        /// <summary>
        /// 区域：网站所在地
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }

        public SameIPSiteInfo()
        {
            // Urls starts empty so callers can add addresses without a null check.
            Urls = new StringCollection();
        }
    }
}
