/*
 * Holds contact details for an agent, linked to a site by SiteID.
 */
using System;

namespace Model
{
    [Serializable]
    public class SiteAgent
    {
        /// <summary>
        /// CreateTime is stamped with local time when the object is built; assigning the property
        /// later overwrites it.
        /// </summary>
        public SiteAgent()
        {
            CreateTime = DateTime.Now;
        }
        public Guid id { get; set; }
        public Guid SiteID { get; set; }
        public DateTime CreateTime { get; set; }
        public string Address { get; set; }
        public string Company { get; set; }
        public string RealName { get; set; }
        public string Tel { get; set; }
        public string Phone { get; set; }
        public string QQ { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
    }
}
