/*
 * Checks an address typed in the bar, asks the user to confirm, and then sends it for quick
 * indexing on a worker thread, with a credit cost set by the user's level. Every send or resend
 * ends by starting a list query. That query fetches the user's past submissions on another thread
 * and binds them to the grid through Invoke. Clicking a grid row either opens its address or, when
 * the action cell shows the resubmit text, resends that row's id. Loading overlays, message boxes
 * and tooltips report progress, and all calls read the global user info for identity and balance.
 */
using System;
using System.Collections.Generic;

namespace SEO.UserControls
{
    public class UcQuickInclude : BaseClientControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the address text box, the submit caption and the OnSearch event that starts a
        /// submission.
        /// </summary>
        private BaseBarManager BaseBarManager;
        private DevExpress.XtraLayout.LayoutControl MyLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup MyLayoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBarManager;
        private DevExpress.XtraGrid.GridControl MyGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView MyGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMyGridControl;
        private DevExpress.XtraEditors.LabelControl myLabelControlMsg;
        private DevExpress.XtraEditors.PanelControl MyPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMyPanelControl;
        /// <summary>
        /// Despite its name, this button's Click runs the list query, not a submission.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton SimpleButtonStartInclude;
        private DevExpress.XtraGrid.Columns.GridColumn UrlColumn;
        private DevExpress.XtraGrid.Columns.GridColumn KeyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CheckColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IndexColumn;
        /// <summary>
        /// Bound to the same state field as IndexColumn but drawn as a hyperlink, so its cell text
        /// decides whether a row may be resubmitted.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ReIncludeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit MyrepositoryItemHyperLinkEditOpen;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit MyrepositoryItemHyperLinkEditReInclude;
        private DevExpress.XtraEditors.LabelControl LabelControlTishi;
        public UcQuickInclude()
        {
            InitializeComponent();
            // The designer setup runs first, so the bar's caption items exist before they are set
            // here.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            BaseBarManager.btn_Search.Caption = "提交网址";
            BaseBarManager.lb_text.Caption = "请输入网址:";
            // Business users get a different lead-in sentence. Either sentence is prepended to the
            // hint text set by the designer.
            if (BaseConfig.UserInfo.UserLevel == Common.UserLevel.企业用户)
            {
                LabelControlTishi.Text = "一站式，快速打通搜索通道！" + LabelControlTishi.Text;
            }
            else
            {
                LabelControlTishi.Text = "搜索SEO为您提供的快速搜索功能！" + LabelControlTishi.Text;
            }
        }
        /// <summary>
        /// 提交网址包含
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BaseBarManager_OnSearch(object sender, BaseBarManager.SearchEventArgs e)
        {
            // Validation comes before any dialog, so an invalid address never reaches the cost
            // prompt.
            if (!Common.RequestPlus.IsUrl(e.Url))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请输入有效的网址!", "提示");
                return;
            }
            // The cost is 50 credits for business accounts and 100 otherwise. The same value is
            // shown in the prompt and compared with the balance.
            int scorecountConsume = BaseConfig.UserInfo.UserLevel == Common.UserLevel.企业用户 ? 50 : 100;
            //询问是否正确，是否执行
            System.Windows.Forms.DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("本次操作需要{0}推币,确认要进行快速收录么？{1}", scorecountConsume, e.Url),
                "提示", System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (System.Windows.Forms.DialogResult.OK != dialogResult) return;

