/*
 * Compares a main site with up to four competitor sites and fills a grid with one column per site.
 * Clicking search validates the memo's URL lines, builds the grid columns and the _colList map
 * from column key to URL, binds seventeen fixed rows, then starts a worker thread. The worker
 * fills each metric row by calling ranking, search-engine, DNS and whois helpers for every column
 * URL, and refreshes the grid on the UI thread after each row. It then gathers keywords from every
 * site, sorts them and appends one row per keyword with each site's Baidu rank, advancing the
 * progress bar. _isSearchFinish blocks a new run while the worker is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using BLL;
using BLL.Client;
using Common;
using Model.Client;

namespace SEO.UserControls
{
    public partial class UcSiteContrast : BaseClientControl
    {
        /// <summary>
        /// 域名列表
        /// </summary>
        private List<string> _urlList;

        /// <summary>
        /// Maps a grid column key ("col1" to "col5") to the full URL shown in that column.
        /// SetColumn rebuilds it on every search, and the worker reads it to decide which cells to
        /// fill.
        /// </summary>
        private Dictionary<string, string> _colList;

        /// <summary>
        /// Set to false by the worker when it starts and back to true after its try/catch, so the
        /// search handler ignores clicks during a run.
        /// </summary>
        private bool _isSearchFinish = true;

        /// <summary>
        /// One grid row: rowName is the label in the first column, and row1 to row5 hold the cell
        /// text for the sites in column order. A cell stays null when that column has no site.
        /// </summary>
        protected class ColumnData
        {
            public string rowName { get; set; }

            public string row1 { get; set; }

            public string row2 { get; set; }

            public string row3 { get; set; }

            public string row4 { get; set; }

            public string row5 { get; set; }
        }

        /// <summary>
        /// Starts idle, fills the toolbar's URL combo with every configured site so the main URL
        /// can be picked, and relabels the search button.
        /// </summary>
        public UcSiteContrast()
        {
            _isSearchFinish = true;

            InitializeComponent();

            this.Dock = DockStyle.Fill;

            foreach (UrlInfo uf in BaseConfig.UrlList)
            {
                sysBarManager1.repositoryItemComboBox1.Items.Add(uf.Url);
            }

            sysBarManager1.btn_Search.Caption = "开始评测";
        }

        /// <summary>
        /// Validates the input, resets the grid, builds the columns and the fixed metric rows, then
        /// hands the slow network work to a separate thread.
        /// </summary>
        private void sysBarManager1_OnSearch(Object c, BaseBarManager.SearchEventArgs e)
        {
            // A second click while the worker is still running does nothing.
            if (!_isSearchFinish)
                return;

            if (memoEdit1.Lines.Length < 1)
            {
                ShowToolTip(memoEdit1, "请输入竞争对手网址列表！", 5000, "系统提示");
                return;
            }

            // Every memo line counts here, blank ones included, so five lines of which one is
            // empty are still rejected.
            if (memoEdit1.Lines.Length > 4)
            {
                ShowToolTip(memoEdit1, "最多只能输入4个竞争对手！", 5000, "系统提示");
                return;
            }

            // The grid is cleared before the main URL is checked, so an invalid main URL leaves an
            // empty grid and no message.
            bindingSource1.DataSource = null;

            if (!RequestPlus.IsUrl(sysBarManager1.tbx_url.EditValue.ToString()))
            {
                return;
            }

            // _urlList holds the sites whose keywords are collected later. Competitors are stored
            // in their GetDryUrl form, while the main site is stored as typed.
            _urlList = new List<string>();
            _urlList.Add(sysBarManager1.tbx_url.EditValue.ToString());

            // colList holds the column headers, with the main site first. Its order fixes which
            // site lands in col1 to col5.
            List<string> colList = new List<string>();
            colList.Add(sysBarManager1.tbx_url.EditValue.ToString());

            // Lines that fail IsUrl are skipped without a message, and exact duplicates are
            // dropped. For example, the main URL a.com with the lines "b.com", "junk" and "b.com"
            // gives the two columns a.com and b.com.
            foreach (string s in memoEdit1.Lines)
            {
                if (RequestPlus.IsUrl(s))
                {
                    if (!colList.Contains(s))
                    {
                        colList.Add(s);
                    }

                    if (!_urlList.Contains(RequestPlus.GetDryUrl(s)))
                    {
                        _urlList.Add(RequestPlus.GetDryUrl(s));
                    }
                }
            }

            // 动态创建表格列
            SetColumn(colList);

            List<ColumnData> data = new List<ColumnData>();

            if (_urlList.Count < 1)
                return;

            // Each label must match a case string in SearchSiteContrast exactly, including the
            // leading space in " baidu反链". A row whose label has no case keeps empty cells.
            data.Add(new ColumnData { rowName = "Alexa排名（log(x+1)）" });
            data.Add(new ColumnData { rowName = "Alexa排名（log(x+1)曲线得分）" });
            data.Add(new ColumnData { rowName = "Alexa流量排名（log(x+1)曲线得分）" });
            data.Add(new ColumnData { rowName = "百度权重" });
            data.Add(new ColumnData { rowName = "百度IP" });
            data.Add(new ColumnData { rowName = "Google pr" });
            data.Add(new ColumnData { rowName = "百度反链" });
            data.Add(new ColumnData { rowName = "百度快照" });
            data.Add(new ColumnData { rowName = "百度收录" });
            data.Add(new ColumnData { rowName = " baidu反链" });
            data.Add(new ColumnData { rowName = "SOSO收录" });
            data.Add(new ColumnData { rowName = "SOSO反链" });
            data.Add(new ColumnData { rowName = "DNS数量" });
            data.Add(new ColumnData { rowName = "外链数量" });
            data.Add(new ColumnData { rowName = "whois信息" });
            // The blank row at index 15 and the keyword header at index 16 are the rows that
            // gridView1_RowCellStyle colours. Adding or removing a row above them shifts those
            // indexes.
            data.Add(new ColumnData());
            data.Add(new ColumnData { rowName = "百度关键词排名", row1 = @"↓",row2 = @"↓",row3 = @"↓",row4 = @"↓",row5 = @"↓" });

            // The worker reads this same list object back from bindingSource1, so binding has to
            // happen before the thread starts.
            bindingSource1.DataSource = data;

            // The network calls run off the UI thread, so the form stays responsive. The thread is
            // not marked as background, so the process keeps running until the thread ends.
            Thread th = new Thread(SearchSiteContrast);
            th.Start();
        }

        /// <summary>
        /// 统计网站信息
        /// </summary>
        private void SearchSiteContrast()
        {
            // Runs on the worker thread. Fills the metric rows in place, then appends one
            // Baidu-rank row per keyword. Every change to the grid goes through Invoke on the UI
            // thread.
            _isSearchFinish = false;

            try
            {
                // This is the list bound in the search handler. Its ColumnData objects are changed
                // in place and new rows are appended, then a reset makes the grid show them.
                List<ColumnData> data = bindingSource1.DataSource as List<ColumnData>;

                BLL.Baidu bd = new BLL.Baidu();

                Google gg = new Google();

                Soso sp = new Soso();

                SiteHelper sh = new SiteHelper();

                if (data == null)
                {
                    return;
                }

                string url1 = "";

                string url2 = "";

                string url3 = "";

                string url4 = "";

                string url5 = "";

                // An empty string marks a missing column, and each case below turns it into a null
                // cell. With three columns, url4 and url5 stay "".
                if (_colList.Count > 0)
                {
                    url1 = _colList.ContainsKey("col1") ? _colList["col1"] : "";
                }

                if (_colList.Count > 1)
                {
                    url2 = _colList.ContainsKey("col2") ? _colList["col2"] : "";
                }

                if (_colList.Count > 2)
                {
                    url3 = _colList.ContainsKey("col3") ? _colList["col3"] : "";
                }

                if (_colList.Count > 3)
                {
                    url4 = _colList.ContainsKey("col4") ? _colList["col4"] : "";
                }

                if (_colList.Count > 4)
                {
                    url5 = _colList.ContainsKey("col5") ? _colList["col5"] : "";
                }

                // Rows are filled one after another. The blank row and the keyword header match no
                // case and pass through unchanged.
                for (int i = 0; i < data.Count; i++)
                {
                    ColumnData cd = data[i];

                    switch (cd.rowName)
                    {
                        #region case

                        case "Alexa排名（log(x+1)）":

                            cd.row1 = url1 != "" ? Alexa.Alexa3month(url1) : null;
                            cd.row2 = url2 != "" ? Alexa.Alexa3month(url2) : null;
                            cd.row3 = url3 != "" ? Alexa.Alexa3month(url3) : null;
                            cd.row4 = url4 != "" ? Alexa.Alexa3month(url4) : null;
                            cd.row5 = url5 != "" ? Alexa.Alexa3month(url5) : null;

                            break;
                         case "Alexa排名（log(x+1)曲线得分）":

                            cd.row1 = url1 != "" ? Alexa.AlexaIP(url1) : null;
                            cd.row2 = url2 != "" ? Alexa.AlexaIP(url2) : null;
                            cd.row3 = url3 != "" ? Alexa.AlexaIP(url3) : null;
                            cd.row4 = url4 != "" ? Alexa.AlexaIP(url4) : null;
                            cd.row5 = url5 != "" ? Alexa.AlexaIP(url5) : null;

                            break;
                         case "Alexa流量排名（log(x+1)曲线得分）":

                            cd.row1 = url1 != "" ? Alexa.AlexaPV(url1) : null;
                            cd.row2 = url2 != "" ? Alexa.AlexaPV(url2) : null;
                            cd.row3 = url3 != "" ? Alexa.AlexaPV(url3) : null;
                            cd.row4 = url4 != "" ? Alexa.AlexaPV(url4) : null;
                            cd.row5 = url5 != "" ? Alexa.AlexaPV(url5) : null;

                            break;
                        case "Google pr":

                            cd.row1 = url1 != "" ? gg.GetPageRank(url1).ToString() : null;
                            cd.row2 = url2 != "" ? gg.GetPageRank(url2).ToString() : null;
                            cd.row3 = url3 != "" ? gg.GetPageRank(url3).ToString() : null;
                            cd.row4 = url4 != "" ? gg.GetPageRank(url4).ToString() : null;
                            cd.row5 = url5 != "" ? gg.GetPageRank(url5).ToString() : null;

                            break;

                        case "百度权重":
                            cd.row1 = url1 != "" ? bd.GetPageRank(url1).ToString() : null;
                            cd.row2 = url2 != "" ? bd.GetPageRank(url2).ToString() : null;
                            cd.row3 = url3 != "" ? bd.GetPageRank(url3).ToString() : null;
                            cd.row4 = url4 != "" ? bd.GetPageRank(url4).ToString() : null;
                            cd.row5 = url5 != "" ? bd.GetPageRank(url5).ToString() : null;

                            break;
                        case "百度IP":
                            cd.row1 = url1 != "" ? bd.GetBaiduIp(url1) : null;
                            cd.row2 = url2 != "" ? bd.GetBaiduIp(url2) : null;
                            cd.row3 = url3 != "" ? bd.GetBaiduIp(url3) : null;
                            cd.row4 = url4 != "" ? bd.GetBaiduIp(url4) : null;
                            cd.row5 = url5 != "" ? bd.GetBaiduIp(url5) : null;

                            break;
                        case "百度反链":
                            cd.row1 = url1 != "" ? Link.GetHomebackLinkByAizhan(url1) : null;
                            cd.row2 = url2 != "" ? Link.GetHomebackLinkByAizhan(url2) : null;
                            cd.row3 = url3 != "" ? Link.GetHomebackLinkByAizhan(url3) : null;
                            cd.row4 = url4 != "" ? Link.GetHomebackLinkByAizhan(url4) : null;
                            cd.row5 = url5 != "" ? Link.GetHomebackLinkByAizhan(url5) : null;

                            break;
                        case "百度快照":
                            // GetSiteShotTime returns a date, which is shown in the short date
                            // format of the current culture.
                            cd.row1 = url1 != "" ? bd.GetSiteShotTime(url1).ToShortDateString() : null;
                            cd.row2 = url2 != "" ? bd.GetSiteShotTime(url2).ToShortDateString() : null;
                            cd.row3 = url3 != "" ? bd.GetSiteShotTime(url3).ToShortDateString() : null;
                            cd.row4 = url4 != "" ? bd.GetSiteShotTime(url4).ToShortDateString() : null;
                            cd.row5 = url5 != "" ? bd.GetSiteShotTime(url5).ToShortDateString() : null;

                            break;
                        case "百度收录":
                            cd.row1 = url1 != "" ? bd.GetIncludeNum(url1).ToString() : null;
                            cd.row2 = url2 != "" ? bd.GetIncludeNum(url2).ToString() : null;
                            cd.row3 = url3 != "" ? bd.GetIncludeNum(url3).ToString() : null;
                            cd.row4 = url4 != "" ? bd.GetIncludeNum(url4).ToString() : null;
                            cd.row5 = url5 != "" ? bd.GetIncludeNum(url5).ToString() : null;

                            break;
                        case " baidu反链":
                            cd.row1 = url1 != "" ? sh.GetRefLink(url1, Engine.baidu) : null;
                            cd.row2 = url2 != "" ? sh.GetRefLink(url2, Engine.baidu) : null;
                            cd.row3 = url3 != "" ? sh.GetRefLink(url3, Engine.baidu) : null;
                            cd.row4 = url4 != "" ? sh.GetRefLink(url4, Engine.baidu) : null;
                            cd.row5 = url5 != "" ? sh.GetRefLink(url5, Engine.baidu) : null;

                            break;
                        case "SOSO收录":
                            cd.row1 = url1 != "" ? sh.GetSiteInclude(url1, Engine.soso) : null;
                            cd.row2 = url2 != "" ? sh.GetSiteInclude(url2, Engine.soso) : null;
                            cd.row3 = url3 != "" ? sh.GetSiteInclude(url3, Engine.soso) : null;
                            cd.row4 = url4 != "" ? sh.GetSiteInclude(url4, Engine.soso) : null;
                            cd.row5 = url5 != "" ? sh.GetSiteInclude(url5, Engine.soso) : null;
                            break;
                        case "SOSO反链":
                            cd.row1 = url1 != "" ? sh.GetRefLink(url1, Engine.soso) : null;
                            cd.row2 = url2 != "" ? sh.GetRefLink(url2, Engine.soso) : null;
                            cd.row3 = url3 != "" ? sh.GetRefLink(url3, Engine.soso) : null;
                            cd.row4 = url4 != "" ? sh.GetRefLink(url4, Engine.soso) : null;
                            cd.row5 = url5 != "" ? sh.GetRefLink(url5, Engine.soso) : null;

                            break;
                        case "DNS数量":
                            cd.row1 = url1 != "" ? SiteDns.GetDnsNum(url1) : null;
                            cd.row2 = url2 != "" ? SiteDns.GetDnsNum(url2) : null;
                            cd.row3 = url3 != "" ? SiteDns.GetDnsNum(url3) : null;
                            cd.row4 = url4 != "" ? SiteDns.GetDnsNum(url4) : null;
                            cd.row5 = url5 != "" ? SiteDns.GetDnsNum(url5) : null;

                            break;
                        case "外链数量":
                            // Shows how many links GetLinks returns with the 外链 type, not the
                            // links themselves.
                            cd.row1 = url1 != "" ? sh.GetLinks(url1, LinkType.外链).Count.ToString() : null;
                            cd.row2 = url2 != "" ? sh.GetLinks(url2, LinkType.外链).Count.ToString() : null;
                            cd.row3 = url3 != "" ? sh.GetLinks(url3, LinkType.外链).Count.ToString() : null;
                            cd.row4 = url4 != "" ? sh.GetLinks(url4, LinkType.外链).Count.ToString() : null;
                            cd.row5 = url5 != "" ? sh.GetLinks(url5, LinkType.外链).Count.ToString() : null;

                            break;
                        case "whois信息":
                            cd.row1 = url1 != "" ? Whois.GetShotWhois(url1) : null;
                            cd.row2 = url2 != "" ? Whois.GetShotWhois(url2) : null;
                            cd.row3 = url3 != "" ? Whois.GetShotWhois(url3) : null;
                            cd.row4 = url4 != "" ? Whois.GetShotWhois(url4) : null;
                            cd.row5 = url5 != "" ? Whois.GetShotWhois(url5) : null;

                            break;
                            #endregion
                    }

                    // Invoke is synchronous, so the worker waits until the grid has redrawn this
                    // row before it fetches the next one.
                    if (InvokeRequired)
                    {
                        Invoke(new ThreadStart(() => bindingSource1.ResetBindings(false)));
                    }
                    else
                    {
                        bindingSource1.ResetBindings(false);
                    }
                }

                // Collects distinct keywords from every site in _urlList. ArrayList.Contains
                // compares them as strings, so a keyword shared by two sites gets one row.
                ArrayList keylist = new ArrayList();

                URLKeywords kw = new URLKeywords();

                for (int i = 0; i < _urlList.Count; i++)
                {
                    // A null result means no keywords for that site. The site is skipped and does
                    // not end the run.
                    URLKeywords.UrlInfo url = kw.GetKeywords(_urlList[i], false);

                    if (url != null)
                    {
                        for (int j = 0; j < url.Keywords.Count; j++)
                        {
                            if (!keylist.Contains(url.Keywords[j]))
                            {
                                keylist.Add(url.Keywords[j]);
                            }
                        }
                    }
                }

                // The maximum is the number of distinct keywords, so the last step sets Value
                // equal to Maximum.
                if (progressBar1.InvokeRequired)
                {
                    Invoke(new ThreadStart(() => progressBar1.Maximum = keylist.Count));
                }
                else
                {
                    progressBar1.Maximum = keylist.Count;
                }

                // Sorting with the default comparer puts the keyword rows in culture-aware
                // alphabetical order, not in the order the sites returned them.
                keylist.Sort();

                for (int i = 0; i < keylist.Count; i++)
                {
                    if (keylist[i] != null)
                    {
                        if (progressBar1.InvokeRequired)
                        {
                            // Value is i+1 so the bar moves before each keyword's request. With 40
                            // keywords the third keyword sets it to 3 of 40.
                            Invoke(new ThreadStart(() => progressBar1.Value = i+1));
                        }
                        else
                        {
                            progressBar1.Value = i+1;
                        }

                        string s = keylist[i].ToString();

                        try
                        {
                            // One Baidu result page (page 0) is fetched per keyword, and all
                            // columns are ranked from that same HTML, which saves a request per
                            // site.
                            string source = bd.GetBaiduHtmlSource(s, 0);

                            ColumnData cd = new ColumnData();
                            cd.rowName = s;

                            // Ranks are looked up with the full column URLs from _colList, not the
                            // GetDryUrl forms used to collect keywords. The Count checks keep
                            // absent columns null.
                            cd.row1 = _colList.Count > 0 ? bd.GetRankByHtml(source, _colList["col1"]).ToString() : null;
                            cd.row2 = _colList.Count > 1 ? bd.GetRankByHtml(source, _colList["col2"]).ToString() : null;
                            cd.row3 = _colList.Count > 2 ? bd.GetRankByHtml(source, _colList["col3"]).ToString() : null;
                            cd.row4 = _colList.Count > 3 ? bd.GetRankByHtml(source, _colList["col4"]).ToString() : null;
                            cd.row5 = _colList.Count > 4 ? bd.GetRankByHtml(source, _colList["col5"]).ToString() : null;

                            data.Add(cd);
                        }
                        catch (Exception ex)
                        {
                            Logs.Error($"SiteContrast.SearchSiteContrast：客户端搜索百度关键词出错", ex);
                        }

                        if (InvokeRequired)
                        {
                            Invoke(new ThreadStart(() => bindingSource1.ResetBindings(false)));
                        }
                        else
                        {
                            bindingSource1.ResetBindings(false);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                OprBugs.Error($"SiteContrast.SearchSiteContrast异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
            // Reached after normal completion or after a caught exception, and lets a new search
            // start.
            _isSearchFinish = true;
        }

        /// <summary>
        /// 动态创建表格列
        /// </summary>
        /// <param name="list"></param>
        private void SetColumn(List<string> list)
        {
            _colList = new Dictionary<string, string>();

            gridView1.Columns.Clear();

            GridColumn gc = new GridColumn();
            gc.Caption = "数据指标";
            gc.VisibleIndex = 0;
            gc.FieldName = "rowName";
            gridView1.Columns.Add(gc);

            for (int i = 0; i < list.Count; i++)
            {
                GridColumn gc1 = new GridColumn();
                gc1.Caption = list[i];
                gc1.VisibleIndex = i + 1;
                gc1.FieldName = "row" + (i + 1);
                gridView1.Columns.Add(gc1);

                // Keys are built from the loop index and so are unique. The check only keeps Add
                // from throwing if that changes.
                if (!_colList.ContainsKey("col" + (i + 1)))
                {
                    _colList.Add("col" + (i + 1), list[i]);
                }
            }

            // Columns are sized to their captions here, because the rows are bound only after this
            // call returns.
            gridView1.BestFitColumns();
        }

        #region 显示行号

        /// <summary>
        /// 显示行号
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(Object c, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        #endregion

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void gridView1_RowCellStyle(Object c, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == 15)
            {
                e.Appearance.BackColor = Color.FromArgb(0, 102, 153); //蓝色
            }
            else if (e.RowHandle == 16)
            {
                e.Appearance.BackColor = Color.FromArgb(0, 153, 102); //绿色
            }
        }

        /// <summary>
        /// 全角输入转半角
        /// </summary>
        private void memoEdit1_KeyPress(Object c, KeyPressEventArgs e)
        {
            e.KeyChar = StringPlus.FullCodeToHalfCode(e.KeyChar);

            base.OnKeyPress(e);
        }

        #region 释放资源

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
