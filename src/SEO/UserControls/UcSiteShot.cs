/*
 * Checks the cached snapshots of a site's indexed pages and shows the results in a banded grid.
 * CheckShot clears the counters and list, then runs a ParallelProcessor with three handlers. The
 * Started handler fetches the link list into _shotList and enqueues it. The Process handler checks
 * one ShotInfo and advances the progress count, and the Stoped handler sorts the list and shows
 * completion. _shotList is the one list bound to the grid, so workers change its items and then
 * ask the grid to re-read them; grid and status-bar updates go through InvokeVoid, mostly under
 * the static SyncRoot lock, and ProcessorStatus is false while a run is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Model.Client;
using System.Threading;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using Common;
using HtmlAgilityPack;
using BLL;

namespace SEO.UserControls
{
    public class UcSiteShot : ControlBase
    {
        /// <summary>
        /// The numeric values are sent as the result count: casting 前50条 to int gives 50, which
        /// becomes number=50 in the search request.
        /// </summary>
        public enum ShotType
        {
            前10条=10,
            前50条=50,
        }

        /// <summary>
        /// Static, so the lock is shared by every instance of this control and serializes their
        /// grid and progress updates.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Bound to bindingSource in the constructor, so it must be cleared and refilled in place,
        /// never replaced, or the grid would keep showing the old list.
        /// </summary>
        private List<ShotInfo> _shotList;
        /// <summary>
        /// Counts only items finished by OnProcess; re-checks started from the refresh link do not
        /// change it.
        /// </summary>
        private int _checkedCount;
        private int _totalCount;
        private bool _processorStatus;
        private string _url;

        private IContainer components;
        private GridControl gridControl;
        private BandedGridView bandedGridView;
        private BandedGridColumn colUrl;
        private BandedGridColumn colTitle;
        private BandedGridColumn colStatus;
        private BandedGridColumn colShowError;
        private BandedGridColumn colRefresh;
        private GridBand gridBandShot;
        private GridBand gridBandOperate;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditUrl;
        private BindingSource bindingSource;
        private RepositoryItemButtonEdit repositoryItemButtonEdit;
        private RepositoryItemImageEdit repositoryItemImageEdit;
        private BarStaticItem barStaticItemSite;
        private BarEditItem barEditItemSite;
        private BarButtonItem barButtonItemCheck;
        private BarEditItem barEditItemProgress;
        private BarStaticItem barStaticItemInfo;
        private BarDockControl barDockControlExtra;
        private BarManager barManager;
        private Bar statusBar;
        private BarStaticItem barStaticItemStatus;
        private BarEditItem barEditItemCheckProgress;
        private RepositoryItemProgressBar repositoryItemCheckProgressBar;
        private BarStaticItem barStaticItemCount;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemComboBox repositoryItemComboBox;
        private RepositoryItemProgressBar repositoryItemProgressBar;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditRefresh;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditShowError;

        public ShotType SiteShotType { private get; set; }

        public UcSiteShot()
        {
            InitializeComponent();
            _shotList = new List<ShotInfo>();
            _processorStatus = true;
            // Binds the list instance, so later Clear, AddRange and Sort calls are what the grid
            // displays after ResetBindings.
            bindingSource.DataSource = _shotList;
            gridControl.DataSource = bindingSource;
        }

        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        /// <summary>
        /// 重置检测数据
        /// </summary>
        private void ResetState()
        {
            // Zeroes the counters before the list is emptied, and RefreshProgress then pushes the
            // zero into the progress bar and captions.
            _checkedCount = 0;
            _totalCount = 0;
            if (_shotList != null)
            {
                _shotList.Clear();
            }
            InvokeVoid(RefreshProgress);
        }

        public bool ProcessorStatus
        {
            get
            {
                return _processorStatus;
            }
            private set
            {
                _processorStatus = value;
            }
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        public void CheckShot(string url)
        {
            Url = url;
            ResetState();
            // Items are handled three at a time per ConcurrencyLevel; CheckShot returns only after
            // Wait returns.
            ParallelProcessor<ShotInfo> parallelProcessor = new ParallelProcessor<ShotInfo>(100);
            parallelProcessor.Started += OnStarted;
            parallelProcessor.Process += OnProcess;
            parallelProcessor.Stoped += OnStoped;
            parallelProcessor.ConcurrencyLevel = 3;
            parallelProcessor.Start();
            parallelProcessor.Wait();
        }

        /// <summary>
        /// 检测准备
        /// </summary>
        private void OnStarted(ParallelProcessor<ShotInfo> sender)
        {
            // Marks the control busy until OnStoped sets this back to true.
            ProcessorStatus = false;
            // Stays empty if an exception is thrown before the request address is built, so the
            // log entry then has no address.
            string getSearchList = "";
            try
            {
                var url = RequestPlus.GetHttpUrl(Url);
                url = url.Contains("http://") ? url.Replace("http://", "") : url;
                getSearchList = string.Format("{0}/baidu.php?number={1}&url={2}", BLL.Baidu.GetBaiduUrl(true), (int)SiteShotType, url);
                HttpClient httpClient = new HttpClient(getSearchList);
                string c = httpClient.GetString();
                // The ShotInfo items that SiteHelper.GetLinks extracts from the response text are
                // appended to the bound list.
                _shotList.AddRange(new SiteHelper().GetLinks(c, true));
                _shotList.ForEach((ShotInfo shotInfo) =>
                {
                    shotInfo.Status = "等待";
                });
                // The grid is refreshed before checking begins so every row first appears with the
                // waiting status.
                InvokeVoid(() =>
                {
                    bindingSource.ResetBindings(false);
                });
                if (_shotList.Count > 0)
                {
                    // Set only when there is data, so ShowStarted can size the progress bar and
                    // captions to this total.
                    _totalCount = _shotList.Count;
                    InvokeVoid(ShowStarted);
                    sender.EnqueueList(_shotList);
                    sender.SetAllDataEnqueued();
                    return;
                }
                // With no links, the queue is cleared and cancelled, and OnStoped is called
                // directly so ProcessorStatus returns to true; its ShowCompleted then replaces the
                // no-data caption.
                InvokeVoid(ShowNoData);
                sender.Clear();
                XtraMessageBox.Show("没有检测获取到任何数据", "提示");
                sender.Cancel();
                OnStoped(sender);
            }
            catch (Exception e)
            {
                // Ends the run as the no-data case does, so Wait returns and ProcessorStatus is
                // true again; ShowLoadFailed then replaces ShowCompleted's caption.
                sender.Cancel();
                OnStoped(sender);
                InvokeVoid(ShowLoadFailed);
                XtraMessageBox.Show("获取数据失败，数据源提取被拒绝");
                Logs.Error("在BLL获取数据源的的时候出现异常网址：" + getSearchList, e);
            }
        }

        /// <summary>
        /// 执行检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="shotInfo"></param>
        private void OnProcess(ParallelProcessor<ShotInfo> sender, ShotInfo shotInfo)
        {
            // The progress count is raised only after the check returns, whether it succeeded or
            // not, so the bar reaches its maximum once every item is done.
            CheckShotInfo(shotInfo);
            object lock0p = SyncRoot;
            Monitor.Enter(lock0p);
            try
            {
                InvokeVoid(IncreaseProgress);
            }
            finally
            {
                Monitor.Exit(lock0p);
            }
        }

        /// <summary>
        /// 检测结束
        /// </summary>
        private void OnStoped(ParallelProcessor<ShotInfo> sender)
        {
            InvokeVoid(ShowCompleted);
            ProcessorStatus = true;
        }

        /// <summary>
        /// 检查快照
        /// </summary>
        /// <param name="shotInfo"></param>
        private void CheckShotInfo(ShotInfo shotInfo)
        {
            // Resetting the status first lets a re-check show the waiting state, blue, while the
            // cache is being fetched.
            shotInfo.Status = "等待";
            object lock0p = SyncRoot;
            Monitor.Enter(lock0p);
            try
            {
                InvokeVoid(RefreshGridBeforeCheck);
            }
            finally
            {
                Monitor.Exit(lock0p);
            }
            SiteHelper site = new SiteHelper();
            try
            {
                // CheckCache sets the item's status; exceptions are swallowed so one bad page
                // never stops the run, and the finally block still updates the row.
                site.CheckCache(shotInfo);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Only rows whose cache differs from the live page (CheckCache's 有变化) get link
                // text; other rows get empty strings, which OnRowCellClick ignores.
                if (shotInfo.Status == "有变化")
                {
                    shotInfo.ShowError = "显示原因";
                    shotInfo.Refresh = "刷新";
                }
                else
                {
                    shotInfo.Refresh = (shotInfo.ShowError = "");
                }
                object lock0p2 = SyncRoot;
                Monitor.Enter(lock0p2);
                try
                {
                    InvokeVoid(RefreshGridAfterCheck);
                }
                finally
                {
                    Monitor.Exit(lock0p2);
                }
            }
        }

        /// <summary>
        /// 设置状态文字颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle >= 0 && e.Column.ColumnHandle >= 0)
            {
                // The field names compared here and in OnRowCellClick must match the FieldName
                // values set in InitializeComponent.
                if (e.Column.FieldName == "status")
                {
                    // 没变化 shows green, 等待 blue, and any other status, including 有变化, red.
                    if (e.CellValue.ToString() == "没变化")
                    {
                        e.Appearance.ForeColor = Color.Green;
                    }
                    else if (e.CellValue.ToString() == "等待")
                    {
                        e.Appearance.ForeColor = Color.Blue;
                    }
                    else
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标点击
        /// </summary>
        private void OnRowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle >= 0 && e.Column.ColumnHandle >= 0)
            {
                var shotInfo=(e.RowHandle >= 0 && e.Column.ColumnHandle >= 0) 
                    ? bandedGridView.GetRow(e.RowHandle) as ShotInfo : null;
                switch (e.Column.FieldName)
                {
                    case "refresh":
                        {
                            //刷新快照状态
                            if (e.CellValue == null || string.IsNullOrEmpty(e.CellValue.ToString()))
                                return;
                            // The cell shows the waiting text at once, and the check then runs on
                            // a new thread so the UI is not blocked; this re-check does not change
                            // the progress count.
                            shotInfo.Refresh = ("等待");
                            bindingSource.ResetBindings(false);
                            new Thread(delegate () { CheckShotInfo(shotInfo); }).Start();
                            return;
                        }
                    case "showError":
                        {
                            //显示失效原因
                            if (e.CellValue == null || string.IsNullOrEmpty(e.CellValue.ToString()))
                                return;
                            // Opens a modal window holding the cache details for this row's
                            // ShotInfo; the dialog is owned by this control and centered over its
                            // parent.
                            var ucCacheInfo = new UcCacheInfo(shotInfo);
                            BaseForm form = new BaseForm();
                            form.Controls.Add(ucCacheInfo);
                            form.Height = 500;
                            form.Width = 770;
                            form.ShowIcon = false;
                            form.AutoSize = true;
                            form.StartPosition = FormStartPosition.CenterParent;
                            form.Text = "缓存查看";
                            form.ShowDialog(this);
                            return;
                        }
                    case "url":
                        {
                            //打开链接
                            if (e.CellValue != null && !string.IsNullOrEmpty(e.CellValue.ToString()))
                            {
                                try
                                {
                                    // Any exception from opening the link is swallowed, so a bad
                                    // address does nothing visible.
                                    UIPlus.LinkUrl(e.CellValue.ToString());
                                }
                                catch { }
                            }
                            break;
                        }
                }
            }
        }

        private void OnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Numbers rows from one: row handle 0 shows "1". Negative handles are skipped.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its two bands, the status bar and their editors; the column FieldName
        /// values url, title, status, showError and refresh bind to ShotInfo and are matched by
        /// string in the cell handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            repositoryItemComboBox = new RepositoryItemComboBox();
            repositoryItemProgressBar = new RepositoryItemProgressBar();
            gridControl = new GridControl();
            bindingSource = new BindingSource(components);
            bandedGridView = new BandedGridView();
            gridBandShot = new GridBand();
            colUrl = new BandedGridColumn();
            repositoryItemHyperLinkEditUrl = new RepositoryItemHyperLinkEdit();
            colTitle = new BandedGridColumn();
            colStatus = new BandedGridColumn();
            gridBandOperate = new GridBand();
            colShowError = new BandedGridColumn();
            repositoryItemHyperLinkEditShowError = new RepositoryItemHyperLinkEdit();
            colRefresh = new BandedGridColumn();
            repositoryItemHyperLinkEditRefresh = new RepositoryItemHyperLinkEdit();
            repositoryItemImageEdit = new RepositoryItemImageEdit();
            repositoryItemButtonEdit = new RepositoryItemButtonEdit();
            barStaticItemSite = new BarStaticItem();
            barEditItemSite = new BarEditItem();
            barButtonItemCheck = new BarButtonItem();
            barEditItemProgress = new BarEditItem();
            barStaticItemInfo = new BarStaticItem();
            barDockControlExtra = new BarDockControl();
            barManager = new BarManager(components);
            statusBar = new Bar();
            barStaticItemStatus = new BarStaticItem();
            barEditItemCheckProgress = new BarEditItem();
            repositoryItemCheckProgressBar = new RepositoryItemProgressBar();
            barStaticItemCount = new BarStaticItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize)repositoryItemComboBox).BeginInit();
            ((ISupportInitialize)repositoryItemProgressBar).BeginInit();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            ((ISupportInitialize)bandedGridView).BeginInit();
            ((ISupportInitialize)repositoryItemHyperLinkEditUrl).BeginInit();
            ((ISupportInitialize)repositoryItemHyperLinkEditShowError).BeginInit();
            ((ISupportInitialize)repositoryItemHyperLinkEditRefresh).BeginInit();
            ((ISupportInitialize)repositoryItemImageEdit).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)repositoryItemCheckProgressBar).BeginInit();
            SuspendLayout();
            // 
            // repositoryItemComboBox
            // 
            repositoryItemComboBox.AutoHeight = false;
            repositoryItemComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox.Name = "repositoryItemComboBox";
            // 
            // repositoryItemProgressBar
            // 
            repositoryItemProgressBar.Name = "repositoryItemProgressBar";
            // 
            // gridControl
            // 
            gridControl.DataSource = bindingSource;
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new Point(0, 0);
            gridControl.MainView = bandedGridView;
            gridControl.Name = "gridControl";
            gridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemHyperLinkEditUrl, repositoryItemImageEdit, repositoryItemButtonEdit, repositoryItemHyperLinkEditRefresh, repositoryItemHyperLinkEditShowError });
            gridControl.Size = new Size(797, 425);
            gridControl.TabIndex = 12;
            gridControl.ViewCollection.AddRange(new BaseView[] { bandedGridView });
            // 
            // bandedGridView
            // 
            bandedGridView.Bands.AddRange(new GridBand[] { gridBandShot, gridBandOperate });
            bandedGridView.Columns.AddRange(new BandedGridColumn[] { colUrl, colTitle, colStatus, colShowError, colRefresh });
            bandedGridView.GridControl = gridControl;
            bandedGridView.IndicatorWidth = 30;
            bandedGridView.Name = "bandedGridView";
            bandedGridView.OptionsBehavior.Editable = false;
            bandedGridView.OptionsBehavior.ReadOnly = true;
            bandedGridView.OptionsView.AnimationType = GridAnimationType.AnimateAllContent;
            bandedGridView.OptionsView.EnableAppearanceEvenRow = true;
            bandedGridView.OptionsView.EnableAppearanceOddRow = true;
            bandedGridView.OptionsView.ShowGroupPanel = false;
            bandedGridView.RowCellClick += OnRowCellClick;
            bandedGridView.CustomDrawRowIndicator += OnCustomDrawRowIndicator;
            bandedGridView.RowCellStyle += OnRowCellStyle;
            // 
            // gridBandShot
            // 
            gridBandShot.AppearanceHeader.Options.UseTextOptions = true;
            gridBandShot.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBandShot.Caption = "快照检测";
            gridBandShot.Columns.Add(colUrl);
            gridBandShot.Columns.Add(colTitle);
            gridBandShot.Columns.Add(colStatus);
            gridBandShot.Name = "gridBandShot";
            gridBandShot.Width = 626;
            // 
            // colUrl
            // 
            colUrl.Caption = "网址";
            colUrl.ColumnEdit = repositoryItemHyperLinkEditUrl;
            colUrl.FieldName = "url";
            colUrl.Name = "colUrl";
            colUrl.OptionsColumn.AllowEdit = false;
            colUrl.Visible = true;
            colUrl.Width = 278;
            // 
            // repositoryItemHyperLinkEditUrl
            // 
            repositoryItemHyperLinkEditUrl.AutoHeight = false;
            repositoryItemHyperLinkEditUrl.Buttons.AddRange(new EditorButton[] { new EditorButton(), new EditorButton() });
            repositoryItemHyperLinkEditUrl.Name = "repositoryItemHyperLinkEditUrl";
            // 
            // colTitle
            // 
            colTitle.Caption = "标题";
            colTitle.FieldName = "title";
            colTitle.Name = "colTitle";
            colTitle.Visible = true;
            colTitle.Width = 287;
            // 
            // colStatus
            // 
            colStatus.Caption = "状态";
            colStatus.FieldName = "status";
            colStatus.Name = "colStatus";
            colStatus.Visible = true;
            colStatus.Width = 61;
            // 
            // gridBandOperate
            // 
            gridBandOperate.AppearanceHeader.Options.UseTextOptions = true;
            gridBandOperate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBandOperate.Caption = "操作";
            gridBandOperate.Columns.Add(colShowError);
            gridBandOperate.Columns.Add(colRefresh);
            gridBandOperate.MinWidth = 120;
            gridBandOperate.Name = "gridBandOperate";
            gridBandOperate.Width = 142;
            // 
            // colShowError
            // 
            colShowError.Caption = "失效原因";
            colShowError.ColumnEdit = repositoryItemHyperLinkEditShowError;
            colShowError.FieldName = "showError";
            colShowError.Name = "colShowError";
            colShowError.Visible = true;
            colShowError.Width = 70;
            // 
            // repositoryItemHyperLinkEditShowError
            // 
            repositoryItemHyperLinkEditShowError.AutoHeight = false;
            repositoryItemHyperLinkEditShowError.Name = "repositoryItemHyperLinkEditShowError";
            // 
            // colRefresh
            // 
            colRefresh.Caption = "刷新";
            colRefresh.ColumnEdit = repositoryItemHyperLinkEditRefresh;
            colRefresh.FieldName = "refresh";
            colRefresh.Name = "colRefresh";
            colRefresh.Visible = true;
            colRefresh.Width = 72;
            // 
            // repositoryItemHyperLinkEditRefresh
            // 
            repositoryItemHyperLinkEditRefresh.AutoHeight = false;
            repositoryItemHyperLinkEditRefresh.Name = "repositoryItemHyperLinkEditRefresh";
            // 
            // repositoryItemImageEdit
            // 
            repositoryItemImageEdit.AutoHeight = false;
            repositoryItemImageEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemImageEdit.Name = "repositoryItemImageEdit";
            // 
            // repositoryItemButtonEdit
            // 
            repositoryItemButtonEdit.AutoHeight = false;
            repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            // 
            // barStaticItemSite
            // 
            barStaticItemSite.Caption = "网址：";
            barStaticItemSite.Id = 0;
            barStaticItemSite.Name = "barStaticItemSite";
            barStaticItemSite.TextAlignment = StringAlignment.Near;
            // 
            // barEditItemSite
            // 
            barEditItemSite.Edit = repositoryItemComboBox;
            barEditItemSite.Id = 9;
            barEditItemSite.Name = "barEditItemSite";
            barEditItemSite.Width = 232;
            // 
            // barButtonItemCheck
            // 
            barButtonItemCheck.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            barButtonItemCheck.Appearance.Options.UseFont = true;
            barButtonItemCheck.Caption = "开始检测";
            barButtonItemCheck.Id = 2;
            barButtonItemCheck.Name = "barButtonItemCheck";
            // 
            // barEditItemProgress
            // 
            barEditItemProgress.Edit = repositoryItemProgressBar;
            barEditItemProgress.Id = 8;
            barEditItemProgress.Name = "barEditItemProgress";
            barEditItemProgress.Width = 222;
            // 
            // barStaticItemInfo
            // 
            barStaticItemInfo.Caption = "进度：";
            barStaticItemInfo.Id = 5;
            barStaticItemInfo.Name = "barStaticItemInfo";
            barStaticItemInfo.TextAlignment = StringAlignment.Near;
            // 
            // barDockControlExtra
            // 
            barDockControlExtra.CausesValidation = false;
            barDockControlExtra.Dock = DockStyle.Right;
            barDockControlExtra.Location = new Point(780, -28);
            barDockControlExtra.Size = new Size(0, 481);
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new Bar[] { statusBar });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { barStaticItemStatus, barEditItemCheckProgress, barStaticItemCount });
            barManager.MaxItemId = 3;
            barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckProgressBar });
            barManager.StatusBar = statusBar;
            // 
            // statusBar
            // 
            statusBar.BarName = "Status bar";
            statusBar.CanDockStyle = BarCanDockStyle.Bottom;
            statusBar.DockCol = 0;
            statusBar.DockRow = 0;
            statusBar.DockStyle = BarDockStyle.Bottom;
            statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barStaticItemStatus), new LinkPersistInfo(barEditItemCheckProgress), new LinkPersistInfo(barStaticItemCount) });
            statusBar.OptionsBar.AllowQuickCustomization = false;
            statusBar.OptionsBar.DrawDragBorder = false;
            statusBar.OptionsBar.UseWholeRow = true;
            statusBar.Text = "Status bar";
            // 
            // barStaticItemStatus
            // 
            barStaticItemStatus.Caption = "就绪";
            barStaticItemStatus.Id = 0;
            barStaticItemStatus.Name = "barStaticItemStatus";
            barStaticItemStatus.TextAlignment = StringAlignment.Near;
            // 
            // barEditItemCheckProgress
            // 
            barEditItemCheckProgress.Caption = "进度";
            barEditItemCheckProgress.Edit = repositoryItemCheckProgressBar;
            barEditItemCheckProgress.Id = 1;
            barEditItemCheckProgress.Name = "barEditItemCheckProgress";
            barEditItemCheckProgress.Width = 244;
            // 
            // repositoryItemCheckProgressBar
            // 
            repositoryItemCheckProgressBar.Name = "repositoryItemCheckProgressBar";
            repositoryItemCheckProgressBar.Step = 1;
            // 
            // barStaticItemCount
            // 
            barStaticItemCount.Caption = "共0条，已检测0条";
            barStaticItemCount.Id = 2;
            barStaticItemCount.Name = "barStaticItemCount";
            barStaticItemCount.TextAlignment = StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(797, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 425);
            barDockControlBottom.Size = new Size(797, 28);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 425);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(797, 0);
            barDockControlRight.Size = new Size(0, 425);
            // 
            // UcSiteShot
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "UcSiteShot";
            Size = new Size(797, 453);
            ((ISupportInitialize)repositoryItemComboBox).EndInit();
            ((ISupportInitialize)repositoryItemProgressBar).EndInit();
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            ((ISupportInitialize)bandedGridView).EndInit();
            ((ISupportInitialize)repositoryItemHyperLinkEditUrl).EndInit();
            ((ISupportInitialize)repositoryItemHyperLinkEditShowError).EndInit();
            ((ISupportInitialize)repositoryItemHyperLinkEditRefresh).EndInit();
            ((ISupportInitialize)repositoryItemImageEdit).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)repositoryItemCheckProgressBar).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Used at reset: the progress bar takes _checkedCount, which ResetState has just set to
        /// zero, and the captions return to their initial text.
        /// </summary>
        private void RefreshProgress()
        {
            bindingSource.ResetBindings(false);
            barEditItemCheckProgress.EditValue = _checkedCount;
            barStaticItemStatus.Caption = "就绪";
            barStaticItemCount.Caption = "共0条，已检测0条";
        }

        private void ShowStarted()
        {
            barStaticItemStatus.Caption = "正在检测...";
            // Maximum equals the item count, so with 10 items and 4 done the bar is 40% full and
            // the caption reads "10条，已检测4条".
            repositoryItemCheckProgressBar.Maximum = _shotList.Count;
            barStaticItemCount.Caption = string.Concat(new object[] { _totalCount, "条，已检测", _checkedCount, "条" });
        }

        private void ShowNoData()
        {
            barStaticItemStatus.Caption = "没有检测获取到任何数据";
        }

        private void ShowLoadFailed()
        {
            barStaticItemStatus.Caption = "获取数据失败，数据源提取被拒绝";
        }

        private void IncreaseProgress()
        {
            // Incremented in this method only, which OnProcess calls under SyncRoot, so parallel
            // workers do not lose counts.
            _checkedCount++;
            barEditItemCheckProgress.EditValue = _checkedCount;
            barStaticItemCount.Caption = string.Concat(new object[] { _totalCount, "条，已检测", _checkedCount, "条" });
        }

        private void ShowCompleted()
        {
            // Sorting by the status string groups rows with the same status together once the run
            // ends; the grid shows the new order after ResetBindings.
            _shotList.Sort((x, y) => Comparer<string>.Default.Compare(x.Status, y.Status));
            bindingSource.ResetBindings(false);
            barStaticItemStatus.Caption = "检测完成";
        }

        private void RefreshGridBeforeCheck()
        {
            // ResetBindings(false) makes the grid re-read item values without treating the list's
            // schema as changed.
            bindingSource.ResetBindings(false);
        }

        private void RefreshGridAfterCheck()
        {
            bindingSource.ResetBindings(false);
        }
    }
}
