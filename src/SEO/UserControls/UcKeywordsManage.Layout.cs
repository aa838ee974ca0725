/*
 * Builds the keyword screen's control tree: a split container whose right panel holds a layout
 * control stacking a top filter panel, a grid and a bottom action panel. The grid shows whatever
 * list is put in bindingSource. Its look, columns and cell behaviour are set here, and the filter
 * combos, buttons and grid events are wired to this class's handlers. Three action buttons share
 * one click handler, which receives the clicked button as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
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
using DevExpress.XtraLayout;

namespace SEO.UserControls
{
    public partial class UcKeywordsManage : BaseClientControl
    {
        /// <summary>
        /// Each component enters BeginInit or SuspendLayout before its properties are set and is
        /// released only at the end, so settings and child layout are applied together rather than
        /// one at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new PanelControl();
            this.checkEditTop1 = new CheckEdit();
            this.toolTipController = new ToolTipController(this.components);
            this.checkEditTop2 = new CheckEdit();
            this.btnTopAction = new SimpleButton();
            this.comboPageType = new ComboBoxEdit();
            this.comboFilter2 = new ComboBoxEdit();
            this.comboFilter1 = new ComboBoxEdit();
            this.comboFilter3 = new ComboBoxEdit();
            this.textResult = new TextEdit();
            this.btnGenerate = new SimpleButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelBottom = new PanelControl();
            this.btnAction4 = new SimpleButton();
            this.chkSelectAll = new CheckEdit();
            this.labelPage = new LabelControl();
            this.comboPageNumber = new ComboBoxEdit();
            this.btnAction6 = new SimpleButton();
            this.btnAction5 = new SimpleButton();
            this.btnAction3 = new SimpleButton();
            this.btnAction2 = new SimpleButton();
            this.labelSelection = new LabelControl();
            this.txtCount = new TextEdit();
            this.labelCount = new LabelControl();
            this.btnStart = new SimpleButton();
            this.gridControl = new GridControl();
            this.bindingSource = new BindingSource(this.components);
            this.gridView = new GridView();
            this.gridColumn1 = new GridColumn();
            this.repositoryItemCheckEdit = new RepositoryItemCheckEdit();
            this.gridColumn2 = new GridColumn();
            this.repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.repositoryItemHyperLinkEdit2 = new RepositoryItemHyperLinkEdit();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.repositoryItemPictureEdit = new RepositoryItemPictureEdit();
            this.gridColumn11 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.gridColumn13 = new GridColumn();
            this.gridColumn14 = new GridColumn();
            this.layoutControl = new LayoutControl();
            this.layoutControlGroupRoot = new LayoutControlGroup();
            this.layoutItemTop = new LayoutControlItem();
            this.layoutItemGrid = new LayoutControlItem();
            this.layoutItemBottom = new LayoutControlItem();
            this.panelLeft = new PanelControl();
            this.splitContainer = new SplitContainerControl();
            ((ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)(this.checkEditTop1.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditTop2.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboPageType.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboFilter2.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboFilter1.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboFilter3.Properties)).BeginInit();
            ((ISupportInitialize)(this.textResult.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboPageNumber.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtCount.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.bindingSource)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((ISupportInitialize)(this.layoutItemTop)).BeginInit();
            ((ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((ISupportInitialize)(this.layoutItemBottom)).BeginInit();
            ((ISupportInitialize)(this.panelLeft)).BeginInit();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.checkEditTop1);
            this.panelTop.Controls.Add(this.checkEditTop2);
            this.panelTop.Controls.Add(this.btnTopAction);
            this.panelTop.Controls.Add(this.comboPageType);
            this.panelTop.Controls.Add(this.comboFilter2);
            this.panelTop.Controls.Add(this.comboFilter1);
            this.panelTop.Controls.Add(this.comboFilter3);
            this.panelTop.Controls.Add(this.textResult);
            this.panelTop.Controls.Add(this.btnGenerate);
            this.panelTop.Controls.Add(this.progressBar);
            this.panelTop.Location = new Point(12, 12);
            this.panelTop.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1192);
            this.panelTop.Size = new Size(780, 45);
            this.panelTop.TabIndex = 0;
            // 
            // checkEditTop1
            // 
            this.checkEditTop1.EditValue = true;
            this.checkEditTop1.Location = new Point(422, 7);
            this.checkEditTop1.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57074);
            this.checkEditTop1.Properties.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57094);
            this.checkEditTop1.Size = new Size(62, 19);
            this.checkEditTop1.TabIndex = 79;
            this.checkEditTop1.ToolTip = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57104);
            this.checkEditTop1.ToolTipController = this.toolTipController;
            this.checkEditTop1.ToolTipIconType = ToolTipIconType.Hand;
            this.checkEditTop1.ToolTipTitle = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57160);
            // 
            // toolTipController
            // 
            this.toolTipController.AllowHtmlText = true;
            this.toolTipController.Rounded = true;
            this.toolTipController.ShowBeak = true;
            // 
            // checkEditTop2
            // 
            this.checkEditTop2.Location = new Point(571, 6);
            this.checkEditTop2.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57182);
            this.checkEditTop2.Properties.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57200);
            this.checkEditTop2.Size = new Size(109, 19);
            this.checkEditTop2.TabIndex = 78;
            this.checkEditTop2.ToolTip = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57218);
            this.checkEditTop2.ToolTipController = this.toolTipController;
            this.checkEditTop2.ToolTipIconType = ToolTipIconType.Hand;
            this.checkEditTop2.CheckStateChanged += new EventHandler(this.OptionCheck_CheckedChanged);
            // 
            // btnTopAction
            // 
            this.btnTopAction.Appearance.ForeColor = Color.Green;
            this.btnTopAction.Appearance.Options.UseForeColor = true;
            this.btnTopAction.Location = new Point(490, 4);
            this.btnTopAction.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57264);
            this.btnTopAction.Size = new Size(75, 23);
            this.btnTopAction.TabIndex = 77;
            this.btnTopAction.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(28866);
            this.btnTopAction.Click += new EventHandler(this.btnSearch_Click);
            // 
            // comboPageType
            // 
            this.comboPageType.EditValue = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54606);
            this.comboPageType.Location = new Point(277, 6);
            this.comboPageType.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57290);
            this.comboPageType.Properties.Appearance.ForeColor = Color.Red;
            this.comboPageType.Properties.Appearance.Options.UseForeColor = true;
            this.comboPageType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboPageType.Properties.Items.AddRange(new object[] {
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54606),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54594),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(4514),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(4564)});
            this.comboPageType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboPageType.Size = new Size(76, 21);
            this.comboPageType.TabIndex = 76;
            this.comboPageType.SelectedIndexChanged += new EventHandler(this.KeywordType_EditValueChanged);
            // 
            // comboFilter2
            // 
            this.comboFilter2.EditValue = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(52720);
            this.comboFilter2.Location = new Point(92, 6);
            this.comboFilter2.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57322);
            this.comboFilter2.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboFilter2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboFilter2.Size = new Size(103, 21);
            this.comboFilter2.TabIndex = 73;
            this.comboFilter2.SelectedIndexChanged += (s, e) => this.RefreshInfos(RefreshInfoStrs.Fil);
            // 
            // comboFilter1
            // 
            this.comboFilter1.EditValue = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(52752);
            this.comboFilter1.Location = new Point(7, 6);
            this.comboFilter1.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57344);
            this.comboFilter1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboFilter1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboFilter1.Size = new Size(79, 21);
            this.comboFilter1.TabIndex = 72;
            this.comboFilter1.SelectedIndexChanged += new EventHandler(this.cmbSearchEnege_SelectedIndexChanged);
            // 
            // comboFilter3
            // 
            this.comboFilter3.Location = new Point(201, 6);
            this.comboFilter3.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57368);
            this.comboFilter3.Properties.Appearance.ForeColor = Color.Red;
            this.comboFilter3.Properties.Appearance.Options.UseForeColor = true;
            this.comboFilter3.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboFilter3.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboFilter3.Size = new Size(70, 21);
            this.comboFilter3.TabIndex = 71;
            this.comboFilter3.SelectedIndexChanged += (s, e) => this.RefreshInfos(RefreshInfoStrs.Screen);
            // 
            // textResult
            // 
            this.textResult.EditValue = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54362);
            this.textResult.Location = new Point(686, 5);
            this.textResult.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57400);
            this.textResult.Properties.Appearance.ForeColor = Color.DarkGray;
            this.textResult.Properties.Appearance.Options.UseForeColor = true;
            this.textResult.Size = new Size(89, 21);
            this.textResult.TabIndex = 74;
            this.textResult.Visible = false;
            this.textResult.Click += new EventHandler(this.KeywordSearch_Enter);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new Point(359, 5);
            this.btnGenerate.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57420);
            this.btnGenerate.Size = new Size(57, 23);
            this.btnGenerate.TabIndex = 75;
            this.btnGenerate.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54342);
            this.btnGenerate.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Bottom;
            this.progressBar.Location = new Point(2, 32);
            this.progressBar.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57440);
            this.progressBar.Size = new Size(776, 11);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 4;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnAction4);
            this.panelBottom.Controls.Add(this.chkSelectAll);
            this.panelBottom.Controls.Add(this.labelPage);
            this.panelBottom.Controls.Add(this.comboPageNumber);
            this.panelBottom.Controls.Add(this.btnAction6);
            this.panelBottom.Controls.Add(this.btnAction5);
            this.panelBottom.Controls.Add(this.btnAction3);
            this.panelBottom.Controls.Add(this.btnAction2);
            this.panelBottom.Controls.Add(this.labelSelection);
            this.panelBottom.Controls.Add(this.txtCount);
            this.panelBottom.Controls.Add(this.labelCount);
            this.panelBottom.Controls.Add(this.btnStart);
            this.panelBottom.Location = new Point(12, 383);
            this.panelBottom.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1162);
            this.panelBottom.Size = new Size(780, 36);
            this.panelBottom.TabIndex = 1;
            // 
            // btnAction4
            // 
            this.btnAction4.Location = new Point(569, 6);
            this.btnAction4.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57468);
            this.btnAction4.Size = new Size(53, 23);
            this.btnAction4.TabIndex = 12;
            this.btnAction4.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(53434);
            this.btnAction4.Click += new EventHandler(this.UpOrStopKeywords_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Location = new Point(5, 9);
            this.chkSelectAll.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50306);
            this.chkSelectAll.Properties.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50330);
            this.chkSelectAll.Size = new Size(50, 19);
            this.chkSelectAll.TabIndex = 0;
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
            // 
            // labelPage
            // 
            this.labelPage.Location = new Point(243, 10);
            this.labelPage.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(3460);
            this.labelPage.Size = new Size(36, 14);
            this.labelPage.TabIndex = 11;
            this.labelPage.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57486);
            // 
            // comboPageNumber
            // 
            this.comboPageNumber.EditValue = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(2066);
            this.comboPageNumber.Location = new Point(284, 7);
            this.comboPageNumber.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57496);
            this.comboPageNumber.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboPageNumber.Properties.Items.AddRange(new object[] {
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(2066),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(25654),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(25660),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(25666),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(25672),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50486),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(17456),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50492),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50498),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(41516),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(16566),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(17462),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(16602),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57512),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57520),
                GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(16610)});
            this.comboPageNumber.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboPageNumber.Size = new Size(46, 21);
            this.comboPageNumber.TabIndex = 10;
            this.comboPageNumber.SelectedIndexChanged += new EventHandler(this.ucMonth_SelectedIndexChanged);
            // 
            // btnAction6
            // 
            this.btnAction6.Location = new Point(687, 6);
            this.btnAction6.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57528);
            this.btnAction6.Size = new Size(53, 23);
            this.btnAction6.TabIndex = 9;
            this.btnAction6.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(38288);
            this.btnAction6.Click += new EventHandler(this.btnExportKeywords_Click);
            // 
            // btnAction5
            // 
            this.btnAction5.Location = new Point(628, 6);
            this.btnAction5.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57552);
            this.btnAction5.Size = new Size(53, 23);
            this.btnAction5.TabIndex = 8;
            this.btnAction5.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(54326);
            this.btnAction5.Click += new EventHandler(this.btnDelKeywords_Click);
            // 
            // btnAction3
            // 
            this.btnAction3.Location = new Point(510, 6);
            this.btnAction3.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57568);
            this.btnAction3.Size = new Size(53, 23);
            this.btnAction3.TabIndex = 7;
            this.btnAction3.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57586);
            this.btnAction3.Click += new EventHandler(this.UpOrStopKeywords_Click);
            // 
            // btnAction2
            // 
            this.btnAction2.Location = new Point(451, 6);
            this.btnAction2.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57594);
            this.btnAction2.Size = new Size(53, 23);
            this.btnAction2.TabIndex = 6;
            this.btnAction2.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(53426);
            this.btnAction2.Click += new EventHandler(this.UpOrStopKeywords_Click);
            // 
            // labelSelection
            // 
            this.labelSelection.Location = new Point(336, 10);
            this.labelSelection.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57618);
            this.labelSelection.Size = new Size(67, 14);
            this.labelSelection.TabIndex = 5;
            this.labelSelection.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(53442);
            // 
            // txtCount
            // 
            this.txtCount.EditValue = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(2066);
            this.txtCount.Location = new Point(187, 7);
            this.txtCount.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57638);
            this.txtCount.Properties.Mask.EditMask = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50642);
            this.txtCount.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtCount.Properties.Mask.ShowPlaceHolders = false;
            this.txtCount.Size = new Size(46, 21);
            this.txtCount.TabIndex = 3;
            this.txtCount.EditValueChanged += new EventHandler(this.pPerDayKeyWordsCount_Validating);
            this.txtCount.KeyPress += new KeyPressEventHandler(this.KeywordSearch_KeyPress);
            // 
            // labelCount
            // 
            this.labelCount.Location = new Point(147, 10);
            this.labelCount.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(3420);
            this.labelCount.Size = new Size(36, 14);
            this.labelCount.TabIndex = 2;
            this.labelCount.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57654);
            // 
            // btnStart
            // 
            this.btnStart.Location = new Point(61, 6);
            this.btnStart.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57664);
            this.btnStart.Size = new Size(79, 23);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(50406);
            this.btnStart.Click += new EventHandler(this.StartButton_Click);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.Location = new Point(12, 61);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57688);
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemCheckEdit,
                this.repositoryItemHyperLinkEdit1,
                this.repositoryItemPictureEdit,
                this.repositoryItemHyperLinkEdit2});
            this.gridControl.Size = new Size(780, 318);
            this.gridControl.TabIndex = 2;
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.ViewCollection.AddRange(new BaseView[] {
                this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(202, 221, 208);
            this.gridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridView.Appearance.ColumnFilterButton.ForeColor = Color.Black;
            this.gridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(211, 226, 216);
            this.gridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(211, 226, 216);
            this.gridView.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView.Appearance.Empty.BackColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.Empty.BackColor2 = Color.White;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.EvenRow.BackColor = Color.FromArgb(221, 227, 245);
            this.gridView.Appearance.EvenRow.BorderColor = Color.FromArgb(221, 227, 245);
            this.gridView.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(202, 221, 208);
            this.gridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridView.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.gridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView.Appearance.FilterPanel.BackColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridView.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView.Appearance.FixedLine.BackColor = Color.FromArgb(117, 136, 122);
            this.gridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.BackColor = Color.White;
            this.gridView.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(129, 171, 177);
            this.gridView.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.FooterPanel.BackColor = Color.FromArgb(202, 221, 208);
            this.gridView.Appearance.FooterPanel.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridView.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView.Appearance.GroupButton.BackColor = Color.FromArgb(178, 209, 188);
            this.gridView.Appearance.GroupButton.BorderColor = Color.FromArgb(178, 209, 188);
            this.gridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView.Appearance.GroupFooter.BackColor = Color.FromArgb(215, 234, 221);
            this.gridView.Appearance.GroupFooter.BorderColor = Color.FromArgb(215, 234, 221);
            this.gridView.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView.Appearance.GroupPanel.BackColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridView.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView.Appearance.GroupRow.BackColor = Color.FromArgb(215, 234, 221);
            this.gridView.Appearance.GroupRow.BorderColor = Color.FromArgb(215, 234, 221);
            this.gridView.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(211, 226, 216);
            this.gridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(211, 226, 216);
            this.gridView.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(186, 211, 215);
            this.gridView.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(104, 130, 134);
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.HorzLine.BackColor = Color.FromArgb(172, 197, 180);
            this.gridView.Appearance.HorzLine.BorderColor = Color.FromArgb(117, 136, 122);
            this.gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridView.Appearance.OddRow.BackColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.OddRow.BorderColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.OddRow.ForeColor = Color.Black;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridView.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView.Appearance.Preview.BackColor = Color.FromArgb(250, 250, 240);
            this.gridView.Appearance.Preview.ForeColor = Color.FromArgb(104, 130, 134);
            this.gridView.Appearance.Preview.Options.UseBackColor = true;
            this.gridView.Appearance.Preview.Options.UseForeColor = true;
            this.gridView.Appearance.Row.BackColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.Row.ForeColor = Color.Black;
            this.gridView.Appearance.Row.Options.UseBackColor = true;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.Appearance.RowSeparator.BackColor = Color.FromArgb(242, 244, 236);
            this.gridView.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = Color.FromArgb(159, 201, 207);
            this.gridView.Appearance.SelectedRow.ForeColor = Color.Black;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Appearance.TopNewRow.BackColor = Color.White;
            this.gridView.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridView.Appearance.VertLine.BackColor = Color.FromArgb(172, 197, 180);
            this.gridView.Appearance.VertLine.BorderColor = Color.FromArgb(117, 136, 122);
            this.gridView.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridView.Columns.AddRange(new GridColumn[] {
                this.gridColumn1,
                this.gridColumn2,
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn5,
                this.gridColumn6,
                this.gridColumn7,
                this.gridColumn8,
                this.gridColumn9,
                this.gridColumn10,
                this.gridColumn11,
                this.gridColumn12,
                this.gridColumn13,
                this.gridColumn14});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57712);
            this.gridView.IndicatorWidth = 40;
            this.gridView.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57776);
            this.gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.RowCellClick += new RowCellClickEventHandler(this.GridView_RowCellClick);
            this.gridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            this.gridView.RowCellStyle += new RowCellStyleEventHandler(this.GridView_RowCellStyle);
            this.gridView.CustomColumnSort += new CustomColumnSortEventHandler(this.GridView_CustomColumnSort);
            this.gridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.GridView_CustomUnboundColumnData);
            this.gridView.MouseMove += new MouseEventHandler(this.GridView_MouseMove);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn1.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(28120);
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit;
            this.gridColumn1.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57800);
            this.gridColumn1.MaxWidth = 40;
            this.gridColumn1.MinWidth = 40;
            this.gridColumn1.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57800);
            this.gridColumn1.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 40;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(28176);
            this.repositoryItemCheckEdit.CheckStateChanged += new EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(18318);
            this.gridColumn2.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gridColumn2.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(18328);
            this.gridColumn2.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(18328);
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 149;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(18372);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(20296);
            this.gridColumn3.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57824);
            this.gridColumn3.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57854);
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.UnboundType = UnboundColumnType.String;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 42;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57882);
            this.gridColumn4.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.gridColumn4.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57894);
            this.gridColumn4.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57928);
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 49;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(57958);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58008);
            this.gridColumn5.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58016);
            this.gridColumn5.MaxWidth = 50;
            this.gridColumn5.MinWidth = 40;
            this.gridColumn5.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58016);
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 41;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58028);
            this.gridColumn6.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58038);
            this.gridColumn6.MaxWidth = 70;
            this.gridColumn6.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58038);
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 51;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(29650);
            this.gridColumn7.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58066);
            this.gridColumn7.MaxWidth = 70;
            this.gridColumn7.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58066);
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 59;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58098);
            this.gridColumn8.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58110);
            this.gridColumn8.MaxWidth = 70;
            this.gridColumn8.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58110);
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 9;
            this.gridColumn8.Width = 61;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn9.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58134);
            this.gridColumn9.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58146);
            this.gridColumn9.MaxWidth = 70;
            this.gridColumn9.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58146);
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Width = 58;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(20164);
            this.gridColumn10.ColumnEdit = this.repositoryItemPictureEdit;
            this.gridColumn10.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58166);
            this.gridColumn10.FieldNameSortGroup = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56394);
            this.gridColumn10.MaxWidth = 40;
            this.gridColumn10.MinWidth = 40;
            this.gridColumn10.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(56394);
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.gridColumn10.UnboundType = UnboundColumnType.Object;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Width = 40;
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58194);
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(5276);
            this.gridColumn11.DisplayFormat.FormatString = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(29582);
            this.gridColumn11.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn11.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58250);
            this.gridColumn11.MaxWidth = 75;
            this.gridColumn11.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58250);
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 11;
            this.gridColumn11.Width = 68;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58282);
            this.gridColumn12.DisplayFormat.FormatString = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(29582);
            this.gridColumn12.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn12.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58290);
            this.gridColumn12.MaxWidth = 75;
            this.gridColumn12.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58290);
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 12;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(28494);
            this.gridColumn13.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gridColumn13.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58318);
            this.gridColumn13.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58318);
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.UnboundType = UnboundColumnType.Object;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 4;
            this.gridColumn13.Width = 38;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58338);
            this.gridColumn14.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.gridColumn14.FieldName = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58348);
            this.gridColumn14.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58348);
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 8;
            this.gridColumn14.Width = 45;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.panelBottom);
            this.layoutControl.Controls.Add(this.gridControl);
            this.layoutControl.Controls.Add(this.panelTop);
            this.layoutControl.Location = new Point(38, 11);
            this.layoutControl.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1130);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(265, 224, 250, 350);
            this.layoutControl.Root = this.layoutControlGroupRoot;
            this.layoutControl.Size = new Size(804, 431);
            this.layoutControl.TabIndex = 3;
            this.layoutControl.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1130);
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.CustomizationFormText = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1304);
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItemTop,
                this.layoutItemGrid,
                this.layoutItemBottom});
            this.layoutControlGroupRoot.Location = new Point(0, 0);
            this.layoutControlGroupRoot.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(18978);
            this.layoutControlGroupRoot.Size = new Size(804, 431);
            this.layoutControlGroupRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupRoot.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(18978);
            // 
            // layoutItemTop
            // 
            this.layoutItemTop.Control = this.panelTop;
            this.layoutItemTop.CustomizationFormText = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1346);
            this.layoutItemTop.Location = new Point(0, 0);
            this.layoutItemTop.MaxSize = new Size(0, 49);
            this.layoutItemTop.MinSize = new Size(104, 49);
            this.layoutItemTop.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1346);
            this.layoutItemTop.Size = new Size(784, 49);
            this.layoutItemTop.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutItemTop.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(1346);
            this.layoutItemTop.TextSize = new Size(0, 0);
            this.layoutItemTop.TextToControlDistance = 0;
            this.layoutItemTop.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridControl;
            this.layoutItemGrid.CustomizationFormText = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(19406);
            this.layoutItemGrid.Location = new Point(0, 49);
            this.layoutItemGrid.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(19406);
            this.layoutItemGrid.Size = new Size(784, 322);
            this.layoutItemGrid.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(19406);
            this.layoutItemGrid.TextSize = new Size(0, 0);
            this.layoutItemGrid.TextToControlDistance = 0;
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemBottom
            // 
            this.layoutItemBottom.Control = this.panelBottom;
            this.layoutItemBottom.CustomizationFormText = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(19526);
            this.layoutItemBottom.Location = new Point(0, 371);
            this.layoutItemBottom.MaxSize = new Size(0, 40);
            this.layoutItemBottom.MinSize = new Size(104, 40);
            this.layoutItemBottom.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(19526);
            this.layoutItemBottom.Size = new Size(784, 40);
            this.layoutItemBottom.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutItemBottom.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(19526);
            this.layoutItemBottom.TextSize = new Size(0, 0);
            this.layoutItemBottom.TextToControlDistance = 0;
            this.layoutItemBottom.TextVisible = false;
            // 
            // panelLeft
            // 
            this.panelLeft.Location = new Point(3, 6);
            this.panelLeft.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58384);
            this.panelLeft.Size = new Size(153, 407);
            this.panelLeft.TabIndex = 4;
            // 
            // splitContainer
            // 
            this.splitContainer.Location = new Point(16, 15);
            this.splitContainer.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58400);
            this.splitContainer.Panel1.Controls.Add(this.panelLeft);
            this.splitContainer.Panel1.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58448);
            this.splitContainer.Panel2.Controls.Add(this.layoutControl);
            this.splitContainer.Panel2.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58464);
            this.splitContainer.Size = new Size(1059, 445);
            this.splitContainer.SplitterPosition = 191;
            this.splitContainer.TabIndex = 5;
            this.splitContainer.Text = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58400);
            // 
            // UcKeywordsManage
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = GCoNsOLAk2s3AY1tWn.jbTNbQGscnZc7nJeCX.c1YiJd2ig4s(58480);
            this.Size = new Size(1172, 463);
            this.Load += new EventHandler(this.btnSelectUrl_Click);
            ((ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((ISupportInitialize)(this.checkEditTop1.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditTop2.Properties)).EndInit();
            ((ISupportInitialize)(this.comboPageType.Properties)).EndInit();
            ((ISupportInitialize)(this.comboFilter2.Properties)).EndInit();
            ((ISupportInitialize)(this.comboFilter1.Properties)).EndInit();
            ((ISupportInitialize)(this.comboFilter3.Properties)).EndInit();
            ((ISupportInitialize)(this.textResult.Properties)).EndInit();
            ((ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            ((ISupportInitialize)(this.comboPageNumber.Properties)).EndInit();
            ((ISupportInitialize)(this.txtCount.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.bindingSource)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((ISupportInitialize)(this.layoutItemTop)).EndInit();
            ((ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((ISupportInitialize)(this.layoutItemBottom)).EndInit();
            ((ISupportInitialize)(this.panelLeft)).EndInit();
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private PanelControl panelTop;
        private CheckEdit checkEditTop1;
        private ToolTipController toolTipController;
        private CheckEdit checkEditTop2;
        private SimpleButton btnTopAction;
        private ComboBoxEdit comboPageType;
        private ComboBoxEdit comboFilter2;
        private ComboBoxEdit comboFilter1;
        private ComboBoxEdit comboFilter3;
        private TextEdit textResult;
        private SimpleButton btnGenerate;
        /// <summary>
        /// Step is 1, so each PerformStep call moves the bar by one unit.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;
        private PanelControl panelBottom;
        private SimpleButton btnAction4;
        private CheckEdit chkSelectAll;
        private LabelControl labelPage;
        private ComboBoxEdit comboPageNumber;
        private SimpleButton btnAction6;
        private SimpleButton btnAction5;
        private SimpleButton btnAction3;
        private SimpleButton btnAction2;
        private LabelControl labelSelection;
        /// <summary>
        /// Input is limited twice: by a regular-expression mask and by the KeyPress handler.
        /// </summary>
        private TextEdit txtCount;
        private LabelControl labelCount;
        private SimpleButton btnStart;
        private GridControl gridControl;
        private BindingSource bindingSource;
        private GridView gridView;
        private GridColumn gridColumn1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit;
        private GridColumn gridColumn2;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        /// <summary>
        /// Unbound column: cell values come from the CustomUnboundColumnData handler, and sorting
        /// uses a separate field name.
        /// </summary>
        private GridColumn gridColumn10;
        private RepositoryItemPictureEdit repositoryItemPictureEdit;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroupRoot;
        private LayoutControlItem layoutItemTop;
        private LayoutControlItem layoutItemGrid;
        private LayoutControlItem layoutItemBottom;
        private PanelControl panelLeft;
        private SplitContainerControl splitContainer;
    }
}