            // The balance check follows confirmation. An ordinary user holding 80 credits
            // confirms, then 80 < 100 refuses. A business user holding 80 passes, since 80 ≥ 50.
            if (BaseConfig.UserInfo.Score < scorecountConsume)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("本次操作需要消费" + scorecountConsume, "提示");
                return;
            }
            //开启线程执行此方法
            System.Threading.Thread StartThreadIncludeNow = new System.Threading.Thread(new System.Threading.ThreadStart(StartIncludeNow));
            // The event handler returns at once, and the submission runs on its own thread.
            StartThreadIncludeNow.Start();
        }
        /// <summary>
        /// 快速收录接口调用操作
        /// </summary>
        private void StartIncludeNow()
        {
            Loading myLoading = new Loading();
            myLoading.ShowLoading(this);
            SEO.Dal.IncludeUrl includeObj = new SEO.Dal.IncludeUrl();
            // When the thread runs, the address is read again from the bar's text box and trimmed,
            // rather than taken from e.Url.
            DataType.Send_IncludeUrl.Get pm = includeObj.SendUrl(BaseConfig.UserInfo, BaseBarManager.tbx_url.EditValue.ToString().Trim());
            // A null reply shows nothing. Otherwise the server's message text is shown whether or
            // not the call succeeded.
            if (pm != null)
            {
                if (pm.Result.IsSuccess)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(pm.Result.Error, "提示");
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(pm.Result.Error, "提示");
                }
            }
            myLoading.HideLoading(this);
            // Refreshes the grid so the new submission appears, then calls ReLogin. Only a new
            // submission calls ReLogin; a resend does not.
            SimpleButtonSelect_Click(this, null);
            this.ReLogin();
        }

        /// <summary>
        /// 查询快速收录列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SimpleButtonSelect_Click(object sender, System.EventArgs e)
        {
            // Each call starts a new thread, so repeated clicks start separate queries.
            System.Threading.Thread SelectOneKeyRankingThread = new System.Threading.Thread(new System.Threading.ThreadStart(SelectOneKeyRanking));
            SelectOneKeyRankingThread.Start();
        }
        /// <summary>
        /// 查询快速收录数据
        /// </summary>
        private void SelectOneKeyRanking()
        {
            try
            {
                ShowToolTip(SimpleButtonStartInclude, "正在查询快速收录的数据请稍候...", 5000, LabelControlTishi.Name);
                SEO.Dal.IncludeUrl includeObj = new SEO.Dal.IncludeUrl();
                DataType.Get_IncludeUrl.Get result = includeObj.GetUrlList(BaseConfig.UserInfo);
                if (result != null)
                {
                    // The list is fetched off the UI thread, and only the DataSource assignment is
                    // marshalled back through Invoke. A null result leaves the previous rows in
                    // place.
                    this.MyGridControl.Invoke(new System.Threading.ThreadStart(delegate
                    {
                        this.MyGridControl.DataSource = result.List;
                    }));
                }
                else
                {
                    ShowToolTip(SimpleButtonStartInclude, "查询快速收录数据失败，可能网站正在升级，请稍后再试！", 5000, LabelControlTishi.Name);
                    return;
                }
                // Reached only when no exception was thrown and a result was loaded.
                ShowToolTip(SimpleButtonStartInclude, "查询快速收录数据成功！", 5000, LabelControlTishi.Name);
            }
            catch (System.Exception)
            {
                // Any exception from the fetch or the binding shows this tooltip instead.
                ShowToolTip(SimpleButtonStartInclude, "查询快速收录数据失败，可能网站正在升级，请稍后再试！", 5000, LabelControlTishi.Name);
            }
        }
        /// <summary>
        /// 快速收录表格列表点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyGridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Negative handles are not data rows, for example group rows, so clicks on them are
            // ignored.
            if (e.RowHandle < 0) return;
            //网址链接
            if (e.Column == this.UrlColumn)
            {
                try
                {
                    string url = Common.RequestPlus.GetDryUrl(e.CellValue.ToString());
                    if (url.Contains("http://"))
                    {
                        url = url.Replace("http://", "");
                    }
                    string NewUrl = "http://" + url;
                    Common.UIPlus.LinkUrl(NewUrl);
                }
                catch (System.Exception)
                {
                    // Any exception from reading the cell or opening the link becomes this
                    // tooltip.
                    ShowToolTip("该网址，无法访问！", 5000);
                }
            }
            //重新提交
            if (e.Column == this.ReIncludeColumn)
            {
                // Only a cell whose text exactly equals the resubmit caption text may be resent. A
                // null cell or any other state text is refused with a tooltip.
                if (e.CellValue == null || e.CellValue.ToString() != "重新提交")
                {
                    ShowToolTip("该项不可重新提交！", 5000);
                    return;
                }
                // The row object must be a Model.IncludeUrlInfo; otherwise nothing is sent.
                Model.IncludeUrlInfo ModelObj = this.MyGridView.GetRow(e.RowHandle) as Model.IncludeUrlInfo;
                if (ModelObj == null) return;
                // The closure captures the row object, so the id sent is the one from the clicked
                // row.
                System.Threading.ThreadStart ThreadRunfun = delegate
                {
                    this.SubmitAgain(ModelObj.id);
                };
                //开启线程执行重新包含
                System.Threading.Thread ThreadRun = new System.Threading.Thread(ThreadRunfun);
                ThreadRun.Start();
            }
        }
        /// <summary>
        /// 快速收录接口调用操作
        /// </summary>
        private void SubmitAgain(Guid id)
        {
            Loading myLoading = new Loading();
            myLoading.ShowLoading(this);
            SEO.Dal.IncludeUrl includeObj = new SEO.Dal.IncludeUrl();
            // Resends by record id with the same user info, and the reply is handled the same way
            // as in StartIncludeNow.
            DataType.Send_IncludeCheck.Get pm = includeObj.IncludeCheck(BaseConfig.UserInfo, id);
            if (pm != null)
            {
                if (pm.Result.IsSuccess)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(pm.Result.Error, "提示");
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(pm.Result.Error, "提示");
                }
            }
            myLoading.HideLoading(this);
            // Starts a fresh list query so the grid shows the updated state.
            SimpleButtonSelect_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the bar at the top, the hint panel fixed at 80 pixels high beneath it, and the
        /// grid below. It also wires the OnSearch, button Click and RowCellClick handlers that
        /// drive the rest of the class.
        /// </summary>
        private void InitializeComponent()
        {
            this.BaseBarManager = new BaseBarManager();
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.MyPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.myLabelControlMsg = new DevExpress.XtraEditors.LabelControl();
            this.SimpleButtonStartInclude = new DevExpress.XtraEditors.SimpleButton();
            this.LabelControlTishi = new DevExpress.XtraEditors.LabelControl();
            this.MyGridControl = new DevExpress.XtraGrid.GridControl();
            this.MyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.UrlColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MyrepositoryItemHyperLinkEditOpen = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.KeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReIncludeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MyrepositoryItemHyperLinkEditReInclude = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.IndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MyLayoutControlRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBarManager = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMyGridControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMyPanelControl = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyPanelControl)).BeginInit();
            this.MyPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyrepositoryItemHyperLinkEditOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyrepositoryItemHyperLinkEditReInclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControlRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMyPanelControl)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseBarManager
            // 
            this.BaseBarManager.Location = new System.Drawing.Point(12, 12);
            this.BaseBarManager.Name = "BaseBarManager";
            this.BaseBarManager.Size = new System.Drawing.Size(647, 22);
            this.BaseBarManager.TabIndex = 6;
            this.BaseBarManager.OnSearch += new BaseBarManager.Search(this.BaseBarManager_OnSearch);
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.MyPanelControl);
            this.MyLayoutControl.Controls.Add(this.MyGridControl);
            this.MyLayoutControl.Controls.Add(this.BaseBarManager);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(654, 110, 250, 350);
            this.MyLayoutControl.Root = this.MyLayoutControlRoot;
            this.MyLayoutControl.Size = new System.Drawing.Size(671, 429);
            this.MyLayoutControl.TabIndex = 7;
            this.MyLayoutControl.Text = "MyLayoutControl";
            // 
            // MyPanelControl
            // 
            this.MyPanelControl.Controls.Add(this.myLabelControlMsg);
            this.MyPanelControl.Controls.Add(this.SimpleButtonStartInclude);
            this.MyPanelControl.Controls.Add(this.LabelControlTishi);
            this.MyPanelControl.Location = new System.Drawing.Point(12, 38);
            this.MyPanelControl.Name = "MyPanelControl";
            this.MyPanelControl.Size = new System.Drawing.Size(647, 76);
            this.MyPanelControl.TabIndex = 9;
            // 
            // myLabelControlMsg
            // 
            this.myLabelControlMsg.AllowHtmlString = true;
            this.myLabelControlMsg.Location = new System.Drawing.Point(111, 38);
            this.myLabelControlMsg.Name = "myLabelControlMsg";
            this.myLabelControlMsg.Size = new System.Drawing.Size(320, 15);
            this.myLabelControlMsg.TabIndex = 10;
            this.myLabelControlMsg.Text = "点击查询按钮查看快速收录记录";
            // 
            // SimpleButtonStartInclude
            // 
            this.SimpleButtonStartInclude.Location = new System.Drawing.Point(17, 38);
            this.SimpleButtonStartInclude.Name = "SimpleButtonStartInclude";
            this.SimpleButtonStartInclude.Size = new System.Drawing.Size(75, 23);
            this.SimpleButtonStartInclude.TabIndex = 9;
            this.SimpleButtonStartInclude.Text = "查询";
            this.SimpleButtonStartInclude.Click += new System.EventHandler(this.SimpleButtonSelect_Click);
            // 
            // LabelControlTishi
            // 
            this.LabelControlTishi.Location = new System.Drawing.Point(17, 13);
            this.LabelControlTishi.Name = "LabelControlTishi";
            this.LabelControlTishi.Size = new System.Drawing.Size(333, 14);
            this.LabelControlTishi.TabIndex = 8;
            this.LabelControlTishi.Text = "提交网址后请耐心等待收录。";
            // 
            // MyGridControl
            // 
            this.MyGridControl.Location = new System.Drawing.Point(12, 118);
            this.MyGridControl.MainView = this.MyGridView;
            this.MyGridControl.Name = "MyGridControl";
            this.MyGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.MyrepositoryItemHyperLinkEditReInclude,
            this.MyrepositoryItemHyperLinkEditOpen});
            this.MyGridControl.Size = new System.Drawing.Size(647, 299);
            this.MyGridControl.TabIndex = 7;
            this.MyGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MyGridView});
            // 
            // MyGridView
            // 
            this.MyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.UrlColumn,
            this.KeyColumn,
            this.CheckColumn,
            this.ReIncludeColumn,
            this.IndexColumn});
            this.MyGridView.GridControl = this.MyGridControl;
            this.MyGridView.Name = "MyGridView";
            this.MyGridView.OptionsView.ShowGroupPanel = false;
            this.MyGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.MyGridView_RowCellClick);
            // 
            // UrlColumn
            // 
            this.UrlColumn.Caption = "网址";
            this.UrlColumn.ColumnEdit = this.MyrepositoryItemHyperLinkEditOpen;
            this.UrlColumn.FieldName = "url";
            this.UrlColumn.Name = "url";
            this.UrlColumn.OptionsColumn.AllowEdit = false;
            this.UrlColumn.Visible = true;
            this.UrlColumn.VisibleIndex = 0;
            // 
            // MyrepositoryItemHyperLinkEditOpen
            // 
            this.MyrepositoryItemHyperLinkEditOpen.AutoHeight = false;
            this.MyrepositoryItemHyperLinkEditOpen.Name = "MyrepositoryItemHyperLinkEditOpen";
            // 
            // KeyColumn
            // 
            this.KeyColumn.Caption = "关键字";
            this.KeyColumn.FieldName = "key";
            this.KeyColumn.Name = "key";
            this.KeyColumn.OptionsColumn.AllowEdit = false;
            this.KeyColumn.Visible = true;
            this.KeyColumn.VisibleIndex = 1;
            // 
            // CheckColumn
            // 
            this.CheckColumn.Caption = "检测";
            this.CheckColumn.FieldName = "CheckTime";
            this.CheckColumn.Name = "check";
            this.CheckColumn.OptionsColumn.AllowEdit = false;
            this.CheckColumn.Visible = true;
            this.CheckColumn.VisibleIndex = 2;
            // 
            // ReIncludeColumn
            // 
            this.ReIncludeColumn.Caption = "操作";
            this.ReIncludeColumn.ColumnEdit = this.MyrepositoryItemHyperLinkEditReInclude;
            this.ReIncludeColumn.FieldName = "Status";
            this.ReIncludeColumn.Name = "ReIncludeColumn";
            this.ReIncludeColumn.OptionsColumn.AllowEdit = false;
            this.ReIncludeColumn.Visible = true;
            this.ReIncludeColumn.VisibleIndex = 3;
            // 
            // MyrepositoryItemHyperLinkEditReInclude
            // 
            this.MyrepositoryItemHyperLinkEditReInclude.AutoHeight = false;
            this.MyrepositoryItemHyperLinkEditReInclude.Caption = "重新提交";
            this.MyrepositoryItemHyperLinkEditReInclude.Name = "MyrepositoryItemHyperLinkEditReInclude";
            // 
            // IndexColumn
            // 
            this.IndexColumn.Caption = "状态";
            this.IndexColumn.FieldName = "Status";
            this.IndexColumn.Name = "state";
            this.IndexColumn.OptionsColumn.AllowEdit = false;
            this.IndexColumn.Visible = true;
            this.IndexColumn.VisibleIndex = 4;
            // 
            // MyLayoutControlRoot
            // 
            this.MyLayoutControlRoot.CustomizationFormText = "Root";
            this.MyLayoutControlRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.MyLayoutControlRoot.GroupBordersVisible = false;
            this.MyLayoutControlRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBarManager,
            this.layoutControlItemMyGridControl,
            this.layoutControlItemMyPanelControl});
            this.MyLayoutControlRoot.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControlRoot.Name = "Root";
            this.MyLayoutControlRoot.Size = new System.Drawing.Size(671, 429);
            this.MyLayoutControlRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.MyLayoutControlRoot.Text = "Root";
            this.MyLayoutControlRoot.TextVisible = false;
            // 
            // layoutControlItemBarManager
            // 
            this.layoutControlItemBarManager.Control = this.BaseBarManager;
            this.layoutControlItemBarManager.CustomizationFormText = "layoutControlItemBarManager";
            this.layoutControlItemBarManager.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBarManager.Name = "layoutControlItemBarManager";
            this.layoutControlItemBarManager.Size = new System.Drawing.Size(651, 26);
            this.layoutControlItemBarManager.Text = "layoutControlItemBarManager";
            this.layoutControlItemBarManager.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBarManager.TextToControlDistance = 0;
            this.layoutControlItemBarManager.TextVisible = false;
            // 
            // layoutControlItemMyGridControl
            // 
            this.layoutControlItemMyGridControl.Control = this.MyGridControl;
            this.layoutControlItemMyGridControl.CustomizationFormText = "layoutControlItemMyGridControl";
            this.layoutControlItemMyGridControl.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItemMyGridControl.Name = "layoutControlItemMyGridControl";
            this.layoutControlItemMyGridControl.Size = new System.Drawing.Size(651, 303);
            this.layoutControlItemMyGridControl.Text = "layoutControlItemMyGridControl";
            this.layoutControlItemMyGridControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMyGridControl.TextToControlDistance = 0;
            this.layoutControlItemMyGridControl.TextVisible = false;
            // 
            // layoutControlItemMyPanelControl
            // 
            this.layoutControlItemMyPanelControl.Control = this.MyPanelControl;
            this.layoutControlItemMyPanelControl.CustomizationFormText = "layoutControlItemMyPanelControl";
            this.layoutControlItemMyPanelControl.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemMyPanelControl.MaxSize = new System.Drawing.Size(0, 80);
            this.layoutControlItemMyPanelControl.MinSize = new System.Drawing.Size(104, 80);
            this.layoutControlItemMyPanelControl.Name = "layoutControlItemMyPanelControl";
            this.layoutControlItemMyPanelControl.Size = new System.Drawing.Size(651, 80);
            this.layoutControlItemMyPanelControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMyPanelControl.Text = "layoutControlItemMyPanelControl";
            this.layoutControlItemMyPanelControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMyPanelControl.TextToControlDistance = 0;
            this.layoutControlItemMyPanelControl.TextVisible = false;
            // 
            // UcQuickInclude
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyLayoutControl);
            this.Name = "UcQuickInclude";
            this.Size = new System.Drawing.Size(671, 429);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MyPanelControl)).EndInit();
            this.MyPanelControl.ResumeLayout(false);
            this.MyPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyrepositoryItemHyperLinkEditOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyrepositoryItemHyperLinkEditReInclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControlRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMyPanelControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
