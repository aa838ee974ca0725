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
using Control;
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

        private Point startPoint;
        private bool isFirst;
        #region 控件

        private System.ComponentModel.IContainer components;

        private BindingSource bindingSource1;

        /// <summary>
        /// Grid source for the result rows; it is never bound to checkKeys itself, only to a fresh
        /// ToList copy taken under the checkKeys lock.
        /// </summary>
        private BindingSource checkKeyBindingSource;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;

        private DevExpress.XtraEditors.PanelControl panelControl1;

        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        private DevExpress.XtraGrid.GridControl gridControl1;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;

        private DevExpress.XtraEditors.PanelControl editPanel;

        private DevExpress.XtraEditors.SimpleButton checkButton;

        private DevExpress.XtraEditors.PanelControl resultPanel;

        private DevExpress.XtraEditors.CheckEdit checkEdit1;

        private DevExpress.XtraEditors.LabelControl moneyLabel;

        private DevExpress.XtraEditors.LabelControl statusLabel;

        /// <summary>
        /// Its Maximum is set to the number of keywords to run, and in batch mode it is lowered by
        /// one for each keyword handed off instead of being checked in the loop.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl checkProgressBar;

        private DevExpress.XtraEditors.SimpleButton simpleButton3;

        private DevExpress.XtraEditors.SimpleButton simpleButton4;

        private DevExpress.XtraEditors.LabelControl labelControl1;

        private DevExpress.XtraEditors.LabelControl labelControl2;

        private DevExpress.XtraGrid.GridControl resultGridControl;

        private DevExpress.XtraGrid.Views.Grid.GridView resultGridView;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

        private DevExpress.XtraTab.XtraTabControl mainTabControl;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

        private DevExpress.XtraEditors.ComboBoxEdit domainComboBox;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

        private DevExpress.XtraEditors.LabelControl labelControl3;

        private DevExpress.XtraEditors.LabelControl labelControl4;

        /// <summary>
        /// When checked, keywords come from keywordMemo one per line; otherwise one check runs
        /// against the combo text alone.
        /// </summary>
        private CheckBox multiKeywordCheckBox;

        private DevExpress.XtraEditors.LabelControl labelControl5;

        private DevExpress.XtraEditors.MemoEdit keywordMemo;

        private DevExpress.XtraEditors.PanelControl panelControl2;

        private DevExpress.XtraEditors.LabelControl labelControl6;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

        private DevExpress.XtraEditors.LabelControl labelControl7;

        private DevExpress.XtraEditors.LabelControl noticeLabel;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;

        /// <summary>
        /// Hidden whenever the user returns to the edit panel.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn extraResultColumn;

        /// <summary>
        /// Shown only when the user's SiteID is "3384"; hidden in the constructor otherwise,
        /// together with siteTabPage2.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage siteTabPage1;

        private DevExpress.XtraGrid.GridControl gridControl2;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

        private DevExpress.XtraEditors.PanelControl panelControl3;

        private DevExpress.XtraEditors.PanelControl panelControl4;

        private DevExpress.XtraEditors.SimpleButton simpleButton5;

        private DevExpress.XtraEditors.MemoEdit memoEdit1;

        private DevExpress.XtraEditors.SimpleButton simpleButton6;

        private DevExpress.XtraEditors.CheckEdit checkEdit2;

        private DevExpress.XtraEditors.CheckEdit checkEdit3;

        private DevExpress.XtraGrid.Views.Grid.GridView batchResultGridView;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;

        private DevExpress.XtraEditors.SimpleButton simpleButton7;

        private BindingSource bindingSource2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;

        private DevExpress.XtraEditors.LabelControl labelControl8;

        private DevExpress.XtraEditors.SimpleButton simpleButton8;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

        private DevExpress.XtraTab.XtraTabPage siteTabPage2;

        private DevExpress.XtraEditors.LabelControl labelControl9;

        private DevExpress.XtraGrid.GridControl gridControl3;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;

        private DevExpress.XtraEditors.TextEdit textEdit1;

        private DevExpress.XtraEditors.SimpleButton simpleButton9;

        private DevExpress.XtraEditors.SimpleButton simpleButton10;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;

        private BindingSource bindingSource3;

        private DevExpress.XtraEditors.LabelControl labelControl10;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit4;

        /// <summary>
        /// Chooses DHYvvHY5sr and the batch columns instead of BLcvNAMBdD for both single and list
        /// checks.
        /// </summary>
        private CheckBox batchModeCheckBox;

        /// <summary>
        /// Shown only in batch list mode, where it is placed at visible index 2 and batchColumn2 at
        /// index 3.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn batchColumn1;

        private DevExpress.XtraGrid.Columns.GridColumn batchColumn2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;

        private DevExpress.XtraEditors.LabelControl labelControl11;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;

        private DevExpress.XtraLayout.LayoutControl layoutControl2;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

        private DevExpress.XtraEditors.PanelControl panelControl5;

        private DevExpress.XtraGrid.GridControl gridControl4;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn48;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;

        private DevExpress.XtraEditors.TextEdit textEdit2;

        private DevExpress.XtraEditors.SimpleButton simpleButton11;

        private DevExpress.XtraEditors.PanelControl panelControl6;

        private DevExpress.XtraEditors.LabelControl labelControl12;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;

        private BindingSource bindingSource4;

        private DevExpress.XtraCharts.ChartControl chartControl1;

        private DevExpress.XtraEditors.SimpleButton simpleButton12;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit5;

        private DevExpress.XtraEditors.SimpleButton simpleButton13;

        private DevExpress.XtraEditors.SimpleButton simpleButton14;

        private RadioButton radioButton1;

        private RadioButton radioButton2;

        private RadioButton radioButton3;

        private CheckBox checkBox1;

        private DevExpress.XtraEditors.SimpleButton simpleButton15;

        /// <summary>
        /// Visible only to the 系统管理员 role; the constructor hides it and adminColumn2 for every
        /// other role.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn adminColumn1;

        private DevExpress.XtraEditors.LabelControl labelControl13;

        private CheckBox checkBox2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;

        private DevExpress.XtraEditors.SimpleButton simpleButton16;

        private DevExpress.XtraEditors.TextEdit textEdit3;

        private DevExpress.XtraEditors.LabelControl labelControl14;

        private DevExpress.XtraEditors.LabelControl labelControl15;

        private DevExpress.XtraEditors.LabelControl labelControl16;

        private DevExpress.XtraEditors.TextEdit textEdit4;

        private DevExpress.XtraEditors.TextEdit textEdit5;

        private DevExpress.XtraEditors.SimpleButton simpleButton17;

        private DevExpress.XtraEditors.TextEdit textEdit6;

        private DevExpress.XtraEditors.LabelControl labelControl17;

        private DevExpress.XtraEditors.TextEdit textEdit7;

        private DevExpress.XtraEditors.LabelControl labelControl18;

        private DevExpress.XtraEditors.TextEdit textEdit8;

        private DevExpress.XtraEditors.LabelControl labelControl19;

        private DevExpress.XtraEditors.TextEdit textEdit9;

        private DevExpress.XtraEditors.LabelControl labelControl20;

        private DevExpress.XtraEditors.TextEdit textEdit10;

        private DevExpress.XtraEditors.LabelControl labelControl21;

        private DevExpress.XtraEditors.MemoEdit memoEdit2;

        private DevExpress.XtraEditors.LabelControl labelControl22;

        private DevExpress.XtraEditors.LabelControl labelControl23;

        private DevExpress.XtraEditors.LabelControl labelControl24;

        private DevExpress.XtraEditors.PanelControl panelControl7;

        private DevExpress.XtraGrid.GridControl gridControl5;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit6;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn54;

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;

        private DevExpress.XtraEditors.LabelControl labelControl25;

        private DevExpress.XtraEditors.SimpleButton simpleButton18;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn55;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn56;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn57;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn58;

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

        private DevExpress.XtraGrid.Columns.GridColumn adminColumn2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn59;

        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit7;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;

        private CheckBox checkBox3;

        private CheckBox checkBox4;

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
                    statusLabel.Text = "查询中...";

                    checkProgressBar.Properties.Maximum = 1;
                    if (!batchModeCheckBox.Checked)
                        BLcvNAMBdD(domainComboBox.Text.Trim());
                    else
                        DHYvvHY5sr(domainComboBox.Text.Trim());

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
                    // Keyword list mode runs BLcvNAMBdD once per keyword, in order, on one thread.
                    batchColumn1.Visible = batchColumn2.Visible = false;
                    new Thread(() =>
                    {
                        statusLabel.Text = "查询中...";

                        #region  检测

                        // StopWork is tested before each keyword, so a stop takes effect between
                        // keywords and never interrupts the one in progress.
                        for (int i = 0; i < list.Count && !StopWork; i++)
                        {
                            string key = list[i];
                            // Adds the row with status 查询中 before the check starts, so it appears
                            // in the grid while the check runs; note is passed by ref and starts
                            // as null.
                            lock (checkKeys)
                            {
                                string note = null;
                                checkKeys.Add(new CheckKey(key, "查询中", ref note));

                                checkKeyBindingSource.DataSource = checkKeys.ToList();
                            }

                            // Called outside the lock, so the grid can be rebound during a long
                            // check; BLcvNAMBdD receives the raw trimmed keyword.
                            BLcvNAMBdD(key);

                            lock (checkKeys)
                            {
                                // Rebinds after each keyword so results show up one by one; an
                                // empty list leaves the current binding unchanged.
                                if (checkKeys.Count > 0)
                                    checkKeyBindingSource.DataSource = checkKeys.ToList();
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

                            // This lock covers adding the row and, in the single-part path, the
                            // inline check as well; the nested locks below take the same monitor
                            // on the same thread, so they never block.
                            lock (checkKeys)
                            {
                                // Counts underscore-separated parts: one part is a plain keyword
                                // ("abc" gives 1), two parts go to the nine-value constructor, and
                                // three or more go to the ten-value one.
                                int count = key.Split('_').Length;
                                if (count == 1)
                                {
                                    string note = null;
                                    checkKeys.Add(new CheckKey(key, "查询中", ref note));

                                    //人工查询
                                    if (BaseConfig.Site == null || !BaseConfig.Site.IsOpenArtificial || Find_rank_Checkbox.Checked)
                                    {
                                        // StopWork is read again because it may have been set
                                        // since the loop condition was tested.
                                        if (!StopWork)
                                            DHYvvHY5sr(key);
                                    }
                                    else
                                    {
                                        // Starts a separate thread running DHYvvHY5sr for this
                                        // key; the loop does not wait for it and goes on to the
                                        // next keyword.
                                        new Thread(() =>
                                        {
                                            DHYvvHY5sr(key);
                                        }).Start();

                                        lock (checkKeys)
                                        {
                                            // Takes the handed-off key out of the bar's total:
                                            // five keywords with two handed off leave a Maximum of
                                            // 3, so only keys checked in the loop advance the bar.
                                            checkProgressBar.Properties.Maximum--;
                                        }
                                        // Skips the shared check and rebind below, so this row
                                        // stays as added with its 查询中 status until something else
                                        // changes it.
                                        continue;
                                    }
                                }
                                else if (count == 2)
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
                                        checkKeyBindingSource.DataSource = checkKeys.ToList();
                                    }
                                    else
                                    {
                                        // No check is started for this record when it is handed
                                        // off: the row is added, the total is reduced and the loop
                                        // moves on.
                                        lock (checkKeys)
                                        {
                                            checkProgressBar.Properties.Maximum--;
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
                                        checkKeyBindingSource.DataSource = checkKeys.ToList();
                                    }
                                    else
                                    {
                                        // Handed-off record: the row is kept, the bar total drops
                                        // by one and no check is started here.
                                        lock (checkKeys)
                                        {
                                            checkProgressBar.Properties.Maximum--;
                                        }
                                        continue;
                                    }
                                }
                            }

                            // Runs outside the lock with the full original line, underscores
                            // included, not just the keyword part.
                            DHYvvHY5sr(key);

                            lock (checkKeys)
                            {
                                // Rebinds after each check; an empty list keeps the current
                                // binding.
                                if (checkKeys.Count > 0)
                                    checkKeyBindingSource.DataSource = checkKeys.ToList();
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
        /// 绘制rowhandle
        /// </summary>
        private void OnCustomDrawRowIndicator(object c, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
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
