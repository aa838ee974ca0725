/*
 * Loads a site's ranked keywords for one search engine on a worker thread and binds them through
 * bsKeywords to the grid. It then narrows the bound list by page URL, rank bucket or URL text and
 * computes the points cost of the selected rows. QueryKeywords refills the shared
 * _getKeywordsModel list and the _listUrl page list, then marshals RefreshInfos onto the UI
 * thread. RefreshInfos rebinds and rebuilds the filter combos, and
 * RefreshSelectedLabelTextAndDetailText recomputes the cost. Selection, cost and action checks all
 * act on whatever list is currently bound, not on the full result set.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BLL.Client;
using Common;
using Get_Keywords = DataType.Get_Keywords;
using Send_UpdateKeywords = DataType.Send_UpdateKeywords;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using SEO.Dal;

#endregion

namespace SEO.UserControls
{
    /// <summary>
    /// 关键词管理
    /// </summary>
    public partial class UcKeywordsManage : BaseClientControl
    {
        /// <summary>
        /// Holds the search engine value passed to the last query; QueryKeywords assigns it,
        /// despite the name.
        /// </summary>
        private string _defaultUrl;

        /// <summary>
        /// Master list of every keyword from the last query; filters build new lists from it with
        /// FindAll, and QueryKeywords clears and refills this same instance.
        /// </summary>
        private List<Get_Keywords.Model> _getKeywordsModel;

        /// <summary>
        /// URL of the last query, shown in the result tooltip.
        /// </summary>
        private string _getUrl;

        /// <summary>
        /// 当前的任务类型
        /// </summary>
        public Common.KeywordsType KeywordsType;

        /// <summary>
        /// Distinct FullUrl values from the last query, in first-seen order; they fill the page
        /// filter combo after "全部".
        /// </summary>
        private List<string> _listUrl;

        private Action _searchEngine;

        private List<Send_UpdateKeywords.Model> _send_UpdateKeywords;
        private UcSitesList _ucGetWebSite;

        /// <summary>
        /// EnumEdit starts a query only while this is true.
        /// </summary>
        private bool isSearching = true;

        private DevExpress.XtraEditors.PanelControl panelControl1 => panelTop;
        private DevExpress.XtraEditors.SimpleButton btnGetKeywordsAndDomains => btnGenerate;
        private DevExpress.XtraEditors.TextEdit teKeywords => textResult;
        private DevExpress.XtraEditors.PanelControl panelControl2 => panelBottom;
        private DevExpress.XtraEditors.TextEdit pPerDayKeyWordsCount => txtCount;
        private DevExpress.XtraEditors.LabelControl labelControl1 => labelCount;
        private DevExpress.XtraEditors.SimpleButton btnExportKeywords => btnAction6;
        private DevExpress.XtraEditors.CheckEdit chkAll => chkSelectAll;
        private DevExpress.XtraGrid.GridControl gcKeyWords => gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKeyWords => gridView;
        private DevExpress.XtraEditors.LabelControl lbMessageDesc => labelSelection;
        private DevExpress.XtraEditors.SimpleButton simpleButton1 => btnTopAction;
        private DevExpress.XtraEditors.SimpleButton simpleButton2 => btnAction2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3 => btnAction3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4 => btnAction4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 => repositoryItemCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit rcbSearchEngine => comboFilter1;
        private DevExpress.XtraEditors.ComboBoxEdit rceScreenScore => comboFilter3;
        private DevExpress.XtraEditors.ComboBoxEdit rteHomePage => comboFilter2;
        private DevExpress.XtraEditors.ComboBoxEdit ucMonth => comboPageNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2 => labelPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl1 => layoutControl;
        private DevExpress.XtraEditors.PanelControl panelControl3 => panelLeft;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1 => layoutControlGroupRoot;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSearchEngine => comboPageType;
        private DevExpress.XtraEditors.SimpleButton simpleButton5 => btnAction5;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1 => repositoryItemPictureEdit;
        private DevExpress.Utils.ToolTipController toolTipController1 => toolTipController;
        private System.Windows.Forms.BindingSource bsKeywords => bindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1 => layoutItemTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2 => layoutItemGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3 => layoutItemBottom;
        private System.Windows.Forms.ProgressBar progressBar1 => progressBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1 => splitContainer;
        private DevExpress.XtraGrid.Columns.GridColumn gvIndex => gridColumn6;
        private DevExpress.XtraEditors.SimpleButton simpleButton6 => btnStart;
        private DevExpress.XtraEditors.CheckEdit checkEdit1 => checkEditTop1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2 => checkEditTop2;

        // The names the other pieces give the layout's controls and this piece's members.
        private BindingSource dgcKeywordsList => bindingSource;
        private GridView gvKeywordsList => gridView;
        private ComboBoxEdit cmbSearchEnege => comboFilter1;
        private ComboBoxEdit cmbSubType => comboPageNumber;
        private TextEdit txtBuyExpression => txtCount;
        private SimpleButton btnSearch => btnTopAction;
        private SimpleButton btnVisitSite => btnTopAction;
        private SimpleButton btnSelectUrl => btnGenerate;
        private SimpleButton btnUpKeywords => btnAction2;
        private SimpleButton btnRenewKeywords => btnAction3;
        private SimpleButton btnStopKeywords => btnAction4;
        private SimpleButton btnExport => btnAction6;
        private SplitContainerControl pnlUrlList => splitContainer;
        private PanelControl pnlMainUrlList => panelLeft;
        private DevExpress.XtraLayout.LayoutControl pnlMain => layoutControl;
        private UcSitesList uscSiteSelector { get => _ucGetWebSite; set => _ucGetWebSite = value; }
        private string m_KeywordsUrl { get => _getUrl; set => _getUrl = value; }
        private string m_QuerySearchEngeer => _defaultUrl;
        private int GetUpdateUrlKeywordsScore() => RefreshSelectedLabelTextAndDetailText();
        private bool IsKeywordNull(Common.UpdateKeywordsAction action) => RefreshInputInfo(action);
        private void LoadingKeywordsList(string url, string searchEngine) => EnumEdit(url, searchEngine);
        private void LoadingUrlList() => SortSitesList();
        private void AddSearchEngine(Model.SearchEngineInfo engine) => AddSearchEngineItem(engine);

        /// <summary>
        /// Cleared while the rank query of all bound keywords runs, so one pass runs at a time.
        /// </summary>
        private bool canStartRankQuery = true;

        // Controls that the action code sets but the layout does not hold.
        private ProgressBarControl pblAvgRank = new ProgressBarControl(), pblFirstPageRate = new ProgressBarControl(), pbQueryProgress = new ProgressBarControl();
        private TextEdit txtQueryCount = new TextEdit();
        private PanelControl pnlKeywordsQuery = new PanelControl();

        /// <summary>
        /// The case query's keyword box is the layout's search box, which stays hidden until 查找
        /// shows it in case-query mode.
        /// </summary>
        private TextEdit pnlCaseQuery => textResult;

        /// <summary>
        /// A clicked row and this control, for the rank update that runs on a thread of its own:
        /// UpdatePcRank looks up the PC rank and UpdateMobileRank the mobile one, on the engine of the last query.
        /// </summary>
        private class RankUpdateState
        {
            public UcKeywordsManage control;
            public Get_Keywords.Model data;

            public void UpdatePcRank() { control.UpdateKeywordRank(data, control._defaultUrl, "电脑端"); }

            public void UpdateMobileRank() { control.UpdateKeywordRank(data, control._defaultUrl, "移动端"); }
        }

        private enum ExportFormat { Xls, Xlsx }

        /// <summary>
        /// The grid exports .xls only, so both formats give an .xls file.
        /// </summary>
        private void ExportKeywords(ExportFormat format) => ExportDataGridViewToExcel(gvKeyWords);

        /// <summary>
        /// Back from the case query to the keyword list.
        /// </summary>
        private void btnBackUp_Click(object sender, EventArgs e)
        {
            pnlCaseQuery.Visible = false;
            pnlKeywordsQuery.Visible = true;
        }

        /// <summary>
        /// 绑定关键词记录记录数
        /// </summary>
        /// <param name="keywordsType">任务类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UcKeywordsManage(Common.KeywordsType keywordsType)
        {
            // The designer controls must exist before the binding source and combos below are
            // touched.
            InitializeComponent();
            _getKeywordsModel = new List<Get_Keywords.Model>();
            KeywordsType = keywordsType;
            // Binds the empty master list up front so the grid has a typed source before the first
            // query.
            bsKeywords.DataSource = _getKeywordsModel;

            BaseConfig.SearchEngineList.ForEach(AddSearchEngine);
            // Preselects the first engine, so at least one engine is expected in
            // BaseConfig.SearchEngineList.
            rcbSearchEngine.SelectedIndex = 0;
            if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
            {
                // Free users don't see the gvIndex column and get the 25-keyword notice prefixed
                // to the group panel text.
                gvIndex.Visible = false;
                gvKeyWords.GroupPanelText = "提示：免费版最多只能统计25个关键词排名" + gvKeyWords.GroupPanelText;
            }
            else
                gvKeyWords.GroupPanelText = "提示：你可在“左侧关键词榜”面板 点击关键词实时查看最新5个站点的排名情况" + gvKeyWords.GroupPanelText;

            // The layout reads its texts, choices and field names from a string table that holds no
            // text here; these are the ones that the code of this class reads or writes elsewhere.
            gridColumn1.FieldName = "IsSelected";
            gridColumn2.FieldName = "Keyword";
            gridColumn4.FieldName = "CurrentRanking";
            gridColumn5.FieldName = "StartRanking";
            gridColumn6.FieldName = "CurrentNum";
            gridColumn7.FieldName = "TotalNum";
            gridColumn8.FieldName = "Rate";
            gridColumn9.FieldName = "UpdateMBaiduRank";
            gridColumn11.FieldName = "ScoreStartTime";
            gridColumn12.FieldName = "ScoreEndTime";
            gridColumn14.FieldName = "UpdateKeyStatue";
            gridColumn2.Caption = "关键词";
            gridColumn3.Caption = "关键词类型";
            gridColumn4.Caption = "当前排名";
            gridColumn5.Caption = "初始排名";
            gridColumn11.Caption = "起始日期";
            gridColumn12.Caption = "结束日期";
            btnUpKeywords.Text = Common.UpdateKeywordsAction.优化.ToString();
            btnRenewKeywords.Text = "申请续期";
            btnStopKeywords.Text = "删除";
            btnAction5.Text = "删除关键词";
            btnExport.Text = "导出数据";
            btnSearch.Text = "查找";
            btnGetKeywordsAndDomains.Text = "刷新";
            RestoreLoadButton();
            comboPageType.Properties.Items.Clear();
            comboPageType.Properties.Items.AddRange(new object[] { "全部状态", "正在优化", "停止优化", "已经删除" });
            // The months are numbered in the order of the layout's choices.
            var months = new object[ucMonth.Properties.Items.Count];
            for (var i = 0; i < months.Length; i++)
                months[i] = (i + 1).ToString();
            ucMonth.Properties.Items.Clear();
            ucMonth.Properties.Items.AddRange(months);
            ucMonth.SelectedIndex = 0;
            pPerDayKeyWordsCount.Text = "1";
            comboPageType.EditValue = KeywordsType.ToString();
            // The case query's keyword box stands where the state selector is, which that mode
            // ignores.
            if (KeywordsType == Common.KeywordsType.案例查询)
            {
                textResult.Bounds = cbeSearchEngine.Bounds;
                textResult.BringToFront();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnumEdit(string url, string searchEngine)
        {
            // Missing URL or engine means nothing to query, so no thread is started; a case query
            // searches by its keyword, with no site.
            if ((string.IsNullOrEmpty(url) && KeywordsType != Common.KeywordsType.案例查询) || string.IsNullOrEmpty(searchEngine))
                return;

            if (!isSearching)
            {
                ShowToolTip("当前正在查找，请勿重复操作...", 5000);
                return;
            }

            // The lookup runs on a new thread so the network call doesn't block the UI;
            // QueryKeywords hands results back to the UI thread itself.
            Thread thread = new Thread(() => QueryKeywords(url, searchEngine));
            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueryKeywords(string url, string searchEngine)
        {
            List<Get_Keywords.Model> models = null;
            try
            {
                // Records the URL and engine first so RefreshInfos can report them even if the
                // lookup fails.
                ShowToolTip(btnGetKeywordsAndDomains, string.Format("正在查找链接({0})的搜索引擎排名...", url), 5000);
                _getUrl = url;
                _defaultUrl = searchEngine;

                var m_KeyWords = new Dal.Keywords();
                Get_Keywords.Get getKeywords;
                // Only case queries (案例查询) pass the trimmed text box value as an extra filter to
                // GetKeywords.
                if (KeywordsType == Common.KeywordsType.案例查询)
                    getKeywords = m_KeyWords.GetKeywords(url, searchEngine, BaseConfig.UserInfo,
                        Common.GetKeywordsType.GetKeywords, KeywordsType, teKeywords.Text.Trim());
                else
                    getKeywords = m_KeyWords.GetKeywords(url, searchEngine, BaseConfig.UserInfo,
                        Common.GetKeywordsType.GetKeywords, KeywordsType);
                // A fresh result list is started before results are checked, so a failed or empty
                // lookup leaves no old rows in the master list.
                models = new List<Get_Keywords.Model>();
                _listUrl = new List<string>();
                if (getKeywords == null)
                {
                    ShowToolTip(btnGetKeywordsAndDomains, "未找到相应的记录...", 5000);
                    // A null result adds no rows and goes on to the refresh at the end of the
                    // method.
                }
                else if (getKeywords.ModelList != null)
                    foreach (var keyWordsInfo in getKeywords.ModelList)
                    {
                        try
                        {
                            // Any exception while handling the two score times is logged and
                            // reported, and the row is still added below.
                            if (keyWordsInfo.ScoreEndTime != null)
                                keyWordsInfo.ScoreEndTime = keyWordsInfo.ScoreEndTime.Value;

                            if (keyWordsInfo.ScoreStartTime != null)
                                keyWordsInfo.ScoreStartTime = keyWordsInfo.ScoreStartTime.Value;
                        }
                        catch (Exception ex)
                        {
                            Logs.Error("搜索记录时间转本地时间异常", ex);
                            OprBugs.Error("搜索记录时间转本地时间异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username,
                                new[] {keyWordsInfo.ScoreStartTime.ToString(), keyWordsInfo.ScoreEndTime.ToString()});
                        }

                        // Collects each distinct page URL once for the page filter combo.
                        if (!_listUrl.Contains(keyWordsInfo.FullUrl))
                            _listUrl.Add(keyWordsInfo.FullUrl);
                        models.Add(keyWordsInfo);
                    }
            }
            catch (Exception ep)
            {
                // Network errors are handled by NetWorkErrorMessage and end the method without a
                // refresh.
                if (NetWorkErrorMessage("请求关键词数据报错", ep))
                    return;
                Logs.Error("请求关键词数据报错", ep);
                // A MySqlException shows the not-found message and returns without a bug report.
                // Other errors show the same message, are reported with the URL and engine, and
                // then fall through to the refresh.
                if (ep.GetType().FullName == "MySql.Data.MySqlClient.MySqlException")
                {
                    XtraMessageBox.Show("没有找到对应的记录...");
                    return;
                }
                XtraMessageBox.Show("没有找到对应的记录...");
                OprBugs.Error("请求关键词的消息记录报错", ep, BugProduct.客户端, BaseConfig.UserInfo.Username,
                    new[] {url, searchEngine});
            }

            // RefreshInfos touches controls, so when this runs on the worker thread it is invoked
            // onto the UI thread.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker) delegate { ApplyKeywords(models); RefreshInfos(); });
            }
            else
            {
                ApplyKeywords(models);
                RefreshInfos();
            }
        }

        private void ApplyKeywords(List<Get_Keywords.Model> models)
        {
            if (models == null)
                return;
            _getKeywordsModel.Clear();
            _getKeywordsModel.AddRange(models);
        }

        /// <summary>
        /// Chooses what RefreshInfos rebinds: NONE after a query, Searc for URL text, Screen for
        /// rank bucket, Fil for page. Error and any unlisted value leave the source alone and only
        /// refresh the tooltip and cost.
        /// </summary>
        private enum RefreshInfoStrs
        {
            NONE = 0,
            Searc,
            Screen,
            Fil,
            Error
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshInfos(RefreshInfoStrs RefreshIndex = RefreshInfoStrs.NONE )
        {
            try
            {
                switch (RefreshIndex)
                {
                    case RefreshInfoStrs.NONE:


                      // Rebinds the full master list, then resets the bindings so the grid picks
                      // up the refilled contents of the same list instance.
                      bsKeywords.DataSource = _getKeywordsModel;
                      bsKeywords.ResetBindings(false);
                      gvKeyWords.RefreshData();
                      // Rebuilds the page filter as "全部" plus the distinct URLs, and resets the
                      // selection to "全部".
                      rteHomePage.Properties.Items.Clear();
                      rteHomePage.Properties.Items.Add("全部");
                      if (_listUrl != null)
                          rteHomePage.Properties.Items.AddRange(_listUrl);
                      rteHomePage.Text = "全部";
                      rceScreenScore.Properties.Items.Clear();
                      var screenScoreList = new List<string>();
                      // Rank buckets are built only when more than one row is bound.
                      if (bsKeywords.Count > 1)
                      {
                          var list = bsKeywords.DataSource as List<Get_Keywords.Model>;
                          if (list != null)
                              foreach (var keyWordsInfo in list)
                                  for (var i = 0; i < 10; i++)
                                  {
                                      // Buckets are ten ranks wide, from 1-10 to 91-100. For
                                      // example, CurrentRanking 15 matches i = 1, start 11, end
                                      // 20, giving "11-20". Ranks below 1 or above 100 fall into
                                      // no bucket.
                                      var start = i*10 + 1;
                                      var end = i*10 + 10;
                                      var showStr = string.Format("{0}-{1}", start, end);
                                      if (keyWordsInfo.CurrentRanking >= start && keyWordsInfo.CurrentRanking <= end &&
                                          !screenScoreList.Contains(showStr))
                                          screenScoreList.Add(showStr);
                                  }
                      }
                      // Sorts the bucket labels as strings, not by their numeric start.
                      screenScoreList.Sort();
                      rceScreenScore.Properties.Items.Add("全部");
                      rceScreenScore.Properties.Items.AddRange(screenScoreList);
                      rceScreenScore.Text = "全部";



                        break;

                    case RefreshInfoStrs.Searc:
                        // Keeps rows whose FullUrl contains the trimmed text box value, as a
                        // case-sensitive substring match.
                        bsKeywords.DataSource =
                            _getKeywordsModel.FindAll(i => i.FullUrl.Contains(teKeywords.Text.Trim()));


                        break;

                    case RefreshInfoStrs.Screen:
                        if (rceScreenScore.SelectedItem.ToString() == "全部")
                        {
                            bsKeywords.DataSource = _getKeywordsModel;
                        }
                        else
                        {
                            // Turns a label such as "21-30" back into bounds 21 and 30 and keeps
                            // rows ranked within them, inclusive at both ends. Any label not in
                            // two parts leaves the current source unchanged.
                            var arr = rceScreenScore.SelectedItem.ToString().Split(new[] {"-"},
                                StringSplitOptions.RemoveEmptyEntries);
                            if (arr.Length == 2)
                            {
                                var start = int.Parse(arr[0]);
                                var end = int.Parse(arr[1]);
                                bsKeywords.DataSource =
                                    _getKeywordsModel.FindAll(i => i.CurrentRanking >= start && i.CurrentRanking <= end);
                            }
                        }


                        break;

                    case RefreshInfoStrs.Fil:
                        // Page filtering compares FullUrl for exact equality with the chosen URL;
                        // "全部" restores the full master list.
                        bsKeywords.DataSource = rteHomePage != null && rteHomePage.SelectedItem.ToString() == "全部"
                            ? _getKeywordsModel
                            : _getKeywordsModel.FindAll(i => i.FullUrl == rteHomePage.SelectedItem.ToString());



                        break;

                }
                ShowToolTip(btnGetKeywordsAndDomains,
                    string.Format("对链接{0}使用{1}查找到{2}个关键词", _getUrl,
                        rcbSearchEngine.Text, bsKeywords.Count), 5000);
                // The cost is recomputed after every rebind because it counts only selected rows
                // in the bound list.
                RefreshSelectedLabelTextAndDetailText();
                gvKeyWords.BestFitColumns();
            }
            catch (Exception)
            {
                // Any exception during the refresh is reduced to this one generic message.
                XtraMessageBox.Show("刷新关键词信息时报错");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid view, so the file holds the rows the current filter shows.
                ExportDataGridViewToExcel(gvKeyWords); // 数据导出
            }
            catch (Exception ex)
            {
                // A failed export is logged and reported, but no message is shown to the user.
                Logs.Error("导出数据出错", ex);
                OprBugs.Error("导出关键词信息失败", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        /// <summary>
        /// 导出所有链接
        /// </summary>
        /// <param name="dataGridview1"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExportDataGridViewToExcel(GridView dataGridview1)
        {
            // Suggests a file name of "Api_" followed by StringHelper.TimeStamp, in the old .xls
            // format.
            var saveFileDialog = new SaveFileDialog
            {
                Title = @"导出数据",
                Filter = @"Excel表格(*.xls)|*.xls",
                FileName = @"Api_" + StringHelper.TimeStamp
            };
            // Cancelling the dialog writes nothing and shows no message.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // Exports cell text as plain text, with grid lines and without hyperlinks.
            dataGridview1.ExportToXls(saveFileDialog.FileName, new XlsExportOptions
            {
                ShowGridLines = true, // 显示网格线
                TextExportMode = TextExportMode.Text,
                ExportHyperlinks = false
            });
            XtraMessageBox.Show("导出数据成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Select-all applies only to the bound list, so rows hidden by the current filter keep
            // their own IsSelected value.
            var getKeywordsModel = bsKeywords.DataSource as List<Get_Keywords.Model>;
            if (getKeywordsModel == null)
                return;
            foreach (var t in getKeywordsModel)
            {
                t.IsSelected = bool.Parse(chkAll.EditValue.ToString());
            }

            // IsSelected is changed on the models directly, so the bindings are reset for the grid
            // to show the new checkboxes.
            bsKeywords.ResetBindings(false);
            RefreshSelectedLabelTextAndDetailText();
        }

        /// <summary>
        /// 刷新已选中链接数和提示数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int RefreshSelectedLabelTextAndDetailText()
        {
            // Commits the pending checkbox edit first, so a click just made is already in
            // IsSelected when rows are counted.
            gvKeyWords.PostEditor();
            var c = IntPlus.Parse(pPerDayKeyWordsCount.Text);
            // A count of zero or below only shows a tooltip; the cost is still computed with it.
            if (c <= 0)
            {
                ShowToolTip(pPerDayKeyWordsCount, "*关键词排名每天监控请输入大于0的数字", 5000);
            }

            var getwordspay = BaseConfig.ScoreUsedPerDay;
            var result = 0;
            var keywordsCount = 0;
            var getKeywords = bsKeywords.DataSource as List<Get_Keywords.Model>;
            if (getKeywords != null)
                keywordsCount = getKeywords.FindAll(i => i.IsSelected).Count;
            // The month combo's selected item must convert to an integer.
            var months = Convert.ToInt32(ucMonth.SelectedItem);

            // Cost is points per day times selected keywords times checks per day times months.
            // For example, 2 points, 5 keywords, 1 check and 3 months give 2*5*1*3 = 30.
            result = getwordspay*keywordsCount*c*months;


            lbMessageDesc.Text = string.Format("系统会消耗 {0} 个积分", result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pPerDayKeyWordsCount_Validating(object sender, EventArgs e)
        {
            var value = pPerDayKeyWordsCount.Text.Trim();
            // Accepts 1 to 11 digits with no leading zero. Anything else, including 0 or text, is
            // reset to 1 and refocused.
            if (Regex.IsMatch(value, @"^[1-9]\d{0,10}$"))
                RefreshSelectedLabelTextAndDetailText();
            else
            {
                XtraMessageBox.Show("请输入正确的数字...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                pPerDayKeyWordsCount.Text = "1";
                pPerDayKeyWordsCount.SelectAll();
                pPerDayKeyWordsCount.Focus();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSelectedLabelTextAndDetailText();
            // Recomputes the cost for the new month count and shows the once-per-day check note.
            ShowToolTip(ucMonth, "每个关键词每天有一次刷新机会,固天数与次数相等", 5000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on each grid checkbox toggle, so the cost label follows the selection.
            RefreshSelectedLabelTextAndDetailText();
        }

        /// <summary>
        /// Checks that every selected row in the bound list fits the given action and returns false
        /// if any doesn't. For stop and delete it also clears the selection of some mismatched
        /// rows. All rows are checked; the loop doesn't stop at the first mismatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RefreshInputInfo(Common.UpdateKeywordsAction action)
        {
            var ok = true;

            var checkedModels = new List<Get_Keywords.Model>();
            var getKeywordsModel = bsKeywords.DataSource as List<Get_Keywords.Model>;
            if (getKeywordsModel != null)
                checkedModels.AddRange(getKeywordsModel.FindAll(i => i.IsSelected));
            foreach (var info in checkedModels)
            {
                switch (action)
                {
                    case Common.UpdateKeywordsAction.续期:
                        // Renewal (续期) needs every selected keyword to be 正在优化.
                        if (info.KeywordType != Common.KeywordsType.正在优化)
                        {
                            ok = false;
                        }
                        break;


                    case Common.UpdateKeywordsAction.优化:
                        // Optimise (优化) needs no selected keyword to already be 正在优化.
                        if (info.KeywordType == Common.KeywordsType.正在优化)
                        {
                            ok = false;
                        }
                        break;


                    case Common.UpdateKeywordsAction.停止: //删除停止
                        // Stop (停止) needs 正在优化. Selected rows already 停止优化 fail the check and are
                        // unselected, found by reference in the bound list.
                        if (info.KeywordType != Common.KeywordsType.正在优化)
                        {
                            ok = false;
                            if (info.KeywordType == Common.KeywordsType.停止优化)
                            {
                                var list = bsKeywords.DataSource as List<Get_Keywords.Model>;
                                if (list != null)
                                    foreach (var keyWordsInfo in list)
                                    {
                                        if (keyWordsInfo == info)
                                        {
                                            keyWordsInfo.IsSelected = false;
                                        }
                                    }
                            }
                        }
                        break;


                    case Common.UpdateKeywordsAction.删除:
                        // Delete (删除) needs 停止优化. A mismatched row with IsDel set fails the check
                        // and is also unselected, found by reference in the bound list.
                        if (info.KeywordType != Common.KeywordsType.停止优化)
                        {
                            ok = false;
                            if (info.IsDel) //删除关键词
                            {
                                var list = bsKeywords.DataSource as List<Get_Keywords.Model>;
                                if (list != null)
                                    foreach (var keyWordsInfo in list)
                                    {
                                        if (keyWordsInfo == info)
                                        {
                                            keyWordsInfo.IsSelected = false;
                                        }
                                    }
                            }
                        }
                        break;
                }
            }
            // Shows any selections cleared above in the grid before the result is returned.
            bsKeywords.ResetBindings(false);
            return ok;
        }
    }
}
