/*
 * Runs a keyword analysis screen. Clicking analyze binds an empty list to the grid and starts a
 * background thread. That thread asks SiteHelper for the top result links and builds one
 * KeywordsAnalysis row per link, then posts grid refreshes back to the UI thread. The calculate
 * button parses the threshold editors, counts rows whose values exceed each threshold (optionally
 * keeping or dropping rows by their home-page text), and writes the counts and a keyword summary
 * into labels. The list held by bindingSource is the state shared by the loader, calculate and
 * export, so analysis must run first for the other two to have data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BLL;
using BLL.Client;
using Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using Model.Client;

namespace SEO.UserControls
{
    public class UcKeywordsAnalysis : BaseClientControl
    {
        /// <summary>
        /// Captured when analysis starts and read by both the loader and the calculate handler, so
        /// calculate uses the keyword of the last analysis, not the current toolbar text.
        /// </summary>
        private string Keyword;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.TextEdit txtDomainYear;
        private DevExpress.XtraEditors.TextEdit txtGoogleRank;
        private DevExpress.XtraEditors.TextEdit txtCacheTitle;
        private DevExpress.XtraEditors.TextEdit txtWebTitle;
        private DevExpress.XtraEditors.TextEdit txtReverseLinks;
        private DevExpress.XtraEditors.TextEdit txtBaiduRefLink;
        private DevExpress.XtraEditors.TextEdit txtBaiduInclude;
        private DevExpress.XtraEditors.TextEdit txtBaiduRank;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem lciWebTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciCacheTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciGoogleRank;
        private DevExpress.XtraLayout.LayoutControlItem lciDomainYear;
        private DevExpress.XtraEditors.CheckEdit chkAll;
        private DevExpress.XtraLayout.LayoutControlItem lciAll;
        private DevExpress.XtraEditors.CheckEdit chkExcludeHome;
        private DevExpress.XtraEditors.CheckEdit chkOnlyHome;
        private DevExpress.XtraLayout.LayoutControlItem lciOnlyHome;
        private DevExpress.XtraLayout.LayoutControlItem lciExcludeHome;
        private DevExpress.XtraEditors.SimpleButton btnCalculate;
        private DevExpress.XtraLayout.LayoutControlItem lciCalculate;
        private DevExpress.XtraLayout.LayoutControlItem lciBaiduRank;
        private DevExpress.XtraLayout.LayoutControlItem lciBaiduInclude;
        private DevExpress.XtraLayout.LayoutControlItem lciBaiduRefLink;
        private DevExpress.XtraLayout.LayoutControlItem lciReverseLinks;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceFilter;
        private DevExpress.XtraEditors.LabelControl lblResultTitle;
        private DevExpress.XtraLayout.LayoutControlGroup grpResult;
        private DevExpress.XtraLayout.LayoutControlItem lciResultTitle;
        private DevExpress.XtraLayout.LayoutControlGroup grpFilter;
        private DevExpress.XtraEditors.LabelControl lblResultCount;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblKeywordSummary;
        private DevExpress.XtraLayout.LayoutControlItem lciKeywordSummary;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciResultCount;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceResult;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colBaiduWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colBaiduInclude;
        private DevExpress.XtraGrid.Columns.GridColumn colBaiduRefLink;
        private DevExpress.XtraGrid.Columns.GridColumn colReverseLinks;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn colWebTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colCacheTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colGoogleRank;
        private DevExpress.XtraGrid.Columns.GridColumn colDomainYear;
        private DevExpress.XtraGrid.Columns.GridColumn colRank;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraLayout.LayoutControlGroup grpData;
        private DevExpress.XtraEditors.DateEdit dateLastUpdate;
        private DevExpress.XtraLayout.LayoutControlItem lciLastUpdate;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticKeyword;
        private DevExpress.XtraBars.BarEditItem barEditKeyword;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemKeyword;
        private DevExpress.XtraBars.BarEditItem barEditLimit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemLimit;
        private DevExpress.XtraBars.BarButtonItem btnAnalyze;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraLayout.LayoutControlItem lciExport;
        /// <summary>
        /// Holds the List&lt;KeywordsAnalysis&gt; shown in the grid; this list is the only store of
        /// rows, and the loader, calculate and export all reach it through here.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;

        public UcKeywordsAnalysis()
        {
            this.Keyword = string.Empty;
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // Replaces the designer's date so the default last-update threshold is one day before
            // now.
            this.dateLastUpdate.DateTime = DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// 点击获取排名数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnalyze_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no keyword typed, nothing starts and the previous grid contents stay.
            if (null == barEditKeyword.EditValue)
                return;
            this.Keyword = barEditKeyword.EditValue.ToString();

            // A fresh list is bound before the thread starts because the loader fetches it back
            // through bindingSource.DataSource, so each run appends only to its own rows.
            List<KeywordsAnalysis> i = new List<KeywordsAnalysis>();
            bindingSource.DataSource = i;


            // Lookups run off the UI thread so the screen stays responsive; each click starts a
            // new thread.
            Thread href = new Thread(new ThreadStart(LoadAnalysisData));
            href.Start();
        }
        private void LoadAnalysisData()
        {
            SiteHelper BLL = new SiteHelper();
            Loading loading = new Loading();
            loading.ShowLoading(FindForm());
            loading.SetText("开始获取关键字数据");
            // Maps the toolbar text to the number of links requested; any text other than 10, 20,
            // 30, 40 or 50 leaves it at 10, e.g. "30" gives 30.
            int limit = 10;
            switch (barEditLimit.EditValue.ToString())
            {
                case "10":
                    limit = 10;
                    break;
                case "20":
                    limit = 20;
                    break;
                case "30":
                    limit = 30;
                    break;
                case "40":
                    limit = 40;
                    break;
                case "50":
                    limit = 50;
                    break;
                default:
                    break;
            }
            // Each returned ShotInfo supplies the RelateUrl, titles, shot time and rank read
            // below.
            List<ShotInfo> list = BLL.GetLinks(new Model.Keywords { Keyword = this.Keyword }, limit, true);

            // This is the list bound in btnAnalyze_ItemClick; rows added to it appear in the grid
            // only after RefreshBindings runs.
            List<KeywordsAnalysis> i = bindingSource.DataSource as List<KeywordsAnalysis>;

            for (int index = 0; index < list.Count; index++)
            {
                // Each site sits in its own try, so a failed lookup or parse logs and skips that
                // site while the loop goes on; a row is added only when every step succeeded.
                try
                {
                    // Entries without a URL add no row, so the grid can hold fewer rows than
                    // list.Count and grid row numbers need not match result positions.
                    if (string.IsNullOrEmpty(list[index].RelateUrl))
                        continue;
                    loading.SetText(string.Format("获取第 {0} 个网站第一个链接地址，共  {1} 个网站 ", index + 1, list.Count));
                    // Runs on the entry before its titles and shot time are read further down.
                    BLL.CheckCache(list[index]);

                    KeywordsAnalysis analyz = new KeywordsAnalysis();

                    loading.SetText(string.Format("获取第 {0} 个网站百度Baidu权重，共  {1} 个网站 ",
                                    index + 1, list.Count));
                    // Lookups return strings; int.Parse throws on anything non-numeric, which
                    // sends the whole site to the catch.
                    analyz.d1 = int.Parse(BLL.GetSiteRank(list[index].RelateUrl, Engine.baidu));

                    loading.SetText(string.Format("获取第 {0} 个网站百度收录数量，共  {1} 个网站 ",
                                index + 1, list.Count));
                    analyz.d2 = int.Parse(BLL.GetSiteInclude(list[index].RelateUrl, Engine.baidu));

                    loading.SetText(string.Format("获取第 {0} 个网站百度反链数量，共  {1} 个网站 ",
                                index + 1, list.Count));
                    analyz.d3 = int.Parse(BLL.GetRefLink(list[index].RelateUrl, Engine.baidu));

                    loading.SetText(string.Format("获取第 {0} 个网站外链数量，共  {1} 个网站 ",
                                index + 1, list.Count));
                    // The reverse-link text carries a suffix that is stripped before parsing, e.g.
                    // "120条反向链接" becomes 120.
                    analyz.d4 = int.Parse(BLL.GetReverseLinks(list[index].RelateUrl).Replace("条反向链接", ""));

                    loading.SetText(string.Format("获取第 {0} 个网站最后更新日期，共  {1} 个网站 ",
                                index + 1, list.Count));
                    // With no shot time d5 stays null, and calculate then treats that row as
                    // updated today.
                    DateTime? shotTime = list[index].ShotTime;
                    if (shotTime.HasValue)
                    {
                        analyz.d5 = shotTime.Value.ToShortDateString();
                    }

                    loading.SetText(string.Format("获取第 {0} 个网站首页标题相同数量，共  {1} 个网站 ",
                               index + 1, list.Count));
                    // Counts matches of the keyword in the home-page title via getMatchValueList,
                    // ignoring case; an empty title gives 0.
                    analyz.d6 = int.Parse(string.IsNullOrEmpty(list[index].WebTitle) ? "0" : StringHelper.getMatchValueList(list[index].WebTitle, this.Keyword, RegexOptions.IgnoreCase).Count.ToString());

                    loading.SetText(string.Format("获取第 {0} 个网站缓存标题相同数量，共  {1} 个网站 ",
                    index + 1, list.Count));
                    analyz.d7 = int.Parse(string.IsNullOrEmpty(list[index].CacheTitle) ? "0" : StringHelper.getMatchValueList(list[index].CacheTitle, this.Keyword, RegexOptions.IgnoreCase).Count.ToString());

                    loading.SetText(string.Format("获取第 {0} 个网站谷歌Google权重，共  {1} 个网站 ",
                    index + 1, list.Count));
                    analyz.d8 = int.Parse(BLL.GetSiteRank(list[index].RelateUrl, Engine.google));

                    loading.SetText(string.Format("获取第 {0} 个网站域名年龄，共  {1} 个网站 ",
                    index + 1, list.Count));
                    // d9 is stored as an anchor whose text is the domain age; calculate pulls that
                    // text back out with regexes, so changing this format changes both the
                    // home-page filter and the domain-age count.
                    analyz.d9 = string.Format("<A href='{0}'>{1}</A>", list[index].RelateUrl, BLL.GetDomainYear(list[index].RelateUrl));

                    loading.SetText(string.Format("获取第 {0} 个网站百度排名，共  {1} 个网站 ",
                   index + 1, list.Count));
                    // A missing rank becomes 0.
                    analyz.d10 = int.Parse(list[index].Rank == null ? "0" : list[index].Rank.ToString());

                    i.Add(analyz);
                    // The row is added on this worker thread, but the grid refresh is marshalled
                    // to the UI thread with BeginInvoke, and only once the control's handle
                    // exists.
                    if (IsHandleCreated)
                        BeginInvoke(new ThreadStart(RefreshBindings));
                }
                catch (Exception ex)
                {
                    // The failing URL is logged, then reported through OprBugs together with the
                    // user name and the keyword.
                    Logs.Error("获取搜索网站信息失败,搜索地址:" + list[index].RelateUrl, ex);
                    OprBugs.Error("关键字分析中获取百度排名数据失败", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[] { list[index].RelateUrl, Keyword });
                }
            }

            // Hidden once every entry has been tried, whether or not any row was added.
            loading.HideLoading(FindForm());
        }
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Data rows get a 1-based number in the indicator, e.g. handle 0 shows "1"; negative
            // handles keep their default text.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 计算符合条件的网站数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalculate_Click(object sender, System.EventArgs e)
        {
            // With no rows in the grid, calculate leaves both labels unchanged.
            if (gridView.DataRowCount <= 0)
            {
                return;
            }
            // Thresholds go into limitProject0/5/10/15/20/30/40/50 (limitProject25 is the date);
            // the matching counts go into limitProject1–4, 6–9 and 11, paired by the comments
            // beside each.
            int limitProject50 = 0, limitProject40 = 0, limitProject30 = 0, limitProject20 = 0, limitProject10 = 0;
            DateTime limitProject25 = System.DateTime.MaxValue;
            int limitProject15 = 0, limitProject5 = 0, limitProject0 = 0; ;

            // If any editor fails to parse, a message is shown and nothing is counted; the
            // MaxValue date is always overwritten before it is used.
            try
            {
                //百度权重
                limitProject0 = int.Parse(txtBaiduRank.Text);
                //百度收录
                limitProject5 = int.Parse(txtBaiduInclude.Text);
                //百度反链
                limitProject10 = int.Parse(txtBaiduRefLink.Text);
                //百度外链
                limitProject15 = int.Parse(txtReverseLinks.Text);
                //最后更新日期
                limitProject25 = DateTime.Parse(this.dateLastUpdate.Text);
                //网站标题相同次数
                limitProject20 = int.Parse(txtWebTitle.Text);
                //缓存标题相同次数
                limitProject30 = int.Parse(txtCacheTitle.Text);
                //谷歌权重
                limitProject40 = int.Parse(txtGoogleRank.Text);
                //域名时间
                limitProject50 = int.Parse(txtDomainYear.Text);
            }
            catch (Exception)
            {
                XtraMessageBox.Show("符合筛选条件数据有误", "提示");
                return;
            }
            List<KeywordsAnalysis> i = bindingSource.DataSource as List<KeywordsAnalysis>;
            if (i == null)
            {
                XtraMessageBox.Show("没有获取任何关键字分析数据", "提示");
                return;
            }
            int limitProject1 = 0;
            int limitProject2 = 0;
            int limitProject3 = 0;
            int limitProject4 = 0;
            int limitProject6 = 0;
            int limitProject7 = 0;
            int limitProject8 = 0;
            int limitProject9 = 0;
            int limitProject11 = 0;
            // Every test is a strict greater-than and the tests are independent, so one row can
            // add to several counts. With threshold 0, a d1 of 0 is not counted and a d1 of 1 is.
            foreach (KeywordsAnalysis analyz in i)
            {
                //首页URL空数据，就不记录在内
                if (string.IsNullOrEmpty(analyz.d9)) continue;
                // Tests the anchor text in d9 for the home-page word: only-home keeps just the
                // matching rows, exclude-home drops them, and with neither box checked every row
                // is counted.
                if (this.chkOnlyHome.Checked)//是首页
                {
                    if (StringHelper.getMatchValue(analyz.d9, ">[^<]+</", RegexOptions.IgnoreCase).Contains("首页"))
                    { }
                    else
                    { continue; }
                }
                else if (this.chkExcludeHome.Checked && StringHelper.getMatchValue(analyz.d9, ">[^<]+</", RegexOptions.IgnoreCase).Contains("首页"))
                {
                    continue;
                }
                // A bad d5 date or domain-age text throws here, which skips that row's remaining
                // tests only; counts already incremented for it stay.
                try
                {
                    //百度权重
                    if (analyz.d1 > limitProject0)
                        limitProject1++;

                    //百度收录
                    if (analyz.d2 > limitProject5)
                        limitProject2++;

                    //百度反链
                    if (analyz.d3 > limitProject10)
                        limitProject3++;

                    //百度外链
                    if (analyz.d4 > limitProject15)
                        limitProject4++;

                    //最后更新日期
                    if (DateTime.Parse(string.IsNullOrEmpty(analyz.d5) ? DateTime.Now.ToShortDateString() : analyz.d5) > limitProject25)
                        limitProject6++;

                    //网站标题相同次数
                    if (analyz.d6 > limitProject20)
                        limitProject7++;

                    //缓存标题相同次数
                    if (analyz.d7 > limitProject30)
                        limitProject8++;

                    //谷歌权重
                    if (analyz.d8 > limitProject40)
                        limitProject9++;

                    //域名时间
                    string myInfo = StringHelper.getMatchValue(analyz.d9, "<A href=.+>(.+)</A>", RegexOptions.IgnoreCase);
                    // The captured text is parsed as a whole number; empty text counts as 0.
                    if (int.Parse(string.IsNullOrEmpty(myInfo) ? "0" : myInfo) > limitProject50)
                        limitProject11++;

                }
                catch (Exception ex)
                {
                    Logs.Error("计算结果错误", ex);
                    OprBugs.Error("关键字分析中筛重复功能中结果不正确", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
                }
            }

            // The summary label is filled only when exactly three phrases match and the analysis
            // dictionary is not null; otherwise it keeps its earlier text. The third match is
            // shown first, then the first and second.
            List<string> bdkeywords = StringHelper.getMatchValueList(SiteHelper.GetBaiduKeyWord(this.Keyword), @"拓展相关检索词约\d+个", RegexOptions.IgnoreCase);
            // Takes the digits of the limit text, e.g. "20" gives 20. The consumption figure below
            // is this minus the rows collected: with 20 requested and 17 rows, it shows 3.
            int bdkCount = int.Parse(StringHelper.getMatchValue(barEditLimit.EditValue.ToString(), @"\d+", RegexOptions.IgnoreCase));
            Dictionary<string, string> bd = SiteHelper.GetKeywordAnalysis(this.Keyword);
            if (bdkeywords.Count == 3 && bd != null)
            {
                // bd must contain the keys 总搜索量, 操作难度 and 成交率 for this format call to run.
                this.lblKeywordSummary.Text = string.Format("关键字： {0}  总搜索量：{1}\n百度搜索量显示：{2}\n更多关键词：{3}\n相关长尾词：{4}\n\n消耗量：{5}\n操作难度：{6}% \n假设客户访问到我方网站成交率为：{7}",
                    this.Keyword, bd["总搜索量"], bdkeywords[2], bdkeywords[0], bdkeywords[1], bdkCount - i.Count, bd["操作难度"], bd["成交率"]);
            }
            // The counts label is always rewritten, whether or not the summary was.
            this.lblResultCount.Text = string.Format("高于平均百度权重的网站数量 ： {0} 个\n高于平均百度收录的网站数量 ： {1} 个\n高于平均百度反链的网站数量 ： {2} 个\n高于平均百度外链的网站数量 ： {3} 个\n\n符合日期要求的网站数量 ： {4} 个\n符合首页标题相同次数的网站数量 ： {5} 个\n符合缓存标题相同次数的网站数量 ： {6} 个\n符合谷歌权重的网站数量 ： {7} 个\n符合域名年龄的网站数量 ： {8} 个",
                limitProject1, limitProject2, limitProject3, limitProject4,
                limitProject6, limitProject7, limitProject8, limitProject9, limitProject11);
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Export is handed to UcKeywordsManage only when the grid shows rows; any failure
                // is logged, reported and shown to the user.
                if (this.gridView.RowCount > 0)
                {
                    UcKeywordsManage.ExportDataGridViewToExcel(this.gridView);
                }
            }
            catch (Exception ex)
            {
                Logs.Error("导出当前数据失败", ex);
                OprBugs.Error("关键字分析中导出全部数据失败", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
                XtraMessageBox.Show("导出当前数据失败", "提示");
            }
        }

        private void barEditKeyword_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clicking the keyword box only shows a hint; analysis starts from the analyze button.
            ShowToolTip("您可以直接在框中输入新的数据", 5000);
        }

        private void RefreshBindings()
        {
            // A plain List raises no change events, so the grid rereads the values (not the
            // schema) only when this is called.
            bindingSource.ResetBindings(false);
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the components registered with it in InitializeComponent,
            // including bindingSource and barManager.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The toolbar holds the keyword box, a limit combo offering 10 to 40,
        /// and the analyze button. Grid columns bind by FieldName to d10 and d1 to d9, so renaming
        /// KeywordsAnalysis properties breaks them. Threshold editors are masked to digits and
        /// start at "0". The three home-page checks share RadioGroupIndex 1, which makes them
        /// mutually exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcKeywordsAnalysis));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.dateLastUpdate = new DevExpress.XtraEditors.DateEdit();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaiduWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaiduInclude = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaiduRefLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReverseLinks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCacheTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoogleRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDomainYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblResultCount = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblKeywordSummary = new DevExpress.XtraEditors.LabelControl();
            this.lblResultTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnCalculate = new DevExpress.XtraEditors.SimpleButton();
            this.chkExcludeHome = new DevExpress.XtraEditors.CheckEdit();
            this.chkOnlyHome = new DevExpress.XtraEditors.CheckEdit();
            this.chkAll = new DevExpress.XtraEditors.CheckEdit();
            this.txtDomainYear = new DevExpress.XtraEditors.TextEdit();
            this.txtGoogleRank = new DevExpress.XtraEditors.TextEdit();
            this.txtCacheTitle = new DevExpress.XtraEditors.TextEdit();
            this.txtWebTitle = new DevExpress.XtraEditors.TextEdit();
            this.txtReverseLinks = new DevExpress.XtraEditors.TextEdit();
            this.txtBaiduRefLink = new DevExpress.XtraEditors.TextEdit();
            this.txtBaiduInclude = new DevExpress.XtraEditors.TextEdit();
            this.txtBaiduRank = new DevExpress.XtraEditors.TextEdit();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpResult = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciResultTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciResultCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeywordSummary = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceResult = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grpFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBaiduRank = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWebTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOnlyHome = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBaiduInclude = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCacheTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExcludeHome = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBaiduRefLink = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGoogleRank = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReverseLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDomainYear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLastUpdate = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceFilter = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciExport = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCalculate = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpData = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barTools = new DevExpress.XtraBars.Bar();
            this.barStaticKeyword = new DevExpress.XtraBars.BarStaticItem();
            this.barEditKeyword = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemKeyword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditLimit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLimit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnAnalyze = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateLastUpdate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateLastUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeHome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyHome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomainYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoogleRank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCacheTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReverseLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaiduRefLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaiduInclude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaiduRank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResultTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResultCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeywordSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaiduRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWebTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnlyHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaiduInclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCacheTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExcludeHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaiduRefLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGoogleRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReverseLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDomainYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCalculate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemKeyword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.btnExport);
            this.layoutControl.Controls.Add(this.dateLastUpdate);
            this.layoutControl.Controls.Add(this.gridControl);
            this.layoutControl.Controls.Add(this.lblResultCount);
            this.layoutControl.Controls.Add(this.lblDescription);
            this.layoutControl.Controls.Add(this.lblKeywordSummary);
            this.layoutControl.Controls.Add(this.lblResultTitle);
            this.layoutControl.Controls.Add(this.btnCalculate);
            this.layoutControl.Controls.Add(this.chkExcludeHome);
            this.layoutControl.Controls.Add(this.chkOnlyHome);
            this.layoutControl.Controls.Add(this.chkAll);
            this.layoutControl.Controls.Add(this.txtDomainYear);
            this.layoutControl.Controls.Add(this.txtGoogleRank);
            this.layoutControl.Controls.Add(this.txtCacheTitle);
            this.layoutControl.Controls.Add(this.txtWebTitle);
            this.layoutControl.Controls.Add(this.txtReverseLinks);
            this.layoutControl.Controls.Add(this.txtBaiduRefLink);
            this.layoutControl.Controls.Add(this.txtBaiduInclude);
            this.layoutControl.Controls.Add(this.txtBaiduRank);
            this.layoutControl.Location = new System.Drawing.Point(0, 58);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(278, 239, 250, 350);
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(801, 666);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = "layoutControl";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(511, 440);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(108, 22);
            this.btnExport.StyleController = this.layoutControl;
            this.btnExport.TabIndex = 22;
            this.btnExport.Text = "导出当前数据";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dateLastUpdate
            // 
            this.dateLastUpdate.EditValue = new System.DateTime(2013, 3, 25, 0, 0, 0, 0);
            this.dateLastUpdate.Location = new System.Drawing.Point(135, 440);
            this.dateLastUpdate.Name = "dateLastUpdate";
            this.dateLastUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateLastUpdate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dateLastUpdate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateLastUpdate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateLastUpdate.Size = new System.Drawing.Size(203, 21);
            this.dateLastUpdate.StyleController = this.layoutControl;
            this.dateLastUpdate.TabIndex = 21;
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.Location = new System.Drawing.Point(24, 45);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(736, 246);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRank,
            this.colBaiduWeight,
            this.colBaiduInclude,
            this.colBaiduRefLink,
            this.colReverseLinks,
            this.colLastUpdate,
            this.colWebTitle,
            this.colCacheTitle,
            this.colGoogleRank,
            this.colDomainYear});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "关键字分析数据";
            this.gridView.IndicatorWidth = 30;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            // 
            // colRank
            // 
            this.colRank.Caption = "百度排名";
            this.colRank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRank.FieldName = "d10";
            this.colRank.Name = "colRank";
            this.colRank.Visible = true;
            this.colRank.VisibleIndex = 0;
            this.colRank.Width = 43;
            // 
            // colBaiduWeight
            // 
            this.colBaiduWeight.Caption = "百度权重";
            this.colBaiduWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBaiduWeight.FieldName = "d1";
            this.colBaiduWeight.Name = "colBaiduWeight";
            this.colBaiduWeight.Visible = true;
            this.colBaiduWeight.VisibleIndex = 1;
            this.colBaiduWeight.Width = 55;
            // 
            // colBaiduInclude
            // 
            this.colBaiduInclude.Caption = "百度收录";
            this.colBaiduInclude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBaiduInclude.FieldName = "d2";
            this.colBaiduInclude.Name = "colBaiduInclude";
            this.colBaiduInclude.Visible = true;
            this.colBaiduInclude.VisibleIndex = 2;
            this.colBaiduInclude.Width = 68;
            // 
            // colBaiduRefLink
            // 
            this.colBaiduRefLink.Caption = "百度反链";
            this.colBaiduRefLink.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBaiduRefLink.FieldName = "d3";
            this.colBaiduRefLink.Name = "colBaiduRefLink";
            this.colBaiduRefLink.Visible = true;
            this.colBaiduRefLink.VisibleIndex = 3;
            this.colBaiduRefLink.Width = 68;
            // 
            // colReverseLinks
            // 
            this.colReverseLinks.Caption = "外链数量";
            this.colReverseLinks.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReverseLinks.FieldName = "d4";
            this.colReverseLinks.Name = "colReverseLinks";
            this.colReverseLinks.Visible = true;
            this.colReverseLinks.VisibleIndex = 4;
            this.colReverseLinks.Width = 68;
            // 
            // colLastUpdate
            // 
            this.colLastUpdate.Caption = "最后更新日期";
            this.colLastUpdate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colLastUpdate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastUpdate.FieldName = "d5";
            this.colLastUpdate.Name = "colLastUpdate";
            this.colLastUpdate.Visible = true;
            this.colLastUpdate.VisibleIndex = 5;
            // 
            // colWebTitle
            // 
            this.colWebTitle.Caption = "首页标题相同";
            this.colWebTitle.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWebTitle.FieldName = "d6";
            this.colWebTitle.Name = "colWebTitle";
            this.colWebTitle.Visible = true;
            this.colWebTitle.VisibleIndex = 6;
            this.colWebTitle.Width = 66;
            // 
            // colCacheTitle
            // 
            this.colCacheTitle.Caption = "缓存标题相同";
            this.colCacheTitle.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCacheTitle.FieldName = "d7";
            this.colCacheTitle.Name = "colCacheTitle";
            this.colCacheTitle.Visible = true;
            this.colCacheTitle.VisibleIndex = 7;
            this.colCacheTitle.Width = 66;
            // 
            // colGoogleRank
            // 
            this.colGoogleRank.Caption = "谷歌权重";
            this.colGoogleRank.FieldName = "d8";
            this.colGoogleRank.Name = "colGoogleRank";
            this.colGoogleRank.Visible = true;
            this.colGoogleRank.VisibleIndex = 8;
            this.colGoogleRank.Width = 66;
            // 
            // colDomainYear
            // 
            this.colDomainYear.Caption = "域名年龄";
            this.colDomainYear.FieldName = "d9";
            this.colDomainYear.Name = "colDomainYear";
            this.colDomainYear.Visible = true;
            this.colDomainYear.VisibleIndex = 9;
            this.colDomainYear.Width = 79;
            // 
            // lblResultCount
            // 
            this.lblResultCount.AllowHtmlString = true;
            this.lblResultCount.Location = new System.Drawing.Point(581, 511);
            this.lblResultCount.Name = "lblResultCount";
            this.lblResultCount.Size = new System.Drawing.Size(179, 135);
            this.lblResultCount.StyleController = this.layoutControl;
            this.lblResultCount.TabIndex = 20;
            this.lblResultCount.Text = "暂无数据";
            // 
            // lblDescription
            // 
            this.lblDescription.AllowHtmlString = true;
            this.lblDescription.Location = new System.Drawing.Point(411, 511);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(166, 135);
            this.lblDescription.StyleController = this.layoutControl;
            this.lblDescription.TabIndex = 19;
            this.lblDescription.Text = resources.GetString("lblDescription.Text");
            // 
            // lblKeywordSummary
            // 
            this.lblKeywordSummary.AllowHtmlString = true;
            this.lblKeywordSummary.Location = new System.Drawing.Point(94, 511);
            this.lblKeywordSummary.Name = "lblKeywordSummary";
            this.lblKeywordSummary.Size = new System.Drawing.Size(238, 135);
            this.lblKeywordSummary.StyleController = this.layoutControl;
            this.lblKeywordSummary.TabIndex = 18;
            this.lblKeywordSummary.Text = "暂无数据";
            // 
            // lblResultTitle
            // 
            this.lblResultTitle.AllowHtmlString = true;
            this.lblResultTitle.Location = new System.Drawing.Point(24, 511);
            this.lblResultTitle.Name = "lblResultTitle";
            this.lblResultTitle.Size = new System.Drawing.Size(66, 135);
            this.lblResultTitle.StyleController = this.layoutControl;
            this.lblResultTitle.TabIndex = 17;
            this.lblResultTitle.Text = "分析结果";
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(342, 440);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(110, 22);
            this.btnCalculate.StyleController = this.layoutControl;
            this.btnCalculate.TabIndex = 16;
            this.btnCalculate.Text = "计算结果";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // chkExcludeHome
            // 
            this.chkExcludeHome.Location = new System.Drawing.Point(623, 386);
            this.chkExcludeHome.Name = "chkExcludeHome";
            this.chkExcludeHome.Properties.Caption = "不含首页";
            this.chkExcludeHome.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkExcludeHome.Properties.RadioGroupIndex = 1;
            this.chkExcludeHome.Size = new System.Drawing.Size(137, 19);
            this.chkExcludeHome.StyleController = this.layoutControl;
            this.chkExcludeHome.TabIndex = 15;
            this.chkExcludeHome.TabStop = false;
            // 
            // chkOnlyHome
            // 
            this.chkOnlyHome.Location = new System.Drawing.Point(623, 363);
            this.chkOnlyHome.Name = "chkOnlyHome";
            this.chkOnlyHome.Properties.Caption = "只看首页";
            this.chkOnlyHome.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkOnlyHome.Properties.RadioGroupIndex = 1;
            this.chkOnlyHome.Size = new System.Drawing.Size(137, 19);
            this.chkOnlyHome.StyleController = this.layoutControl;
            this.chkOnlyHome.TabIndex = 14;
            this.chkOnlyHome.TabStop = false;
            // 
            // chkAll
            // 
            this.chkAll.EditValue = true;
            this.chkAll.Location = new System.Drawing.Point(623, 340);
            this.chkAll.Name = "chkAll";
            this.chkAll.Properties.Caption = "全部";
            this.chkAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAll.Properties.RadioGroupIndex = 1;
            this.chkAll.Size = new System.Drawing.Size(137, 19);
            this.chkAll.StyleController = this.layoutControl;
            this.chkAll.TabIndex = 13;
            // 
            // txtDomainYear
            // 
            this.txtDomainYear.EditValue = "0";
            this.txtDomainYear.Location = new System.Drawing.Point(453, 415);
            this.txtDomainYear.Name = "txtDomainYear";
            this.txtDomainYear.Properties.Mask.EditMask = @"\d+";
            this.txtDomainYear.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDomainYear.Size = new System.Drawing.Size(166, 21);
            this.txtDomainYear.StyleController = this.layoutControl;
            this.txtDomainYear.TabIndex = 12;
            // 
            // txtGoogleRank
            // 
            this.txtGoogleRank.EditValue = "0";
            this.txtGoogleRank.Location = new System.Drawing.Point(453, 390);
            this.txtGoogleRank.Name = "txtGoogleRank";
            this.txtGoogleRank.Properties.Mask.EditMask = @"\d+";
            this.txtGoogleRank.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGoogleRank.Size = new System.Drawing.Size(166, 21);
            this.txtGoogleRank.StyleController = this.layoutControl;
            this.txtGoogleRank.TabIndex = 11;
            // 
            // txtCacheTitle
            // 
            this.txtCacheTitle.EditValue = "0";
            this.txtCacheTitle.Location = new System.Drawing.Point(453, 365);
            this.txtCacheTitle.Name = "txtCacheTitle";
            this.txtCacheTitle.Properties.Mask.EditMask = @"\d+";
            this.txtCacheTitle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCacheTitle.Size = new System.Drawing.Size(166, 21);
            this.txtCacheTitle.StyleController = this.layoutControl;
            this.txtCacheTitle.TabIndex = 10;
            // 
            // txtWebTitle
            // 
            this.txtWebTitle.EditValue = "0";
            this.txtWebTitle.Location = new System.Drawing.Point(453, 340);
            this.txtWebTitle.Name = "txtWebTitle";
            this.txtWebTitle.Properties.Mask.EditMask = @"\d+";
            this.txtWebTitle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWebTitle.Size = new System.Drawing.Size(166, 21);
            this.txtWebTitle.StyleController = this.layoutControl;
            this.txtWebTitle.TabIndex = 9;
            // 
            // txtReverseLinks
            // 
            this.txtReverseLinks.EditValue = "0";
            this.txtReverseLinks.Location = new System.Drawing.Point(135, 415);
            this.txtReverseLinks.Name = "txtReverseLinks";
            this.txtReverseLinks.Properties.Mask.EditMask = @"\d+";
            this.txtReverseLinks.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReverseLinks.Size = new System.Drawing.Size(203, 21);
            this.txtReverseLinks.StyleController = this.layoutControl;
            this.txtReverseLinks.TabIndex = 7;
            // 
            // txtBaiduRefLink
            // 
            this.txtBaiduRefLink.EditValue = "0";
            this.txtBaiduRefLink.Location = new System.Drawing.Point(135, 390);
            this.txtBaiduRefLink.Name = "txtBaiduRefLink";
            this.txtBaiduRefLink.Properties.Mask.EditMask = @"\d+";
            this.txtBaiduRefLink.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBaiduRefLink.Size = new System.Drawing.Size(203, 21);
            this.txtBaiduRefLink.StyleController = this.layoutControl;
            this.txtBaiduRefLink.TabIndex = 6;
            // 
            // txtBaiduInclude
            // 
            this.txtBaiduInclude.EditValue = "0";
            this.txtBaiduInclude.Location = new System.Drawing.Point(135, 365);
            this.txtBaiduInclude.Name = "txtBaiduInclude";
            this.txtBaiduInclude.Properties.Mask.EditMask = @"\d+";
            this.txtBaiduInclude.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBaiduInclude.Size = new System.Drawing.Size(203, 21);
            this.txtBaiduInclude.StyleController = this.layoutControl;
            this.txtBaiduInclude.TabIndex = 5;
            // 
            // txtBaiduRank
            // 
            this.txtBaiduRank.EditValue = "0";
            this.txtBaiduRank.Location = new System.Drawing.Point(135, 340);
            this.txtBaiduRank.Name = "txtBaiduRank";
            this.txtBaiduRank.Properties.Mask.EditMask = @"\d+";
            this.txtBaiduRank.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBaiduRank.Size = new System.Drawing.Size(203, 21);
            this.txtBaiduRank.StyleController = this.layoutControl;
            this.txtBaiduRank.TabIndex = 4;
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "Root";
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpResult,
            this.grpFilter,
            this.grpData});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(784, 670);
            this.layoutRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutRoot.Text = "layoutRoot";
            this.layoutRoot.TextVisible = false;
            // 
            // grpResult
            // 
            this.grpResult.CustomizationFormText = "分析结果";
            this.grpResult.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciResultTitle,
            this.lciDescription,
            this.lciResultCount,
            this.lciKeywordSummary,
            this.emptySpaceResult});
            this.grpResult.Location = new System.Drawing.Point(0, 466);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(764, 184);
            this.grpResult.Text = "分析结果";
            // 
            // lciResultTitle
            // 
            this.lciResultTitle.Control = this.lblResultTitle;
            this.lciResultTitle.CustomizationFormText = "lciResultTitle";
            this.lciResultTitle.Location = new System.Drawing.Point(0, 0);
            this.lciResultTitle.MinSize = new System.Drawing.Size(64, 139);
            this.lciResultTitle.Name = "lciResultTitle";
            this.lciResultTitle.Size = new System.Drawing.Size(70, 139);
            this.lciResultTitle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciResultTitle.Text = "lciResultTitle";
            this.lciResultTitle.TextSize = new System.Drawing.Size(0, 0);
            this.lciResultTitle.TextToControlDistance = 0;
            this.lciResultTitle.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lblDescription;
            this.lciDescription.CustomizationFormText = "lciDescription";
            this.lciDescription.Location = new System.Drawing.Point(387, 0);
            this.lciDescription.MinSize = new System.Drawing.Size(76, 139);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new System.Drawing.Size(170, 139);
            this.lciDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDescription.Text = "lciDescription";
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextToControlDistance = 0;
            this.lciDescription.TextVisible = false;
            // 
            // lciResultCount
            // 
            this.lciResultCount.Control = this.lblResultCount;
            this.lciResultCount.CustomizationFormText = "lciResultCount";
            this.lciResultCount.Location = new System.Drawing.Point(557, 0);
            this.lciResultCount.MinSize = new System.Drawing.Size(23, 139);
            this.lciResultCount.Name = "lciResultCount";
            this.lciResultCount.Size = new System.Drawing.Size(183, 139);
            this.lciResultCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciResultCount.Text = "lciResultCount";
            this.lciResultCount.TextSize = new System.Drawing.Size(0, 0);
            this.lciResultCount.TextToControlDistance = 0;
            this.lciResultCount.TextVisible = false;
            // 
            // lciKeywordSummary
            // 
            this.lciKeywordSummary.Control = this.lblKeywordSummary;
            this.lciKeywordSummary.CustomizationFormText = "lciKeywordSummary";
            this.lciKeywordSummary.Location = new System.Drawing.Point(70, 0);
            this.lciKeywordSummary.MinSize = new System.Drawing.Size(23, 139);
            this.lciKeywordSummary.Name = "lciKeywordSummary";
            this.lciKeywordSummary.Size = new System.Drawing.Size(242, 139);
            this.lciKeywordSummary.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciKeywordSummary.Text = "lciKeywordSummary";
            this.lciKeywordSummary.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeywordSummary.TextToControlDistance = 0;
            this.lciKeywordSummary.TextVisible = false;
            // 
            // emptySpaceResult
            // 
            this.emptySpaceResult.CustomizationFormText = "emptySpaceResult";
            this.emptySpaceResult.Location = new System.Drawing.Point(312, 0);
            this.emptySpaceResult.MaxSize = new System.Drawing.Size(75, 139);
            this.emptySpaceResult.MinSize = new System.Drawing.Size(75, 139);
            this.emptySpaceResult.Name = "emptySpaceResult";
            this.emptySpaceResult.Size = new System.Drawing.Size(75, 139);
            this.emptySpaceResult.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceResult.Text = "emptySpaceResult";
            this.emptySpaceResult.TextSize = new System.Drawing.Size(0, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.CustomizationFormText = "筛选条件";
            this.grpFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBaiduRank,
            this.lciWebTitle,
            this.lciAll,
            this.lciOnlyHome,
            this.lciBaiduInclude,
            this.lciCacheTitle,
            this.lciExcludeHome,
            this.lciBaiduRefLink,
            this.lciGoogleRank,
            this.lciReverseLinks,
            this.lciDomainYear,
            this.lciLastUpdate,
            this.emptySpaceFilter,
            this.lciExport,
            this.lciCalculate});
            this.grpFilter.Location = new System.Drawing.Point(0, 295);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(764, 171);
            this.grpFilter.Text = "筛选条件";
            // 
            // lciBaiduRank
            // 
            this.lciBaiduRank.Control = this.txtBaiduRank;
            this.lciBaiduRank.CustomizationFormText = "百度权重大于：";
            this.lciBaiduRank.Location = new System.Drawing.Point(0, 0);
            this.lciBaiduRank.Name = "lciBaiduRank";
            this.lciBaiduRank.Size = new System.Drawing.Size(318, 25);
            this.lciBaiduRank.Text = "百度权重大于：";
            this.lciBaiduRank.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciWebTitle
            // 
            this.lciWebTitle.Control = this.txtWebTitle;
            this.lciWebTitle.CustomizationFormText = "首页标题相同大于：";
            this.lciWebTitle.Location = new System.Drawing.Point(318, 0);
            this.lciWebTitle.Name = "lciWebTitle";
            this.lciWebTitle.Size = new System.Drawing.Size(281, 25);
            this.lciWebTitle.Text = "首页标题相同大于：";
            this.lciWebTitle.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciAll
            // 
            this.lciAll.Control = this.chkAll;
            this.lciAll.CustomizationFormText = "lciAll";
            this.lciAll.Location = new System.Drawing.Point(599, 0);
            this.lciAll.Name = "lciAll";
            this.lciAll.Size = new System.Drawing.Size(141, 23);
            this.lciAll.Text = "lciAll";
            this.lciAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciAll.TextToControlDistance = 0;
            this.lciAll.TextVisible = false;
            // 
            // lciOnlyHome
            // 
            this.lciOnlyHome.Control = this.chkOnlyHome;
            this.lciOnlyHome.CustomizationFormText = "lciOnlyHome";
            this.lciOnlyHome.Location = new System.Drawing.Point(599, 23);
            this.lciOnlyHome.Name = "lciOnlyHome";
            this.lciOnlyHome.Size = new System.Drawing.Size(141, 23);
            this.lciOnlyHome.Text = "lciOnlyHome";
            this.lciOnlyHome.TextSize = new System.Drawing.Size(0, 0);
            this.lciOnlyHome.TextToControlDistance = 0;
            this.lciOnlyHome.TextVisible = false;
            // 
            // lciBaiduInclude
            // 
            this.lciBaiduInclude.Control = this.txtBaiduInclude;
            this.lciBaiduInclude.CustomizationFormText = "百度收录大于：";
            this.lciBaiduInclude.Location = new System.Drawing.Point(0, 25);
            this.lciBaiduInclude.Name = "lciBaiduInclude";
            this.lciBaiduInclude.Size = new System.Drawing.Size(318, 25);
            this.lciBaiduInclude.Text = "百度收录大于：";
            this.lciBaiduInclude.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciCacheTitle
            // 
            this.lciCacheTitle.Control = this.txtCacheTitle;
            this.lciCacheTitle.CustomizationFormText = "缓存标题相同大于：";
            this.lciCacheTitle.Location = new System.Drawing.Point(318, 25);
            this.lciCacheTitle.Name = "lciCacheTitle";
            this.lciCacheTitle.Size = new System.Drawing.Size(281, 25);
            this.lciCacheTitle.Text = "缓存标题相同大于：";
            this.lciCacheTitle.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciExcludeHome
            // 
            this.lciExcludeHome.Control = this.chkExcludeHome;
            this.lciExcludeHome.CustomizationFormText = "lciExcludeHome";
            this.lciExcludeHome.Location = new System.Drawing.Point(599, 46);
            this.lciExcludeHome.Name = "lciExcludeHome";
            this.lciExcludeHome.Size = new System.Drawing.Size(141, 80);
            this.lciExcludeHome.Text = "lciExcludeHome";
            this.lciExcludeHome.TextSize = new System.Drawing.Size(0, 0);
            this.lciExcludeHome.TextToControlDistance = 0;
            this.lciExcludeHome.TextVisible = false;
            // 
            // lciBaiduRefLink
            // 
            this.lciBaiduRefLink.Control = this.txtBaiduRefLink;
            this.lciBaiduRefLink.CustomizationFormText = "百度反链大于：";
            this.lciBaiduRefLink.Location = new System.Drawing.Point(0, 50);
            this.lciBaiduRefLink.Name = "lciBaiduRefLink";
            this.lciBaiduRefLink.Size = new System.Drawing.Size(318, 25);
            this.lciBaiduRefLink.Text = "百度反链大于：";
            this.lciBaiduRefLink.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciGoogleRank
            // 
            this.lciGoogleRank.Control = this.txtGoogleRank;
            this.lciGoogleRank.CustomizationFormText = "谷歌权重大于：";
            this.lciGoogleRank.Location = new System.Drawing.Point(318, 50);
            this.lciGoogleRank.Name = "lciGoogleRank";
            this.lciGoogleRank.Size = new System.Drawing.Size(281, 25);
            this.lciGoogleRank.Text = "谷歌权重大于：";
            this.lciGoogleRank.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciReverseLinks
            // 
            this.lciReverseLinks.Control = this.txtReverseLinks;
            this.lciReverseLinks.CustomizationFormText = "外链数量大于：";
            this.lciReverseLinks.Location = new System.Drawing.Point(0, 75);
            this.lciReverseLinks.Name = "lciReverseLinks";
            this.lciReverseLinks.Size = new System.Drawing.Size(318, 25);
            this.lciReverseLinks.Text = "外链数量大于：";
            this.lciReverseLinks.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciDomainYear
            // 
            this.lciDomainYear.Control = this.txtDomainYear;
            this.lciDomainYear.CustomizationFormText = "域名年龄大于：";
            this.lciDomainYear.Location = new System.Drawing.Point(318, 75);
            this.lciDomainYear.Name = "lciDomainYear";
            this.lciDomainYear.Size = new System.Drawing.Size(281, 25);
            this.lciDomainYear.Text = "域名年龄大于：";
            this.lciDomainYear.TextSize = new System.Drawing.Size(108, 14);
            // 
            // lciLastUpdate
            // 
            this.lciLastUpdate.Control = this.dateLastUpdate;
            this.lciLastUpdate.CustomizationFormText = "最后更新晚于：";
            this.lciLastUpdate.Location = new System.Drawing.Point(0, 100);
            this.lciLastUpdate.Name = "lciLastUpdate";
            this.lciLastUpdate.Size = new System.Drawing.Size(318, 26);
            this.lciLastUpdate.Text = "最后更新晚于：";
            this.lciLastUpdate.TextSize = new System.Drawing.Size(108, 14);
            // 
            // emptySpaceFilter
            // 
            this.emptySpaceFilter.CustomizationFormText = "emptySpaceFilter";
            this.emptySpaceFilter.Location = new System.Drawing.Point(432, 100);
            this.emptySpaceFilter.Name = "emptySpaceFilter";
            this.emptySpaceFilter.Size = new System.Drawing.Size(55, 26);
            this.emptySpaceFilter.Text = "emptySpaceFilter";
            this.emptySpaceFilter.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciExport
            // 
            this.lciExport.Control = this.btnExport;
            this.lciExport.CustomizationFormText = "lciExport";
            this.lciExport.Location = new System.Drawing.Point(487, 100);
            this.lciExport.Name = "lciExport";
            this.lciExport.Size = new System.Drawing.Size(112, 26);
            this.lciExport.Text = "lciExport";
            this.lciExport.TextSize = new System.Drawing.Size(0, 0);
            this.lciExport.TextToControlDistance = 0;
            this.lciExport.TextVisible = false;
            // 
            // lciCalculate
            // 
            this.lciCalculate.Control = this.btnCalculate;
            this.lciCalculate.CustomizationFormText = "lciCalculate";
            this.lciCalculate.Location = new System.Drawing.Point(318, 100);
            this.lciCalculate.Name = "lciCalculate";
            this.lciCalculate.Size = new System.Drawing.Size(114, 26);
            this.lciCalculate.Text = "lciCalculate";
            this.lciCalculate.TextSize = new System.Drawing.Size(0, 0);
            this.lciCalculate.TextToControlDistance = 0;
            this.lciCalculate.TextVisible = false;
            // 
            // grpData
            // 
            this.grpData.CustomizationFormText = "开始分析";
            this.grpData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGrid});
            this.grpData.Location = new System.Drawing.Point(0, 0);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(764, 295);
            this.grpData.Text = "关键字数据";
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gridControl;
            this.lciGrid.CustomizationFormText = "lciGrid";
            this.lciGrid.Location = new System.Drawing.Point(0, 0);
            this.lciGrid.MaxSize = new System.Drawing.Size(0, 250);
            this.lciGrid.MinSize = new System.Drawing.Size(104, 250);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(740, 250);
            this.lciGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciGrid.Text = "lciGrid";
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextToControlDistance = 0;
            this.lciGrid.TextVisible = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTools});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticKeyword,
            this.barEditKeyword,
            this.barEditLimit,
            this.btnAnalyze});
            this.barManager.MainMenu = this.barTools;
            this.barManager.MaxItemId = 4;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemKeyword,
            this.repositoryItemLimit});
            // 
            // barTools
            // 
            this.barTools.BarName = "Tools";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticKeyword),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditKeyword),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditLimit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAnalyze)});
            this.barTools.OptionsBar.MultiLine = true;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "Tools";
            // 
            // barStaticKeyword
            // 
            this.barStaticKeyword.Caption = "关键字：";
            this.barStaticKeyword.Id = 0;
            this.barStaticKeyword.Name = "barStaticKeyword";
            this.barStaticKeyword.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditKeyword
            // 
            this.barEditKeyword.Edit = this.repositoryItemKeyword;
            this.barEditKeyword.Id = 1;
            this.barEditKeyword.Name = "barEditKeyword";
            this.barEditKeyword.Width = 158;
            this.barEditKeyword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditKeyword_ItemClick);
            // 
            // repositoryItemKeyword
            // 
            this.repositoryItemKeyword.AutoHeight = false;
            this.repositoryItemKeyword.Name = "repositoryItemKeyword";
            // 
            // barEditLimit
            // 
            this.barEditLimit.Edit = this.repositoryItemLimit;
            this.barEditLimit.EditValue = "10";
            this.barEditLimit.Id = 2;
            this.barEditLimit.Name = "barEditLimit";
            this.barEditLimit.Width = 80;
            // 
            // repositoryItemLimit
            // 
            this.repositoryItemLimit.AutoHeight = false;
            this.repositoryItemLimit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLimit.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40"});
            this.repositoryItemLimit.Name = "repositoryItemLimit";
            this.repositoryItemLimit.NullText = "10";
            this.repositoryItemLimit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnAnalyze.Appearance.Options.UseFont = true;
            this.btnAnalyze.Caption = "开始分析";
            this.btnAnalyze.Id = 3;
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalyze_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(874, 23);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 728);
            this.barDockControlBottom.Size = new System.Drawing.Size(874, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 23);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 705);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(874, 23);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 705);
            // 
            // UcKeywordsAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UcKeywordsAnalysis";
            this.Size = new System.Drawing.Size(874, 728);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateLastUpdate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateLastUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeHome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyHome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomainYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoogleRank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCacheTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReverseLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaiduRefLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaiduInclude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaiduRank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResultTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResultCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeywordSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaiduRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWebTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnlyHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaiduInclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCacheTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExcludeHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaiduRefLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGoogleRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReverseLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDomainYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCalculate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemKeyword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLimit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
