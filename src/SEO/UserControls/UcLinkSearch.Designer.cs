namespace SEO.UserControls
{
    partial class UcLinkSearch
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GridControlLink = new DevExpress.XtraGrid.GridControl();
            this.GridViewLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.GridColumnTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnPR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.BarStaticUrl = new DevExpress.XtraBars.BarStaticItem();
            this.BarEditUrl = new DevExpress.XtraBars.BarEditItem();
            this.RepositoryItemUrl = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BarEditPage = new DevExpress.XtraBars.BarEditItem();
            this.RepositoryItemPage = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barFilter = new DevExpress.XtraBars.Bar();
            this.BarStaticFilter = new DevExpress.XtraBars.BarStaticItem();
            this.BarEditTime = new DevExpress.XtraBars.BarEditItem();
            this.RepositoryItemTime = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.BarEditIsAsc = new DevExpress.XtraBars.BarEditItem();
            this.RepositoryItemIsAsc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.BarStaticTip = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemIsAsc)).BeginInit();
            this.SuspendLayout();
            // 
            // GridControlLink
            // 
            this.GridControlLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlLink.Location = new System.Drawing.Point(0, 55);
            this.GridControlLink.MainView = this.GridViewLink;
            this.GridControlLink.Name = "GridControlLink";
            this.GridControlLink.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemMemo});
            this.GridControlLink.Size = new System.Drawing.Size(975, 242);
            this.GridControlLink.TabIndex = 4;
            this.GridControlLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewLink});
            // 
            // GridViewLink
            // 
            this.GridViewLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnUrl,
            this.GridColumnTitle,
            this.GridColumnPR,
            this.GridColumnDate,
            this.GridColumnRemark});
            this.GridViewLink.GridControl = this.GridControlLink;
            this.GridViewLink.GroupPanelText = "链接列表";
            this.GridViewLink.IndicatorWidth = 30;
            this.GridViewLink.Name = "GridViewLink";
            this.GridViewLink.OptionsView.RowAutoHeight = true;
            this.GridViewLink.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridViewLink_CustomDrawRowIndicator);
            // 
            // GridColumnUrl
            // 
            this.GridColumnUrl.AppearanceCell.Options.UseTextOptions = true;
            this.GridColumnUrl.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.GridColumnUrl.Caption = "链接";
            this.GridColumnUrl.ColumnEdit = this.RepositoryItemMemo;
            this.GridColumnUrl.FieldName = "LinkUrl";
            this.GridColumnUrl.Name = "GridColumnUrl";
            this.GridColumnUrl.Visible = true;
            this.GridColumnUrl.VisibleIndex = 0;
            // 
            // RepositoryItemMemo
            // 
            this.RepositoryItemMemo.Name = "RepositoryItemMemo";
            // 
            // GridColumnTitle
            // 
            this.GridColumnTitle.Caption = "标题";
            this.GridColumnTitle.ColumnEdit = this.RepositoryItemMemo;
            this.GridColumnTitle.FieldName = "LinkName";
            this.GridColumnTitle.Name = "GridColumnTitle";
            this.GridColumnTitle.Visible = true;
            this.GridColumnTitle.VisibleIndex = 1;
            // 
            // GridColumnPR
            // 
            this.GridColumnPR.Caption = "PR";
            this.GridColumnPR.FieldName = "PR";
            this.GridColumnPR.Name = "GridColumnPR";
            this.GridColumnPR.Visible = true;
            this.GridColumnPR.VisibleIndex = 2;
            // 
            // GridColumnDate
            // 
            this.GridColumnDate.Caption = "日期";
            this.GridColumnDate.FieldName = "Date";
            this.GridColumnDate.Name = "GridColumnDate";
            this.GridColumnDate.Visible = true;
            this.GridColumnDate.VisibleIndex = 3;
            // 
            // GridColumnRemark
            // 
            this.GridColumnRemark.Caption = "备注";
            this.GridColumnRemark.FieldName = "Remark";
            this.GridColumnRemark.Name = "GridColumnRemark";
            this.GridColumnRemark.Visible = true;
            this.GridColumnRemark.VisibleIndex = 4;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.barFilter});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarStaticUrl,
            this.BarEditUrl,
            this.BarEditPage,
            this.barButtonItemSearch,
            this.BarStaticFilter,
            this.BarEditTime,
            this.BarEditIsAsc,
            this.BarStaticTip});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 8;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemPage,
            this.RepositoryItemTime,
            this.RepositoryItemIsAsc,
            this.RepositoryItemUrl});
            // 
            // barMain
            // 
            this.barMain.BarName = "Main";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarStaticUrl),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditUrl),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSearch, true)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main";
            // 
            // BarStaticUrl
            // 
            this.BarStaticUrl.Caption = "URL：";
            this.BarStaticUrl.Id = 0;
            this.BarStaticUrl.Name = "BarStaticUrl";
            this.BarStaticUrl.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // BarEditUrl
            // 
            this.BarEditUrl.Edit = this.RepositoryItemUrl;
            this.BarEditUrl.Id = 1;
            this.BarEditUrl.Name = "BarEditUrl";
            this.BarEditUrl.Width = 209;
            // 
            // RepositoryItemUrl
            // 
            this.RepositoryItemUrl.AutoHeight = false;
            this.RepositoryItemUrl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemUrl.Name = "RepositoryItemUrl";
            // 
            // BarEditPage
            // 
            this.BarEditPage.Caption = "页码：";
            this.BarEditPage.Edit = this.RepositoryItemPage;
            this.BarEditPage.Id = 2;
            this.BarEditPage.Name = "BarEditPage";
            this.BarEditPage.Width = 72;
            this.BarEditPage.EditValueChanged += new System.EventHandler(this.BarEditPage_EditValueChanged);
            // 
            // RepositoryItemPage
            // 
            this.RepositoryItemPage.AutoHeight = false;
            this.RepositoryItemPage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemPage.Name = "RepositoryItemPage";
            this.RepositoryItemPage.NullText = "[全部]";
            this.RepositoryItemPage.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItemSearch
            // 
            this.barButtonItemSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.barButtonItemSearch.Appearance.Options.UseFont = true;
            this.barButtonItemSearch.Caption = "搜索";
            this.barButtonItemSearch.Id = 3;
            this.barButtonItemSearch.Name = "barButtonItemSearch";
            this.barButtonItemSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSearch_ItemClick);
            // 
            // barFilter
            // 
            this.barFilter.BarName = "Filter";
            this.barFilter.DockCol = 0;
            this.barFilter.DockRow = 1;
            this.barFilter.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarStaticFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditIsAsc),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarStaticTip)});
            this.barFilter.OptionsBar.AllowQuickCustomization = false;
            this.barFilter.Text = "Filter";
            // 
            // BarStaticFilter
            // 
            this.BarStaticFilter.Caption = "筛选条件：";
            this.BarStaticFilter.Id = 4;
            this.BarStaticFilter.Name = "BarStaticFilter";
            this.BarStaticFilter.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // BarEditTime
            // 
            this.BarEditTime.Caption = "时间：";
            this.BarEditTime.Edit = this.RepositoryItemTime;
            this.BarEditTime.Id = 5;
            this.BarEditTime.Name = "BarEditTime";
            this.BarEditTime.Width = 175;
            // 
            // RepositoryItemTime
            // 
            this.RepositoryItemTime.AutoHeight = false;
            this.RepositoryItemTime.Name = "RepositoryItemTime";
            // 
            // BarEditIsAsc
            // 
            this.BarEditIsAsc.Caption = "升序";
            this.BarEditIsAsc.Edit = this.RepositoryItemIsAsc;
            this.BarEditIsAsc.Id = 6;
            this.BarEditIsAsc.Name = "BarEditIsAsc";
            this.BarEditIsAsc.Width = 21;
            // 
            // RepositoryItemIsAsc
            // 
            this.RepositoryItemIsAsc.AutoHeight = false;
            this.RepositoryItemIsAsc.Name = "RepositoryItemIsAsc";
            // 
            // BarStaticTip
            // 
            this.BarStaticTip.Caption = "说明";
            this.BarStaticTip.Id = 7;
            this.BarStaticTip.Name = "BarStaticTip";
            this.BarStaticTip.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(975, 55);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 297);
            this.barDockControlBottom.Size = new System.Drawing.Size(975, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 55);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 242);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(975, 55);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 242);
            // 
            // UcLinkSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridControlLink);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UcLinkSearch";
            this.Size = new System.Drawing.Size(975, 297);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemIsAsc)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl GridControlLink;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewLink;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnUrl;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnTitle;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnPR;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemo;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarStaticItem BarStaticUrl;
        private DevExpress.XtraBars.BarEditItem BarEditUrl;
        private DevExpress.XtraBars.BarEditItem BarEditPage;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemPage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSearch;
        private DevExpress.XtraBars.Bar barFilter;
        private DevExpress.XtraBars.BarStaticItem BarStaticFilter;
        private DevExpress.XtraBars.BarEditItem BarEditTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTime;
        private DevExpress.XtraBars.BarEditItem BarEditIsAsc;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemIsAsc;
        private DevExpress.XtraBars.BarStaticItem BarStaticTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemUrl;
    }
}
