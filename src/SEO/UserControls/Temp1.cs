/*
 * One row of the site-check grid (UcSiteCheck): a1 the check item, a2 its description, a3 the result
 * text, bound by the grid's field names.
 */
namespace SEO.UserControls
{
    public class Temp1
    {
        public string a1 { get; set; }
        public string a2 { get; set; }
        public string a3 { get; set; }
    }
}
