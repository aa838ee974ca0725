using System.Windows.Forms;

namespace SEO.UserControls {
    partial class UcDelegateSeo {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDelegateSeo));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            this._keywordView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.KeywordGColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.keywordRepos = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.DestUrlGColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GLocalRankColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GYesterdayColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GChange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gBestRankColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gSelectGColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gSearchEngineGColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GGroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridKeywordControl = new DevExpress.XtraGrid.GridControl();
            this.keywordRankInfoItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridKeywordView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gDestUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gSearchEngine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gQuickRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gYesterday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gGroupInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.keywordRankInfoItemsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.keywordGColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.cmbHangup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxKeywordType = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.gridKeywordPageControl = new DevExpress.XtraGrid.GridControl();
            this.gridKeywordPageView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gCheckColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.KeywordColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gDestUrlColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gDestSearchUrlColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gSearchEngineColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gQuickRankColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gUpdateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gResultColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gAddTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gEndTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gUpdateInfoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnJumpUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gStartTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gDaysColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gOperationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemOperationLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabKeywordRankPage = new DevExpress.XtraTab.XtraTabPage();
            this.keywordTab = new DevExpress.XtraTab.XtraTabControl();
            this.tabKeywordPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cbAutoKeywordRank = new System.Windows.Forms.CheckBox();
            this.lblKeywordInfo = new DevExpress.XtraEditors.LabelControl();
            this.txtKeywordInfo = new DevExpress.XtraEditors.MemoEdit();
            this.lblNoWarning = new DevExpress.XtraEditors.LabelControl();
            this.cbKeywordNotWarning = new System.Windows.Forms.CheckBox();
            this.lbkeywordRankInterval = new DevExpress.XtraEditors.LabelControl();
            this.keywordInterval = new DevExpress.XtraEditors.SimpleButton();
            this.keywordRankInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbkeywordBaseUrl = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbKeywordByGroup = new DevExpress.XtraEditors.CheckEdit();
            this.lbNotLoadKeywordCount = new DevExpress.XtraEditors.LabelControl();
            this.lbLoadMaxKeywordCount = new DevExpress.XtraEditors.LabelControl();
            this.cbLogItemCheckedRank = new DevExpress.XtraEditors.CheckEdit();
            this.lbKeywordTaskPageMessage = new DevExpress.XtraEditors.LabelControl();
            this.lbKeywordEngineMessage = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnSearchEngine = new DevExpress.XtraEditors.SimpleButton();
            this.btnStopKeywordRank = new DevExpress.XtraEditors.SimpleButton();
            this.lbKeywordTaskPage = new DevExpress.XtraEditors.LabelControl();
            this.lbKeywordEngine = new DevExpress.XtraEditors.LabelControl();
            this.tabKeywordResultPage = new DevExpress.XtraTab.XtraTabPage();
            this.tbContent = new DevExpress.XtraTab.XtraTabControl();
            this.tabLocalResultPage = new DevExpress.XtraTab.XtraTabPage();
            this.tbResultPage = new DevExpress.XtraTab.XtraTabControl();
            this.tabResult = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.cbxIgnoreNetCafe = new System.Windows.Forms.CheckBox();
            this.lbLocalKeywordTip = new DevExpress.XtraEditors.LabelControl();
            this.lbLocalKeywordHelp = new DevExpress.XtraEditors.LabelControl();
            this.txtLocalKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.btnAddLocalKeywords = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.lbRemark = new DevExpress.XtraEditors.LabelControl();
            this.lbLocalStatusMessage = new DevExpress.XtraEditors.LabelControl();
            this.lbLocalStatus = new DevExpress.XtraEditors.LabelControl();
            this.lbCount = new DevExpress.XtraEditors.LabelControl();
            this.txtCount = new DevExpress.XtraEditors.TextEdit();
            this.lbDays = new DevExpress.XtraEditors.LabelControl();
            this.txtDays = new DevExpress.XtraEditors.TextEdit();
            this.lbArea = new DevExpress.XtraEditors.LabelControl();
            this.txtArea = new DevExpress.XtraEditors.TextEdit();
            this.lbSearchEngine = new DevExpress.XtraEditors.LabelControl();
            this.txtSearchEngine = new DevExpress.XtraEditors.TextEdit();
            this.lbKeyword = new DevExpress.XtraEditors.LabelControl();
            this.txtKeyword = new DevExpress.XtraEditors.TextEdit();
            this.btnCheckUrl = new DevExpress.XtraEditors.SimpleButton();
            this.lbUrl = new DevExpress.XtraEditors.LabelControl();
            this.lbContact = new DevExpress.XtraEditors.LabelControl();
            this.lbNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.txtContact = new DevExpress.XtraEditors.TextEdit();
            this.txtNumber = new DevExpress.XtraEditors.TextEdit();
            this.btnStopLocalRank = new DevExpress.XtraEditors.SimpleButton();
            this.lbLocalRankHelp = new DevExpress.XtraEditors.LabelControl();
            this.btnManualAdd = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarLocal = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnStartLocalRank = new DevExpress.XtraEditors.SimpleButton();
            this.gridLocalResultKeywordControl = new DevExpress.XtraGrid.GridControl();
            this.localResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridLocalResultKeywordView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gLocalSearchKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalPcResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalYesterdayResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalSearchEngineResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gLocalQuickResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalResultDestUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalChangeResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalBestRankResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalCheckColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLocalCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panelLocalRank = new DevExpress.XtraEditors.PanelControl();
            this.gridLocalRankControl = new DevExpress.XtraGrid.GridControl();
            this.gridLocalRankView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gLocalRankKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankQuick = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gLocalRankUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLocalRankLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemLocalRankCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lbLocalRankTip = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshLocalRank = new DevExpress.XtraEditors.SimpleButton();
            this.tabNoticePage = new DevExpress.XtraTab.XtraTabPage();
            this.lbNotice = new DevExpress.XtraEditors.LabelControl();
            this.tabHistoryPage = new DevExpress.XtraTab.XtraTabPage();
            this.lbHistoryHelp = new DevExpress.XtraEditors.LabelControl();
            this.btnHistoryExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridHistoryControl = new DevExpress.XtraGrid.GridControl();
            this.historyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridHistoryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gHistoryGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryQuickRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryRowTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gHistoryOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHistoryLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.txtHistorySearch = new DevExpress.XtraEditors.TextEdit();
            this.btnHistorySearch = new DevExpress.XtraEditors.SimpleButton();
            this.tabPageFindLocal = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.lbChartInfo = new DevExpress.XtraEditors.LabelControl();
            this.groupControl10 = new DevExpress.XtraEditors.PanelControl();
            this.cbRankChange = new System.Windows.Forms.CheckBox();
            this.checkBoxLocal = new System.Windows.Forms.CheckBox();
            this.simpleButton13 = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.simpleButton12 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.gridLocalItems = new DevExpress.XtraGrid.GridControl();
            this.KeywordRankInfodemobindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._keywordView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRepos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRankInfoItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRankInfoItemsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHangup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxKeywordType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordPageControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordPageView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemOperationLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.tabKeywordRankPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.keywordTab)).BeginInit();
            this.keywordTab.SuspendLayout();
            this.tabKeywordPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeywordInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRankInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeywordByGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogItemCheckedRank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.tabKeywordResultPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbContent)).BeginInit();
            this.tbContent.SuspendLayout();
            this.tabLocalResultPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultPage)).BeginInit();
            this.tbResultPage.SuspendLayout();
            this.tabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocalKeywords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            this.panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchEngine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalResultKeywordControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localResultBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalResultKeywordView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLocalCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLocalRank)).BeginInit();
            this.panelLocalRank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalRankControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalRankView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLocalRankLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLocalRankCheck)).BeginInit();
            this.tabNoticePage.SuspendLayout();
            this.tabHistoryPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistoryControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistoryView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHistoryLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHistorySearch.Properties)).BeginInit();
            this.tabPageFindLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordRankInfodemobindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // _keywordView
            // 
            this._keywordView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.KeywordGColumn,
            this.DestUrlGColumn,
            this.GLocalRankColumn,
            this.GYesterdayColumn,
            this.GChange,
            this.gBestRankColumn,
            this.gSelectGColumn,
            this.gSearchEngineGColumn,
            this.GGroupColumn});
            this._keywordView.GridControl = this.gridKeywordControl;
            this._keywordView.IndicatorWidth = 35;
            this._keywordView.Name = "_keywordView";
            this._keywordView.OptionsView.EnableAppearanceEvenRow = true;
            this._keywordView.OptionsView.EnableAppearanceOddRow = true;
            this._keywordView.OptionsView.ShowGroupPanel = false;
            this._keywordView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView1_RowCellClick);
            this._keywordView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            this._keywordView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvCheckKey_RowStyle);
            this._keywordView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // KeywordGColumn
            // 
            this.KeywordGColumn.Caption = "关键词";
            this.KeywordGColumn.ColumnEdit = this.keywordRepos;
            this.KeywordGColumn.FieldName = "Keyword";
            this.KeywordGColumn.Name = "KeywordGColumn";
            this.KeywordGColumn.OptionsColumn.AllowEdit = false;
            this.KeywordGColumn.Visible = true;
            this.KeywordGColumn.VisibleIndex = 0;
            // 
            // keywordRepos
            // 
            this.keywordRepos.AutoHeight = false;
            this.keywordRepos.Name = "keywordRepos";
            // 
            // DestUrlGColumn
            // 
            this.DestUrlGColumn.AppearanceCell.Options.UseTextOptions = true;
            this.DestUrlGColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.DestUrlGColumn.Caption = "URL";
            this.DestUrlGColumn.FieldName = "DestUrl";
            this.DestUrlGColumn.Name = "DestUrlGColumn";
            this.DestUrlGColumn.OptionsColumn.AllowEdit = false;
            this.DestUrlGColumn.Visible = true;
            this.DestUrlGColumn.VisibleIndex = 1;
            // 
            // GLocalRankColumn
            // 
            this.GLocalRankColumn.Caption = "地域";
            this.GLocalRankColumn.FieldName = "LocalRankInfo";
            this.GLocalRankColumn.Name = "GLocalRankColumn";
            this.GLocalRankColumn.OptionsColumn.AllowEdit = false;
            this.GLocalRankColumn.Visible = true;
            this.GLocalRankColumn.VisibleIndex = 4;
            // 
            // GYesterdayColumn
            // 
            this.GYesterdayColumn.Caption = "昨日";
            this.GYesterdayColumn.FieldName = "YesterdayRankInfo";
            this.GYesterdayColumn.Name = "GYesterdayColumn";
            this.GYesterdayColumn.OptionsColumn.AllowEdit = false;
            this.GYesterdayColumn.Visible = true;
            this.GYesterdayColumn.VisibleIndex = 5;
            // 
            // GChange
            // 
            this.GChange.Caption = "变化";
            this.GChange.FieldName = "Change";
            this.GChange.Name = "GChange";
            this.GChange.OptionsColumn.AllowEdit = false;
            this.GChange.Visible = true;
            this.GChange.VisibleIndex = 6;
            // 
            // gBestRankColumn
            // 
            this.gBestRankColumn.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.gBestRankColumn.AppearanceCell.Options.UseForeColor = true;
            this.gBestRankColumn.AppearanceCell.Options.UseTextOptions = true;
            this.gBestRankColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gBestRankColumn.Caption = "最佳";
            this.gBestRankColumn.FieldName = "BestRankInfo";
            this.gBestRankColumn.Name = "gBestRankColumn";
            this.gBestRankColumn.OptionsColumn.AllowEdit = false;
            this.gBestRankColumn.Visible = true;
            this.gBestRankColumn.VisibleIndex = 7;
            // 
            // gSelectGColumn
            // 
            this.gSelectGColumn.Caption = "选择";
            this.gSelectGColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gSelectGColumn.FieldName = "IsSelected";
            this.gSelectGColumn.Name = "gSelectGColumn";
            this.gSelectGColumn.OptionsColumn.AllowEdit = false;
            this.gSelectGColumn.Visible = true;
            this.gSelectGColumn.VisibleIndex = 8;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gSearchEngineGColumn
            // 
            this.gSearchEngineGColumn.Caption = "引擎";
            this.gSearchEngineGColumn.FieldName = "SearchEngine";
            this.gSearchEngineGColumn.Name = "gSearchEngineGColumn";
            this.gSearchEngineGColumn.OptionsColumn.AllowEdit = false;
            this.gSearchEngineGColumn.Visible = true;
            this.gSearchEngineGColumn.VisibleIndex = 2;
            // 
            // GGroupColumn
            // 
            this.GGroupColumn.Caption = "分组";
            this.GGroupColumn.ColumnEdit = this.keywordRepos;
            this.GGroupColumn.FieldName = "Group";
            this.GGroupColumn.Name = "GGroupColumn";
            this.GGroupColumn.OptionsColumn.AllowEdit = false;
            this.GGroupColumn.Visible = true;
            this.GGroupColumn.VisibleIndex = 3;
            // 
            // gridKeywordControl
            // 
            this.gridKeywordControl.DataSource = this.keywordRankInfoItemsBindingSource;
            gridLevelNode2.LevelTemplate = this._keywordView;
            gridLevelNode2.RelationName = "ItemsInfo";
            this.gridKeywordControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridKeywordControl.Location = new System.Drawing.Point(15, 55);
            this.gridKeywordControl.MainView = this.gridKeywordView;
            this.gridKeywordControl.Name = "gridKeywordControl";
            this.gridKeywordControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.keywordRepos});
            this.gridKeywordControl.Size = new System.Drawing.Size(918, 321);
            this.gridKeywordControl.TabIndex = 0;
            this.gridKeywordControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridKeywordView,
            this._keywordView});
            // 
            // gridKeywordView
            // 
            this.gridKeywordView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gbNum,
            this.gKeyword,
            this.gDestUrl,
            this.gSearchEngine,
            this.gQuickRank,
            this.gRank,
            this.gYesterday,
            this.gGroupInfo});
            this.gridKeywordView.GridControl = this.gridKeywordControl;
            this.gridKeywordView.IndicatorWidth = 35;
            this.gridKeywordView.Name = "gridKeywordView";
            this.gridKeywordView.OptionsMenu.EnableColumnMenu = false;
            this.gridKeywordView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridKeywordView.OptionsView.EnableAppearanceOddRow = true;
            this.gridKeywordView.OptionsView.ShowGroupPanel = false;
            this.gridKeywordView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewKeyWord_RowCellClick);
            this.gridKeywordView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            // 
            // gbNum
            // 
            this.gbNum.Caption = "选";
            this.gbNum.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gbNum.FieldName = "Check";
            this.gbNum.Name = "gbNum";
            this.gbNum.OptionsColumn.AllowEdit = false;
            this.gbNum.Visible = true;
            this.gbNum.VisibleIndex = 3;
            // 
            // gKeyword
            // 
            this.gKeyword.Caption = "关键词";
            this.gKeyword.ColumnEdit = this.keywordRepos;
            this.gKeyword.FieldName = "Key";
            this.gKeyword.Name = "gKeyword";
            this.gKeyword.OptionsColumn.AllowEdit = false;
            this.gKeyword.Visible = true;
            this.gKeyword.VisibleIndex = 0;
            this.gKeyword.Width = 150;
            // 
            // gDestUrl
            // 
            this.gDestUrl.Caption = "命中URL";
            this.gDestUrl.FieldName = "CacheUrl";
            this.gDestUrl.Name = "gDestUrl";
            this.gDestUrl.OptionsColumn.AllowEdit = false;
            this.gDestUrl.Visible = true;
            this.gDestUrl.VisibleIndex = 1;
            this.gDestUrl.Width = 119;
            // 
            // gSearchEngine
            // 
            this.gSearchEngine.Caption = "排名";
            this.gSearchEngine.FieldName = "Rank";
            this.gSearchEngine.Name = "gSearchEngine";
            this.gSearchEngine.OptionsColumn.AllowEdit = false;
            this.gSearchEngine.Visible = true;
            this.gSearchEngine.VisibleIndex = 2;
            this.gSearchEngine.Width = 127;
            // 
            // gQuickRank
            // 
            this.gQuickRank.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.gQuickRank.AppearanceCell.Options.UseForeColor = true;
            this.gQuickRank.Caption = "费用";
            this.gQuickRank.FieldName = "Price";
            this.gQuickRank.Name = "gQuickRank";
            this.gQuickRank.OptionsColumn.AllowEdit = false;
            this.gQuickRank.Visible = true;
            this.gQuickRank.VisibleIndex = 4;
            this.gQuickRank.Width = 106;
            // 
            // gRank
            // 
            this.gRank.Caption = "加选";
            this.gRank.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gRank.FieldName = "Check3";
            this.gRank.Name = "gRank";
            this.gRank.OptionsColumn.AllowEdit = false;
            this.gRank.Width = 90;
            // 
            // gYesterday
            // 
            this.gYesterday.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.gYesterday.AppearanceCell.Options.UseForeColor = true;
            this.gYesterday.Caption = "状态";
            this.gYesterday.FieldName = "State";
            this.gYesterday.Name = "gYesterday";
            this.gYesterday.OptionsColumn.AllowEdit = false;
            this.gYesterday.Width = 107;
            // 
            // gGroupInfo
            // 
            this.gGroupInfo.Caption = "人工费用";
            this.gGroupInfo.ColumnEdit = this.keywordRepos;
            this.gGroupInfo.FieldName = "WebPrice";
            this.gGroupInfo.MaxWidth = 200;
            this.gGroupInfo.Name = "gGroupInfo";
            this.gGroupInfo.OptionsColumn.AllowEdit = false;
            this.gGroupInfo.Width = 120;
            // 
            // keywordGColumn
            // 
            this.keywordGColumn.Caption = "关键字";
            this.keywordGColumn.Name = "keywordGColumn";
            this.keywordGColumn.Visible = true;
            this.keywordGColumn.VisibleIndex = 7;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl5);
            this.layoutControl1.Controls.Add(this.gridKeywordPageControl);
            this.layoutControl1.Location = new System.Drawing.Point(43, 21);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(421, 281, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup3;
            this.layoutControl1.Size = new System.Drawing.Size(945, 443);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.simpleButton5);
            this.panelControl5.Controls.Add(this.cmbHangup);
            this.panelControl5.Controls.Add(this.cbxKeywordType);
            this.panelControl5.Controls.Add(this.simpleButton2);
            this.panelControl5.Controls.Add(this.simpleButton1);
            this.panelControl5.Location = new System.Drawing.Point(12, 12);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(921, 33);
            this.panelControl5.TabIndex = 4;
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(343, 4);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(87, 25);
            this.simpleButton5.TabIndex = 15;
            this.simpleButton5.Text = "导出";
            this.simpleButton5.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmbHangup
            // 
            this.cmbHangup.EditValue = "优化中";
            this.cmbHangup.Location = new System.Drawing.Point(85, 6);
            this.cmbHangup.Name = "cmbHangup";
            this.cmbHangup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbHangup.Properties.Items.AddRange(new object[] {
            "优化中",
            "已达标",
            "未达标",
            "已完成"});
            this.cmbHangup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbHangup.Size = new System.Drawing.Size(66, 21);
            this.cmbHangup.TabIndex = 14;
            // 
            // cbxKeywordType
            // 
            this.cbxKeywordType.Location = new System.Drawing.Point(5, 5);
            this.cbxKeywordType.Name = "cbxKeywordType";
            this.cbxKeywordType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbxKeywordType.Properties.Appearance.Options.UseBackColor = true;
            this.cbxKeywordType.Properties.Caption = "打开查询面板";
            this.cbxKeywordType.Size = new System.Drawing.Size(74, 19);
            this.cbxKeywordType.TabIndex = 13;
            this.cbxKeywordType.CheckedChanged += new System.EventHandler(this.gladBtnRefreshKeyWord_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(250, 4);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(87, 25);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "批量删除";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(157, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(87, 25);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "刷新";
            this.simpleButton1.Click += new System.EventHandler(this.GladLoadKeyWord);
            // 
            // gridKeywordPageControl
            // 
            this.gridKeywordPageControl.DataSource = this.keywordRankInfoItemsBindingSource1;
            // 
            // 
            // 
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gridKeywordPageControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridKeywordPageControl.Location = new System.Drawing.Point(12, 49);
            this.gridKeywordPageControl.MainView = this.gridKeywordPageView;
            this.gridKeywordPageControl.Name = "gridKeywordPageControl";
            this.gridKeywordPageControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemOperationLink});
            this.gridKeywordPageControl.Size = new System.Drawing.Size(921, 382);
            this.gridKeywordPageControl.TabIndex = 0;
            this.gridKeywordPageControl.UseEmbeddedNavigator = true;
            this.gridKeywordPageControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridKeywordPageView});
            // 
            // gridKeywordPageView
            // 
            this.gridKeywordPageView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridKeywordPageView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridKeywordPageView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridKeywordPageView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridKeywordPageView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.Empty.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(245)))));
            this.gridKeywordPageView.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(245)))));
            this.gridKeywordPageView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridKeywordPageView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridKeywordPageView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.gridKeywordPageView.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(171)))), ((int)(((byte)(177)))));
            this.gridKeywordPageView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridKeywordPageView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.gridKeywordPageView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(209)))), ((int)(((byte)(188)))));
            this.gridKeywordPageView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(209)))), ((int)(((byte)(188)))));
            this.gridKeywordPageView.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridKeywordPageView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridKeywordPageView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridKeywordPageView.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(221)))));
            this.gridKeywordPageView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridKeywordPageView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.gridKeywordPageView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(211)))), ((int)(((byte)(215)))));
            this.gridKeywordPageView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(130)))), ((int)(((byte)(134)))));
            this.gridKeywordPageView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(197)))), ((int)(((byte)(180)))));
            this.gridKeywordPageView.Appearance.HorzLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.gridKeywordPageView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridKeywordPageView.Appearance.OddRow.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            this.gridKeywordPageView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(130)))), ((int)(((byte)(134)))));
            this.gridKeywordPageView.Appearance.Preview.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.Preview.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.Row.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.Row.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.gridKeywordPageView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(201)))), ((int)(((byte)(207)))));
            this.gridKeywordPageView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridKeywordPageView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridKeywordPageView.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridKeywordPageView.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(197)))), ((int)(((byte)(180)))));
            this.gridKeywordPageView.Appearance.VertLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.gridKeywordPageView.Appearance.VertLine.Options.UseBackColor = true;
            this.gridKeywordPageView.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridKeywordPageView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gCheckColumn,
            this.GroupColumn,
            this.KeywordColumn,
            this.gDestUrlColumn,
            this.gDestSearchUrlColumn,
            this.gSearchEngineColumn,
            this.gQuickRankColumn,
            this.gLocalRankColumn,
            this.gUpdateTimeColumn,
            this.gResultColumn,
            this.gAddTimeColumn,
            this.gEndTimeColumn,
            this.gUpdateInfoColumn,
            this.gStatusColumn,
            this.btnJumpUrl,
            this.gStartTimeColumn,
            this.gDaysColumn,
            this.gOperationColumn});
            this.gridKeywordPageView.CustomizationFormBounds = new System.Drawing.Rectangle(775, 400, 216, 187);
            this.gridKeywordPageView.GridControl = this.gridKeywordPageControl;
            this.gridKeywordPageView.GroupPanelText = "排名详细信息";
            this.gridKeywordPageView.IndicatorWidth = 35;
            this.gridKeywordPageView.Name = "gridKeywordPageView";
            this.gridKeywordPageView.OptionsMenu.EnableColumnMenu = false;
            this.gridKeywordPageView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridKeywordPageView.OptionsView.EnableAppearanceOddRow = true;
            this.gridKeywordPageView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.colKeyWord_Click);
            this.gridKeywordPageView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            this.gridKeywordPageView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewKeyword_RowCellStyle);
            this.gridKeywordPageView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewKeyword_CustomColumnDisplayText);
            // 
            // gCheckColumn
            // 
            this.gCheckColumn.Caption = "选择";
            this.gCheckColumn.Name = "gCheckColumn";
            // 
            // GroupColumn
            // 
            this.GroupColumn.Caption = "所属人";
            this.GroupColumn.FieldName = "UserName";
            this.GroupColumn.Name = "GroupColumn";
            this.GroupColumn.OptionsColumn.AllowEdit = false;
            this.GroupColumn.Visible = true;
            this.GroupColumn.VisibleIndex = 0;
            // 
            // KeywordColumn
            // 
            this.KeywordColumn.Caption = "关键词";
            this.KeywordColumn.FieldName = "Keyword";
            this.KeywordColumn.Name = "KeywordColumn";
            this.KeywordColumn.OptionsColumn.AllowEdit = false;
            this.KeywordColumn.Visible = true;
            this.KeywordColumn.VisibleIndex = 1;
            // 
            // gDestUrlColumn
            // 
            this.gDestUrlColumn.Caption = "URL";
            this.gDestUrlColumn.FieldName = "Url";
            this.gDestUrlColumn.Name = "gDestUrlColumn";
            this.gDestUrlColumn.OptionsColumn.AllowEdit = false;
            this.gDestUrlColumn.Visible = true;
            this.gDestUrlColumn.VisibleIndex = 2;
            // 
            // gDestSearchUrlColumn
            // 
            this.gDestSearchUrlColumn.Caption = "排名截图";
            this.gDestSearchUrlColumn.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gDestSearchUrlColumn.FieldName = "DestSearchUrl";
            this.gDestSearchUrlColumn.Name = "gDestSearchUrlColumn";
            this.gDestSearchUrlColumn.OptionsColumn.AllowEdit = false;
            this.gDestSearchUrlColumn.Visible = true;
            this.gDestSearchUrlColumn.VisibleIndex = 4;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // gSearchEngineColumn
            // 
            this.gSearchEngineColumn.Caption = "搜索引擎";
            this.gSearchEngineColumn.FieldName = "SearchEngineName";
            this.gSearchEngineColumn.Name = "gSearchEngineColumn";
            this.gSearchEngineColumn.OptionsColumn.AllowEdit = false;
            // 
            // gQuickRankColumn
            // 
            this.gQuickRankColumn.Caption = "最新排名";
            this.gQuickRankColumn.FieldName = "Update";
            this.gQuickRankColumn.Name = "gQuickRankColumn";
            this.gQuickRankColumn.OptionsColumn.AllowEdit = false;
            this.gQuickRankColumn.Visible = true;
            this.gQuickRankColumn.VisibleIndex = 7;
            // 
            // gLocalRankColumn
            // 
            this.gLocalRankColumn.Caption = "类型";
            this.gLocalRankColumn.FieldName = "LocalRank";
            this.gLocalRankColumn.Name = "LocalRank";
            this.gLocalRankColumn.OptionsColumn.AllowEdit = false;
            this.gLocalRankColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gLocalRankColumn.Visible = true;
            this.gLocalRankColumn.VisibleIndex = 8;
            // 
            // gUpdateTimeColumn
            // 
            this.gUpdateTimeColumn.Caption = "更新时间";
            this.gUpdateTimeColumn.DisplayFormat.FormatString = "MM-dd HH:mm:ss";
            this.gUpdateTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gUpdateTimeColumn.FieldName = "SearchTime";
            this.gUpdateTimeColumn.Name = "gUpdateTimeColumn";
            this.gUpdateTimeColumn.OptionsColumn.AllowEdit = false;
            this.gUpdateTimeColumn.Visible = true;
            this.gUpdateTimeColumn.VisibleIndex = 10;
            // 
            // gResultColumn
            // 
            this.gResultColumn.Caption = "日期";
            this.gResultColumn.DisplayFormat.FormatString = "MM-dd HH:mm:ss";
            this.gResultColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gResultColumn.FieldName = "RowTime";
            this.gResultColumn.Name = "gResultColumn";
            this.gResultColumn.OptionsColumn.AllowEdit = false;
            this.gResultColumn.Visible = true;
            this.gResultColumn.VisibleIndex = 11;
            // 
            // gAddTimeColumn
            // 
            this.gAddTimeColumn.Caption = "添加时间";
            this.gAddTimeColumn.DisplayFormat.FormatString = "MM-dd HH:mm:ss";
            this.gAddTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gAddTimeColumn.FieldName = "AddTime";
            this.gAddTimeColumn.Name = "gAddTimeColumn";
            this.gAddTimeColumn.OptionsColumn.AllowEdit = false;
            this.gAddTimeColumn.Visible = true;
            this.gAddTimeColumn.VisibleIndex = 12;
            // 
            // gEndTimeColumn
            // 
            this.gEndTimeColumn.Caption = "到期时间";
            this.gEndTimeColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.gEndTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gEndTimeColumn.FieldName = "EndTime";
            this.gEndTimeColumn.Name = "gEndTimeColumn";
            this.gEndTimeColumn.OptionsColumn.AllowEdit = false;
            this.gEndTimeColumn.Visible = true;
            this.gEndTimeColumn.VisibleIndex = 13;
            this.gEndTimeColumn.Width = 80;
            // 
            // gUpdateInfoColumn
            // 
            this.gUpdateInfoColumn.Caption = "状态信息";
            this.gUpdateInfoColumn.FieldName = "StatusInfo";
            this.gUpdateInfoColumn.Name = "gUpdateInfoColumn";
            this.gUpdateInfoColumn.OptionsColumn.AllowEdit = false;
            this.gUpdateInfoColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gUpdateInfoColumn.Visible = true;
            this.gUpdateInfoColumn.VisibleIndex = 9;
            // 
            // gStatusColumn
            // 
            this.gStatusColumn.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.gStatusColumn.AppearanceCell.Options.UseForeColor = true;
            this.gStatusColumn.Caption = "自动续费";
            this.gStatusColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.gStatusColumn.FieldName = "Status";
            this.gStatusColumn.Name = "StatusInfo";
            this.gStatusColumn.OptionsColumn.AllowEdit = false;
            this.gStatusColumn.Visible = true;
            this.gStatusColumn.VisibleIndex = 15;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // btnJumpUrl
            // 
            this.btnJumpUrl.Caption = "分类";
            this.btnJumpUrl.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.btnJumpUrl.FieldName = "JumpUrl";
            this.btnJumpUrl.Name = "JumpUrl";
            this.btnJumpUrl.OptionsColumn.AllowEdit = false;
            this.btnJumpUrl.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.btnJumpUrl.Visible = true;
            this.btnJumpUrl.VisibleIndex = 3;
            // 
            // gStartTimeColumn
            // 
            this.gStartTimeColumn.Caption = "排名";
            this.gStartTimeColumn.FieldName = "Rank";
            this.gStartTimeColumn.Name = "gStartTimeColumn";
            this.gStartTimeColumn.OptionsColumn.AllowEdit = false;
            this.gStartTimeColumn.Visible = true;
            this.gStartTimeColumn.VisibleIndex = 6;
            // 
            // gDaysColumn
            // 
            this.gDaysColumn.Caption = "单价";
            this.gDaysColumn.FieldName = "Price";
            this.gDaysColumn.Name = "gDaysColumn";
            this.gDaysColumn.OptionsColumn.AllowEdit = false;
            this.gDaysColumn.Visible = true;
            this.gDaysColumn.VisibleIndex = 5;
            // 
            // gOperationColumn
            // 
            this.gOperationColumn.Caption = "操作";
            this.gOperationColumn.ColumnEdit = this.repositoryItemOperationLink;
            this.gOperationColumn.FieldName = "Operation";
            this.gOperationColumn.Name = "Operation";
            this.gOperationColumn.OptionsColumn.AllowEdit = false;
            this.gOperationColumn.Visible = true;
            this.gOperationColumn.VisibleIndex = 14;
            // 
            // repositoryItemOperationLink
            // 
            this.repositoryItemOperationLink.AutoHeight = false;
            this.repositoryItemOperationLink.Caption = "日志";
            this.repositoryItemOperationLink.Name = "repositoryItemOperationLink";
            this.repositoryItemOperationLink.NullText = "操作";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(945, 443);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl5;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(925, 37);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridKeywordPageControl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(925, 386);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // tabKeywordRankPage
            // 
            this.tabKeywordRankPage.Controls.Add(this.keywordTab);
            this.tabKeywordRankPage.Name = "tabKeywordRankPage";
            this.tabKeywordRankPage.Size = new System.Drawing.Size(1111, 566);
            this.tabKeywordRankPage.Text = "排名查询";
            // 
            // keywordTab
            // 
            this.keywordTab.Location = new System.Drawing.Point(17, 15);
            this.keywordTab.Name = "keywordTab";
            this.keywordTab.SelectedTabPage = this.tabKeywordPage;
            this.keywordTab.Size = new System.Drawing.Size(1044, 508);
            this.keywordTab.TabIndex = 5;
            this.keywordTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabKeywordPage,
            this.tabKeywordResultPage});
            // 
            // tabKeywordPage
            // 
            this.tabKeywordPage.Controls.Add(this.groupControl2);
            this.tabKeywordPage.Controls.Add(this.groupControl1);
            this.tabKeywordPage.Name = "tabKeywordPage";
            this.tabKeywordPage.Size = new System.Drawing.Size(1038, 480);
            this.tabKeywordPage.Text = "查询";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.panelControl2);
            this.groupControl2.Controls.Add(this.lblNoWarning);
            this.groupControl2.Controls.Add(this.cbKeywordNotWarning);
            this.groupControl2.Controls.Add(this.lbkeywordRankInterval);
            this.groupControl2.Controls.Add(this.keywordInterval);
            this.groupControl2.Controls.Add(this.keywordRankInterval);
            this.groupControl2.Controls.Add(this.lbkeywordBaseUrl);
            this.groupControl2.Location = new System.Drawing.Point(41, 40);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(946, 398);
            this.groupControl2.TabIndex = 3;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.cbAutoKeywordRank);
            this.panelControl2.Controls.Add(this.lblKeywordInfo);
            this.panelControl2.Controls.Add(this.txtKeywordInfo);
            this.panelControl2.Location = new System.Drawing.Point(10, 73);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(406, 310);
            this.panelControl2.TabIndex = 14;
            this.panelControl2.Visible = false;
            // 
            // cbAutoKeywordRank
            // 
            this.cbAutoKeywordRank.AutoSize = true;
            this.cbAutoKeywordRank.Font = new System.Drawing.Font("宋体", 10F);
            this.cbAutoKeywordRank.ForeColor = System.Drawing.Color.Green;
            this.cbAutoKeywordRank.Location = new System.Drawing.Point(9, 5);
            this.cbAutoKeywordRank.Name = "cbAutoKeywordRank";
            this.cbAutoKeywordRank.Size = new System.Drawing.Size(395, 21);
            this.cbAutoKeywordRank.TabIndex = 15;
            this.cbAutoKeywordRank.Text = "批量检测（每行一个关键词或以“_”相连的记录）";
            this.cbAutoKeywordRank.UseVisualStyleBackColor = true;
            // 
            // lblKeywordInfo
            // 
            this.lblKeywordInfo.AllowHtmlString = true;
            this.lblKeywordInfo.Location = new System.Drawing.Point(3, 234);
            this.lblKeywordInfo.Name = "lblKeywordInfo";
            this.lblKeywordInfo.Size = new System.Drawing.Size(261, 60);
            this.lblKeywordInfo.TabIndex = 15;
            this.lblKeywordInfo.Text = "<font color=\"#FF0000\">每行一个关键词</font>";
            // 
            // txtKeywordInfo
            // 
            this.txtKeywordInfo.Location = new System.Drawing.Point(3, 30);
            this.txtKeywordInfo.Name = "txtKeywordInfo";
            this.txtKeywordInfo.Size = new System.Drawing.Size(392, 194);
            this.txtKeywordInfo.TabIndex = 13;
            // 
            // lblNoWarning
            // 
            this.lblNoWarning.AllowHtmlString = true;
            this.lblNoWarning.Location = new System.Drawing.Point(121, 52);
            this.lblNoWarning.Name = "lblNoWarning";
            this.lblNoWarning.Size = new System.Drawing.Size(266, 15);
            this.lblNoWarning.TabIndex = 12;
            this.lblNoWarning.Text = "<font color=\"#FF0000\">勾选后每行填写一个关键词</font>";
            // 
            // cbKeywordNotWarning
            // 
            this.cbKeywordNotWarning.AutoSize = true;
            this.cbKeywordNotWarning.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.cbKeywordNotWarning.ForeColor = System.Drawing.Color.Red;
            this.cbKeywordNotWarning.Location = new System.Drawing.Point(19, 49);
            this.cbKeywordNotWarning.Name = "cbKeywordNotWarning";
            this.cbKeywordNotWarning.Size = new System.Drawing.Size(102, 21);
            this.cbKeywordNotWarning.TabIndex = 11;
            this.cbKeywordNotWarning.Text = "多个关键词";
            this.cbKeywordNotWarning.UseVisualStyleBackColor = true;
            this.cbKeywordNotWarning.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // lbkeywordRankInterval
            // 
            this.lbkeywordRankInterval.Location = new System.Drawing.Point(19, 19);
            this.lbkeywordRankInterval.Name = "lbkeywordRankInterval";
            this.lbkeywordRankInterval.Size = new System.Drawing.Size(74, 14);
            this.lbkeywordRankInterval.TabIndex = 9;
            this.lbkeywordRankInterval.Text = "域名：";
            // 
            // keywordInterval
            // 
            this.keywordInterval.Location = new System.Drawing.Point(422, 13);
            this.keywordInterval.Name = "keywordInterval";
            this.keywordInterval.Size = new System.Drawing.Size(87, 27);
            this.keywordInterval.TabIndex = 2;
            this.keywordInterval.Text = "查询";
            this.keywordInterval.Click += new System.EventHandler(this.OnStartCheck);
            // 
            // keywordRankInterval
            // 
            this.keywordRankInterval.Location = new System.Drawing.Point(98, 16);
            this.keywordRankInterval.Name = "keywordRankInterval";
            this.keywordRankInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.keywordRankInterval.Size = new System.Drawing.Size(307, 21);
            this.keywordRankInterval.TabIndex = 1;
            this.keywordRankInterval.Click += new System.EventHandler(this.cboUrl_Enter);
            // 
            // lbkeywordBaseUrl
            // 
            this.lbkeywordBaseUrl.AllowHtmlString = true;
            this.lbkeywordBaseUrl.Appearance.Font = new System.Drawing.Font("宋体", 10F);
            this.lbkeywordBaseUrl.Location = new System.Drawing.Point(423, 50);
            this.lbkeywordBaseUrl.Name = "lbkeywordBaseUrl";
            this.lbkeywordBaseUrl.Size = new System.Drawing.Size(528, 391);
            this.lbkeywordBaseUrl.TabIndex = 3;
            this.lbkeywordBaseUrl.Text = resources.GetString("lbkeywordBaseUrl.Text");
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbKeywordByGroup);
            this.groupControl1.Controls.Add(this.lbNotLoadKeywordCount);
            this.groupControl1.Controls.Add(this.lbLoadMaxKeywordCount);
            this.groupControl1.Controls.Add(this.cbLogItemCheckedRank);
            this.groupControl1.Controls.Add(this.lbKeywordTaskPageMessage);
            this.groupControl1.Controls.Add(this.lbKeywordEngineMessage);
            this.groupControl1.Controls.Add(this.progressBarControl1);
            this.groupControl1.Controls.Add(this.btnSearchEngine);
            this.groupControl1.Controls.Add(this.btnStopKeywordRank);
            this.groupControl1.Controls.Add(this.lbKeywordTaskPage);
            this.groupControl1.Controls.Add(this.lbKeywordEngine);
            this.groupControl1.Controls.Add(this.gridKeywordControl);
            this.groupControl1.Location = new System.Drawing.Point(140, 18);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(984, 497);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Visible = false;
            // 
            // cbKeywordByGroup
            // 
            this.cbKeywordByGroup.Location = new System.Drawing.Point(859, 377);
            this.cbKeywordByGroup.Name = "cbKeywordByGroup";
            this.cbKeywordByGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbKeywordByGroup.Properties.Appearance.Options.UseBackColor = true;
            this.cbKeywordByGroup.Properties.Caption = "全选";
            this.cbKeywordByGroup.Size = new System.Drawing.Size(74, 19);
            this.cbKeywordByGroup.TabIndex = 12;
            this.cbKeywordByGroup.CheckedChanged += new System.EventHandler(this.btnSelectAll_CheckedChanged);
            // 
            // lbNotLoadKeywordCount
            // 
            this.lbNotLoadKeywordCount.AllowHtmlString = true;
            this.lbNotLoadKeywordCount.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.lbNotLoadKeywordCount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbNotLoadKeywordCount.Location = new System.Drawing.Point(18, 33);
            this.lbNotLoadKeywordCount.Name = "lbNotLoadKeywordCount";
            this.lbNotLoadKeywordCount.Size = new System.Drawing.Size(682, 20);
            this.lbNotLoadKeywordCount.TabIndex = 10;
            this.lbNotLoadKeywordCount.Text = "排名查询时：超过<font color=\"#FF0000\">　　</font>次无结果或大于<font color=\"#FF0000\">　　</font>次排名不成功时，<font color=\"#" +
                "FF0000\">暂停任务并提示</font>";
            // 
            // lbLoadMaxKeywordCount
            // 
            this.lbLoadMaxKeywordCount.AllowHtmlString = true;
            this.lbLoadMaxKeywordCount.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.lbLoadMaxKeywordCount.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbLoadMaxKeywordCount.Location = new System.Drawing.Point(15, 432);
            this.lbLoadMaxKeywordCount.Name = "lbLoadMaxKeywordCount";
            this.lbLoadMaxKeywordCount.Size = new System.Drawing.Size(818, 20);
            this.lbLoadMaxKeywordCount.TabIndex = 9;
            this.lbLoadMaxKeywordCount.Text = "排名查询时：超过<font color=\"#FF0000\">　　</font>次无结果，<font color=\"#FF0000\">暂停任务并提示</font>";
            // 
            // cbLogItemCheckedRank
            // 
            this.cbLogItemCheckedRank.Location = new System.Drawing.Point(887, 450);
            this.cbLogItemCheckedRank.Name = "cbLogItemCheckedRank";
            this.cbLogItemCheckedRank.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbLogItemCheckedRank.Properties.Appearance.Options.UseBackColor = true;
            this.cbLogItemCheckedRank.Properties.Caption = "";
            this.cbLogItemCheckedRank.Size = new System.Drawing.Size(28, 19);
            this.cbLogItemCheckedRank.TabIndex = 8;
            this.cbLogItemCheckedRank.Visible = false;
            // 
            // lbKeywordTaskPageMessage
            // 
            this.lbKeywordTaskPageMessage.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.lbKeywordTaskPageMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbKeywordTaskPageMessage.Location = new System.Drawing.Point(91, 407);
            this.lbKeywordTaskPageMessage.Name = "lbKeywordTaskPageMessage";
            this.lbKeywordTaskPageMessage.Size = new System.Drawing.Size(9, 19);
            this.lbKeywordTaskPageMessage.TabIndex = 7;
            this.lbKeywordTaskPageMessage.Text = "无";
            // 
            // lbKeywordEngineMessage
            // 
            this.lbKeywordEngineMessage.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.lbKeywordEngineMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbKeywordEngineMessage.Location = new System.Drawing.Point(91, 382);
            this.lbKeywordEngineMessage.Name = "lbKeywordEngineMessage";
            this.lbKeywordEngineMessage.Size = new System.Drawing.Size(9, 19);
            this.lbKeywordEngineMessage.TabIndex = 6;
            this.lbKeywordEngineMessage.Text = "无";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(14, 5);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.Step = 1;
            this.progressBarControl1.Size = new System.Drawing.Size(919, 24);
            this.progressBarControl1.TabIndex = 5;
            // 
            // btnSearchEngine
            // 
            this.btnSearchEngine.Location = new System.Drawing.Point(753, 402);
            this.btnSearchEngine.Name = "btnSearchEngine";
            this.btnSearchEngine.Size = new System.Drawing.Size(87, 27);
            this.btnSearchEngine.TabIndex = 4;
            this.btnSearchEngine.Text = "批量托管";
            this.btnSearchEngine.Click += new System.EventHandler(this.btnDelegate_Click);
            // 
            // btnStopKeywordRank
            // 
            this.btnStopKeywordRank.Location = new System.Drawing.Point(846, 402);
            this.btnStopKeywordRank.Name = "btnStopKeywordRank";
            this.btnStopKeywordRank.Size = new System.Drawing.Size(87, 27);
            this.btnStopKeywordRank.TabIndex = 3;
            this.btnStopKeywordRank.Text = "停止";
            this.btnStopKeywordRank.Click += new System.EventHandler(this.OnBackToEdit);
            // 
            // lbKeywordTaskPage
            // 
            this.lbKeywordTaskPage.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.lbKeywordTaskPage.Location = new System.Drawing.Point(15, 407);
            this.lbKeywordTaskPage.Name = "lbKeywordTaskPage";
            this.lbKeywordTaskPage.Size = new System.Drawing.Size(70, 19);
            this.lbKeywordTaskPage.TabIndex = 2;
            this.lbKeywordTaskPage.Text = "账户余额：";
            // 
            // lbKeywordEngine
            // 
            this.lbKeywordEngine.Appearance.Font = new System.Drawing.Font("宋体", 12F);
            this.lbKeywordEngine.Location = new System.Drawing.Point(15, 382);
            this.lbKeywordEngine.Name = "lbKeywordEngine";
            this.lbKeywordEngine.Size = new System.Drawing.Size(70, 19);
            this.lbKeywordEngine.TabIndex = 1;
            this.lbKeywordEngine.Text = "当前状态：";
            // 
            // tabKeywordResultPage
            // 
            this.tabKeywordResultPage.Controls.Add(this.layoutControl1);
            this.tabKeywordResultPage.Name = "tabKeywordResultPage";
            this.tabKeywordResultPage.Size = new System.Drawing.Size(1038, 480);
            this.tabKeywordResultPage.Text = "托管关键词";
            // 
            // tbContent
            // 
            this.tbContent.Location = new System.Drawing.Point(0, 0);
            this.tbContent.Name = "tbContent";
            this.tbContent.SelectedTabPage = this.tabKeywordRankPage;
            this.tbContent.Size = new System.Drawing.Size(1117, 594);
            this.tbContent.TabIndex = 0;
            this.tbContent.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabKeywordRankPage,
            this.tabLocalResultPage,
            this.tabNoticePage,
            this.tabHistoryPage,
            this.tabPageFindLocal});
            this.tbContent.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.tabControl_SelectedPageChanging);
            // 
            // tabLocalResultPage
            // 
            this.tabLocalResultPage.Controls.Add(this.tbResultPage);
            this.tabLocalResultPage.Name = "tabLocalResultPage";
            this.tabLocalResultPage.Size = new System.Drawing.Size(1111, 566);
            this.tabLocalResultPage.Text = "关键词报价";
            // 
            // tbResultPage
            // 
            this.tbResultPage.Location = new System.Drawing.Point(29, 15);
            this.tbResultPage.Name = "tbResultPage";
            this.tbResultPage.SelectedTabPage = this.tabResult;
            this.tbResultPage.Size = new System.Drawing.Size(933, 366);
            this.tbResultPage.TabIndex = 21;
            this.tbResultPage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabResult,
            this.tabPage2});
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.panelControl15);
            this.tabResult.Controls.Add(this.panelControl3);
            this.tabResult.Name = "tabResult";
            this.tabResult.Size = new System.Drawing.Size(927, 338);
            this.tabResult.Text = "报价";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.cbxIgnoreNetCafe);
            this.panelControl3.Controls.Add(this.lbLocalKeywordTip);
            this.panelControl3.Controls.Add(this.lbLocalKeywordHelp);
            this.panelControl3.Controls.Add(this.txtLocalKeywords);
            this.panelControl3.Controls.Add(this.btnAddLocalKeywords);
            this.panelControl3.Location = new System.Drawing.Point(35, 36);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(816, 260);
            this.panelControl3.TabIndex = 1;
            // 
            // cbxIgnoreNetCafe
            // 
            this.cbxIgnoreNetCafe.AutoSize = true;
            this.cbxIgnoreNetCafe.ForeColor = System.Drawing.Color.Red;
            this.cbxIgnoreNetCafe.Location = new System.Drawing.Point(502, 18);
            this.cbxIgnoreNetCafe.Name = "cbxIgnoreNetCafe";
            this.cbxIgnoreNetCafe.Size = new System.Drawing.Size(86, 18);
            this.cbxIgnoreNetCafe.TabIndex = 19;
            this.cbxIgnoreNetCafe.Text = "相关词";
            this.cbxIgnoreNetCafe.UseVisualStyleBackColor = true;
            this.cbxIgnoreNetCafe.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lbLocalKeywordTip
            // 
            this.lbLocalKeywordTip.AllowHtmlString = true;
            this.lbLocalKeywordTip.Location = new System.Drawing.Point(15, 22);
            this.lbLocalKeywordTip.Name = "lbLocalKeywordTip";
            this.lbLocalKeywordTip.Size = new System.Drawing.Size(216, 15);
            this.lbLocalKeywordTip.TabIndex = 18;
            this.lbLocalKeywordTip.Text = "<font color=\"#FF0000\">请输入关键词，每行一个</font>";
            // 
            // lbLocalKeywordHelp
            // 
            this.lbLocalKeywordHelp.AllowHtmlString = true;
            this.lbLocalKeywordHelp.Appearance.Font = new System.Drawing.Font("宋体", 11F);
            this.lbLocalKeywordHelp.Location = new System.Drawing.Point(502, 57);
            this.lbLocalKeywordHelp.Name = "lbLocalKeywordHelp";
            this.lbLocalKeywordHelp.Size = new System.Drawing.Size(407, 162);
            this.lbLocalKeywordHelp.TabIndex = 16;
            this.lbLocalKeywordHelp.Text = "按百度指数为关键词报价";
            // 
            // txtLocalKeywords
            // 
            this.txtLocalKeywords.Location = new System.Drawing.Point(15, 55);
            this.txtLocalKeywords.Name = "txtLocalKeywords";
            this.txtLocalKeywords.Size = new System.Drawing.Size(469, 249);
            this.txtLocalKeywords.TabIndex = 3;
            // 
            // btnAddLocalKeywords
            // 
            this.btnAddLocalKeywords.Location = new System.Drawing.Point(409, 15);
            this.btnAddLocalKeywords.Name = "btnAddLocalKeywords";
            this.btnAddLocalKeywords.Size = new System.Drawing.Size(75, 23);
            this.btnAddLocalKeywords.TabIndex = 2;
            this.btnAddLocalKeywords.Text = "添加";
            this.btnAddLocalKeywords.Click += new System.EventHandler(this.btnGetKeyWords_Click);
            // 
            // panelControl15
            // 
            this.panelControl15.Controls.Add(this.lbRemark);
            this.panelControl15.Controls.Add(this.lbLocalStatusMessage);
            this.panelControl15.Controls.Add(this.lbLocalStatus);
            this.panelControl15.Controls.Add(this.lbCount);
            this.panelControl15.Controls.Add(this.txtCount);
            this.panelControl15.Controls.Add(this.lbDays);
            this.panelControl15.Controls.Add(this.txtDays);
            this.panelControl15.Controls.Add(this.lbArea);
            this.panelControl15.Controls.Add(this.txtArea);
            this.panelControl15.Controls.Add(this.lbSearchEngine);
            this.panelControl15.Controls.Add(this.txtSearchEngine);
            this.panelControl15.Controls.Add(this.lbKeyword);
            this.panelControl15.Controls.Add(this.txtKeyword);
            this.panelControl15.Controls.Add(this.btnCheckUrl);
            this.panelControl15.Controls.Add(this.lbUrl);
            this.panelControl15.Controls.Add(this.lbContact);
            this.panelControl15.Controls.Add(this.lbNumber);
            this.panelControl15.Controls.Add(this.txtUrl);
            this.panelControl15.Controls.Add(this.txtContact);
            this.panelControl15.Controls.Add(this.txtNumber);
            this.panelControl15.Controls.Add(this.btnStopLocalRank);
            this.panelControl15.Controls.Add(this.lbLocalRankHelp);
            this.panelControl15.Controls.Add(this.btnManualAdd);
            this.panelControl15.Controls.Add(this.progressBarLocal);
            this.panelControl15.Controls.Add(this.btnStartLocalRank);
            this.panelControl15.Controls.Add(this.gridLocalResultKeywordControl);
            this.panelControl15.Controls.Add(this.txtRemark);
            this.panelControl15.Location = new System.Drawing.Point(83, 20);
            this.panelControl15.Name = "panelControl15";
            this.panelControl15.Size = new System.Drawing.Size(969, 452);
            this.panelControl15.TabIndex = 2;
            this.panelControl15.Visible = false;
            // 
            // lbRemark
            // 
            this.lbRemark.AllowHtmlString = true;
            this.lbRemark.Location = new System.Drawing.Point(618, 282);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(52, 15);
            this.lbRemark.TabIndex = 39;
            this.lbRemark.Text = "备注：";
            // 
            // lbLocalStatusMessage
            // 
            this.lbLocalStatusMessage.AllowHtmlString = true;
            this.lbLocalStatusMessage.Appearance.Font = new System.Drawing.Font("宋体", 11F);
            this.lbLocalStatusMessage.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbLocalStatusMessage.Location = new System.Drawing.Point(682, 348);
            this.lbLocalStatusMessage.Name = "lbLocalStatusMessage";
            this.lbLocalStatusMessage.Size = new System.Drawing.Size(8, 18);
            this.lbLocalStatusMessage.TabIndex = 38;
            this.lbLocalStatusMessage.Text = "无";
            // 
            // lbLocalStatus
            // 
            this.lbLocalStatus.AllowHtmlString = true;
            this.lbLocalStatus.Appearance.Font = new System.Drawing.Font("宋体", 11F);
            this.lbLocalStatus.Location = new System.Drawing.Point(605, 348);
            this.lbLocalStatus.Name = "lbLocalStatus";
            this.lbLocalStatus.Size = new System.Drawing.Size(65, 18);
            this.lbLocalStatus.TabIndex = 37;
            this.lbLocalStatus.Text = "合计：";
            // 
            // lbCount
            // 
            this.lbCount.AllowHtmlString = true;
            this.lbCount.Location = new System.Drawing.Point(618, 225);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(52, 15);
            this.lbCount.TabIndex = 35;
            this.lbCount.Text = "结算方式：";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(682, 222);
            this.txtCount.Name = "txtCount";
            this.txtCount.Properties.Mask.EditMask = "\\d{1,5}";
            this.txtCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCount.Size = new System.Drawing.Size(183, 21);
            this.txtCount.TabIndex = 34;
            // 
            // lbDays
            // 
            this.lbDays.AllowHtmlString = true;
            this.lbDays.Location = new System.Drawing.Point(624, 198);
            this.lbDays.Name = "lbDays";
            this.lbDays.Size = new System.Drawing.Size(46, 15);
            this.lbDays.TabIndex = 33;
            this.lbDays.Text = "工程规模：";
            // 
            // txtDays
            // 
            this.txtDays.Location = new System.Drawing.Point(682, 195);
            this.txtDays.Name = "txtDays";
            this.txtDays.Properties.Mask.EditMask = "\\d{1,3}";
            this.txtDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDays.Size = new System.Drawing.Size(183, 21);
            this.txtDays.TabIndex = 32;
            // 
            // lbArea
            // 
            this.lbArea.AllowHtmlString = true;
            this.lbArea.Location = new System.Drawing.Point(618, 171);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(52, 15);
            this.lbArea.TabIndex = 31;
            this.lbArea.Text = "招商类型：";
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(682, 168);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(183, 21);
            this.txtArea.TabIndex = 30;
            // 
            // lbSearchEngine
            // 
            this.lbSearchEngine.AllowHtmlString = true;
            this.lbSearchEngine.Location = new System.Drawing.Point(618, 144);
            this.lbSearchEngine.Name = "lbSearchEngine";
            this.lbSearchEngine.Size = new System.Drawing.Size(52, 15);
            this.lbSearchEngine.TabIndex = 29;
            this.lbSearchEngine.Text = "手机号码：";
            // 
            // txtSearchEngine
            // 
            this.txtSearchEngine.Location = new System.Drawing.Point(682, 141);
            this.txtSearchEngine.Name = "txtSearchEngine";
            this.txtSearchEngine.Size = new System.Drawing.Size(183, 21);
            this.txtSearchEngine.TabIndex = 28;
            // 
            // lbKeyword
            // 
            this.lbKeyword.AllowHtmlString = true;
            this.lbKeyword.Location = new System.Drawing.Point(618, 117);
            this.lbKeyword.Name = "lbKeyword";
            this.lbKeyword.Size = new System.Drawing.Size(52, 15);
            this.lbKeyword.TabIndex = 27;
            this.lbKeyword.Text = "关键词：";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(682, 114);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(183, 21);
            this.txtKeyword.TabIndex = 26;
            // 
            // btnCheckUrl
            // 
            this.btnCheckUrl.Location = new System.Drawing.Point(871, 85);
            this.btnCheckUrl.Name = "btnCheckUrl";
            this.btnCheckUrl.Size = new System.Drawing.Size(75, 23);
            this.btnCheckUrl.TabIndex = 25;
            this.btnCheckUrl.Text = "FTP检测";
            this.btnCheckUrl.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lbUrl
            // 
            this.lbUrl.AllowHtmlString = true;
            this.lbUrl.Location = new System.Drawing.Point(621, 89);
            this.lbUrl.Name = "lbUrl";
            this.lbUrl.Size = new System.Drawing.Size(49, 15);
            this.lbUrl.TabIndex = 24;
            this.lbUrl.Text = "前一页URL：";
            // 
            // lbContact
            // 
            this.lbContact.AllowHtmlString = true;
            this.lbContact.Location = new System.Drawing.Point(621, 62);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new System.Drawing.Size(49, 15);
            this.lbContact.TabIndex = 23;
            this.lbContact.Text = "联系人：";
            // 
            // lbNumber
            // 
            this.lbNumber.AllowHtmlString = true;
            this.lbNumber.Location = new System.Drawing.Point(621, 37);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(49, 15);
            this.lbNumber.TabIndex = 22;
            this.lbNumber.Text = "工程名称：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(682, 87);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(183, 21);
            this.txtUrl.TabIndex = 21;
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(682, 60);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(183, 21);
            this.txtContact.TabIndex = 20;
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(682, 34);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Properties.Mask.EditMask = "000000";
            this.txtNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtNumber.Size = new System.Drawing.Size(183, 21);
            this.txtNumber.TabIndex = 19;
            // 
            // btnStopLocalRank
            // 
            this.btnStopLocalRank.Enabled = false;
            this.btnStopLocalRank.Location = new System.Drawing.Point(871, 343);
            this.btnStopLocalRank.Name = "btnStopLocalRank";
            this.btnStopLocalRank.Size = new System.Drawing.Size(75, 23);
            this.btnStopLocalRank.TabIndex = 18;
            this.btnStopLocalRank.Text = "排名恢复";
            this.btnStopLocalRank.Click += new System.EventHandler(this.btnRecover_Click);
            // 
            // lbLocalRankHelp
            // 
            this.lbLocalRankHelp.AllowHtmlString = true;
            this.lbLocalRankHelp.Appearance.Font = new System.Drawing.Font("宋体", 11F);
            this.lbLocalRankHelp.Location = new System.Drawing.Point(16, 372);
            this.lbLocalRankHelp.Name = "lbLocalRankHelp";
            this.lbLocalRankHelp.Size = new System.Drawing.Size(458, 72);
            this.lbLocalRankHelp.TabIndex = 17;
            this.lbLocalRankHelp.Text = resources.GetString("lbLocalRankHelp.Text");
            // 
            // btnManualAdd
            // 
            this.btnManualAdd.Location = new System.Drawing.Point(16, 343);
            this.btnManualAdd.Name = "btnManualAdd";
            this.btnManualAdd.Size = new System.Drawing.Size(75, 23);
            this.btnManualAdd.TabIndex = 7;
            this.btnManualAdd.Text = "导出";
            this.btnManualAdd.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // progressBarLocal
            // 
            this.progressBarLocal.Location = new System.Drawing.Point(16, 7);
            this.progressBarLocal.Name = "progressBarLocal";
            this.progressBarLocal.Properties.Step = 1;
            this.progressBarLocal.Size = new System.Drawing.Size(576, 24);
            this.progressBarLocal.TabIndex = 6;
            // 
            // btnStartLocalRank
            // 
            this.btnStartLocalRank.Location = new System.Drawing.Point(517, 343);
            this.btnStartLocalRank.Name = "btnStartLocalRank";
            this.btnStartLocalRank.Size = new System.Drawing.Size(75, 23);
            this.btnStartLocalRank.TabIndex = 1;
            this.btnStartLocalRank.Text = "返回";
            this.btnStartLocalRank.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gridLocalResultKeywordControl
            // 
            this.gridLocalResultKeywordControl.DataSource = this.localResultBindingSource;
            this.gridLocalResultKeywordControl.Location = new System.Drawing.Point(16, 37);
            this.gridLocalResultKeywordControl.MainView = this.gridLocalResultKeywordView;
            this.gridLocalResultKeywordControl.Name = "gridLocalResultKeywordControl";
            this.gridLocalResultKeywordControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLink,
            this.repositoryItemLocalCheck});
            this.gridLocalResultKeywordControl.Size = new System.Drawing.Size(576, 300);
            this.gridLocalResultKeywordControl.TabIndex = 0;
            this.gridLocalResultKeywordControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridLocalResultKeywordView});
            // 
            // gridLocalResultKeywordView
            // 
            this.gridLocalResultKeywordView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gLocalSearchKeyword,
            this.gLocalPcResult,
            this.gLocalYesterdayResult,
            this.gLocalSearchEngineResult,
            this.gLocalQuickResult,
            this.gLocalResultDestUrl,
            this.gLocalChangeResult,
            this.gLocalBestRankResult,
            this.gLocalCheckColumn});
            this.gridLocalResultKeywordView.GridControl = this.gridLocalResultKeywordControl;
            this.gridLocalResultKeywordView.IndicatorWidth = 35;
            this.gridLocalResultKeywordView.Name = "gridLocalResultKeywordView";
            this.gridLocalResultKeywordView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridLocalResultKeywordView.OptionsView.EnableAppearanceOddRow = true;
            this.gridLocalResultKeywordView.OptionsView.ShowGroupPanel = false;
            this.gridLocalResultKeywordView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvModel_RowCellClick);
            this.gridLocalResultKeywordView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            // 
            // gLocalSearchKeyword
            // 
            this.gLocalSearchKeyword.Caption = "关键词";
            this.gLocalSearchKeyword.FieldName = "KeyWord";
            this.gLocalSearchKeyword.Name = "gLocalSearchKeyword";
            this.gLocalSearchKeyword.OptionsColumn.AllowEdit = false;
            this.gLocalSearchKeyword.Visible = true;
            this.gLocalSearchKeyword.VisibleIndex = 1;
            this.gLocalSearchKeyword.Width = 81;
            // 
            // gLocalPcResult
            // 
            this.gLocalPcResult.AppearanceCell.Options.UseTextOptions = true;
            this.gLocalPcResult.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gLocalPcResult.Caption = "百度E";
            this.gLocalPcResult.FieldName = "BaiduE";
            this.gLocalPcResult.Name = "gLocalPcResult";
            this.gLocalPcResult.OptionsColumn.AllowEdit = false;
            this.gLocalPcResult.Visible = true;
            this.gLocalPcResult.VisibleIndex = 2;
            this.gLocalPcResult.Width = 81;
            // 
            // gLocalYesterdayResult
            // 
            this.gLocalYesterdayResult.AppearanceCell.Options.UseTextOptions = true;
            this.gLocalYesterdayResult.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gLocalYesterdayResult.Caption = "竞争数";
            this.gLocalYesterdayResult.FieldName = "Competitor";
            this.gLocalYesterdayResult.Name = "gLocalYesterdayResult";
            this.gLocalYesterdayResult.OptionsColumn.AllowEdit = false;
            this.gLocalYesterdayResult.Visible = true;
            this.gLocalYesterdayResult.VisibleIndex = 3;
            this.gLocalYesterdayResult.Width = 81;
            // 
            // gLocalSearchEngineResult
            // 
            this.gLocalSearchEngineResult.AppearanceCell.Options.UseTextOptions = true;
            this.gLocalSearchEngineResult.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gLocalSearchEngineResult.Caption = "百度指数";
            this.gLocalSearchEngineResult.ColumnEdit = this.repositoryItemSearchLink;
            this.gLocalSearchEngineResult.FieldName = "BaiduIndex";
            this.gLocalSearchEngineResult.Name = "gLocalSearchEngineResult";
            this.gLocalSearchEngineResult.OptionsColumn.AllowEdit = false;
            this.gLocalSearchEngineResult.Visible = true;
            this.gLocalSearchEngineResult.VisibleIndex = 4;
            this.gLocalSearchEngineResult.Width = 81;
            // 
            // repositoryItemSearchLink
            // 
            this.repositoryItemSearchLink.AutoHeight = false;
            this.repositoryItemSearchLink.Name = "repositoryItemSearchLink";
            // 
            // gLocalQuickResult
            // 
            this.gLocalQuickResult.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.gLocalQuickResult.AppearanceCell.Options.UseForeColor = true;
            this.gLocalQuickResult.AppearanceCell.Options.UseTextOptions = true;
            this.gLocalQuickResult.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gLocalQuickResult.Caption = "价格";
            this.gLocalQuickResult.FieldName = "Price";
            this.gLocalQuickResult.Name = "gLocalQuickResult";
            this.gLocalQuickResult.OptionsColumn.AllowEdit = false;
            this.gLocalQuickResult.Visible = true;
            this.gLocalQuickResult.VisibleIndex = 5;
            this.gLocalQuickResult.Width = 81;
            // 
            // gLocalResultDestUrl
            // 
            this.gLocalResultDestUrl.Caption = "URL";
            this.gLocalResultDestUrl.FieldName = "DestUrl";
            this.gLocalResultDestUrl.Name = "gLocalResultDestUrl";
            this.gLocalResultDestUrl.OptionsColumn.AllowEdit = false;
            // 
            // gLocalChangeResult
            // 
            this.gLocalChangeResult.Caption = "排名变化";
            this.gLocalChangeResult.FieldName = "RankChange";
            this.gLocalChangeResult.Name = "gLocalChangeResult";
            this.gLocalChangeResult.OptionsColumn.AllowEdit = false;
            this.gLocalChangeResult.Visible = true;
            this.gLocalChangeResult.VisibleIndex = 6;
            this.gLocalChangeResult.Width = 90;
            // 
            // gLocalBestRankResult
            // 
            this.gLocalBestRankResult.Caption = "搜索链接";
            this.gLocalBestRankResult.FieldName = "SearchUrl";
            this.gLocalBestRankResult.Name = "gLocalBestRankResult";
            // 
            // gLocalCheckColumn
            // 
            this.gLocalCheckColumn.Caption = "选择";
            this.gLocalCheckColumn.ColumnEdit = this.repositoryItemLocalCheck;
            this.gLocalCheckColumn.FieldName = "IsSelect";
            this.gLocalCheckColumn.Name = "gLocalCheckColumn";
            this.gLocalCheckColumn.Visible = true;
            this.gLocalCheckColumn.VisibleIndex = 0;
            this.gLocalCheckColumn.Width = 35;
            // 
            // repositoryItemLocalCheck
            // 
            this.repositoryItemLocalCheck.AutoHeight = false;
            this.repositoryItemLocalCheck.Name = "repositoryItemLocalCheck";
            this.repositoryItemLocalCheck.CheckStateChanged += new System.EventHandler(this.chkBuy_CheckedChanged);
            // 
            // txtRemark
            // 
            this.txtRemark.EditValue = "";
            this.txtRemark.Location = new System.Drawing.Point(682, 249);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(183, 88);
            this.txtRemark.TabIndex = 36;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelLocalRank);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(927, 338);
            this.tabPage2.Text = "排名恢复";
            // 
            // panelLocalRank
            // 
            this.panelLocalRank.Controls.Add(this.gridLocalRankControl);
            this.panelLocalRank.Controls.Add(this.lbLocalRankTip);
            this.panelLocalRank.Controls.Add(this.btnRefreshLocalRank);
            this.panelLocalRank.Location = new System.Drawing.Point(63, 15);
            this.panelLocalRank.Name = "panelLocalRank";
            this.panelLocalRank.Size = new System.Drawing.Size(697, 408);
            this.panelLocalRank.TabIndex = 20;
            // 
            // gridLocalRankControl
            // 
            this.gridLocalRankControl.Location = new System.Drawing.Point(15, 53);
            this.gridLocalRankControl.MainView = this.gridLocalRankView;
            this.gridLocalRankControl.Name = "gridLocalRankControl";
            this.gridLocalRankControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLocalRankLink,
            this.repositoryItemLocalRankCheck});
            this.gridLocalRankControl.Size = new System.Drawing.Size(576, 300);
            this.gridLocalRankControl.TabIndex = 19;
            this.gridLocalRankControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridLocalRankView});
            // 
            // gridLocalRankView
            // 
            this.gridLocalRankView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gLocalRankKeyword,
            this.gLocalRankQuick,
            this.gLocalRankCount,
            this.gLocalRankTime,
            this.gLocalRankArea,
            this.gLocalRankInfo,
            this.gLocalRankUrl});
            this.gridLocalRankView.GridControl = this.gridLocalRankControl;
            this.gridLocalRankView.IndicatorWidth = 35;
            this.gridLocalRankView.Name = "gridLocalRankView";
            this.gridLocalRankView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridLocalRankView.OptionsView.EnableAppearanceOddRow = true;
            this.gridLocalRankView.OptionsView.ShowGroupPanel = false;
            this.gridLocalRankView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            this.gridLocalRankView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvNoRank_CustomUnboundColumnData);
            // 
            // gLocalRankKeyword
            // 
            this.gLocalRankKeyword.Caption = "关键词";
            this.gLocalRankKeyword.FieldName = "Keyword";
            this.gLocalRankKeyword.Name = "gLocalRankKeyword";
            this.gLocalRankKeyword.OptionsColumn.AllowEdit = false;
            this.gLocalRankKeyword.Visible = true;
            this.gLocalRankKeyword.VisibleIndex = 0;
            this.gLocalRankKeyword.Width = 81;
            // 
            // gLocalRankQuick
            // 
            this.gLocalRankQuick.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.gLocalRankQuick.AppearanceCell.Options.UseForeColor = true;
            this.gLocalRankQuick.AppearanceCell.Options.UseTextOptions = true;
            this.gLocalRankQuick.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gLocalRankQuick.Caption = "当前排名";
            this.gLocalRankQuick.FieldName = "CurrentRank";
            this.gLocalRankQuick.Name = "gLocalRankQuick";
            this.gLocalRankQuick.OptionsColumn.AllowEdit = false;
            this.gLocalRankQuick.Visible = true;
            this.gLocalRankQuick.VisibleIndex = 3;
            this.gLocalRankQuick.Width = 81;
            // 
            // gLocalRankCount
            // 
            this.gLocalRankCount.Caption = "价格";
            this.gLocalRankCount.FieldName = "Price";
            this.gLocalRankCount.Name = "gLocalRankCount";
            this.gLocalRankCount.OptionsColumn.AllowEdit = false;
            this.gLocalRankCount.Visible = true;
            this.gLocalRankCount.VisibleIndex = 1;
            this.gLocalRankCount.Width = 90;
            // 
            // gLocalRankTime
            // 
            this.gLocalRankTime.Caption = "达标标准";
            this.gLocalRankTime.FieldName = "Standard";
            this.gLocalRankTime.Name = "gLocalRankTime";
            this.gLocalRankTime.OptionsColumn.AllowEdit = false;
            this.gLocalRankTime.Visible = true;
            this.gLocalRankTime.VisibleIndex = 2;
            // 
            // gLocalRankArea
            // 
            this.gLocalRankArea.Caption = "达标时间";
            this.gLocalRankArea.FieldName = "AreaInfo";
            this.gLocalRankArea.Name = "AreaInfo";
            this.gLocalRankArea.OptionsColumn.AllowEdit = false;
            this.gLocalRankArea.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gLocalRankArea.Visible = true;
            this.gLocalRankArea.VisibleIndex = 4;
            // 
            // gLocalRankInfo
            // 
            this.gLocalRankInfo.Caption = "状态";
            this.gLocalRankInfo.FieldName = "RankDetail";
            this.gLocalRankInfo.Name = "RankDetail";
            this.gLocalRankInfo.OptionsColumn.AllowEdit = false;
            this.gLocalRankInfo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gLocalRankInfo.Visible = true;
            this.gLocalRankInfo.VisibleIndex = 6;
            // 
            // gLocalRankUrl
            // 
            this.gLocalRankUrl.Caption = "URL";
            this.gLocalRankUrl.FieldName = "Url";
            this.gLocalRankUrl.Name = "gLocalRankUrl";
            this.gLocalRankUrl.OptionsColumn.AllowEdit = false;
            this.gLocalRankUrl.Visible = true;
            this.gLocalRankUrl.VisibleIndex = 5;
            // 
            // repositoryItemLocalRankLink
            // 
            this.repositoryItemLocalRankLink.AutoHeight = false;
            this.repositoryItemLocalRankLink.Name = "repositoryItemLocalRankLink";
            // 
            // repositoryItemLocalRankCheck
            // 
            this.repositoryItemLocalRankCheck.AutoHeight = false;
            this.repositoryItemLocalRankCheck.Name = "repositoryItemLocalRankCheck";
            // 
            // lbLocalRankTip
            // 
            this.lbLocalRankTip.AllowHtmlString = true;
            this.lbLocalRankTip.Location = new System.Drawing.Point(15, 22);
            this.lbLocalRankTip.Name = "lbLocalRankTip";
            this.lbLocalRankTip.Size = new System.Drawing.Size(228, 15);
            this.lbLocalRankTip.TabIndex = 18;
            this.lbLocalRankTip.Text = "<font color=\"#FF0000\">排名恢复记录</font>";
            // 
            // btnRefreshLocalRank
            // 
            this.btnRefreshLocalRank.Location = new System.Drawing.Point(516, 19);
            this.btnRefreshLocalRank.Name = "btnRefreshLocalRank";
            this.btnRefreshLocalRank.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshLocalRank.TabIndex = 2;
            this.btnRefreshLocalRank.Text = "更新";
            this.btnRefreshLocalRank.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tabNoticePage
            // 
            this.tabNoticePage.Controls.Add(this.lbNotice);
            this.tabNoticePage.Name = "tabNoticePage";
            this.tabNoticePage.Size = new System.Drawing.Size(1111, 566);
            this.tabNoticePage.Text = "公告";
            // 
            // lbNotice
            // 
            this.lbNotice.Appearance.Font = new System.Drawing.Font("宋体", 15F);
            this.lbNotice.Location = new System.Drawing.Point(14, 21);
            this.lbNotice.Name = "lbNotice";
            this.lbNotice.Size = new System.Drawing.Size(545, 72);
            this.lbNotice.TabIndex = 16;
            this.lbNotice.Text = "该功能暂未开放，敬请期待！";
            // 
            // tabHistoryPage
            // 
            this.tabHistoryPage.Controls.Add(this.lbHistoryHelp);
            this.tabHistoryPage.Controls.Add(this.btnHistoryExport);
            this.tabHistoryPage.Controls.Add(this.gridHistoryControl);
            this.tabHistoryPage.Controls.Add(this.txtHistorySearch);
            this.tabHistoryPage.Controls.Add(this.btnHistorySearch);
            this.tabHistoryPage.Name = "tabHistoryPage";
            this.tabHistoryPage.Size = new System.Drawing.Size(1111, 566);
            this.tabHistoryPage.Text = "超级收录";
            // 
            // lbHistoryHelp
            // 
            this.lbHistoryHelp.AllowHtmlString = true;
            this.lbHistoryHelp.Appearance.Font = new System.Drawing.Font("宋体", 14F);
            this.lbHistoryHelp.Location = new System.Drawing.Point(19, 363);
            this.lbHistoryHelp.Name = "lbHistoryHelp";
            this.lbHistoryHelp.Size = new System.Drawing.Size(727, 92);
            this.lbHistoryHelp.TabIndex = 4;
            this.lbHistoryHelp.Text = "输入网页地址后点击提交（余额需100元以上），点击“查看”检查收录状态";
            // 
            // btnHistoryExport
            // 
            this.btnHistoryExport.Location = new System.Drawing.Point(536, 14);
            this.btnHistoryExport.Name = "btnHistoryExport";
            this.btnHistoryExport.Size = new System.Drawing.Size(75, 23);
            this.btnHistoryExport.TabIndex = 3;
            this.btnHistoryExport.Text = "刷新列表";
            this.btnHistoryExport.Click += new System.EventHandler(this.LoadIncludeUrlList);
            // 
            // gridHistoryControl
            // 
            this.gridHistoryControl.DataSource = this.historyBindingSource;
            this.gridHistoryControl.Location = new System.Drawing.Point(19, 52);
            this.gridHistoryControl.MainView = this.gridHistoryView;
            this.gridHistoryControl.Name = "gridHistoryControl";
            this.gridHistoryControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHistoryLink});
            this.gridHistoryControl.Size = new System.Drawing.Size(937, 305);
            this.gridHistoryControl.TabIndex = 2;
            this.gridHistoryControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridHistoryView});
            // 
            // gridHistoryView
            // 
            this.gridHistoryView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gHistoryGroup,
            this.gHistoryDate,
            this.gHistoryArea,
            this.gHistoryUrl,
            this.gHistoryRank,
            this.gHistoryQuickRank,
            this.gHistoryRowTime,
            this.gHistoryOperation});
            this.gridHistoryView.GridControl = this.gridHistoryControl;
            this.gridHistoryView.IndicatorWidth = 35;
            this.gridHistoryView.Name = "gridHistoryView";
            this.gridHistoryView.OptionsView.ShowGroupPanel = false;
            this.gridHistoryView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView3_RowCellClick);
            this.gridHistoryView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            // 
            // gHistoryGroup
            // 
            this.gHistoryGroup.Caption = "网址";
            this.gHistoryGroup.FieldName = "Url";
            this.gHistoryGroup.Name = "gHistoryGroup";
            this.gHistoryGroup.OptionsColumn.AllowEdit = false;
            this.gHistoryGroup.Visible = true;
            this.gHistoryGroup.VisibleIndex = 0;
            // 
            // gHistoryDate
            // 
            this.gHistoryDate.Caption = "提交时间";
            this.gHistoryDate.FieldName = "StartTime";
            this.gHistoryDate.GroupFormat.FormatString = "d";
            this.gHistoryDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gHistoryDate.Name = "gHistoryDate";
            this.gHistoryDate.OptionsColumn.AllowEdit = false;
            this.gHistoryDate.Visible = true;
            this.gHistoryDate.VisibleIndex = 1;
            // 
            // gHistoryArea
            // 
            this.gHistoryArea.Caption = "状态";
            this.gHistoryArea.FieldName = "Status";
            this.gHistoryArea.Name = "gHistoryArea";
            this.gHistoryArea.OptionsColumn.AllowEdit = false;
            this.gHistoryArea.Visible = true;
            this.gHistoryArea.VisibleIndex = 3;
            // 
            // gHistoryUrl
            // 
            this.gHistoryUrl.Caption = "链接";
            this.gHistoryUrl.FieldName = "id";
            this.gHistoryUrl.Name = "gHistoryUrl";
            this.gHistoryUrl.OptionsColumn.AllowEdit = false;
            // 
            // gHistoryRank
            // 
            this.gHistoryRank.Caption = "费用";
            this.gHistoryRank.FieldName = "Score";
            this.gHistoryRank.Name = "gHistoryRank";
            this.gHistoryRank.OptionsColumn.AllowEdit = false;
            this.gHistoryRank.Visible = true;
            this.gHistoryRank.VisibleIndex = 4;
            // 
            // gHistoryQuickRank
            // 
            this.gHistoryQuickRank.Caption = "检查时间";
            this.gHistoryQuickRank.FieldName = "CheckTime";
            this.gHistoryQuickRank.Name = "gHistoryQuickRank";
            this.gHistoryQuickRank.OptionsColumn.AllowEdit = false;
            this.gHistoryQuickRank.Visible = true;
            this.gHistoryQuickRank.VisibleIndex = 5;
            // 
            // gHistoryRowTime
            // 
            this.gHistoryRowTime.Caption = "快照时间";
            this.gHistoryRowTime.FieldName = "ShotTime";
            this.gHistoryRowTime.Name = "gHistoryRowTime";
            this.gHistoryRowTime.Visible = true;
            this.gHistoryRowTime.VisibleIndex = 2;
            // 
            // gHistoryOperation
            // 
            this.gHistoryOperation.Caption = "查看";
            this.gHistoryOperation.ColumnEdit = this.repositoryItemHistoryLink;
            this.gHistoryOperation.Name = "gHistoryOperation";
            this.gHistoryOperation.OptionsColumn.AllowEdit = false;
            this.gHistoryOperation.Visible = true;
            this.gHistoryOperation.VisibleIndex = 6;
            // 
            // repositoryItemHistoryLink
            // 
            this.repositoryItemHistoryLink.AutoHeight = false;
            this.repositoryItemHistoryLink.Name = "repositoryItemHistoryLink";
            this.repositoryItemHistoryLink.NullText = "查看详情";
            // 
            // txtHistorySearch
            // 
            this.txtHistorySearch.Location = new System.Drawing.Point(19, 16);
            this.txtHistorySearch.Name = "txtHistorySearch";
            this.txtHistorySearch.Size = new System.Drawing.Size(430, 21);
            this.txtHistorySearch.TabIndex = 1;
            this.txtHistorySearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButton5_Click);
            // 
            // btnHistorySearch
            // 
            this.btnHistorySearch.Location = new System.Drawing.Point(455, 14);
            this.btnHistorySearch.Name = "btnHistorySearch";
            this.btnHistorySearch.Size = new System.Drawing.Size(75, 23);
            this.btnHistorySearch.TabIndex = 0;
            this.btnHistorySearch.Text = "提交";
            this.btnHistorySearch.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // tabPageFindLocal
            // 
            this.tabPageFindLocal.Controls.Add(this.layoutControl2);
            this.tabPageFindLocal.Name = "tabPageFindLocal";
            this.tabPageFindLocal.Size = new System.Drawing.Size(1111, 566);
            this.tabPageFindLocal.Text = "批量查询";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.panelControl6);
            this.layoutControl2.Controls.Add(this.groupControl10);
            this.layoutControl2.Controls.Add(this.gridLocalItems);
            this.layoutControl2.Location = new System.Drawing.Point(3, 32);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(258, 217, 250, 350);
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(1080, 467);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.chartControl1);
            this.panelControl6.Controls.Add(this.lbChartInfo);
            this.panelControl6.Location = new System.Drawing.Point(758, 12);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(310, 443);
            this.panelControl6.TabIndex = 6;
            // 
            // chartControl1
            // 
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chartControl1.Legend.Visible = false;
            this.chartControl1.Location = new System.Drawing.Point(2, 180);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PaletteName = "Office";
            sideBySideBarSeriesLabel1.LineVisible = true;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "Series 1";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            pieSeriesLabel1.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = pieSeriesLabel1;
            pieSeriesView1.RuntimeExploding = false;
            this.chartControl1.SeriesTemplate.View = pieSeriesView1;
            this.chartControl1.Size = new System.Drawing.Size(306, 261);
            this.chartControl1.TabIndex = 3;
            // 
            // lbChartInfo
            // 
            this.lbChartInfo.AllowHtmlString = true;
            this.lbChartInfo.Location = new System.Drawing.Point(5, 5);
            this.lbChartInfo.Name = "lbChartInfo";
            this.lbChartInfo.Size = new System.Drawing.Size(298, 150);
            this.lbChartInfo.TabIndex = 2;
            this.lbChartInfo.Text = resources.GetString("lbChartInfo.Text");
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.cbRankChange);
            this.groupControl10.Controls.Add(this.checkBoxLocal);
            this.groupControl10.Controls.Add(this.simpleButton13);
            this.groupControl10.Controls.Add(this.checkBox11);
            this.groupControl10.Controls.Add(this.radioButton11);
            this.groupControl10.Controls.Add(this.radioButton10);
            this.groupControl10.Controls.Add(this.radioButton9);
            this.groupControl10.Controls.Add(this.simpleButton12);
            this.groupControl10.Controls.Add(this.simpleButton11);
            this.groupControl10.Controls.Add(this.simpleButton9);
            this.groupControl10.Controls.Add(this.progressBarControl2);
            this.groupControl10.Controls.Add(this.textEdit1);
            this.groupControl10.Controls.Add(this.simpleButton8);
            this.groupControl10.Location = new System.Drawing.Point(12, 12);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(742, 84);
            this.groupControl10.TabIndex = 5;
            // 
            // cbRankChange
            // 
            this.cbRankChange.AutoSize = true;
            this.cbRankChange.Checked = true;
            this.cbRankChange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRankChange.ForeColor = System.Drawing.Color.Red;
            this.cbRankChange.Location = new System.Drawing.Point(255, 41);
            this.cbRankChange.Name = "cbRankChange";
            this.cbRankChange.Size = new System.Drawing.Size(74, 18);
            this.cbRankChange.TabIndex = 14;
            this.cbRankChange.Text = "全部查找";
            this.cbRankChange.UseVisualStyleBackColor = true;
            this.cbRankChange.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged_1);
            // 
            // checkBoxLocal
            // 
            this.checkBoxLocal.AutoSize = true;
            this.checkBoxLocal.ForeColor = System.Drawing.Color.Red;
            this.checkBoxLocal.Location = new System.Drawing.Point(161, 41);
            this.checkBoxLocal.Name = "checkBoxLocal";
            this.checkBoxLocal.Size = new System.Drawing.Size(74, 18);
            this.checkBoxLocal.TabIndex = 13;
            this.checkBoxLocal.Text = "验证链接";
            this.checkBoxLocal.UseVisualStyleBackColor = true;
            // 
            // simpleButton13
            // 
            this.simpleButton13.Location = new System.Drawing.Point(78, 38);
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.Size = new System.Drawing.Size(65, 23);
            this.simpleButton13.TabIndex = 12;
            this.simpleButton13.Text = "保存配置";
            this.simpleButton13.Click += new System.EventHandler(this.simpleButton13_Click);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.ForeColor = System.Drawing.Color.Red;
            this.checkBox11.Location = new System.Drawing.Point(497, 41);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(110, 18);
            this.checkBox11.TabIndex = 11;
            this.checkBox11.Text = "覆盖保存";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(511, 11);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(85, 18);
            this.radioButton11.TabIndex = 10;
            this.radioButton11.Text = "只显示存在排名的关键词";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(420, 11);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(85, 18);
            this.radioButton10.TabIndex = 9;
            this.radioButton10.Text = "只显示无排名的词";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Checked = true;
            this.radioButton9.Location = new System.Drawing.Point(341, 11);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(73, 18);
            this.radioButton9.TabIndex = 8;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "全部显示";
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // simpleButton12
            // 
            this.simpleButton12.Location = new System.Drawing.Point(335, 38);
            this.simpleButton12.Name = "simpleButton12";
            this.simpleButton12.Size = new System.Drawing.Size(79, 23);
            this.simpleButton12.TabIndex = 7;
            this.simpleButton12.Text = "载入配置";
            this.simpleButton12.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton11
            // 
            this.simpleButton11.Location = new System.Drawing.Point(420, 38);
            this.simpleButton11.Name = "simpleButton11";
            this.simpleButton11.Size = new System.Drawing.Size(71, 23);
            this.simpleButton11.TabIndex = 6;
            this.simpleButton11.Text = "导出";
            this.simpleButton11.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // simpleButton9
            // 
            this.simpleButton9.Location = new System.Drawing.Point(5, 38);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(67, 23);
            this.simpleButton9.TabIndex = 5;
            this.simpleButton9.Text = "更新排名";
            this.simpleButton9.Click += new System.EventHandler(this.simpleButton9_Click);
            // 
            // progressBarControl2
            // 
            this.progressBarControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarControl2.Location = new System.Drawing.Point(2, 67);
            this.progressBarControl2.Name = "progressBarControl2";
            this.progressBarControl2.Properties.NullText = "无";
            this.progressBarControl2.Properties.Step = 1;
            this.progressBarControl2.Size = new System.Drawing.Size(738, 15);
            this.progressBarControl2.TabIndex = 4;
            // 
            // textEdit1
            // 
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(5, 8);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(249, 21);
            this.textEdit1.TabIndex = 3;
            // 
            // simpleButton8
            // 
            this.simpleButton8.Location = new System.Drawing.Point(260, 7);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(75, 23);
            this.simpleButton8.TabIndex = 2;
            this.simpleButton8.Text = "导入查询";
            this.simpleButton8.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // gridLocalItems
            // 
            this.gridLocalItems.DataSource = this.KeywordRankInfodemobindingSource;
            this.gridLocalItems.Location = new System.Drawing.Point(12, 100);
            this.gridLocalItems.MainView = this.gridView4;
            this.gridLocalItems.Name = "gridLocalItems";
            this.gridLocalItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit2});
            this.gridLocalItems.Size = new System.Drawing.Size(742, 355);
            this.gridLocalItems.TabIndex = 4;
            this.gridLocalItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn2,
            this.gridColumn8,
            this.gridColumn12});
            this.gridView4.GridControl = this.gridLocalItems;
            this.gridView4.IndicatorWidth = 35;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView4_RowCellClick);
            this.gridView4.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "关键词";
            this.gridColumn7.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.gridColumn7.FieldName = "Keyword";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "排名";
            this.gridColumn2.FieldName = "Rank";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn8.Caption = "URL";
            this.gridColumn8.FieldName = "RealLinkUrl";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "状态";
            this.gridColumn12.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.gridColumn12.FieldName = "RelateUrl";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.Tag = "";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1080, 467);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridLocalItems;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(746, 359);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.groupControl10;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(746, 88);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.panelControl6;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(746, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(314, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(314, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(314, 447);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // UcDelegateSeo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbContent);
            this.Name = "UcDelegateSeo";
            this.Size = new System.Drawing.Size(1505, 549);
            ((System.ComponentModel.ISupportInitialize)(this._keywordView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRepos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRankInfoItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRankInfoItemsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbHangup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxKeywordType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordPageControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordPageView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemOperationLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.tabKeywordRankPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.keywordTab)).EndInit();
            this.keywordTab.ResumeLayout(false);
            this.tabKeywordPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeywordInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keywordRankInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeywordByGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogItemCheckedRank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.tabKeywordResultPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbContent)).EndInit();
            this.tbContent.ResumeLayout(false);
            this.tabLocalResultPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbResultPage)).EndInit();
            this.tbResultPage.ResumeLayout(false);
            this.tabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocalKeywords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            this.panelControl15.ResumeLayout(false);
            this.panelControl15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchEngine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalResultKeywordControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localResultBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalResultKeywordView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLocalCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLocalRank)).EndInit();
            this.panelLocalRank.ResumeLayout(false);
            this.panelLocalRank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalRankControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalRankView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLocalRankLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLocalRankCheck)).EndInit();
            this.tabNoticePage.ResumeLayout(false);
            this.tabNoticePage.PerformLayout();
            this.tabHistoryPage.ResumeLayout(false);
            this.tabHistoryPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistoryControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistoryView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHistoryLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHistorySearch.Properties)).EndInit();
            this.tabPageFindLocal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            this.groupControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocalItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordRankInfodemobindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
