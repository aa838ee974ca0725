/*
 * The sites panel of Main: a tab control named tabControl1 (UcSitesAdd looks it up by that name)
 * with the full site list on page 0 and the add/bind screen on page 1. A report click in the list
 * opens the keyword manager on the clicked site and engine.
 */
using System.Windows.Forms;
using Common;
using DevExpress.XtraTab;

namespace SEO.UserControls
{
    public class UcSites : BaseClientControl
    {
        private XtraTabControl tabControl1;
        private UcSitesList siteList;
        /// <summary>
        /// The add/bind screen; UcSitesList opens its bind panel through this field.
        /// </summary>
        public UcSitesAdd siteAdd;

        public UcSites()
        {
            siteList = new UcSitesList(UrlView.Full) { Dock = DockStyle.Fill };
            siteList.OnUrlSelected += new UcSitesList.UrlSelected(siteList_OnUrlSelected);
            siteAdd = new UcSitesAdd { Dock = DockStyle.Fill };
            XtraTabPage pageList = new XtraTabPage { Name = "tpSitesList", Text = "网站列表" };
            pageList.Controls.Add(siteList);
            XtraTabPage pageAdd = new XtraTabPage { Name = "tpSitesAdd", Text = "添加网站" };
            pageAdd.Controls.Add(siteAdd);
            tabControl1 = new XtraTabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            tabControl1.TabPages.AddRange(new XtraTabPage[] { pageList, pageAdd });
            this.Controls.Add(tabControl1);
            this.Name = "UcSites";
        }

        public void SelectTabIndex(int index)
        {
            tabControl1.SelectedTabPageIndex = index;
        }

        public void Sort()
        {
            siteList.Sort();
        }

        /// <summary>
        /// Shows the chosen site's keywords for the chosen engine on the keywords panel; the home
        /// panel's site list (UcSitesManage) uses it too.
        /// </summary>
        internal static void siteList_OnUrlSelected(object sender, UcSitesList.UrlSelectedEventArgs e)
        {
            UcSitesList list = (UcSitesList)sender;
            UcKeywordsManage manage = list.FindControl(typeof(UcKeywordsManage), "ucKeywordsAll") as UcKeywordsManage;
            if (manage == null) return;
            list.OnlyShowPannel(ClientPannelName.keywords, 0);
            manage.SelectedLoadingKeywords(e.SearchEngeer, e.Url);
        }
    }
}
