/*
 * Builds a three-tab link-exchange screen whose grids show LinkInfoExchange rows fetched through
 * HttpApiManager. The constructor lays out the controls and binds the category lookup to
 * BaseConfig.SiteClass. It then calls InitView, which loads a list into bindingSourceOutLink, and
 * the same load runs again whenever baseControlNavigatorMyInTopLink raises OnNextPage. Unbound
 * category and type columns are filled row by row by CustomUnboundColumnData handlers, which
 * resolve CategoryId against BaseConfig.SiteClass and turn Type into text. All three grids draw
 * one-based row numbers in their indicators, and one button opens UcLinkAddSite in a modal dialog.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using log4net;
using Model.Client;
using Newtonsoft.Json;
using SEO.Dal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SEO.UserControls
{
    /// <summary>
    /// Hosts all three tabs; the designer-created controls live in the fields below and are wired
    /// to their handlers in InitializeComponent.
    /// </summary>
    public class UcLinkExchange : BaseClientControl
    {
        private IContainer components;
        private XtraTabControl xtraTabControlLinkExchange;
        private XtraTabPage xtraTabPageOutLink;
        private LayoutControl layoutControlOutLink;
        private LayoutControlGroup layoutControlGroupOutLink;
        private PanelControl panelControlOutLink;
        private GridControl gridControlOutLink;
        private GridView MygridViewOutLinkInfo;
        private XtraTabPage xtraTabPageMyInLink;
        private GridColumn gridColumnHTMLSiteGache;
        private GridColumn gridColumnOutLinkSite;
        private GridColumn gridColumnOutLink3;
        private GridColumn gridColumnOutLink4;
        private GridColumn gridColumnOutLink5;
        private GridColumn gridColumnOutLink6;
        private GridColumn gridColumnOutLink7;
        private GridColumn gridColumnOutLink8;
        private GridColumn gridColumnOutLinkType;
        private GridColumn gridColumnOutLinkDate;
        private GridColumn gridColumnOutLink11;
        private GridColumn gridColumnOutLinkAction;
        /// <summary>
        /// Type filter; simpleButton1_Click maps its "回" item to "0" and every other item to "1".
        /// </summary>
        private ComboBoxEdit comboBoxEdit3;
        private ComboBoxEdit comboBoxEditnFollow;
        private LabelControl labelControlKeyWord;
        private TextEdit textEdit7;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItemOutLinkGrid;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControl layoutControlMyInLink;
        private GridControl gridControlMyInLink;
        private GridView gridViewMyInLink;
        private PanelControl panelControlMyInLink;
        private LayoutControlGroup layoutControlGroupMyInLink;
        private LayoutControlItem layoutControlItemMyInLinkPanel;
        private LayoutControlItem layoutControlItemMyInLinkGrid;
        private XtraTabPage xtraTabPageMyInTopLink;
        private GridColumn gridColumnMyInLink1;
        private GridColumn gridColumnMyInLink2;
        private GridColumn gridColumnMyInLinkDate;
        private GridColumn gridColumnMyInLink4;
        private GridColumn gridColumnMyInLink5;
        private GridColumn gridColumnMyInLink6;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit7;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit8;
        private ComboBoxEdit comboBoxSiteType;
        /// <summary>
        /// Category filter whose items come from BaseConfig.SiteClass, the same list the grids use
        /// to turn CategoryId into a channel name.
        /// </summary>
        private LookUpEdit lkedInClassID;
        private LayoutControlItem layoutControlItemOutLinkPanel;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit4;
        private RadioGroup radioGroupMyInLink;
        private LayoutControl layoutControlMyInTopLink;
        private PanelControl panelControlMyInTopLink;
        private SimpleButton simpleButton5;
        private GridControl gridControlMyInTopLink;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private LayoutControlGroup layoutControlGroupMyInTopLink;
        private LayoutControlItem layoutControlItemMyInTopLinkGrid;
        private LayoutControlItem layoutControlItemMyInTopLinkPanel;
        /// <summary>
        /// Data source of gridControlOutLink on the first tab.
        /// </summary>
        private BindingSource bindingSourceOutLinkInfo;
        /// <summary>
        /// Data source of gridControlMyInTopLink; InitView and ItemPage replace its DataSource with
        /// each fetched list, and the grid refreshes through it.
        /// </summary>
        private BindingSource bindingSourceOutLink;
        private BindingSource bindingSourceMyInLink;
        /// <summary>
        /// Its OnNextPage event is bound to ItemPage in the constructor.
        /// </summary>
        private BaseControlNavigator baseControlNavigatorMyInTopLink;
        private LayoutControlItem layoutControlItemMyInTopLinkNavigator;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit5;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit6;
        private GridView gridViewMyInTopLink;
        private GridColumn gridColumnCategory_ID;
        private GridColumn gridColumnMyInTopLinkSite;
        private GridColumn gridColumnMyInTopLink3;
        private GridColumn gridColumnMyInTopLink4;
        private GridColumn gridColumnMyInTopLink5;
        private GridColumn gridColumnMyInTopLink6;
        private GridColumn gridColumnMyInTopLink7;
        private GridColumn gridColumnMyInTopLink8;
        private GridColumn gridColumnMyInTopLink9;
        private GridColumn gridColumnMyInLinkType;
        private GridColumn gridColumnMyInTopLinkDate;
        private GridColumn gridColumnMyInTopLink12;
        private GridColumn gridColumnMyInTopLinkAction;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private BaseControlNavigator baseControlNavigatorOutLink;
        private LayoutControlItem layoutControlItemOutLinkNavigator;

        public UcLinkExchange()
        {
            // InitializeComponent has to run first, because the lines below configure controls it
            // creates.
            InitializeComponent();
            lkedInClassID.Properties.ValueMember = "";
            lkedInClassID.Properties.DisplayMember = "";
            lkedInClassID.Properties.NullText = "";
            // Adds the single column shown in the lookup's drop-down list.
            lkedInClassID.Properties.Columns.Add(new LookUpColumnInfo
            {
                Caption = "",
                FieldName = ""
            });
            lkedInClassID.Properties.DataSource = BaseConfig.SiteClass;
            // BestFit sizes the drop-down columns to the SiteClass entries bound on the line
            // before, so it has to follow the DataSource assignment.
            lkedInClassID.Properties.BestFit();
            xtraTabPageMyInLink.Dock = DockStyle.Fill;
            // Chained assignment: each named control gets DockStyle.Fill, so every tab and layout
            // fills its parent whatever size the designer gave it.
            layoutControlOutLink.Dock = xtraTabPageOutLink.Dock = xtraTabControlLinkExchange.Dock = layoutControlMyInTopLink.Dock = xtraTabPageMyInTopLink.Dock = layoutControlMyInLink.Dock = DockStyle.Fill;
            // Loads data once the grids and binding sources exist.
            InitView();
            // Each next-page request from this navigator reloads the list through ItemPage.
            baseControlNavigatorMyInTopLink.OnNextPage += new BaseControlNavigator.NextPageEventHandler(ItemPage);
        }

        #region  缭绕晪絔

        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        void ItemPage(object c, BaseControlNavigator.ItemPageEventArgs e)
        {
            // Fetches the list again and swaps it into bindingSourceOutLink, which redraws
            // gridControlMyInTopLink.
            var backData = new HttpApiManager().Request<List<LinkInfoExchange>>(null);
            bindingSourceOutLink.DataSource = backData.Data;
        }

        #endregion

        #region  汣礼

        /// <summary>
        /// 礼
        /// </summary>
        void InitView()
        {
            // If the request throws, the catch shows the error; the IndicatorWidth lines below
            // run before the request, so they are set either way.
            try
            {
                // Widens each indicator column to 40 pixels so the numbers drawn by the
                // CustomDrawRowIndicator handlers have room.
                MygridViewOutLinkInfo.IndicatorWidth = 40;
                gridViewMyInTopLink.IndicatorWidth = 40;
                gridViewMyInLink.IndicatorWidth = 40;
                var backData = new HttpApiManager().Request<List<LinkInfoExchange>>(null);
                bindingSourceOutLink.DataSource = backData.Data;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region  苺狃りら

        #region  猺せ

        /// <summary>
        /// 得归ラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MygridViewOutLinkInfo_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Negative handles belong to non-data rows such as group rows, which have no
            // LinkInfoExchange behind them.
            if (e.RowHandle < 0) return;
            //柯胯础数
            var modRow = MygridViewOutLinkInfo.GetRow(e.RowHandle) as LinkInfoExchange;

            //HTML协
            if (e.Column == gridColumnHTMLSiteGache)
            {
                // Finds the SiteClass entry whose ID equals the row's CategoryId and shows its
                // ChannelName; every row's CategoryId is expected to have a match there.
                e.Value = BaseConfig.SiteClass.Find(m => m.ID == modRow.CategoryId).ChannelName;
            }
            //类
            if (e.Column == gridColumnOutLinkType)
            {
                // Type 0 shows the same "回" text that the comboBoxEdit3 filter offers; any other
                // Type shows the alternative text.
                e.Value = modRow.Type == 0 ? "回" : "";
            }
        }

        /// <summary>
        /// 藐之ラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewMyInLink_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Wired to gridViewMyInTopLink in InitializeComponent, so rows are read from that view
            // and the columns it fills are on the second tab.
            if (e.RowHandle < 0) return;
            //柯胯础数
            var modRow = gridViewMyInTopLink.GetRow(e.RowHandle) as LinkInfoExchange;

            //HTML协
            if (e.Column == gridColumnCategory_ID)
            {
                // Same SiteClass lookup as on the first tab: CategoryId selects the entry and its
                // ChannelName is displayed.
                e.Value = BaseConfig.SiteClass.Find(m => m.ID == modRow.CategoryId).ChannelName;
            }
            //类
            if (e.Column == gridColumnMyInLinkType)
            {
                e.Value = modRow.Type == 0 ? "回" : "";
            }

        }

        /// <summary>
        /// 凤蛹╁同ラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // A fixed 420x480 window, centred on the parent, without maximise or minimise buttons.
            var form = new BaseForm
            {
                Height = 480,
                Width = 420,
                ShowIcon = false,
                Text = "凤蛹╁同",
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false
            };
            // UcLinkAddSite fills the whole dialog.
            form.Controls.Add(new UcLinkAddSite() { Dock = DockStyle.Fill });
            // ShowDialog blocks until the user closes the dialog.
            form.ShowDialog();
            form.Dispose();
           
        }

        /// <summary>
        /// 地柯筋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The lookup's EditValue is turned into text and parsed as a Guid, so a category must
            // be selected and its value must be in GUID form.
            if (lkedInClassID.EditValue == null) return;
            Guid ID = new Guid(lkedInClassID.EditValue.ToString());
            // Worked example: choosing "回" gives "0", which matches rows with Type 0 in the grid;
            // any other item gives "1".
            string HTMLtype = comboBoxEdit3.EditValue.ToString() == "回" ? "0" : "1";
            string nFollowType = comboBoxEditnFollow.EditValue.ToString();
            string SiteType = comboBoxSiteType.EditValue.ToString();
            // Leading and trailing whitespace is trimmed from the keyword.
            string KeyWord = textEdit7.EditValue.ToString().Trim();
        }
        /// <summary>
        /// 揩瓣HTML筒え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewOutLink_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // IsRowIndicator excludes other indicator cells and RowHandle >= 0 excludes non-data
            // rows, so only data rows get a number.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Handle 0 is shown as 1 and handle 9 as 10.
                e.Info.DisplayText = Convert.ToString(e.RowHandle + 1); //设置从1开始
            }
        }

        #endregion

        #region 猺瓣

        /// <summary>
        /// 揩瓣定惋蛹岒﹍ら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewMyInTopLink_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Same numbering as the first tab, so handle 4 shows as 5.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = Convert.ToString(e.RowHandle + 1); //设置从1开始
            }
        }

        /// <summary>
        /// Numbering handler for the third tab's grid; gridViewMyInLink has only this handler and
        /// no unbound-column handler.
        /// </summary>
        private void gridViewMyInLink_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = Convert.ToString(e.RowHandle + 1); //设置从1开始
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Disposing components also disposes the three BindingSources, which were created with
        /// components as their container; base.Dispose then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and calls BeginInit or SuspendLayout on each before setting
        /// properties, bindings and event handlers. It ends with EndInit and ResumeLayout in
        /// matching order, so the grids and layouts apply their settings in one pass. The category
        /// and type columns use UnboundType Object, which is why their values come from the
        /// CustomUnboundColumnData handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            gridControlMyInTopLink = new GridControl();
            bindingSourceOutLink = new BindingSource(components);
            gridViewMyInTopLink = new GridView();
            gridColumnCategory_ID = new GridColumn();
            gridColumnMyInTopLinkSite = new GridColumn();
            repositoryItemHyperLinkEdit2 = new RepositoryItemHyperLinkEdit();
            gridColumnMyInTopLink3 = new GridColumn();
            gridColumnMyInTopLink4 = new GridColumn();
            gridColumnMyInTopLink5 = new GridColumn();
            gridColumnMyInTopLink6 = new GridColumn();
            gridColumnMyInTopLink7 = new GridColumn();
            gridColumnMyInTopLink8 = new GridColumn();
            gridColumnMyInTopLink9 = new GridColumn();
            gridColumnMyInLinkType = new GridColumn();
            gridColumnMyInTopLinkDate = new GridColumn();
            gridColumnMyInTopLink12 = new GridColumn();
            gridColumnMyInTopLinkAction = new GridColumn();
            repositoryItemHyperLinkEdit3 = new RepositoryItemHyperLinkEdit();
            repositoryItemHyperLinkEdit4 = new RepositoryItemHyperLinkEdit();
            xtraTabControlLinkExchange = new XtraTabControl();
            xtraTabPageOutLink = new XtraTabPage();
            layoutControlOutLink = new LayoutControl();
            baseControlNavigatorOutLink = new BaseControlNavigator();
            panelControlOutLink = new PanelControl();
            lkedInClassID = new LookUpEdit();
            comboBoxSiteType = new ComboBoxEdit();
            simpleButton1 = new SimpleButton();
            textEdit7 = new TextEdit();
            labelControlKeyWord = new LabelControl();
            comboBoxEditnFollow = new ComboBoxEdit();
            comboBoxEdit3 = new ComboBoxEdit();
            gridControlOutLink = new GridControl();
            bindingSourceOutLinkInfo = new BindingSource(components);
            MygridViewOutLinkInfo = new GridView();
            gridColumnHTMLSiteGache = new GridColumn();
            gridColumnOutLinkSite = new GridColumn();
            gridColumnOutLink3 = new GridColumn();
            gridColumnOutLink4 = new GridColumn();
            gridColumnOutLink5 = new GridColumn();
            gridColumnOutLink6 = new GridColumn();
            gridColumnOutLink7 = new GridColumn();
            gridColumnOutLink8 = new GridColumn();
            gridColumnOutLinkType = new GridColumn();
            gridColumnOutLinkDate = new GridColumn();
            gridColumnOutLink11 = new GridColumn();
            gridColumnOutLinkAction = new GridColumn();
            repositoryItemHyperLinkEdit5 = new RepositoryItemHyperLinkEdit();
            repositoryItemHyperLinkEdit6 = new RepositoryItemHyperLinkEdit();
            layoutControlGroupOutLink = new LayoutControlGroup();
            layoutControlItemOutLinkGrid = new LayoutControlItem();
            layoutControlItemOutLinkPanel = new LayoutControlItem();
            layoutControlItemOutLinkNavigator = new LayoutControlItem();
            xtraTabPageMyInTopLink = new XtraTabPage();
            layoutControlMyInTopLink = new LayoutControl();
            baseControlNavigatorMyInTopLink = new BaseControlNavigator();
            panelControlMyInTopLink = new PanelControl();
            simpleButton5 = new SimpleButton();
            layoutControlGroupMyInTopLink = new LayoutControlGroup();
            layoutControlItemMyInTopLinkGrid = new LayoutControlItem();
            layoutControlItemMyInTopLinkPanel = new LayoutControlItem();
            layoutControlItemMyInTopLinkNavigator = new LayoutControlItem();
            xtraTabPageMyInLink = new XtraTabPage();
            layoutControlMyInLink = new LayoutControl();
            gridControlMyInLink = new GridControl();
            bindingSourceMyInLink = new BindingSource(components);
            gridViewMyInLink = new GridView();
            gridColumnMyInLink1 = new GridColumn();
            repositoryItemHyperLinkEdit7 = new RepositoryItemHyperLinkEdit();
            gridColumnMyInLink2 = new GridColumn();
            repositoryItemHyperLinkEdit8 = new RepositoryItemHyperLinkEdit();
            gridColumnMyInLinkDate = new GridColumn();
            gridColumnMyInLink4 = new GridColumn();
            gridColumnMyInLink5 = new GridColumn();
            gridColumnMyInLink6 = new GridColumn();
            panelControlMyInLink = new PanelControl();
            radioGroupMyInLink = new RadioGroup();
            layoutControlGroupMyInLink = new LayoutControlGroup();
            layoutControlItemMyInLinkPanel = new LayoutControlItem();
            layoutControlItemMyInLinkGrid = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit1)).BeginInit();
            ((ISupportInitialize)(gridControlMyInTopLink)).BeginInit();
            ((ISupportInitialize)(bindingSourceOutLink)).BeginInit();
            ((ISupportInitialize)(gridViewMyInTopLink)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit2)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit3)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit4)).BeginInit();
            ((ISupportInitialize)(xtraTabControlLinkExchange)).BeginInit();
            xtraTabControlLinkExchange.SuspendLayout();
            xtraTabPageOutLink.SuspendLayout();
            ((ISupportInitialize)(layoutControlOutLink)).BeginInit();
            layoutControlOutLink.SuspendLayout();
            ((ISupportInitialize)(panelControlOutLink)).BeginInit();
            panelControlOutLink.SuspendLayout();
            ((ISupportInitialize)(lkedInClassID.Properties)).BeginInit();
            ((ISupportInitialize)(comboBoxSiteType.Properties)).BeginInit();
            ((ISupportInitialize)(textEdit7.Properties)).BeginInit();
            ((ISupportInitialize)(comboBoxEditnFollow.Properties)).BeginInit();
            ((ISupportInitialize)(comboBoxEdit3.Properties)).BeginInit();
            ((ISupportInitialize)(gridControlOutLink)).BeginInit();
            ((ISupportInitialize)(bindingSourceOutLinkInfo)).BeginInit();
            ((ISupportInitialize)(MygridViewOutLinkInfo)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit5)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit6)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupOutLink)).BeginInit();
            ((ISupportInitialize)(layoutControlItemOutLinkGrid)).BeginInit();
            ((ISupportInitialize)(layoutControlItemOutLinkPanel)).BeginInit();
            ((ISupportInitialize)(layoutControlItemOutLinkNavigator)).BeginInit();
            xtraTabPageMyInTopLink.SuspendLayout();
            ((ISupportInitialize)(layoutControlMyInTopLink)).BeginInit();
            layoutControlMyInTopLink.SuspendLayout();
            ((ISupportInitialize)(panelControlMyInTopLink)).BeginInit();
            panelControlMyInTopLink.SuspendLayout();
            ((ISupportInitialize)(layoutControlGroupMyInTopLink)).BeginInit();
            ((ISupportInitialize)(layoutControlItemMyInTopLinkGrid)).BeginInit();
            ((ISupportInitialize)(layoutControlItemMyInTopLinkPanel)).BeginInit();
            ((ISupportInitialize)(layoutControlItemMyInTopLinkNavigator)).BeginInit();
            xtraTabPageMyInLink.SuspendLayout();
            ((ISupportInitialize)(layoutControlMyInLink)).BeginInit();
            layoutControlMyInLink.SuspendLayout();
            ((ISupportInitialize)(gridControlMyInLink)).BeginInit();
            ((ISupportInitialize)(bindingSourceMyInLink)).BeginInit();
            ((ISupportInitialize)(gridViewMyInLink)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit7)).BeginInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit8)).BeginInit();
            ((ISupportInitialize)(panelControlMyInLink)).BeginInit();
            panelControlMyInLink.SuspendLayout();
            ((ISupportInitialize)(radioGroupMyInLink.Properties)).BeginInit();
            ((ISupportInitialize)(layoutControlGroupMyInLink)).BeginInit();
            ((ISupportInitialize)(layoutControlItemMyInLinkPanel)).BeginInit();
            ((ISupportInitialize)(layoutControlItemMyInLinkGrid)).BeginInit();
            ((ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(layoutControlItem5)).BeginInit();
            SuspendLayout();
            // 
            // repositoryItemHyperLinkEdit1
            // 
            repositoryItemHyperLinkEdit1.AutoHeight = false;
            repositoryItemHyperLinkEdit1.Caption = "";
            repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // gridControlMyInTopLink
            // 
            gridControlMyInTopLink.DataSource = bindingSourceOutLink;
            gridControlMyInTopLink.Location = new Point(12, 77);
            gridControlMyInTopLink.MainView = gridViewMyInTopLink;
            gridControlMyInTopLink.Name = "gridControlMyInTopLink";
            gridControlMyInTopLink.RepositoryItems.AddRange(new RepositoryItem[] {
            repositoryItemHyperLinkEdit1,
            repositoryItemHyperLinkEdit2});
            gridControlMyInTopLink.Size = new Size(836, 329);
            gridControlMyInTopLink.TabIndex = 4;
            gridControlMyInTopLink.ViewCollection.AddRange(new BaseView[] {
            gridViewMyInTopLink});
            // 
            // gridViewMyInTopLink
            // 
            gridViewMyInTopLink.Columns.AddRange(new GridColumn[] {
            gridColumnCategory_ID,
            gridColumnMyInTopLinkSite,
            gridColumnMyInTopLink3,
            gridColumnMyInTopLink4,
            gridColumnMyInTopLink5,
            gridColumnMyInTopLink6,
            gridColumnMyInTopLink7,
            gridColumnMyInTopLink8,
            gridColumnMyInTopLink9,
            gridColumnMyInLinkType,
            gridColumnMyInTopLinkDate,
            gridColumnMyInTopLink12,
            gridColumnMyInTopLinkAction});
            gridViewMyInTopLink.GridControl = gridControlMyInTopLink;
            gridViewMyInTopLink.Name = "gridViewMyInTopLink";
            gridViewMyInTopLink.OptionsBehavior.Editable = false;
            gridViewMyInTopLink.OptionsView.ShowGroupPanel = false;
            gridViewMyInTopLink.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridViewMyInTopLink_CustomDrawRowIndicator);
            gridViewMyInTopLink.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridViewMyInLink_CustomUnboundColumnData);
            // 
            // gridColumnCategory_ID
            // 
            gridColumnCategory_ID.Caption = "";
            gridColumnCategory_ID.FieldName = "gridColumnCategory_ID";
            gridColumnCategory_ID.Name = "gridColumnCategory_ID";
            gridColumnCategory_ID.OptionsColumn.AllowEdit = false;
            gridColumnCategory_ID.UnboundType = UnboundColumnType.Object;
            gridColumnCategory_ID.Visible = true;
            gridColumnCategory_ID.VisibleIndex = 0;
            // 
            // gridColumnMyInTopLinkSite
            // 
            gridColumnMyInTopLinkSite.Caption = "";
            gridColumnMyInTopLinkSite.ColumnEdit = repositoryItemHyperLinkEdit2;
            gridColumnMyInTopLinkSite.FieldName = "";
            gridColumnMyInTopLinkSite.Name = "gridColumnMyInTopLinkSite";
            gridColumnMyInTopLinkSite.Visible = true;
            gridColumnMyInTopLinkSite.VisibleIndex = 1;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            repositoryItemHyperLinkEdit2.AutoHeight = false;
            repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // gridColumnMyInTopLink3
            // 
            gridColumnMyInTopLink3.Caption = "";
            gridColumnMyInTopLink3.FieldName = "";
            gridColumnMyInTopLink3.Name = "gridColumnMyInTopLink3";
            gridColumnMyInTopLink3.Visible = true;
            gridColumnMyInTopLink3.VisibleIndex = 2;
            // 
            // gridColumnMyInTopLink4
            // 
            gridColumnMyInTopLink4.Caption = "";
            gridColumnMyInTopLink4.FieldName = "";
            gridColumnMyInTopLink4.Name = "gridColumnMyInTopLink4";
            gridColumnMyInTopLink4.Visible = true;
            gridColumnMyInTopLink4.VisibleIndex = 3;
            // 
            // gridColumnMyInTopLink5
            // 
            gridColumnMyInTopLink5.Caption = "";
            gridColumnMyInTopLink5.FieldName = "";
            gridColumnMyInTopLink5.Name = "gridColumnMyInTopLink5";
            gridColumnMyInTopLink5.Visible = true;
            gridColumnMyInTopLink5.VisibleIndex = 4;
            // 
            // gridColumnMyInTopLink6
            // 
            gridColumnMyInTopLink6.Caption = "";
            gridColumnMyInTopLink6.FieldName = "";
            gridColumnMyInTopLink6.Name = "gridColumnMyInTopLink6";
            gridColumnMyInTopLink6.Visible = true;
            gridColumnMyInTopLink6.VisibleIndex = 5;
            // 
            // gridColumnMyInTopLink7
            // 
            gridColumnMyInTopLink7.Caption = "";
            gridColumnMyInTopLink7.FieldName = "";
            gridColumnMyInTopLink7.Name = "gridColumnMyInTopLink7";
            gridColumnMyInTopLink7.Visible = true;
            gridColumnMyInTopLink7.VisibleIndex = 6;
            // 
            // gridColumnMyInTopLink8
            // 
            gridColumnMyInTopLink8.Caption = "";
            gridColumnMyInTopLink8.FieldName = "";
            gridColumnMyInTopLink8.Name = "gridColumnMyInTopLink8";
            gridColumnMyInTopLink8.Visible = true;
            gridColumnMyInTopLink8.VisibleIndex = 7;
            // 
            // gridColumnMyInTopLink9
            // 
            gridColumnMyInTopLink9.Caption = "";
            gridColumnMyInTopLink9.FieldName = "";
            gridColumnMyInTopLink9.Name = "gridColumnMyInTopLink9";
            gridColumnMyInTopLink9.Visible = true;
            gridColumnMyInTopLink9.VisibleIndex = 8;
            // 
            // gridColumnMyInLinkType
            // 
            gridColumnMyInLinkType.Caption = "";
            gridColumnMyInLinkType.FieldName = "gridColumnMyInLinkType";
            gridColumnMyInLinkType.Name = "gridColumnMyInLinkType";
            gridColumnMyInLinkType.UnboundType = UnboundColumnType.Object;
            gridColumnMyInLinkType.Visible = true;
            gridColumnMyInLinkType.VisibleIndex = 9;
            // 
            // gridColumnMyInTopLinkDate
            // 
            gridColumnMyInTopLinkDate.Caption = "";
            gridColumnMyInTopLinkDate.DisplayFormat.FormatString = "";
            gridColumnMyInTopLinkDate.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumnMyInTopLinkDate.FieldName = "";
            gridColumnMyInTopLinkDate.Name = "gridColumnMyInTopLinkDate";
            gridColumnMyInTopLinkDate.Visible = true;
            gridColumnMyInTopLinkDate.VisibleIndex = 10;
            // 
            // gridColumnMyInTopLink12
            // 
            gridColumnMyInTopLink12.Caption = "";
            gridColumnMyInTopLink12.ColumnEdit = repositoryItemHyperLinkEdit2;
            gridColumnMyInTopLink12.FieldName = "";
            gridColumnMyInTopLink12.Name = "gridColumnMyInTopLink12";
            gridColumnMyInTopLink12.Visible = true;
            gridColumnMyInTopLink12.VisibleIndex = 11;
            // 
            // gridColumnMyInTopLinkAction
            // 
            gridColumnMyInTopLinkAction.Caption = "";
            gridColumnMyInTopLinkAction.ColumnEdit = repositoryItemHyperLinkEdit1;
            gridColumnMyInTopLinkAction.Name = "gridColumnMyInTopLinkAction";
            gridColumnMyInTopLinkAction.Visible = true;
            gridColumnMyInTopLinkAction.VisibleIndex = 12;
            // 
            // repositoryItemHyperLinkEdit3
            // 
            repositoryItemHyperLinkEdit3.AutoHeight = false;
            repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            // 
            // repositoryItemHyperLinkEdit4
            // 
            repositoryItemHyperLinkEdit4.AutoHeight = false;
            repositoryItemHyperLinkEdit4.Name = "repositoryItemHyperLinkEdit4";
            // 
            // xtraTabControlLinkExchange
            // 
            xtraTabControlLinkExchange.Location = new Point(6, 5);
            xtraTabControlLinkExchange.Name = "xtraTabControlLinkExchange";
            xtraTabControlLinkExchange.SelectedTabPage = xtraTabPageOutLink;
            xtraTabControlLinkExchange.Size = new Size(959, 577);
            xtraTabControlLinkExchange.TabIndex = 0;
            xtraTabControlLinkExchange.TabPages.AddRange(new XtraTabPage[] {
            xtraTabPageOutLink,
            xtraTabPageMyInTopLink,
            xtraTabPageMyInLink});
            // 
            // xtraTabPageOutLink
            // 
            xtraTabPageOutLink.Controls.Add(layoutControlOutLink);
            xtraTabPageOutLink.Name = "xtraTabPageOutLink";
            xtraTabPageOutLink.Size = new Size(953, 549);
            xtraTabPageOutLink.Text = "";
            // 
            // layoutControlOutLink
            // 
            layoutControlOutLink.Controls.Add(baseControlNavigatorOutLink);
            layoutControlOutLink.Controls.Add(panelControlOutLink);
            layoutControlOutLink.Controls.Add(gridControlOutLink);
            layoutControlOutLink.Location = new Point(23, 9);
            layoutControlOutLink.Name = "layoutControlOutLink";
            layoutControlOutLink.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(586, 224, 250, 350);
            layoutControlOutLink.Root = layoutControlGroupOutLink;
            layoutControlOutLink.Size = new Size(780, 411);
            layoutControlOutLink.TabIndex = 0;
            layoutControlOutLink.Text = "layoutControlOutLink";
            // 
            // baseControlNavigatorOutLink
            // 
            baseControlNavigatorOutLink.CurrentPage = 0;
            baseControlNavigatorOutLink.Location = new Point(127, 368);
            baseControlNavigatorOutLink.Name = "baseControlNavigatorOutLink";
            baseControlNavigatorOutLink.PageSize = 0;
            baseControlNavigatorOutLink.Size = new Size(641, 31);
            baseControlNavigatorOutLink.TabIndex = 6;
            baseControlNavigatorOutLink.TotalRecord = 0;
            // 
            // panelControlOutLink
            // 
            panelControlOutLink.Controls.Add(lkedInClassID);
            panelControlOutLink.Controls.Add(comboBoxSiteType);
            panelControlOutLink.Controls.Add(simpleButton1);
            panelControlOutLink.Controls.Add(textEdit7);
            panelControlOutLink.Controls.Add(labelControlKeyWord);
            panelControlOutLink.Controls.Add(comboBoxEditnFollow);
            panelControlOutLink.Controls.Add(comboBoxEdit3);
            panelControlOutLink.Location = new Point(12, 12);
            panelControlOutLink.Name = "panelControlOutLink";
            panelControlOutLink.Size = new Size(756, 78);
            panelControlOutLink.TabIndex = 5;
            // 
            // lkedInClassID
            // 
            lkedInClassID.Location = new Point(8, 10);
            lkedInClassID.Name = "lkedInClassID";
            lkedInClassID.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            lkedInClassID.Properties.NullText = "";
            lkedInClassID.Size = new Size(73, 21);
            lkedInClassID.TabIndex = 21;
            // 
            // comboBoxSiteType
            // 
            comboBoxSiteType.EditValue = "";
            comboBoxSiteType.Location = new Point(87, 37);
            comboBoxSiteType.Name = "comboBoxSiteType";
            comboBoxSiteType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            comboBoxSiteType.Properties.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            comboBoxSiteType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxSiteType.Size = new Size(74, 21);
            comboBoxSiteType.TabIndex = 20;
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new Point(462, 35);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(75, 23);
            simpleButton1.TabIndex = 19;
            simpleButton1.Text = "";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // textEdit7
            // 
            textEdit7.EditValue = "";
            textEdit7.Location = new Point(247, 37);
            textEdit7.Name = "textEdit7";
            textEdit7.Properties.Mask.EditMask = "";
            textEdit7.Properties.Mask.ShowPlaceHolders = false;
            textEdit7.Size = new Size(209, 21);
            textEdit7.TabIndex = 18;
            // 
            // labelControlKeyWord
            // 
            labelControlKeyWord.Location = new Point(169, 40);
            labelControlKeyWord.Name = "labelControlKeyWord";
            labelControlKeyWord.Size = new Size(72, 14);
            labelControlKeyWord.TabIndex = 17;
            labelControlKeyWord.Text = "";
            // 
            // comboBoxEditnFollow
            // 
            comboBoxEditnFollow.EditValue = "";
            comboBoxEditnFollow.Location = new Point(8, 37);
            comboBoxEditnFollow.Name = "comboBoxEditnFollow";
            comboBoxEditnFollow.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            comboBoxEditnFollow.Properties.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            comboBoxEditnFollow.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEditnFollow.Size = new Size(73, 21);
            comboBoxEditnFollow.TabIndex = 16;
            // 
            // comboBoxEdit3
            // 
            comboBoxEdit3.EditValue = "";
            comboBoxEdit3.Location = new Point(87, 10);
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            comboBoxEdit3.Properties.Items.AddRange(new object[] {
            "",
            "回",
            ""});
            comboBoxEdit3.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit3.Size = new Size(74, 21);
            comboBoxEdit3.TabIndex = 12;
            // 
            // gridControlOutLink
            // 
            gridControlOutLink.DataSource = bindingSourceOutLinkInfo;
            gridControlOutLink.Location = new Point(12, 94);
            gridControlOutLink.MainView = MygridViewOutLinkInfo;
            gridControlOutLink.Name = "gridControlOutLink";
            gridControlOutLink.RepositoryItems.AddRange(new RepositoryItem[] {
            repositoryItemHyperLinkEdit5,
            repositoryItemHyperLinkEdit6});
            gridControlOutLink.Size = new Size(756, 270);
            gridControlOutLink.TabIndex = 4;
            gridControlOutLink.ViewCollection.AddRange(new BaseView[] {
            MygridViewOutLinkInfo});
            // 
            // MygridViewOutLinkInfo
            // 
            MygridViewOutLinkInfo.Columns.AddRange(new GridColumn[] {
            gridColumnHTMLSiteGache,
            gridColumnOutLinkSite,
            gridColumnOutLink3,
            gridColumnOutLink4,
            gridColumnOutLink5,
            gridColumnOutLink6,
            gridColumnOutLink7,
            gridColumnOutLink8,
            gridColumnOutLinkType,
            gridColumnOutLinkDate,
            gridColumnOutLink11,
            gridColumnOutLinkAction});
            MygridViewOutLinkInfo.GridControl = gridControlOutLink;
            MygridViewOutLinkInfo.Name = "MygridViewOutLinkInfo";
            MygridViewOutLinkInfo.OptionsBehavior.Editable = false;
            MygridViewOutLinkInfo.OptionsView.ShowGroupPanel = false;
            MygridViewOutLinkInfo.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridViewOutLink_CustomDrawRowIndicator);
            MygridViewOutLinkInfo.CustomUnboundColumnData += new CustomColumnDataEventHandler(MygridViewOutLinkInfo_CustomUnboundColumnData);
            // 
            // gridColumnHTMLSiteGache
            // 
            gridColumnHTMLSiteGache.Caption = "";
            gridColumnHTMLSiteGache.Name = "gridColumnHTMLSiteGache";
            gridColumnHTMLSiteGache.OptionsColumn.AllowEdit = false;
            gridColumnHTMLSiteGache.UnboundType = UnboundColumnType.Object;
            gridColumnHTMLSiteGache.Visible = true;
            gridColumnHTMLSiteGache.VisibleIndex = 0;
            // 
            // gridColumnOutLinkSite
            // 
            gridColumnOutLinkSite.Caption = "";
            gridColumnOutLinkSite.ColumnEdit = repositoryItemHyperLinkEdit4;
            gridColumnOutLinkSite.FieldName = "";
            gridColumnOutLinkSite.Name = "gridColumnOutLinkSite";
            gridColumnOutLinkSite.OptionsColumn.AllowEdit = false;
            gridColumnOutLinkSite.Visible = true;
            gridColumnOutLinkSite.VisibleIndex = 1;
            // 
            // gridColumnOutLink3
            // 
            gridColumnOutLink3.Caption = "";
            gridColumnOutLink3.FieldName = "";
            gridColumnOutLink3.Name = "gridColumnOutLink3";
            gridColumnOutLink3.Visible = true;
            gridColumnOutLink3.VisibleIndex = 2;
            // 
            // gridColumnOutLink4
            // 
            gridColumnOutLink4.Caption = "";
            gridColumnOutLink4.FieldName = "";
            gridColumnOutLink4.Name = "gridColumnOutLink4";
            gridColumnOutLink4.Visible = true;
            gridColumnOutLink4.VisibleIndex = 3;
            // 
            // gridColumnOutLink5
            // 
            gridColumnOutLink5.Caption = "";
            gridColumnOutLink5.FieldName = "";
            gridColumnOutLink5.Name = "gridColumnOutLink5";
            gridColumnOutLink5.Visible = true;
            gridColumnOutLink5.VisibleIndex = 6;
            // 
            // gridColumnOutLink6
            // 
            gridColumnOutLink6.Caption = "";
            gridColumnOutLink6.FieldName = "";
            gridColumnOutLink6.Name = "gridColumnOutLink6";
            gridColumnOutLink6.Visible = true;
            gridColumnOutLink6.VisibleIndex = 4;
            // 
            // gridColumnOutLink7
            // 
            gridColumnOutLink7.Caption = "";
            gridColumnOutLink7.FieldName = "";
            gridColumnOutLink7.Name = "gridColumnOutLink7";
            gridColumnOutLink7.Visible = true;
            gridColumnOutLink7.VisibleIndex = 5;
            // 
            // gridColumnOutLink8
            // 
            gridColumnOutLink8.Caption = "";
            gridColumnOutLink8.FieldName = "";
            gridColumnOutLink8.Name = "gridColumnOutLink8";
            gridColumnOutLink8.Visible = true;
            gridColumnOutLink8.VisibleIndex = 7;
            // 
            // gridColumnOutLinkType
            // 
            gridColumnOutLinkType.Caption = "";
            gridColumnOutLinkType.Name = "gridColumnOutLinkType";
            gridColumnOutLinkType.UnboundType = UnboundColumnType.Object;
            gridColumnOutLinkType.Visible = true;
            gridColumnOutLinkType.VisibleIndex = 8;
            // 
            // gridColumnOutLinkDate
            // 
            gridColumnOutLinkDate.Caption = "";
            gridColumnOutLinkDate.DisplayFormat.FormatString = "";
            gridColumnOutLinkDate.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumnOutLinkDate.FieldName = "";
            gridColumnOutLinkDate.Name = "gridColumnOutLinkDate";
            gridColumnOutLinkDate.Visible = true;
            gridColumnOutLinkDate.VisibleIndex = 9;
            // 
            // gridColumnOutLink11
            // 
            gridColumnOutLink11.Caption = "";
            gridColumnOutLink11.Name = "gridColumnOutLink11";
            gridColumnOutLink11.Visible = true;
            gridColumnOutLink11.VisibleIndex = 10;
            // 
            // gridColumnOutLinkAction
            // 
            gridColumnOutLinkAction.Caption = "";
            gridColumnOutLinkAction.ColumnEdit = repositoryItemHyperLinkEdit5;
            gridColumnOutLinkAction.FieldName = "gridColumnOutLinkAction";
            gridColumnOutLinkAction.Name = "gridColumnOutLinkAction";
            gridColumnOutLinkAction.Visible = true;
            gridColumnOutLinkAction.VisibleIndex = 11;
            // 
            // repositoryItemHyperLinkEdit5
            // 
            repositoryItemHyperLinkEdit5.AutoHeight = false;
            repositoryItemHyperLinkEdit5.Name = "repositoryItemHyperLinkEdit5";
            // 
            // repositoryItemHyperLinkEdit6
            // 
            repositoryItemHyperLinkEdit6.AutoHeight = false;
            repositoryItemHyperLinkEdit6.Name = "repositoryItemHyperLinkEdit6";
            // 
            // layoutControlGroupOutLink
            // 
            layoutControlGroupOutLink.CustomizationFormText = "layoutControlGroupOutLink";
            layoutControlGroupOutLink.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroupOutLink.GroupBordersVisible = false;
            layoutControlGroupOutLink.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItemOutLinkGrid,
            layoutControlItemOutLinkPanel,
            layoutControlItemOutLinkNavigator});
            layoutControlGroupOutLink.Location = new Point(0, 0);
            layoutControlGroupOutLink.Name = "layoutControlGroupOutLink";
            layoutControlGroupOutLink.Size = new Size(780, 411);
            layoutControlGroupOutLink.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupOutLink.Text = "layoutControlGroupOutLink";
            layoutControlGroupOutLink.TextVisible = false;
            // 
            // layoutControlItemOutLinkGrid
            // 
            layoutControlItemOutLinkGrid.Control = gridControlOutLink;
            layoutControlItemOutLinkGrid.CustomizationFormText = "layoutControlItemOutLinkGrid";
            layoutControlItemOutLinkGrid.Location = new Point(0, 82);
            layoutControlItemOutLinkGrid.Name = "layoutControlItemOutLinkGrid";
            layoutControlItemOutLinkGrid.Size = new Size(760, 274);
            layoutControlItemOutLinkGrid.Text = "layoutControlItemOutLinkGrid";
            layoutControlItemOutLinkGrid.TextSize = new Size(0, 0);
            layoutControlItemOutLinkGrid.TextToControlDistance = 0;
            layoutControlItemOutLinkGrid.TextVisible = false;
            // 
            // layoutControlItemOutLinkPanel
            // 
            layoutControlItemOutLinkPanel.Control = panelControlOutLink;
            layoutControlItemOutLinkPanel.CustomizationFormText = "layoutControlItemOutLinkPanel";
            layoutControlItemOutLinkPanel.Location = new Point(0, 0);
            layoutControlItemOutLinkPanel.Name = "layoutControlItemOutLinkPanel";
            layoutControlItemOutLinkPanel.Size = new Size(760, 82);
            layoutControlItemOutLinkPanel.Text = "layoutControlItemOutLinkPanel";
            layoutControlItemOutLinkPanel.TextSize = new Size(0, 0);
            layoutControlItemOutLinkPanel.TextToControlDistance = 0;
            layoutControlItemOutLinkPanel.TextVisible = false;
            // 
            // layoutControlItemOutLinkNavigator
            // 
            layoutControlItemOutLinkNavigator.Control = baseControlNavigatorOutLink;
            layoutControlItemOutLinkNavigator.CustomizationFormText = "layoutControlItemOutLinkNavigator";
            layoutControlItemOutLinkNavigator.Location = new Point(0, 356);
            layoutControlItemOutLinkNavigator.Name = "layoutControlItemOutLinkNavigator";
            layoutControlItemOutLinkNavigator.Size = new Size(760, 35);
            layoutControlItemOutLinkNavigator.Text = "layoutControlItemOutLinkNavigator";
            layoutControlItemOutLinkNavigator.TextSize = new Size(112, 14);
            // 
            // xtraTabPageMyInTopLink
            // 
            xtraTabPageMyInTopLink.Controls.Add(layoutControlMyInTopLink);
            xtraTabPageMyInTopLink.Name = "xtraTabPageMyInTopLink";
            xtraTabPageMyInTopLink.Size = new Size(953, 549);
            xtraTabPageMyInTopLink.Text = "";
            // 
            // layoutControlMyInTopLink
            // 
            layoutControlMyInTopLink.Controls.Add(baseControlNavigatorMyInTopLink);
            layoutControlMyInTopLink.Controls.Add(panelControlMyInTopLink);
            layoutControlMyInTopLink.Controls.Add(gridControlMyInTopLink);
            layoutControlMyInTopLink.Location = new Point(46, 42);
            layoutControlMyInTopLink.Name = "layoutControlMyInTopLink";
            layoutControlMyInTopLink.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(481, 172, 250, 350);
            layoutControlMyInTopLink.Root = layoutControlGroupMyInTopLink;
            layoutControlMyInTopLink.Size = new Size(860, 451);
            layoutControlMyInTopLink.TabIndex = 1;
            layoutControlMyInTopLink.Text = "layoutControlMyInTopLink";
            // 
            // baseControlNavigatorMyInTopLink
            // 
            baseControlNavigatorMyInTopLink.CurrentPage = 0;
            baseControlNavigatorMyInTopLink.Location = new Point(127, 410);
            baseControlNavigatorMyInTopLink.Name = "baseControlNavigatorMyInTopLink";
            baseControlNavigatorMyInTopLink.PageSize = 0;
            baseControlNavigatorMyInTopLink.Size = new Size(721, 29);
            baseControlNavigatorMyInTopLink.TabIndex = 6;
            baseControlNavigatorMyInTopLink.TotalRecord = 0;
            // 
            // panelControlMyInTopLink
            // 
            panelControlMyInTopLink.Controls.Add(simpleButton5);
            panelControlMyInTopLink.Location = new Point(12, 12);
            panelControlMyInTopLink.Name = "panelControlMyInTopLink";
            panelControlMyInTopLink.Size = new Size(836, 61);
            panelControlMyInTopLink.TabIndex = 5;
            // 
            // simpleButton5
            // 
            simpleButton5.Location = new Point(5, 9);
            simpleButton5.Name = "simpleButton5";
            simpleButton5.Size = new Size(75, 23);
            simpleButton5.TabIndex = 0;
            simpleButton5.Text = "";
            simpleButton5.Click += new EventHandler(simpleButton5_Click);
            // 
            // layoutControlGroupMyInTopLink
            // 
            layoutControlGroupMyInTopLink.CustomizationFormText = "layoutControlGroupMyInTopLink";
            layoutControlGroupMyInTopLink.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroupMyInTopLink.GroupBordersVisible = false;
            layoutControlGroupMyInTopLink.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItemMyInTopLinkGrid,
            layoutControlItemMyInTopLinkPanel,
            layoutControlItemMyInTopLinkNavigator});
            layoutControlGroupMyInTopLink.Location = new Point(0, 0);
            layoutControlGroupMyInTopLink.Name = "layoutControlGroupMyInTopLink";
            layoutControlGroupMyInTopLink.Size = new Size(860, 451);
            layoutControlGroupMyInTopLink.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupMyInTopLink.Text = "layoutControlGroupMyInTopLink";
            layoutControlGroupMyInTopLink.TextVisible = false;
            // 
            // layoutControlItemMyInTopLinkGrid
            // 
            layoutControlItemMyInTopLinkGrid.Control = gridControlMyInTopLink;
            layoutControlItemMyInTopLinkGrid.CustomizationFormText = "layoutControlItemMyInTopLinkGrid";
            layoutControlItemMyInTopLinkGrid.Location = new Point(0, 65);
            layoutControlItemMyInTopLinkGrid.Name = "layoutControlItemMyInTopLinkGrid";
            layoutControlItemMyInTopLinkGrid.Size = new Size(840, 333);
            layoutControlItemMyInTopLinkGrid.Text = "layoutControlItemMyInTopLinkGrid";
            layoutControlItemMyInTopLinkGrid.TextSize = new Size(0, 0);
            layoutControlItemMyInTopLinkGrid.TextToControlDistance = 0;
            layoutControlItemMyInTopLinkGrid.TextVisible = false;
            // 
            // layoutControlItemMyInTopLinkPanel
            // 
            layoutControlItemMyInTopLinkPanel.Control = panelControlMyInTopLink;
            layoutControlItemMyInTopLinkPanel.CustomizationFormText = "layoutControlItemMyInTopLinkPanel";
            layoutControlItemMyInTopLinkPanel.Location = new Point(0, 0);
            layoutControlItemMyInTopLinkPanel.Name = "layoutControlItemMyInTopLinkPanel";
            layoutControlItemMyInTopLinkPanel.Size = new Size(840, 65);
            layoutControlItemMyInTopLinkPanel.Text = "layoutControlItemMyInTopLinkPanel";
            layoutControlItemMyInTopLinkPanel.TextSize = new Size(0, 0);
            layoutControlItemMyInTopLinkPanel.TextToControlDistance = 0;
            layoutControlItemMyInTopLinkPanel.TextVisible = false;
            // 
            // layoutControlItemMyInTopLinkNavigator
            // 
            layoutControlItemMyInTopLinkNavigator.Control = baseControlNavigatorMyInTopLink;
            layoutControlItemMyInTopLinkNavigator.CustomizationFormText = "layoutControlItemMyInTopLinkNavigator";
            layoutControlItemMyInTopLinkNavigator.Location = new Point(0, 398);
            layoutControlItemMyInTopLinkNavigator.Name = "layoutControlItemMyInTopLinkNavigator";
            layoutControlItemMyInTopLinkNavigator.Size = new Size(840, 33);
            layoutControlItemMyInTopLinkNavigator.Text = "layoutControlItemMyInTopLinkNavigator";
            layoutControlItemMyInTopLinkNavigator.TextSize = new Size(112, 14);
            // 
            // xtraTabPageMyInLink
            // 
            xtraTabPageMyInLink.Controls.Add(layoutControlMyInLink);
            xtraTabPageMyInLink.Name = "xtraTabPageMyInLink";
            xtraTabPageMyInLink.Size = new Size(953, 549);
            xtraTabPageMyInLink.Text = "";
            // 
            // layoutControlMyInLink
            // 
            layoutControlMyInLink.Controls.Add(gridControlMyInLink);
            layoutControlMyInLink.Controls.Add(panelControlMyInLink);
            layoutControlMyInLink.Location = new Point(-10, -9);
            layoutControlMyInLink.Name = "layoutControlMyInLink";
            layoutControlMyInLink.Root = layoutControlGroupMyInLink;
            layoutControlMyInLink.Size = new Size(849, 349);
            layoutControlMyInLink.TabIndex = 0;
            layoutControlMyInLink.Text = "layoutControlMyInLink";
            // 
            // gridControlMyInLink
            // 
            gridControlMyInLink.DataSource = bindingSourceMyInLink;
            gridControlMyInLink.Location = new Point(12, 58);
            gridControlMyInLink.MainView = gridViewMyInLink;
            gridControlMyInLink.Name = "gridControlMyInLink";
            gridControlMyInLink.RepositoryItems.AddRange(new RepositoryItem[] {
            repositoryItemHyperLinkEdit7,
            repositoryItemHyperLinkEdit8});
            gridControlMyInLink.Size = new Size(825, 279);
            gridControlMyInLink.TabIndex = 5;
            gridControlMyInLink.ViewCollection.AddRange(new BaseView[] {
            gridViewMyInLink});
            // 
            // gridViewMyInLink
            // 
            gridViewMyInLink.Columns.AddRange(new GridColumn[] {
            gridColumnMyInLink1,
            gridColumnMyInLink2,
            gridColumnMyInLinkDate,
            gridColumnMyInLink4,
            gridColumnMyInLink5,
            gridColumnMyInLink6});
            gridViewMyInLink.GridControl = gridControlMyInLink;
            gridViewMyInLink.Name = "gridViewMyInLink";
            gridViewMyInLink.OptionsBehavior.Editable = false;
            gridViewMyInLink.OptionsView.ShowGroupPanel = false;
            gridViewMyInLink.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridViewMyInLink_CustomDrawRowIndicator);
            // 
            // gridColumnMyInLink1
            // 
            gridColumnMyInLink1.Caption = "";
            gridColumnMyInLink1.ColumnEdit = repositoryItemHyperLinkEdit7;
            gridColumnMyInLink1.Name = "gridColumnMyInLink1";
            gridColumnMyInLink1.OptionsColumn.AllowEdit = false;
            gridColumnMyInLink1.Visible = true;
            gridColumnMyInLink1.VisibleIndex = 5;
            // 
            // repositoryItemHyperLinkEdit7
            // 
            repositoryItemHyperLinkEdit7.AutoHeight = false;
            repositoryItemHyperLinkEdit7.Name = "repositoryItemHyperLinkEdit7";
            // 
            // gridColumnMyInLink2
            // 
            gridColumnMyInLink2.Caption = "";
            gridColumnMyInLink2.ColumnEdit = repositoryItemHyperLinkEdit8;
            gridColumnMyInLink2.Name = "gridColumnMyInLink2";
            gridColumnMyInLink2.OptionsColumn.AllowEdit = false;
            gridColumnMyInLink2.Visible = true;
            gridColumnMyInLink2.VisibleIndex = 0;
            // 
            // repositoryItemHyperLinkEdit8
            // 
            repositoryItemHyperLinkEdit8.AutoHeight = false;
            repositoryItemHyperLinkEdit8.Name = "repositoryItemHyperLinkEdit8";
            // 
            // gridColumnMyInLinkDate
            // 
            gridColumnMyInLinkDate.Caption = "";
            gridColumnMyInLinkDate.DisplayFormat.FormatString = "";
            gridColumnMyInLinkDate.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumnMyInLinkDate.FieldName = "";
            gridColumnMyInLinkDate.Name = "gridColumnMyInLinkDate";
            gridColumnMyInLinkDate.Visible = true;
            gridColumnMyInLinkDate.VisibleIndex = 1;
            // 
            // gridColumnMyInLink4
            // 
            gridColumnMyInLink4.Caption = "";
            gridColumnMyInLink4.Name = "gridColumnMyInLink4";
            gridColumnMyInLink4.Visible = true;
            gridColumnMyInLink4.VisibleIndex = 2;
            // 
            // gridColumnMyInLink5
            // 
            gridColumnMyInLink5.Caption = "";
            gridColumnMyInLink5.Name = "gridColumnMyInLink5";
            gridColumnMyInLink5.Visible = true;
            gridColumnMyInLink5.VisibleIndex = 3;
            // 
            // gridColumnMyInLink6
            // 
            gridColumnMyInLink6.Caption = "";
            gridColumnMyInLink6.Name = "gridColumnMyInLink6";
            gridColumnMyInLink6.Visible = true;
            gridColumnMyInLink6.VisibleIndex = 4;
            // 
            // panelControlMyInLink
            // 
            panelControlMyInLink.Controls.Add(radioGroupMyInLink);
            panelControlMyInLink.Location = new Point(12, 12);
            panelControlMyInLink.Name = "panelControlMyInLink";
            panelControlMyInLink.Size = new Size(825, 42);
            panelControlMyInLink.TabIndex = 4;
            // 
            // radioGroupMyInLink
            // 
            radioGroupMyInLink.Location = new Point(5, 8);
            radioGroupMyInLink.Name = "radioGroupMyInLink";
            radioGroupMyInLink.Properties.Appearance.BackColor = Color.Transparent;
            radioGroupMyInLink.Properties.Appearance.Options.UseBackColor = true;
            radioGroupMyInLink.Properties.BorderStyle = BorderStyles.NoBorder;
            radioGroupMyInLink.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(null, ""),
            new RadioGroupItem(null, "")});
            radioGroupMyInLink.Size = new Size(174, 26);
            radioGroupMyInLink.TabIndex = 0;
            // 
            // layoutControlGroupMyInLink
            // 
            layoutControlGroupMyInLink.CustomizationFormText = "layoutControlGroupMyInLink";
            layoutControlGroupMyInLink.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroupMyInLink.GroupBordersVisible = false;
            layoutControlGroupMyInLink.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItemMyInLinkPanel,
            layoutControlItemMyInLinkGrid});
            layoutControlGroupMyInLink.Location = new Point(0, 0);
            layoutControlGroupMyInLink.Name = "layoutControlGroupMyInLink";
            layoutControlGroupMyInLink.Size = new Size(849, 349);
            layoutControlGroupMyInLink.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupMyInLink.Text = "layoutControlGroupMyInLink";
            layoutControlGroupMyInLink.TextVisible = false;
            // 
            // layoutControlItemMyInLinkPanel
            // 
            layoutControlItemMyInLinkPanel.Control = panelControlMyInLink;
            layoutControlItemMyInLinkPanel.CustomizationFormText = "layoutControlItemMyInLinkPanel";
            layoutControlItemMyInLinkPanel.Location = new Point(0, 0);
            layoutControlItemMyInLinkPanel.Name = "layoutControlItemMyInLinkPanel";
            layoutControlItemMyInLinkPanel.Size = new Size(829, 46);
            layoutControlItemMyInLinkPanel.Text = "layoutControlItemMyInLinkPanel";
            layoutControlItemMyInLinkPanel.TextSize = new Size(0, 0);
            layoutControlItemMyInLinkPanel.TextToControlDistance = 0;
            layoutControlItemMyInLinkPanel.TextVisible = false;
            // 
            // layoutControlItemMyInLinkGrid
            // 
            layoutControlItemMyInLinkGrid.Control = gridControlMyInLink;
            layoutControlItemMyInLinkGrid.CustomizationFormText = "layoutControlItemMyInLinkGrid";
            layoutControlItemMyInLinkGrid.Location = new Point(0, 46);
            layoutControlItemMyInLinkGrid.Name = "layoutControlItemMyInLinkGrid";
            layoutControlItemMyInLinkGrid.Size = new Size(829, 283);
            layoutControlItemMyInLinkGrid.Text = "layoutControlItemMyInLinkGrid";
            layoutControlItemMyInLinkGrid.TextSize = new Size(0, 0);
            layoutControlItemMyInLinkGrid.TextToControlDistance = 0;
            layoutControlItemMyInLinkGrid.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(0, 0);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new Size(50, 20);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(0, 0);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new Size(50, 20);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(0, 0);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new Size(50, 20);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(0, 0);
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new Size(50, 20);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(0, 0);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new Size(50, 20);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // UcLinkExchange
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControlLinkExchange);
            Name = "UcLinkExchange";
            Size = new Size(977, 585);
            ((ISupportInitialize)(repositoryItemHyperLinkEdit1)).EndInit();
            ((ISupportInitialize)(gridControlMyInTopLink)).EndInit();
            ((ISupportInitialize)(bindingSourceOutLink)).EndInit();
            ((ISupportInitialize)(gridViewMyInTopLink)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit2)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit3)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit4)).EndInit();
            ((ISupportInitialize)(xtraTabControlLinkExchange)).EndInit();
            xtraTabControlLinkExchange.ResumeLayout(false);
            xtraTabPageOutLink.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlOutLink)).EndInit();
            layoutControlOutLink.ResumeLayout(false);
            ((ISupportInitialize)(panelControlOutLink)).EndInit();
            panelControlOutLink.ResumeLayout(false);
            panelControlOutLink.PerformLayout();
            ((ISupportInitialize)(lkedInClassID.Properties)).EndInit();
            ((ISupportInitialize)(comboBoxSiteType.Properties)).EndInit();
            ((ISupportInitialize)(textEdit7.Properties)).EndInit();
            ((ISupportInitialize)(comboBoxEditnFollow.Properties)).EndInit();
            ((ISupportInitialize)(comboBoxEdit3.Properties)).EndInit();
            ((ISupportInitialize)(gridControlOutLink)).EndInit();
            ((ISupportInitialize)(bindingSourceOutLinkInfo)).EndInit();
            ((ISupportInitialize)(MygridViewOutLinkInfo)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit5)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit6)).EndInit();
            ((ISupportInitialize)(layoutControlGroupOutLink)).EndInit();
            ((ISupportInitialize)(layoutControlItemOutLinkGrid)).EndInit();
            ((ISupportInitialize)(layoutControlItemOutLinkPanel)).EndInit();
            ((ISupportInitialize)(layoutControlItemOutLinkNavigator)).EndInit();
            xtraTabPageMyInTopLink.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlMyInTopLink)).EndInit();
            layoutControlMyInTopLink.ResumeLayout(false);
            ((ISupportInitialize)(panelControlMyInTopLink)).EndInit();
            panelControlMyInTopLink.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlGroupMyInTopLink)).EndInit();
            ((ISupportInitialize)(layoutControlItemMyInTopLinkGrid)).EndInit();
            ((ISupportInitialize)(layoutControlItemMyInTopLinkPanel)).EndInit();
            ((ISupportInitialize)(layoutControlItemMyInTopLinkNavigator)).EndInit();
            xtraTabPageMyInLink.ResumeLayout(false);
            ((ISupportInitialize)(layoutControlMyInLink)).EndInit();
            layoutControlMyInLink.ResumeLayout(false);
            ((ISupportInitialize)(gridControlMyInLink)).EndInit();
            ((ISupportInitialize)(bindingSourceMyInLink)).EndInit();
            ((ISupportInitialize)(gridViewMyInLink)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit7)).EndInit();
            ((ISupportInitialize)(repositoryItemHyperLinkEdit8)).EndInit();
            ((ISupportInitialize)(panelControlMyInLink)).EndInit();
            panelControlMyInLink.ResumeLayout(false);
            ((ISupportInitialize)(radioGroupMyInLink.Properties)).EndInit();
            ((ISupportInitialize)(layoutControlGroupMyInLink)).EndInit();
            ((ISupportInitialize)(layoutControlItemMyInLinkPanel)).EndInit();
            ((ISupportInitialize)(layoutControlItemMyInLinkGrid)).EndInit();
            ((ISupportInitialize)(layoutControlItem1)).EndInit();
            ((ISupportInitialize)(layoutControlItem2)).EndInit();
            ((ISupportInitialize)(layoutControlItem3)).EndInit();
            ((ISupportInitialize)(layoutControlItem4)).EndInit();
            ((ISupportInitialize)(layoutControlItem5)).EndInit();
            ResumeLayout(false);
        }
    }
}
