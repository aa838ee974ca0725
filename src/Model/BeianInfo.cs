/*
 * Holds one site registration filing as plain text fields, with no checks or logic.
 */
namespace Model
{
    public class BeianInfo
    {
        public string No { get; set; }
        public string SiteName { get; set; }
        public string Url { get; set; }
        public string AuditDate { get; set; }
        public string OrgName { get; set; }
        public string OrgType { get; set; }
    }
}
