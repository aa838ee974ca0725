/*
 * Carries one registration filing: its number, site name, URL, audit date, and the filing
 * organisation's name and type.
 */
using System;

namespace BLL
{
    public class Beian
    {
        public string No { get; set; }
        public string SiteName { get; set; }
        public string Url { get; set; }
        public DateTime AuditDate { get; set; }
        public string OrgName { get; set; }
        public string OrgType { get; set; }
    }
}
