/*
 * The home panel's site box (UcIndex puts it in its tools group): the user's sites in the short
 * list view; a click on a site opens its keywords, as on the sites panel.
 */
using System.Windows.Forms;
using Common;

namespace SEO.UserControls
{
    public class UcSitesManage : BaseClientControl
    {
        public UcSitesManage()
        {
            UcSitesList siteList = new UcSitesList(UrlView.Part) { Dock = DockStyle.Fill };
            siteList.OnUrlSelected += new UcSitesList.UrlSelected(UcSites.siteList_OnUrlSelected);
            this.Controls.Add(siteList);
            this.Name = "UcSitesManage";
        }
    }
}
