/*
 * Runs the keyword rank-check screen. It checks the entered domain and keywords, swaps the edit
 * panel for the result panel, and then runs the checks on newly started threads instead of the UI
 * thread. The constructor sets docking, fills the domain list from BaseConfig.UrlList, and hides
 * columns and tabs based on the user's role and site ID. OnStartCheck takes one of three paths: a
 * single keyword, a keyword list, or a batch list. Each path adds rows to checkKeys under a lock
 * and then gives checkKeyBindingSource a copy of that list. Every path ends with
 * StopApplicationRemindPlus(0), and OnCheckComplete runs first unless StopWork is set.
 */
using Common;
using HtmlAgilityPack;
using Model.Client;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SEO.UserControls
{
    public partial class UcDelegateSeo : BaseClientControl
    {
        /// <summary>
        /// 关键字检测表
        /// </summary>
        private readonly List<CheckKey> checkKeys;
        /// <summary>
        /// 检测关键字的域名
        /// </summary>
        private string checkDomain;

        private Point mousePot;
        private bool isFirst;
        #region 控件

        private System.ComponentModel.IContainer components;

        private BindingSource keywordRankInfoItemsBindingSource1;

        /// <summary>
        /// Grid source for the result rows; it is never bound to checkKeys itself, only to a fresh
        /// ToList copy taken under the checkKeys lock.
        /// </summary>
        private BindingSource keywordRankInfoItemsBindingSource;

        private DevExpress.XtraGrid.Columns.GridColumn KeywordGColumn;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;

        private DevExpress.XtraEditors.PanelControl groupControl10;

        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        private DevExpress.XtraGrid.GridControl gridKeywordPageControl;

        private DevExpress.XtraGrid.Views.Grid.GridView gridKeywordPageView;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        private DevExpress.XtraGrid.Columns.GridColumn DestUrlGColumn;

        private DevExpress.XtraGrid.Columns.GridColumn GChange;

        private DevExpress.XtraGrid.Columns.GridColumn gSelectGColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gSearchEngineGColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        private DevExpress.XtraGrid.Columns.GridColumn GGroupColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gbNum;

        private DevExpress.XtraGrid.Columns.GridColumn gKeyword;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraTab.XtraTabPage tabKeywordRankPage;

        private DevExpress.XtraEditors.PanelControl groupControl2;

        private DevExpress.XtraEditors.SimpleButton keywordInterval;

        private DevExpress.XtraEditors.PanelControl groupControl1;

        private DevExpress.XtraEditors.CheckEdit cbKeywordByGroup;

        private DevExpress.XtraEditors.LabelControl lbKeywordTaskPageMessage;

        private DevExpress.XtraEditors.LabelControl lbKeywordEngineMessage;

        /// <summary>
        /// Its Maximum is set to the number of keywords to run, and in batch mode it is lowered by
        /// one for each keyword handed off instead of being checked in the loop.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarLocal;

        private DevExpress.XtraEditors.SimpleButton btnSearchEngine;

        private DevExpress.XtraEditors.SimpleButton btnStopKeywordRank;

        private DevExpress.XtraEditors.LabelControl lbKeywordEngine;

        private DevExpress.XtraEditors.LabelControl lbKeywordTaskPage;

        private DevExpress.XtraGrid.GridControl gridKeywordControl;

        private DevExpress.XtraGrid.Views.Grid.GridView _keywordView;

        private DevExpress.XtraGrid.Columns.GridColumn gDestUrl;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private DevExpress.XtraGrid.Columns.GridColumn gSearchEngine;

        private DevExpress.XtraGrid.Columns.GridColumn gQuickRank;

        private DevExpress.XtraGrid.Columns.GridColumn gRank;

        private DevExpress.XtraGrid.Columns.GridColumn keywordGColumn;

        private DevExpress.XtraTab.XtraTabControl tbContent;

        private DevExpress.XtraGrid.Columns.GridColumn gCheckColumn;

        private DevExpress.XtraEditors.ComboBoxEdit keywordRankInterval;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

        private DevExpress.XtraEditors.LabelControl lbLoadMaxKeywordCount;

        private DevExpress.XtraEditors.LabelControl lblKeywordInfo;

        /// <summary>
        /// When checked, keywords come from keywordMemo one per line; otherwise one check runs
        /// against the combo text alone.
        /// </summary>
        private CheckBox cbKeywordNotWarning;

        private DevExpress.XtraEditors.LabelControl lblNoWarning;

        private DevExpress.XtraEditors.MemoEdit txtKeywordInfo;

        private DevExpress.XtraEditors.PanelControl panelControl2;

        private DevExpress.XtraEditors.LabelControl lbkeywordRankInterval;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;

        private DevExpress.XtraGrid.Columns.GridColumn GroupColumn;

        private DevExpress.XtraGrid.Columns.GridColumn KeywordColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gDestUrlColumn;

        private DevExpress.XtraEditors.LabelControl lbkeywordBaseUrl;

        private DevExpress.XtraEditors.LabelControl lbNotLoadKeywordCount;

        private DevExpress.XtraGrid.Columns.GridColumn gDestSearchUrlColumn;

        /// <summary>
        /// Hidden whenever the user returns to the edit panel.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn GLocalRankColumn;

        /// <summary>
        /// Shown only when the user's SiteID is "3384"; hidden in the constructor otherwise,
        /// together with siteTabPage2.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabNoticePage;

        private DevExpress.XtraGrid.GridControl gridLocalResultKeywordControl;

        private DevExpress.XtraGrid.Views.Grid.GridView gridLocalResultKeywordView;

        private DevExpress.XtraEditors.PanelControl panelControl3;

        private DevExpress.XtraEditors.PanelControl panelControl15;

        private DevExpress.XtraEditors.SimpleButton simpleButton5;

        private DevExpress.XtraEditors.MemoEdit txtLocalKeywords;

        private DevExpress.XtraEditors.SimpleButton btnAddLocalKeywords;

        private DevExpress.XtraEditors.CheckEdit cbxKeywordType;

        private DevExpress.XtraEditors.CheckEdit cbLogItemCheckedRank;

        private DevExpress.XtraGrid.Views.Grid.GridView gridKeywordView;

        private DevExpress.XtraGrid.Columns.GridColumn gSearchEngineColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gQuickRankColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gUpdateTimeColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gResultColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gAddTimeColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gEndTimeColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gUpdateInfoColumn;

        private DevExpress.XtraEditors.ComboBoxEdit cmbHangup;

        private DevExpress.XtraEditors.SimpleButton btnCheckUrl;

        private BindingSource localResultBindingSource;

        private DevExpress.XtraGrid.Columns.GridColumn gStatusColumn;

        private DevExpress.XtraGrid.Columns.GridColumn btnJumpUrl;

        private DevExpress.XtraGrid.Columns.GridColumn gStartTimeColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gDaysColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gOperationColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalSearchKeyword;

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;

        private DevExpress.XtraEditors.LabelControl lbLocalKeywordTip;

        private DevExpress.XtraEditors.SimpleButton simpleButton8;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit keywordRepos;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalPcResult;

        private DevExpress.XtraTab.XtraTabPage tabLocalResultPage;

        private DevExpress.XtraTab.XtraTabPage tabHistoryPage;

        private DevExpress.XtraEditors.LabelControl lbLocalKeywordHelp;

        private DevExpress.XtraGrid.GridControl gridHistoryControl;

        private DevExpress.XtraGrid.Views.Grid.GridView gridHistoryView;

        private DevExpress.XtraEditors.TextEdit textEdit1;

        private DevExpress.XtraEditors.SimpleButton simpleButton9;

        private DevExpress.XtraEditors.SimpleButton btnStopLocalRank;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalYesterdayResult;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalSearchEngineResult;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalQuickResult;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalResultDestUrl;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalChangeResult;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalBestRankResult;

        private BindingSource historyBindingSource;

        private DevExpress.XtraEditors.LabelControl lbRemark;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalCheckColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankKeyword;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemOperationLink;

        /// <summary>
        /// Chooses CheckDelegateKeyword and the batch columns instead of CheckBaiduRank for both single and list
        /// checks.
        /// </summary>
        private CheckBox cbAutoKeywordRank;

        /// <summary>
        /// Shown only in batch list mode, where it is placed at visible index 2 and batchColumn2 at
        /// index 3.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gYesterday;

        private DevExpress.XtraGrid.Columns.GridColumn gGroupInfo;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankQuick;

        private DevExpress.XtraEditors.LabelControl lbLocalStatusMessage;

        private DevExpress.XtraTab.XtraTabPage tabPageFindLocal;

        private DevExpress.XtraLayout.LayoutControl layoutControl2;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;

        private DevExpress.XtraEditors.PanelControl panelControl5;

        private DevExpress.XtraGrid.GridControl gridLocalItems;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankCount;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankTime;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankArea;

        private DevExpress.XtraEditors.TextEdit txtCount;

        private DevExpress.XtraEditors.SimpleButton simpleButton11;

        private DevExpress.XtraEditors.PanelControl panelControl6;

        private DevExpress.XtraEditors.LabelControl lbLocalStatus;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;

        private BindingSource KeywordRankInfodemobindingSource;

        private DevExpress.XtraCharts.ChartControl chartControl1;

        private DevExpress.XtraEditors.SimpleButton simpleButton12;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankInfo;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemSearchLink;

        private DevExpress.XtraEditors.SimpleButton simpleButton13;

        private DevExpress.XtraEditors.SimpleButton btnManualAdd;

        private RadioButton radioButton9;

        private RadioButton radioButton10;

        private RadioButton radioButton11;

        private CheckBox cbxIgnoreNetCafe;

        private DevExpress.XtraEditors.SimpleButton btnStartLocalRank;

        /// <summary>
        /// Visible only to the 系统管理员 role; the constructor hides it and adminColumn2 for every
        /// other role.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gBestRankColumn;

        private DevExpress.XtraEditors.LabelControl lbCount;

        private CheckBox cbRankChange;

        private DevExpress.XtraGrid.Columns.GridColumn gLocalRankUrl;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemLocalCheck;

        private DevExpress.XtraEditors.SimpleButton btnRefreshLocalRank;

        private DevExpress.XtraEditors.TextEdit txtDays;

        private DevExpress.XtraEditors.LabelControl lbDays;

        private DevExpress.XtraEditors.LabelControl lbArea;

        private DevExpress.XtraEditors.LabelControl lbSearchEngine;

        private DevExpress.XtraEditors.TextEdit txtArea;

        private DevExpress.XtraEditors.TextEdit txtSearchEngine;

        private DevExpress.XtraEditors.SimpleButton btnHistoryExport;

        private DevExpress.XtraEditors.TextEdit txtKeyword;

        private DevExpress.XtraEditors.LabelControl lbKeyword;

        private DevExpress.XtraEditors.TextEdit txtUrl;

        private DevExpress.XtraEditors.LabelControl lbUrl;

        private DevExpress.XtraEditors.TextEdit txtContact;

        private DevExpress.XtraEditors.LabelControl lbContact;

        private DevExpress.XtraEditors.TextEdit txtNumber;

        private DevExpress.XtraEditors.LabelControl lbNumber;

        private DevExpress.XtraEditors.TextEdit txtHistorySearch;

        private DevExpress.XtraEditors.LabelControl lbLocalRankHelp;

        private DevExpress.XtraEditors.MemoEdit txtRemark;

        private DevExpress.XtraEditors.LabelControl lbLocalRankTip;

        private DevExpress.XtraEditors.LabelControl lbNotice;

        private DevExpress.XtraEditors.LabelControl lbHistoryHelp;

        private DevExpress.XtraEditors.PanelControl panelLocalRank;

        private DevExpress.XtraGrid.GridControl gridLocalRankControl;

        private DevExpress.XtraGrid.Views.Grid.GridView gridLocalRankView;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryGroup;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemLocalRankLink;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryDate;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryArea;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemLocalRankCheck;

        private DevExpress.XtraEditors.LabelControl lbChartInfo;

        private DevExpress.XtraEditors.SimpleButton btnHistorySearch;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryUrl;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryRank;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryQuickRank;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryRowTime;

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

        private DevExpress.XtraGrid.Columns.GridColumn GYesterdayColumn;

        private DevExpress.XtraGrid.Columns.GridColumn gHistoryOperation;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHistoryLink;

        private DevExpress.XtraTab.XtraTabControl keywordTab;

        private DevExpress.XtraTab.XtraTabPage tabKeywordPage;

        private DevExpress.XtraTab.XtraTabPage tabKeywordResultPage;

        private DevExpress.XtraTab.XtraTabControl tbResultPage;

        private DevExpress.XtraTab.XtraTabPage tabResult;

        private DevExpress.XtraTab.XtraTabPage tabPage2;

        private CheckBox checkBoxLocal;

        private CheckBox checkBox11;

        // 其他各部分使用的控件名，指向设计器中的同一控件
        private DevExpress.XtraGrid.Columns.GridColumn state => GChange;
        private DevExpress.XtraGrid.Columns.GridColumn urlF => GGroupColumn;
        private DevExpress.XtraGrid.Columns.GridColumn extraResultColumn => GLocalRankColumn;
        private DevExpress.XtraGrid.Columns.GridColumn adminColumn2 => GYesterdayColumn;
        private DevExpress.XtraGrid.Columns.GridColumn statee => KeywordGColumn;
        private BindingSource keywordRankInfoBindingSource => KeywordRankInfodemobindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1 => _keywordView;
        private DevExpress.XtraGrid.Views.Grid.GridView resultGridView => _keywordView;
        private DevExpress.XtraEditors.SimpleButton simpleButton3 => btnSearchEngine;
        private CheckBox batchModeCheckBox => cbAutoKeywordRank;
        private DevExpress.XtraEditors.CheckEdit checkEdit1 => cbKeywordByGroup;
        private CheckBox multiKeywordCheckBox => cbKeywordNotWarning;
        private DevExpress.XtraEditors.CheckEdit Find_rank_Checkbox => cbLogItemCheckedRank;
        private CheckBox chkAllFind => cbRankChange;
        private CheckBox chkVerify => checkBoxLocal;
        private DevExpress.XtraGrid.Columns.GridColumn adminColumn1 => gBestRankColumn;
        private DevExpress.XtraGrid.Columns.GridColumn batchColumn2 => gGroupInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4 => gHistoryOperation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5 => gHistoryUrl;
        private DevExpress.XtraGrid.Columns.GridColumn treport => gSelectGColumn;
        private DevExpress.XtraGrid.Columns.GridColumn batchColumn1 => gYesterday;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6 => gridColumn12;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3 => gridHistoryView;
        private DevExpress.XtraGrid.GridControl resultGridControl => gridKeywordControl;
        private DevExpress.XtraGrid.Views.Grid.GridView batchResultGridView => gridKeywordView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2 => gridView4;
        private DevExpress.XtraEditors.PanelControl resultPanel => groupControl1;
        private DevExpress.XtraEditors.PanelControl editPanel => groupControl2;
        private BindingSource includeUrlInfoBindingSource => historyBindingSource;
        private DevExpress.XtraEditors.SimpleButton checkButton => keywordInterval;
        private BindingSource checkKeyBindingSource => keywordRankInfoItemsBindingSource;
        private BindingSource keyDelegateBindingSource => keywordRankInfoItemsBindingSource1;
        private DevExpress.XtraEditors.ComboBoxEdit domainComboBox => keywordRankInterval;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2 => keywordTab;
        private DevExpress.XtraEditors.LabelControl statusLabel => lbKeywordEngineMessage;
        private DevExpress.XtraEditors.LabelControl moneyLabel => lbKeywordTaskPageMessage;
        private DevExpress.XtraEditors.LabelControl noticeLabel => lbNotLoadKeywordCount;
        private DevExpress.XtraEditors.PanelControl panelControl4 => panelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl7 => panelLocalRank;
        private DevExpress.XtraEditors.ProgressBarControl checkProgressBar => progressBarControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4 => simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton6 => simpleButton8;
        private DevExpress.XtraTab.XtraTabPage siteTabPage2 => tabHistoryPage;
        private DevExpress.XtraTab.XtraTabPage siteTabPage1 => tabNoticePage;
        private DevExpress.XtraTab.XtraTabControl mainTabControl => tbContent;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3 => tbResultPage;

        /// <summary>
        /// 检测的域名（不含http://），托管、查看排名与报价都以它为目标网站
        /// </summary>
        private string CodingForGetSearchUrlOfMaxRank => checkDomain;

        /// <summary>
        /// 批量删除进行中为 false
        /// </summary>
        private bool canSend = true;
        private readonly List<Model.KeyDelegate> deletedKeys = new List<Model.KeyDelegate>();
        private DevExpress.XtraEditors.TextEdit DBobjectTextBox => txtHistorySearch;
        private DevExpress.XtraEditors.MemoEdit keywordMemo => txtKeywordInfo;

        #endregion

        public UcDelegateSeo()
        {
            // checkKeys is readonly and only ever cleared, never replaced, so the same instance
            // can serve as the lock object for all worker threads.
            checkKeys = new List<CheckKey>();
            isFirst = true;
            InitializeComponent();

            mainTabControl.Dock = DockStyle.Fill;
            // Docks the tab controls, both panels and the layout so each fills its parent;
            // editPanel and resultPanel overlap and are toggled by Visible.
            xtraTabControl2.Dock = xtraTabControl3.Dock = panelControl7.Dock = panelControl3.Dock = panelControl4.Dock = editPanel.Dock = resultPanel.Dock = layoutControl1.Dock = DockStyle.Fill;

            domainComboBox.Properties.Items.Clear();
            // Offers each configured Url as a choice, but the combo text can still be typed
            // freely, which is why OnStartCheck checks it again.
            BaseConfig.UrlList.ForEach(c => domainComboBox.Properties.Items.Add(c.Url));

            // The result grid displays batchResultGridView as its main view, not resultGridView.
            resultGridControl.MainView = batchResultGridView;

            layoutControl2.Dock = DockStyle.Fill;


            // Creates the application's startup folder if it does not exist; the trailing "/"
            // still names that same folder.
            if (!Directory.Exists(Application.StartupPath + "/"))
                Directory.CreateDirectory(Application.StartupPath + "/");

            // Exact role match: only 系统管理员 keeps the admin columns, so any other role, higher or
            // lower in the enum, loses them.
            if (BaseConfig.UserInfo.Role != UserRole.系统管理员)
            {
                adminColumn1.Visible = false;
                adminColumn2.Visible = false;
            }

            // SiteID is compared as a string, so only an ID whose text is exactly "3384" keeps the
            // two site tabs.
            if (BaseConfig.UserInfo.SiteID.ToString() != "3384")
            {
                siteTabPage1.PageVisible = false;
                siteTabPage2.PageVisible = false;
            }
        }

        #region 查询排名

        /// <summary>
        /// 检查Url合法性
        /// </summary>
        private void OnStartCheck(object c, EventArgs e)
        {
            // An empty entry, or one RequestPlus.IsUrl rejects, shows a five-second tooltip and
            // returns before any panel, label or list is changed.
            if (string.IsNullOrEmpty(domainComboBox.Text) || !RequestPlus.IsUrl(domainComboBox.Text))
            {
                ShowToolTip(domainComboBox, "域名不符合规范 (必须以http://www.开头)", 5000, "提示");
                return;
            }

            // Text containing '%' is refused with the same message even if IsUrl accepted it, so
            // percent-encoded input never reaches a check.
            if (domainComboBox.Text.Contains("%"))
            {
                ShowToolTip(domainComboBox, "域名不符合规范 (必须以http://www.开头)", 5000, "提示");
                return;
            }

            // checkDomain holds the GetDryUrl form used only by the ".cn" tests below; the checks
            // themselves receive the trimmed combo text or the keywords.
            checkDomain = RequestPlus.GetDryUrl(domainComboBox.Text);

            if (multiKeywordCheckBox.Checked)
            {
                // Requires at least one non-blank character in the memo; whitespace-only input
                // stops here with a tooltip.
                if (string.IsNullOrEmpty(keywordMemo.Text.Trim()) || keywordMemo.Lines.Length < 0)
                {
                    ShowToolTip(keywordMemo, "请添加检测关键字", 5000, "提示");
                    return;
                }

                // Substring test on the dry URL, so any domain containing ".cn" is limited; the
                // limit counts raw memo lines, blank and duplicate ones included, so 11 lines with
                // one blank are refused.
                if (checkDomain.Contains(".cn") && keywordMemo.Lines.Length > 10)
                {
                    ShowToolTip(checkButton, "cn域名最多只可添加10条关键字!", 5000, "提示");
                    return;
                }
            }
            else
            {
                // In single mode a ".cn" domain is refused outright; such domains can only run
                // through the keyword list.
                if (checkDomain.Contains(".cn"))
                {
                    ShowToolTip(checkButton, "cn域名暂时只支持批量检测!", 5000, "提示");
                    return;
                }
            }

            // From here the run is committed: validation has passed and the screen switches to the
            // result panel.
            noticeLabel.Appearance.ForeColor = Color.Red;
            noticeLabel.Text = "查询过程可能需要花费几十分钟至几个小时不等\r\n若超过指定时间未完成,请联系客服反馈异常情况";

            editPanel.Visible = false;
            resultPanel.Visible = true;

            // Resets the bar to zero and unbinds the old results before checkKeys is cleared, so
            // the grid never shows rows from the previous run.
            checkProgressBar.Properties.Maximum = 0;
            checkProgressBar.EditValue = 0;
            checkKeyBindingSource.DataSource = null;
            // Disables these two buttons and the check box for the duration of the run; nothing
            // shown here enables them again.
            simpleButton3.Enabled = simpleButton4.Enabled = checkEdit1.Enabled = false;

            // Shows the balance as it stands when the run starts; it is not refreshed in this
            // method.
            moneyLabel.Text = BaseConfig.UserInfo.Money.ToString();
            statusLabel.Text = "计算费用中";
            checkKeys.Clear();

            // Binds an empty list so the grid starts blank until the worker thread adds the first
            // row.
            checkKeyBindingSource.DataSource = new List<CheckKey>();

            //单个检测
            if (!multiKeywordCheckBox.Checked)
            {
                // Single mode: one thread and a bar Maximum of 1; batchModeCheckBox picks which
                // check routine gets the trimmed domain text.
                ShowToolTip(checkProgressBar, "提示:您可以通过点击取消按钮中断查询", 5000, "提示");

                batchColumn1.Visible = batchColumn2.Visible = false;
                new Thread(() =>
                {
                    // The worker changes the screen through Invoke, on the thread that owns it.
                    Invoke(new ThreadStart(() =>
                    {
                        statusLabel.Text = "查询中...";
                        checkProgressBar.Properties.Maximum = 1;
                    }));
                    if (!batchModeCheckBox.Checked)
                        CheckBaiduRank(domainComboBox.Text.Trim());
                    else
                        CheckDelegateKeyword(domainComboBox.Text.Trim());

                    // Both exits call StopApplicationRemindPlus(0); only OnCheckComplete is
                    // skipped when StopWork is set after the check returns.
                    if (StopWork)
                    {
                        StopApplicationRemindPlus(0);
                        return;
                    }

                    OnCheckComplete();

                    StopApplicationRemindPlus(0);
                }).Start();
            }
            else
            {
                // Builds the keyword list from the memo: trimmed, non-empty and without repeats,
                // keeping first-seen order. Lines "a", " a ", "" and "b" give ["a", "b"] and a bar
                // Maximum of 2.
                List<string> list = new List<string>();

                foreach (string key in keywordMemo.Lines)
                    if (!string.IsNullOrEmpty(key.Trim()) && !list.Contains(key.Trim()))
                        list.Add(key.Trim());

                checkProgressBar.Properties.Maximum = list.Count;
                ShowToolTip(checkProgressBar, "提示: 您可以在查询过程中随时查看查询结果,也可以通过点击停止按钮中断查询", 5000, "提示");

                //关键字检测
                if (!batchModeCheckBox.Checked)
                {
                    // Keyword list mode runs CheckBaiduRank once per keyword, in order, on one thread.
                    batchColumn1.Visible = batchColumn2.Visible = false;
                    new Thread(() =>
                    {
                        Invoke(new ThreadStart(() => statusLabel.Text = "查询中..."));

                        #region  检测

                        // StopWork is tested before each keyword, so a stop takes effect between
                        // keywords and never interrupts the one in progress.
                        for (int i = 0; i < list.Count && !StopWork; i++)
                        {
                            string key = list[i];
                            // Adds the row with status 查询中 before the check starts, so it appears
                            // in the grid while the check runs; note is passed by ref and starts
                            // as null. Under the lock the rows are copied here and posted with
                            // BeginInvoke: Invoke would wait for the UI thread while holding
                            // checkKeys, which CleanHtml locks on that thread.
                            lock (checkKeys)
                            {
                                string note = null;
                                checkKeys.Add(new CheckKey(key, "查询中", ref note));

                                BeginInvoke(new Action<List<CheckKey>>(rows => checkKeyBindingSource.DataSource = rows), checkKeys.ToList());
                            }

                            // Called outside the lock, so the grid can be rebound during a long
                            // check; CheckBaiduRank receives the raw trimmed keyword.
                            CheckBaiduRank(key);

                            lock (checkKeys)
                            {
                                // Rebinds after each keyword so results show up one by one; an
                                // empty list leaves the current binding unchanged.
                                if (checkKeys.Count > 0)
                                    BeginInvoke(new Action<List<CheckKey>>(rows => checkKeyBindingSource.DataSource = rows), checkKeys.ToList());
                            }
                        }

                        #endregion

                        // A stop skips OnCheckComplete, but the rows already checked stay bound
                        // and visible.
                        if (StopWork)
                        {
                            StopApplicationRemindPlus(0);
                            return;
                        }

                        OnCheckComplete();

                        StopApplicationRemindPlus(0);

                    }).Start();
                }
                else//批量检测
                {
                    // Batch list mode shows the two batch columns and pins them to positions 2 and
                    // 3, right after the first two visible columns.
                    batchColumn1.Visible = batchColumn2.Visible = true;
                    batchColumn1.VisibleIndex = 2;
                    batchColumn2.VisibleIndex = 3;
                    new Thread(() =>
                    {
                        #region  检测

                        // Same loop as list mode, but each memo line may be a plain keyword or an
                        // underscore-joined record.
                        for (int i = 0; i < list.Count && !StopWork; i++)
                        {
                            string key = list[i];

                            // This lock covers adding the row and, in the plain-keyword path, the
                            // inline check as well; the nested locks below take the same monitor
                            // on the same thread, so they never block.
                            lock (checkKeys)
                            {
                                // Counts underscore-separated parts: fewer than nine parts are a
                                // plain keyword ("abc" gives 1), nine parts go to the nine-value
                                // constructor, and ten or more go to the ten-value one.
                                int count = key.Split('_').Length;
                                if (count < 9)
                                {
                                    string note = null;
                                    checkKeys.Add(new CheckKey(key, "查询中", ref note));

                                    //人工查询
                                    if (BaseConfig.Site == null || !BaseConfig.Site.IsOpenArtificial || Find_rank_Checkbox.Checked)
                                    {
                                        // StopWork is read again because it may have been set
                                        // since the loop condition was tested.
                                        if (!StopWork)
                                            CheckDelegateKeyword(key);
                                        BeginInvoke(new Action<List<CheckKey>>(rows => checkKeyBindingSource.DataSource = rows), checkKeys.ToList());
                                        continue;
                                    }
                                    else
                                    {
                                        // Starts a separate thread running CheckDelegateKeyword for this
                                        // key; the loop does not wait for it and goes on to the
                                        // next keyword.
                                        new Thread(() =>
                                        {
                                            CheckDelegateKeyword(key);
                                        }).Start();

                                        lock (checkKeys)
                                        {
                                            // Takes the handed-off key out of the bar's total:
                                            // five keywords with two handed off leave a Maximum of
                                            // 3, so only keys checked in the loop advance the bar.
                                            BeginInvoke(new ThreadStart(() => checkProgressBar.Properties.Maximum--));
                                        }
                                        // Skips the shared check and rebind below, so this row
                                        // stays as added with its 查询中 status until something else
                                        // changes it.
                                        continue;
                                    }
                                }
                                else if (count == 9)
                                {
                                    // Builds the row from underscore parts 0 to 8, reading part 5
                                    // with Convert.ToInt32 and part 8 as DateTime ticks; a bad
                                    // number throws out of this thread.
                                    checkKeys.Add(new CheckKey(key.Split('_')[0], key.Split('_')[1], key.Split('_')[2], key.Split('_')[3], key.Split('_')[4], Convert.ToInt32(key.Split('_')[5]), key.Split('_')[6], key.Split('_')[7], new DateTime(Convert.ToInt64(key.Split('_')[8]))));

                                    //人工查询
                                    if (BaseConfig.Site == null || !BaseConfig.Site.IsOpenArtificial || Find_rank_Checkbox.Checked)
                                    {
                                        // Shows the new row right away; the check itself runs
                                        // after the lock is released.
                                        BeginInvoke(new Action<List<CheckKey>>(rows => checkKeyBindingSource.DataSource = rows), checkKeys.ToList());
                                    }
                                    else
                                    {
                                        // No check is started for this record when it is handed
                                        // off: the row is added, the total is reduced and the loop
                                        // moves on.
                                        lock (checkKeys)
                                        {
                                            BeginInvoke(new ThreadStart(() => checkProgressBar.Properties.Maximum--));
                                        }
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Same as the nine-value form, plus part 9 as the tenth
                                    // constructor argument.
                                    checkKeys.Add(new CheckKey(key.Split('_')[0], key.Split('_')[1], key.Split('_')[2], key.Split('_')[3], key.Split('_')[4], Convert.ToInt32(key.Split('_')[5]), key.Split('_')[6], key.Split('_')[7], new DateTime(Convert.ToInt64(key.Split('_')[8])), key.Split('_')[9]));

                                    //人工查询
                                    if (BaseConfig.Site == null || !BaseConfig.Site.IsOpenArtificial || Find_rank_Checkbox.Checked)
                                    {
                                        // Shows the new row right away, before the check below
                                        // runs.
                                        BeginInvoke(new Action<List<CheckKey>>(rows => checkKeyBindingSource.DataSource = rows), checkKeys.ToList());
                                    }
                                    else
                                    {
                                        // Handed-off record: the row is kept, the bar total drops
                                        // by one and no check is started here.
                                        lock (checkKeys)
                                        {
                                            BeginInvoke(new ThreadStart(() => checkProgressBar.Properties.Maximum--));
                                        }
                                        continue;
                                    }
                                }
                            }

                            // Runs outside the lock with the full original line, underscores
                            // included, not just the keyword part.
                            CheckDelegateKeyword(key);

                            lock (checkKeys)
                            {
                                // Rebinds after each check; an empty list keeps the current
                                // binding.
                                if (checkKeys.Count > 0)
                                    BeginInvoke(new Action<List<CheckKey>>(rows => checkKeyBindingSource.DataSource = rows), checkKeys.ToList());
                            }
                        }

                        #endregion

                        // Handed-off threads may still be running after this exit and after
                        // OnCheckComplete below.
                        if (StopWork)
                        {
                            StopApplicationRemindPlus(0);
                            return;
                        }

                        // Called only after every keyword in the list has been processed without a
                        // stop.
                        OnCheckComplete();

                        StopApplicationRemindPlus(0);

                    }).Start();
                }
            }
        }

        /// <summary>
        /// 返回编辑界面
        /// </summary>
        private void OnBackToEdit(object c, EventArgs e)
        {
            // Shows the edit panel again; results stay in checkKeys and the binding source until
            // the next OnStartCheck clears them.
            editPanel.Visible = true;
            resultPanel.Visible = false;
            extraResultColumn.Visible = false;
        }

        /// <summary>
        /// 返回编辑界面即中断查询
        /// </summary>
        private bool StopWork => !resultPanel.Visible;

        /// <summary>
        /// 关键字检测表中该关键词的行，没有时加入
        /// </summary>
        private CheckKey CheckRow(string key)
        {
            lock (checkKeys)
            {
                CheckKey row = checkKeys.Find(c => c.Key == key);
                if (row == null)
                {
                    string note = null;
                    checkKeys.Add(row = new CheckKey(key, "查询中", ref note));
                }
                return row;
            }
        }

        /// <summary>
        /// 查询关键词在检测域名下的百度排名
        /// </summary>
        private void CheckBaiduRank(string key)
        {
            CheckKey row = CheckRow(key);
            KeywordRankInfo info = new BLL.Client.Baidu().GetRankInfo(key, checkDomain, KeywordType.普通关键词, "", 0, false);
            if (info == null)
                row.State = "查询失败";
            else
            {
                row.Rank = info.Rank;
                row.CacheUrl = info.RealLinkUrl ?? "";
                row.CacheTitle = info.KeywordTitle;
                row.Url = checkDomain;
                row.SeoBase = BaseConfig.SeoBase;
                row.State = info.Rank > 0 ? "显示" : "无排名";
            }
            BeginInvoke(new ThreadStart(() => checkProgressBar.Increment(1)));
        }

        /// <summary>
        /// 人工查询：外包平台对该关键词（批量记录取第一段）的报价与排名
        /// </summary>
        private void CheckDelegateKeyword(string key)
        {
            CheckKey row = CheckRow(key.Split('_').Length < 9 ? key : key.Split('_')[0]);
            try
            {
                DelegateKeyWord web = BLL.Client.DelegateSeo.GetDelegateKeyWord(row.Key, checkDomain);
                row.Id = web.Id;
                row.State = web.State;
                row.StateTitle = web.StateTitle;
                row.WebPrice = (int)(double.Parse(web.Price) * 30d * BaseConfig.WebSeoBase);
                row.Rank = IntPlus.Parse(web.Pm);
                row.Level = web.Level.ToString();
                row.Url = web.RealUrl;
                row.Ip = web.Ip;
                row.Mark = web.Standard;
            }
            catch (Exception ex)
            {
                row.State = "查询失败";
                Logs.Error("人工查询失败：" + key, ex);
            }
            BeginInvoke(new ThreadStart(() => checkProgressBar.Increment(1)));
        }

        /// <summary>
        /// 查询完成：显示结果与费用，画出排名分布
        /// </summary>
        private void OnCheckComplete()
        {
            List<CheckKey> list;
            lock (checkKeys)
                list = checkKeys.ToList();
            Invoke(new ThreadStart(() =>
            {
                checkKeyBindingSource.DataSource = list;
                ShowLoaded();
                GetPrice();
                DrawRankChart(list.Select(c => c.Rank));
            }));
        }

        /// <summary>
        /// 查询结束（完成或中断）：放开按钮，显示状态；remind 为 0 时不另行提醒
        /// </summary>
        private void StopApplicationRemindPlus(int remind)
        {
            BeginInvoke(new ThreadStart(() =>
            {
                simpleButton3.Enabled = simpleButton4.Enabled = checkEdit1.Enabled = true;
                statusLabel.Text = StopWork ? "查询已中断" : "查询完成";
            }));
        }

        /// <summary>
        /// 排名分布图：第一至第四页各有几个排名；ranks 为 null 时取本地排名列表当前显示的行
        /// </summary>
        private void DrawRankChart(IEnumerable<int> ranks)
        {
            if (ranks == null)
            {
                List<int> shown = new List<int>();
                for (int i = 0; i < gridView4.RowCount; i++)
                    shown.Add(((KeywordRankInfo)gridView4.GetRow(i)).Rank);
                ranks = shown;
            }
            string[] pages = { "第一页", "第二页", "第三页", "第四页" };
            chartControl1.Series[0].Points.Clear();
            for (int p = 0; p < pages.Length; p++)
                chartControl1.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(pages[p], new double[] { ranks.Count(r => r > p * 10 && r <= p * 10 + 10) }));
            chartControl1.Refresh();
        }

        /// <summary>
        /// 绘制rowhandle
        /// </summary>
        private void GridView_CustomDrawRowIndicator(object c, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Numbers only data rows (handles of 0 or more), one-based: handle 0 is shown as "1"
            // and handle 9 as "10".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();

                // Depends on the numeric order of UserRole, so 管理员 and every role above it enable
                // the column menu on resultGridView; nothing here turns it off again.
                if (BaseConfig.UserInfo.Role >= UserRole.管理员 && e.RowHandle == 0)
                {
                    resultGridView.OptionsMenu.EnableColumnMenu = true;
                }
            }
        }
        #endregion
    }
}
