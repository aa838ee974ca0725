/*
 * Keyword-digging screen whose constructor takes a KeywordsDigType that decides which single input
 * panel is shown, after InitControls fills three engine radio groups and the URL pickers from
 * BaseConfig. Each start button checks its own inputs in a fixed order and stops at the first
 * failure with a tooltip. If all checks pass, it hides the input panel. The site and competitor
 * flows then call StartDig with the chosen engine's text, while the web flow builds a FromWebTask
 * and runs it through a ThreadProgress whose completion goes to FromWebProgress_Completed.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SEO.UserControls
{
	public partial class UcKeywordsDig : BaseClientControl
	{
		private int counter1;

		private int counter2;

		private int counter3;

		/// <summary>
		/// Created in the constructor before InitializeComponent, so it is non-null for the life of
		/// the control.
		/// </summary>
		private List<string> keywordList;

		private UcKeywordsDig.KeywordAddedDelegate keywordAddedHandler;

		private IContainer components;

		private Panel panel6 => lookupPanel;

		private Panel panel11 => progressPanel;

		private Panel panel5 => keywordsPanel;

		private Panel panel4 => memoPanel;

		private Panel panel3 => searchPanel;

		private Panel panel2 => statusPanel;

		private DataGridViewLinkColumn 导出关键词;

		private DataGridViewTextBoxColumn 关键词;

		private LabelControl labelControl9;

		private LabelControl labelControl8;

		private LabelControl labelControl7;

		private LabelControl labelControl6;

		private SimpleButton simpleButton6;

		private RadioGroup radioGroup2 => keywordsSourceRadio;

		private SimpleButton simpleButton10;

		private RadioGroup radioGroup1 => memoSourceRadio;

		private LabelControl labelControl1;

		private LabelControl labelControl2;

		private LabelControl labelControl3;

		private MemoEdit memoEdit1 => inputMemo;

		private LabelControl labelControl10;

		private LabelControl labelControl11;

		private LabelControl labelControl12;

		private CheckEdit checkEdit2 => lookupOptionCheck2;

		private CheckEdit checkEdit1 => lookupOptionCheck1;

		private SimpleButton simpleButton11;

		private LabelControl labelControl14;

		private LabelControl labelControl15;

		private LabelControl labelControl16;

		private LabelControl labelControl17;

		private ProgressBarControl progressBar1 => firstProgressBar;

		private ProgressBarControl progressBar2 => secondProgressBar;

		private LabelControl labelControl18;

		private LabelControl labelControl19;

		private LabelControl labelControl29;

		private TextEdit textEdit1;

		private SimpleButton sbtnClearKWResult;

		private CheckEdit checkEdit3;

		private CheckEdit checkEdit4;

		private ProgressBarControl progressBar3;

		private LabelControl labelControl24;

		private LabelControl labelControl25;

		private ProgressBarControl progressBar4;

		private LabelControl labelControl26;

		private LabelControl labelControl27;

		private Label label5;

		private Label label6;

		private LabelControl labelControl34;

		private LabelControl labelControl35 => resultsSiteValueLabel;

		private LabelControl labelControl37;

		private ProgressBarControl progressBar5;

		private LabelControl labelControl38;

		private LabelControl labelControl39;

		private LabelControl labelControl40;

		private TextEdit textEdit3;

		private LabelControl labelControl41;

		private SimpleButton simpleButton24;

		private SimpleButton sbtnExport;

		private Panel panel7 => resultsPanel;

		private GridControl gcBatchResult;

		private GridView gridView1;

		private GridColumn colUrl;

		private GridColumn colKeyword;

		private GridColumn colEngine;

		private ComboBoxEdit cbType;

		private LabelControl labelControl47;

		private RadioGroup rgUseProxyERB => searchSourceRadio;

		private GridView gridView2;

		private GridColumn colKeyword2;

		private GridColumn colHasEngineHome2;

		private GridColumn colHome2;

		private GridColumn colTitle2;

		private GridColumn colDescription2;

		private PanelControl panel12 => textPanel;

		private LabelControl labelControl45;

		private LabelControl labelControl44;

		private LabelControl labelControl43;

		private SimpleButton simpleButton8;

		private TextEdit textEdit7;

		private BindingSource urlInfoBindingSource => sitesBindingSource;

		private LookUpEdit url_ClientUrlId => keywordsSiteEdit;

		private LookUpEdit url_ClientUrlId2 => lookupSiteEdit;

		private LookUpEdit url_ClientUrlId3;

		private CheckEdit chkEx;

		private ComboBoxEdit cbKeywordGroup => textSiteCombo;

		private ComboBoxEdit cbEngineType => memoSiteCombo;

		private LabelControl labelControl4;

		private LabelControl labelControl5;

		private LabelControl labelControl33;

		private RadioGroup rgNoBox;

		private RadioGroup rgEngineRB;

		private CheckEdit ciBox;

		private CheckEdit chkWebProxy;

		private ProgressBarControl WebKeywordsProgressBar;

		private ProgressBarControl BaiduKeywordsProgressBar;

		private LabelControl labelControl42;

		private LabelControl labelControl46;

		private SimpleButton btnGLBatchClear;

		private PanelControl panel18 => listPanel;

		private PanelControl panel19 => linkPanel;

		private LabelControl labelControl22;

		private RadioGroup radioGroup3;

		private RadioGroup radioGroup4;

		private LabelControl labelControl23;

		private LabelControl labelControl28;

		private LabelControl labelControl30;

		private LabelControl labelControl31;

		private MemoEdit memoEdit2;

		private LabelControl labelControl48;

		private ComboBoxEdit comboBoxEdit1 => listSiteCombo;

		private TextEdit textEdit2;

		private SimpleButton simpleButton20;

		private SimpleButton simpleButton21;

		private SimpleButton simpleButton22;

		private HyperLinkEdit hyperLinkEdit1;

		private LabelControl labelControl13;

		private LabelControl labelControl50;

		private LabelControl labelControl49;

		private BindingSource queryUrlBindingSource;

		private GridColumn colTitle;

		private LabelControl labelControl51;

		private LabelControl labelControl52;

		private GridColumn colUrl2;

		private SimpleButton sbtnSaveRankAndJump => resultsActionButton2;

		private GridColumn gridColumn1 => metricColumn;

		private GridColumn gridColumn2 => secondMetricColumn;

		private LabelControl labelControl53;

		private RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

		private KeywordsDigType _KeywordsDigType;

		private UcKeywordsDig.DigSiteInfo digState = new UcKeywordsDig.DigSiteInfo();

		// The names the other pieces give the layout's controls and this piece's members.
		private Panel UrlKeywordsPanel => keywordsPanel;
		private Panel pnlBatch => memoPanel;
		private Panel pnlFindFromWeb => lookupPanel;
		private Panel pnlFindFromWebProgress => progressPanel;
		private Panel pnlFindFromKeyWord => searchPanel;
		private Panel ucLoading1 => statusPanel;
		private Panel lookDetail => resultsPanel;
		private PanelControl pnlIndependent => textPanel;
		private PanelControl pnlBatchCachePanel => listPanel;
		private PanelControl pnlBatchCacheImportPanel => linkPanel;
		private BindingSource gridRank => resultsBindingSource;
		private LookUpEdit txtT_URL => lookupSiteEdit;
		private LookUpEdit txtT_URL_Keyword => searchSiteEdit;
		private ComboBoxEdit cbxMonitorType => depthCombo;
		private RadioGroup cbxEngine => searchSourceRadio;
		private TextEdit txtKeywords => searchTextEdit;
		private ComboBoxEdit cbxWebSite => depthCombo;
		private CheckEdit chkGetHomePageKey => lookupOptionCheck1;
		private CheckEdit chkGetChinaz => lookupOptionCheck2;
		private CheckEdit chkSo => searchOptionCheck1;
		private CheckEdit chkBaidu => searchOptionCheck2;
		private CheckEdit chkAizhan => searchOptionCheck3;
		private CheckEdit chkChinaz => searchOptionCheck4;
		private SimpleButton seekKeywordText => searchStartButton;
		private ProgressBarControl ucProgressBar1 => firstProgressBar;
		private ProgressBarControl ucProgressBar2 => secondProgressBar;
		private ProgressBarControl cbxsoProgress => statusProgressBar1;
		private ProgressBarControl cbxbaiduProgress => statusProgressBar2;
		private ProgressBarControl cbxkeywordsProgress => statusProgressBar3;
		private ProgressBarControl cbxcbxchinazProgress => statusProgressBar4;
		private ProgressBarControl prgSeekKeyword => resultsProgressBar;
		private LabelControl lblKeywordsTip => lookupHintLabel;
		private LabelControl txtSaveRemark => resultsSiteValueLabel;
		private LabelControl cbxMonitoringSearchengine => textOnlyLabel;
		private List<string> allKeywords { get => keywordList; set => keywordList = value; }
		private int enqueueCount { get => counter1; set => counter1 = value; }
		private int getItemCount { get => counter2; set => counter2 = value; }
		private int getRankCount { get => counter3; set => counter3 = value; }
		private UcKeywordsDig.DigSiteInfo tagItem { get => digState; set => digState = value; }
		private UcKeywordsDig.DigSiteInfo Engine() => digState;
		private void SetDigCondition(UcKeywordsDig.DigSiteInfo condition) => digState = condition;
		private KeywordsDigType GetDigType() => DigType;
		private void AddUrlItem(Model.Client.UrlInfo info) => AddUrlToCombos(info);
		private bool IsEnteredUrl(Model.Client.UrlInfo info) => IsSelectedRootUrl(info);
		private void StartDig(string searchEngine, string url, string[] keylist, KeywordType keyType) => SeekKeyword(searchEngine, url, keylist, keyType);
		private void FromWebProgress_Completed(object sender, EventArgs e) => digKey_OnCompleted(sender, e);
		private void ResetFromWeb() => ResetProgressBars();
		private void SeekKeywordEnqueued() => RefreshListAndSummary();
		private void UpdateSeekKeywordProgress() => RefreshListAndSummary();
		private void SeekKeywordFinished() => SetButtonStatus(true);
		private void tpAddKeywords_OnCompleted(object sender, EventArgs e) => ResetDig(sender, e);
		private void SaveDigKeywords(object sender, EventArgs e) => btnSaveAndContinue_Click(sender, e);
		private void RefreshDigProgress() => RefreshListAndSummaryOnDig();

		// Controls that the saving code clears but the layout does not hold.
		private TextEdit txtSaveUrl = new TextEdit(), txtSaveTitle = new TextEdit();
		private LabelControl cbxKeyType = new LabelControl();

		/// <summary>
		/// Set once by the constructor before InitControls, whose switch reads it to choose the
		/// visible panel.
		/// </summary>
		private KeywordsDigType DigType
		{
			get
			{
				return this._KeywordsDigType;
			}
			set
			{
				this._KeywordsDigType = value;
			}
		}

		public UcKeywordsDig(KeywordsDigType keywordsDigType)
		{
			this.keywordList = new List<string>();
			// Must run before InitControls, which reads and changes the designer-created controls.
			this.InitializeComponent();
			// Assigned before InitControls because the panel switch there depends on it.
			this.DigType = keywordsDigType;
			this.InitControls();
		}

		private void InitControls()
		{
			// Every engine goes into all three groups with Value and Description both set to
			// engine.Text. The groups' Text is therefore the engine name that is later passed to
			// StartDig; with two engines, index 0 is the first engine in every group.
			foreach (Model.SearchEngineInfo engine in BaseConfig.SearchEngineList)
			{
				this.radioGroup2.Properties.Items.Add(new RadioGroupItem()
				{
					Value = engine.Text,
					Description = engine.Text
				});
				this.radioGroup1.Properties.Items.Add(new RadioGroupItem()
				{
					Value = engine.Text,
					Description = engine.Text
				});
				this.rgUseProxyERB.Properties.Items.Add(new RadioGroupItem()
				{
					Value = engine.Text,
					Description = engine.Text
				});
			}
			// Preselects the first engine in all three groups; the SelectedIndex < 0 guards in the
			// click handlers cover the case where none ends up selected.
			this.radioGroup2.SelectedIndex = this.radioGroup1.SelectedIndex = this.rgUseProxyERB.SelectedIndex = 0;
			// All panels share the same fill area and start hidden, so at most one input panel
			// shows at a time; panel7 and panel11 are shown later by the start buttons.
			this.panel5.Dock = this.panel4.Dock = this.panel6.Dock = this.panel11.Dock = this.panel3.Dock = this.panel2.Dock = this.panel7.Dock = this.panel12.Dock = this.panel18.Dock = this.panel19.Dock = DockStyle.Fill;
			this.panel5.Visible = this.panel4.Visible = this.panel6.Visible = this.panel11.Visible = this.panel3.Visible = this.panel2.Visible = this.panel7.Visible = this.panel12.Visible = this.panel18.Visible = this.panel19.Visible = false;
			// The lookups are bound to the shared BaseConfig.UrlList, so they show whatever that
			// list holds.
			this.urlInfoBindingSource.DataSource = BaseConfig.UrlList;
			this.RefreshUrlCombos();
			// Index 0 is only chosen when the list has entries, since the combos are empty
			// otherwise.
			if (BaseConfig.UrlList.Count > 0)
			{
				this.cbKeywordGroup.SelectedIndex = this.cbEngineType.SelectedIndex = this.comboBoxEdit1.SelectedIndex = 0;
			}
			// A DigType with no matching case leaves every panel hidden.
			switch (this.DigType)
			{
				case KeywordsDigType.FromSite:
					this.panel5.Visible = true;
					break;
				case KeywordsDigType.Batch:
					this.panel4.Visible = true;
					break;
				case KeywordsDigType.Independent:
					this.panel12.Visible = true;
					break;
				case KeywordsDigType.FromWeb:
					this.panel6.Visible = true;
					break;
				case KeywordsDigType.Keyword:
					this.panel3.Visible = true;
					break;
				case KeywordsDigType.BatchCache:
					this.panel18.Visible = true;
					break;
				case KeywordsDigType.BatchCacheImport:
					this.panel19.Visible = true;
					break;
			}
			// Roles are compared by order, so every role below 高级用户 loses the button and every
			// role below 销售经理 also loses the two grid columns.
			if (BaseConfig.UserInfo.Role < Common.UserRole.高级用户)
			{
				this.sbtnSaveRankAndJump.Visible = false;
			}
			if (BaseConfig.UserInfo.Role < Common.UserRole.销售经理)
			{
				this.gridColumn2.Visible = this.gridColumn1.Visible = false;
			}
			// The layout reads its texts, choices and field names from a string table that holds no
			// text here; these are the ones that the code of this class reads or writes elsewhere.
			this.url_ClientUrlId.Properties.DisplayMember = this.url_ClientUrlId.Properties.ValueMember = "Url";
			this.url_ClientUrlId2.Properties.DisplayMember = this.url_ClientUrlId2.Properties.ValueMember = "Url";
			this.txtT_URL_Keyword.Properties.DisplayMember = this.txtT_URL_Keyword.Properties.ValueMember = "Url";
			this.selectColumn.FieldName = this.detailSelectColumn.FieldName = "IsChecked";
			this.keywordColumn.FieldName = this.detailKeywordColumn.FieldName = "Keywords";
			this.countColumn.FieldName = this.detailCountColumn.FieldName = "Ranking";
			this.notesColumn.FieldName = "Status";
			this.linkColumn.FieldName = "LinkUrl";
			this.metricColumn.FieldName = "Index";
			this.secondMetricColumn.FieldName = "IncludeNum";
			this.detailInfoColumn.FieldName = "Title";
			this.detailLinkColumn.FieldName = "Url";
			this.keywordColumn.Caption = this.detailKeywordColumn.Caption = "关键词";
			this.countColumn.Caption = this.detailCountColumn.Caption = "排名";
			this.secondMetricColumn.Caption = "收录数";
			this.linkColumn.Caption = "着陆页";
			this.detailInfoColumn.Caption = "标题";
			this.detailLinkColumn.Caption = "URL";
			this.chkSo.Properties.Caption = "搜狗";
			this.chkBaidu.Properties.Caption = "百度";
			this.chkAizhan.Properties.Caption = this.chkGetHomePageKey.Properties.Caption = "爱站";
			this.chkChinaz.Properties.Caption = this.chkGetChinaz.Properties.Caption = "站长";
			// The multipliers are numbered in the order of the layout's choices.
			object[] multipliers = new object[this.depthCombo.Properties.Items.Count];
			for (int i = 0; i < multipliers.Length; i++)
			{
				multipliers[i] = (i + 1).ToString();
			}
			this.depthCombo.Properties.Items.Clear();
			this.depthCombo.Properties.Items.AddRange(multipliers);
			this.ResetDig(this, EventArgs.Empty);
		}

		/// <summary>
		/// Uses the item count as the change test: the combos are rebuilt only when
		/// cbKeywordGroup's count differs from UrlList's. An edit that keeps the count the same
		/// leaves them as they are.
		/// </summary>
		private void RefreshUrlCombos()
		{
			if (this.cbKeywordGroup.Properties.Items.Count != BaseConfig.UrlList.Count)
			{
				// All three combos are cleared together and refilled through AddUrlItem, then the
				// binding is reset so the bound lookups re-read the list.
				this.cbKeywordGroup.Properties.Items.Clear();
				this.cbEngineType.Properties.Items.Clear();
				this.comboBoxEdit1.Properties.Items.Clear();
				BaseConfig.UrlList.ForEach(this.AddUrlItem);
				this.urlInfoBindingSource.ResetBindings(false);
			}
		}

		/// <summary>
		/// A click on a site box takes in the sites added since the boxes were filled.
		/// </summary>
		private void SiteEdit_Click(object sender, EventArgs e)
		{
			this.RefreshUrlCombos();
		}

		/// <summary>
		/// A click on the competitors' box clears the hint it may hold, as the start button does.
		/// </summary>
		private void InputMemo_Click(object sender, EventArgs e)
		{
			if (this.memoEdit1.Text.Contains("输入网址 例如:http://www.ceshi.com"))
			{
				this.memoEdit1.Text = "";
				this.memoEdit1.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Starts the dig for one site in three checks: engine selected, URL present, then scheme
		/// prefix.
		/// </summary>
		private void simpleButton10_Click(object sender, EventArgs e)
		{
			if (this.radioGroup2.SelectedIndex < 0)
			{
				BaseClientControl.ShowToolTip(this.radioGroup2, "请先选择搜索引擎!", 5000, "提示信息");
				return;
			}
			if (string.IsNullOrEmpty(this.url_ClientUrlId.Text.Trim()))
			{
				BaseClientControl.ShowToolTip(this.url_ClientUrlId, "请输入搜索引擎!", 5000, "提示信息");
				this.url_ClientUrlId.Focus();
				return;
			}
			string trim = this.url_ClientUrlId.Text.Trim();
			if (!StringHelper.IsMatch(trim, "^(?:http://|ftp://|https://|ttp://)(.*?)$", RegexOptions.IgnoreCase))
			{
				BaseClientControl.ShowToolTip(this.url_ClientUrlId, "网址错误,必须是http://,或者ftp://开头!", 5000, "提示信息");
				this.url_ClientUrlId.Focus();
				return;
			}
			// Swaps the input panel for panel7 before digging starts.
			this.panel5.Visible = false;
			this.panel7.Visible = true;
			this.labelControl35.Text = this.url_ClientUrlId.Text.Trim();
			// No keyword lines are passed in this flow, only the engine name and the trimmed URL.
			this.StartDig(this.radioGroup2.Text, trim, null, KeywordType.普通关键词);
		}

		private void sbtnGetDig_Click(object sender, EventArgs e)
		{
			if (this.radioGroup1.SelectedIndex < 0)
			{
				BaseClientControl.ShowToolTip(this.radioGroup1, "请先选择搜索引擎!", 5000, "提示信息");
				return;
			}
			if (string.IsNullOrEmpty(this.cbEngineType.Text.Trim()))
			{
				BaseClientControl.ShowToolTip(this.cbEngineType, "请输入搜索引擎!", 5000, "提示信息");
				this.cbEngineType.Focus();
				return;
			}
			// Empty text, or text that still contains the placeholder hint, counts as no input.
			// The memo is then cleared and set back to black so the user can type.
			if (string.IsNullOrEmpty(this.memoEdit1.Text.Trim()) || this.memoEdit1.Text.Contains("输入网址 例如:http://www.ceshi.com"))
			{
				BaseClientControl.ShowToolTip(this.cbEngineType, "请输入竞争对手网站关键词!", 5000, "提示信息");
				this.memoEdit1.Text = "";
				this.memoEdit1.ForeColor = Color.Black;
				this.memoEdit1.Focus();
				return;
			}
			// The box is rewritten with the address's host, with its scheme, before the scheme
			// check, so the check and StartDig both see the rewritten address.
			this.cbEngineType.Text = RequestPlus.GetHttpUrl(RequestPlus.GetDryUrl(this.cbEngineType.Text));
			if (!StringHelper.IsMatch(this.cbEngineType.Text.Trim(), "^(?:http://|ftp://|https://|ttp://)(.*?)$", RegexOptions.IgnoreCase))
			{
				BaseClientControl.ShowToolTip(this.cbEngineType, "网址错误,必须是http://,或者ftp://开头!", 5000, "提示信息");
				this.cbEngineType.Focus();
				return;
			}
			// Blocks only when all three hold: more than 10 saved URLs, a free account, and no
			// saved URL matching through IsEnteredUrl. With 11 saved and the entered URL among
			// them, the dig goes ahead; with exactly 10 saved, a new URL also passes.
			if (BaseConfig.UrlList.Count > 10 && BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户 && BaseConfig.UrlList.FindAll(new Predicate<Model.Client.UrlInfo>(this.IsEnteredUrl)).Count == 0)
			{
				BaseClientControl.ShowToolTip(this.cbEngineType, "免费用户添加项目网址总数不能大于10个,你可以购买VIP用户!", 5000, "提示信息");
				this.cbEngineType.Focus();
				return;
			}
			// Only free accounts are screened: the phishing check runs first, then IsSafe, and
			// either one failing returns without digging.
			if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户)
			{
				try
				{
					if (BLL.SiteSafe.IsPhish(this.cbEngineType.Text.Trim(), BLL.SiteSafe.TimeStamp))
					{
						XtraMessageBox.Show("提示:您请求的网址可能是钓鱼网站,尽量远离钓鱼网站,请勿打开!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					else if (!BLL.SiteSafe.IsSafe(this.cbEngineType.Text.Trim()))
					{
						XtraMessageBox.Show("经安全专家分析此网站可能是一个不良网站或木马网站,尽量远离不良网站和木马,我们建议您删除这个项目网址!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				catch (Exception exception)
				{
					// If NetWorkErrorMessage returns true, the exception is swallowed and
					// execution falls through to the dig below. Otherwise throw; rethrows with the
					// original stack.
					if (!BaseClientControl.NetWorkErrorMessage("网站验证系统繁忙,请稍后再试!", exception))
					{
						throw;
					}
				}
			}
			this.panel4.Visible = false;
			this.labelControl35.Text = this.cbEngineType.Text.Trim();
			// The memo's Lines array is passed whole, one competitor entry per line.
			this.StartDig(this.radioGroup1.Text, this.cbEngineType.Text, this.memoEdit1.Lines, KeywordType.普通关键词);
		}

		/// <summary>
		/// Only progressBar1 and progressBar2 are zeroed; the other bars keep their values.
		/// </summary>
		private void ResetProgressBars()
		{
			this.progressBar1.EditValue = 0;
			this.progressBar2.EditValue = 0;
		}

		private void simpleButton6_Click(object sender, EventArgs e)
		{
			// The task is built before validation and is simply dropped if a check fails; owner
			// gives Run access back to this control.
			UcKeywordsDig.FromWebTask task = new UcKeywordsDig.FromWebTask();
			task.control = this;
			string url = this.url_ClientUrlId2.Text.Trim();
			string trim = url.ToLower().Replace("http://", "");
			if (trim.Length < 3)
			{
				BaseClientControl.ShowToolTip(this.url_ClientUrlId2, "请输入你的公司网址!", 5000, "提示信息");
				return;
			}
			else if (!this.checkEdit1.Checked && !this.checkEdit2.Checked)
			{
				BaseClientControl.ShowToolTip(this.checkEdit1, "必须勾选检索包括/不包括这个域名才能挖掘!", 5000, "提示信息");
				return;
			}
			else if (!StringHelper.IsMatch(url, "^(?:http://|ftp://|https://|ttp://)(.*?)$", RegexOptions.IgnoreCase))
			{
				BaseClientControl.ShowToolTip(this.url_ClientUrlId2, "网址错误,必须是http://,或者ftp://开头!", 5000, "提示信息");
				return;
			}
			this.panel6.Visible = false;
			this.panel11.Visible = true;
			task.tpFromWeb = new ThreadProgress();
			// The completion handler is attached before Progress is called, so it is in place
			// before task.Run starts.
			task.tpFromWeb.OnCompleted += new ThreadProgress.CompletedDelegate(this.FromWebProgress_Completed);
			task.tpFromWeb.Progress(new ThreadProgress.Function(task.Run));
		}
	}
}
