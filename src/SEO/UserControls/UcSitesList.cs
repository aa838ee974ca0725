/*
 * Shows the shared site list in a grid and turns clicks on its cells into actions: opening a
 * site's rank report, refreshing ranks, opening the keyword chart, editing site settings or
 * deleting the site. The constructor binds the grid to the shared BaseConfig.UrlList, uses the
 * banded view as the main view, and hides some columns according to the view mode and the user's
 * role. Both grid views share one set of handlers. Each handler works out which view raised the
 * event and then which column was hit. Report clicks go out through the OnUrlSelected event. Edit
 * clicks switch to other panels found through FindControl. Both the mouse-move handler and Sort
 * rebind the grid so that it follows the shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using System.IO;
using SEO.Dal;
using System.Collections;
using Model.Client;
using SEO.Properties;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


namespace SEO.UserControls
{
    public class UcSitesList : BaseClientControl
    {
        /// <summary>
        /// Raised by Click_GotoGysitesReport with the chosen search engine name and row, and
        /// invoked without a null check, so the host must subscribe before any report cell can be
        /// clicked.
        /// </summary>
        public event UrlSelected OnUrlSelected;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Wraps the shared BaseConfig.UrlList; calling ResetBindings on it is how the grid picks
        /// up changes made to that list elsewhere.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        /// <summary>
        /// Plain view registered as the "Level1" level template; its handlers read rows from it
        /// when the sender is not the banded view.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSite;
        private DevExpress.XtraGrid.Columns.GridColumn colUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colBaidu;
        private DevExpress.XtraGrid.Columns.GridColumn colHaosou;
        private DevExpress.XtraGrid.Columns.GridColumn colSogou;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Banded main view used in both view modes; its bands group site, per-engine, price and
        /// operation columns.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSiteType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSiteUrl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colKeywordsCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaiduRank;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHaosouRank;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHaosouRefresh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSogouRank;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSogouRefresh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPriceTotal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsBind;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colKeywordsReport;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaiduRefresh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemove;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bdgSite;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bdgBaidu;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bdgHaosou;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bdgSogou;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bdgPriceSet;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bdgOperation;
        /// <summary>
        /// Tooltip controller attached to the grid control; the mouse-move handler shows and hides
        /// hints through it by hand.
        /// </summary>
        private DevExpress.Utils.ToolTipController sosMenu;
        /// <summary>
        /// Unbound picture column whose star image depends on the row's UrlType, with sorting done
        /// on UrlType itself.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colUrlTypeBase;

        /// <summary>
        /// 显示网站列表
        /// </summary>
        /// <param name="view"></param>
        public UcSitesList(Common.UrlView view)
        {
            // Must run first, since every statement below changes designer-created columns, bands
            // and views.
            InitializeComponent();

            // The grid shows the shared list itself rather than a copy, so edits made elsewhere
            // appear after a ResetBindings.
            bindingSource1.DataSource = BaseConfig.UrlList;
            switch (view)
            {
                case UrlView.Full:
                    {
                        // Both modes select the banded view; they differ only in which columns and
                        // bands stay visible.
                        gridControl1.MainView = bandedGridView1;
                        colSiteUrl.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                        // The designer turns the column menu off; only roles ranked at or above
                        // 销售 (业务员) get it back.
                        if (BaseConfig.UserInfo.Role >= UserRole.销售)
                        {
                            bandedGridView1.OptionsMenu.EnableColumnMenu = true;
                        }

                        break;
                    }
                case UrlView.Part:
                    {
                        gridControl1.MainView = bandedGridView1;
                        colSiteUrl.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                        // Part mode hides the type, keyword-count, keyword-report and edit columns
                        // and the Baidu and price bands; hiding colSiteType is also what
                        // Click_GotoGysitesReport later checks to decide on highlighting.
                        colSiteType.Visible = colKeywordsCount.Visible = bdgBaidu.Visible = bdgPriceSet.Visible = colKeywordsReport.Visible = colEdit.Visible = false;
                        if (BaseConfig.UserInfo.Role >= UserRole.销售)
                        {
                            bandedGridView1.OptionsMenu.EnableColumnMenu = true;

                        }

                        break;
                    }
            }
        }





        #region 排序



        /// <summary>
        /// 执行自动排序
        /// </summary>
        public void Sort()
        {
            try
            {
                // Re-reads the bound list so the grid applies its sort again, for example the
                // ascending sort on colSiteUrl; any failure is logged under the current username
                // and not rethrown.
                if (bindingSource1.DataSource != null) bindingSource1.ResetBindings(false);
            }
            catch (Exception ex)
            {
                BLL.Client.OprBugs.Error("更新排序网站列表bindingSource1.ResetBindings出错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username);
            }
        }

        #endregion

        #region 显示Sites事件

        /// <summary>
        /// Supplies images for unbound picture columns: the banded view's operation columns, or
        /// the plain view's type star.
        /// </summary>
        private void gridViewSite_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (sender == bandedGridView1)
            {
                UrlInfo row = (UrlInfo)bandedGridView1.GetRow(e.RowHandle);
                // Two columns are matched by Name rather than by reference. colKeywordsReport has
                // the Name "colUrlType", so the "colUrlType" branch gives that column the qx
                // image.
                if (e.Column.Name == "colIsBind")
                {
                    e.Value = !row.IsBind ? Resources.no : Resources.ok;
                }
                else if (e.Column.Name == "colUrlType")
                {
                    e.Value = Resources.qx;
                }
                else if (e.Column == colRemove)
                {
                    e.Value = Resources.remove;
                }
                else if (e.Column == colEdit)
                {
                    e.Value = Resources.edit;
                }
            }
            else
            {
                UrlInfo row = (UrlInfo)gridViewSite.GetRow(e.RowHandle);
                if (e.Column.Name == "colUrlTypeBase")
                {
                    // Only 无规则 sites get star1; every other UrlType gets star2.
                    e.Value = row.UrlType == SiteType.无规则 ? Resources.star1 : Resources.star2;
                }

            }
        }

        /// <summary>
        /// Handles clicks in the plain view. Every cell in a data row navigates to the report;
        /// negative handles, such as header or group rows, are ignored.
        /// </summary>
        private void gridViewSite_RowCellClick(object sender, RowCellClickEventArgs e)
        {



            if (e.RowHandle >= 0)
            {
                UrlInfo modelRow = (UrlInfo)gridViewSite.GetRow(e.RowHandle);


                string seName = "";
                // colUrl and colBaidu both select 百度. A click on any other column, for example
                // colUrlTypeBase, still navigates but with an empty engine name.
                switch (e.Column.Name)
                {
                    case "colUrl":
                        {
                            seName = "百度";
                            break;
                        }
                    case "colBaidu":
                        {
                            seName = "百度";
                            break;
                        }
                    case "colHaosou":
                        {
                            seName = "好搜";
                            break;
                        }
                    case "colSogou":
                        {
                            seName = "搜狗";
                            break;
                        }
                }

                Click_GotoGysitesReport(seName, modelRow, e.RowHandle);
            }
        }

        /// <summary>
        /// Dispatches clicks in the banded view by column reference. Exceptions from every branch
        /// fall through to the shared catch below.
        /// </summary>
        private void gridView1_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.RowHandle < 0) { return; }

            try
            {
                UrlInfo row = (UrlInfo)bandedGridView1.GetRow(e.RowHandle);
                string seName = "";
                // The URL, Baidu count and keyword count cells all open the 百度 report.
                if (e.Column == colSiteUrl || e.Column == colBaiduRank || e.Column == colKeywordsCount)
                {
                    seName = "百度";
                    Click_GotoGysitesReport(seName, row, e.RowHandle);
                }
                else if (e.Column == colBaiduRefresh)
                {
                    // A refresh needs 360RankTask.exe in the application's startup folder. Without
                    // it the user is told and the cell is left unchanged.
                    if (!File.Exists(Application.StartupPath + "/360RankTask.exe"))
                    {
                        XtraMessageBox.Show("尚未安装360Ranker客户端", "提示");
                        return;
                    }


                    // Puts the refresh image into the clicked cell and repaints just that cell.
                    bandedGridView1.SetRowCellValue(e.RowHandle, e.Column, Resources.refresh);
                    bandedGridView1.RefreshRowCell(e.RowHandle, e.Column);
                }
                else if (e.Column == colHaosouRank)
                {
                    // The engine name is set here but no navigation call follows, so clicking the
                    // Haosou or Sogou rank cell has no visible effect.
                    seName = "好搜";
                }
                else if (e.Column == colHaosouRefresh)
                {
                    bandedGridView1.SetRowCellValue(e.RowHandle, e.Column, Resources.refresh);
                    bandedGridView1.RefreshRowCell(e.RowHandle, e.Column);
                }
                else if (e.Column == colSogouRank)
                {
                    seName = "搜狗";
                }
                else if (e.Column == colSogouRefresh)
                {
                    bandedGridView1.SetRowCellValue(e.RowHandle, e.Column, Resources.refresh);
                    bandedGridView1.RefreshRowCell(e.RowHandle, e.Column);
                }
                else if (e.Column == colIsBind)
                {
                    // 独立网站 rows are refused before any panel switch; the message points to the
                    // edit screen for clearing the binding.
                    if (row != null && row.UrlType == SiteType.独立网站)
                    {
                        XtraMessageBox.Show(row.Url + "已绑定域名，不能修改。如需修改，请到[网站编辑]-[清除域名绑定]中进行操作。", "提示");
                        return;
                    }
                    // A row with an empty UrlName opens the add/edit panel in edit mode. Otherwise
                    // an unbound row opens the sites panel, with the add sub-panel set up for this
                    // URL and id.
                    if (row != null && string.IsNullOrEmpty(row.UrlName))
                    {
                        UcSitesAdd us = FindControl(typeof(UcSitesAdd), "") as UcSitesAdd;
                        us.EditUrl(row);
                        OnlyShowPannel(ClientPannelName.sites, 1);
                    }
                    else
                    {
                        UcSites sites = FindControl(typeof(UcSites), "") as UcSites;
                        if (sites != null && !row.IsBind)
                        {
                            OnlyShowPannel(ClientPannelName.sites, 1);
                            sites.siteAdd.SetVisiblePanel(false, row.Url, row.UrlID);
                        }
                    }
                }
                else
                {
                    if (e.Column == colKeywordsReport)
                    {


                        try
                        {
                            // Shows the keyword chart for this row in a modal 850×450 dialog
                            // centred on the parent, sharing this control's BaseConfig.
                            UserControls.UcUrlChart ctl = new UcUrlChart();
                            ctl.BaseConfig = base.BaseConfig;
                            ctl.UrlInfo = row;
                            ctl.Dock = DockStyle.Fill;
                            BaseForm fm = new BaseForm();

                            fm.Text = "关键词";
                            fm.ShowIcon = false;
                            fm.Height = 450;
                            fm.Width = 850;


                            fm.StartPosition = FormStartPosition.CenterParent;
                            fm.Controls.Add(ctl);
                            fm.ShowDialog(this);
                        }
                        catch (Exception ex)
                        {
                            // Only an exception whose message contains this phrase gets the
                            // friendly notice. Any other exception is rethrown to the outer catch.
                            if (ex.Message.Contains("众里寻他千百度"))
                            {
                                XtraMessageBox.Show("这个网站好像藏起来了。");
                            }
                            else
                            {

                                throw ex;
                            }
                        }


                    }
                    else if (e.Column == colRemove)
                    {
                        // Deletion runs only after the user confirms with OK; the warning explains
                        // that the site's keywords are removed with it and cannot be restored.
                        if (row != null && DialogResult.OK == XtraMessageBox.Show(row.Url + " \n\n您确定要删除吗？\n警告：网站删除后，该站下的关键字也会消失，并且不能恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                        {


                            DataType.Send_DelUrl.Get del = new Urls().DelUrl(BaseConfig.UserInfo, row.Url);

                            // A null reply is treated as no connection. A reply with IsSuc reports
                            // success and calls ReLogin. Any other reply shows its Info text.
                            if (del == null)
                            {
                                XtraMessageBox.Show("网络未连接或服务器已关闭", "提示");
                            }
                            else if (del.IsSuc)
                            {
                                XtraMessageBox.Show("删除成功", "提示");
                                ReLogin();
                            }
                            else
                            {
                                XtraMessageBox.Show(del.Info, "提示");
                            }

                        }
                    }
                    else if (e.Column == colEdit)
                    {
                        // Unlike the colIsBind branch, editing is refused only when the row is
                        // both bound and 独立网站.
                        if (row.IsBind && row.UrlType == SiteType.独立网站)
                        {

                            XtraMessageBox.Show(row.Url + "已绑定域名，不能修改。\n\n如需修改，请用右键-[高级选项]-[清除域名绑定基本信息]，再进行操作。", "提示");
                            return;
                        }
                        UcSitesAdd us = FindControl(typeof(UcSitesAdd), "") as UcSitesAdd;
                        us.EditUrl(row);
                        OnlyShowPannel(ClientPannelName.sites, 1);
                    }
                }
            }
            catch (Exception ex)
            {


                // The generic error box is always shown first. A second, more specific box may
                // follow, chosen by message text or by the exact exception type name.
                XtraMessageBox.Show("操作出错,请重试或重启本软件", "提示");
                if (ex.Message.Contains("Value does not fall within the expected range."))
                {
                    XtraMessageBox.Show("客户端与服务器连接断开，请重启客户端。", "提示");
                    return;
                }
                else if (ex.GetType().FullName == "System.IO.FileNotFoundException")
                {
                    XtraMessageBox.Show("记录文件异常损坏，请将本软件重新安装", "提示");
                    return;
                }
                else if (ex.GetType().FullName == "System.Net.WebException")
                {
                    XtraMessageBox.Show("客户端与服务器连接断开，请重启客户端。", "提示");
                    return;
                }


                // Unrecognised errors reach this point; the clicked column's name is logged with
                // the exception and the current username.
                XtraMessageBox.Show("service收到未知错误，错误信息已经提交给开发人员，您停止当前操作，稍候我们修复后会通知您。");
                BLL.Client.OprBugs.Error("service收到未知错误.", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[] { e.Column.Name });

            }



        }

        /// <summary>
        /// Builds the selection arguments and raises OnUrlSelected. A null row is ignored. When
        /// colSiteType is hidden, which happens only in Part mode, the focused cell is first
        /// painted light green (131, 235, 131).
        /// </summary>
        private void Click_GotoGysitesReport(string c, UrlInfo uinfo, int rowIndex)
        {
            if (uinfo == null) { return; }
            UrlSelectedEventArgs args = new UrlSelectedEventArgs();
            args.SearchEngeer = c;
            args.Url = uinfo.Url;
            args.SelectedUrl = uinfo;
            if (!colSiteType.Visible)
                bandedGridView1.Appearance.FocusedCell.BackColor = Color.FromArgb(131, 235, 131);
            OnUrlSelected(this, args);

        }

        public delegate void UrlSelected(object sender, UrlSelectedEventArgs e);
        /// <summary>
        /// Carries the clicked site to subscribers: Url is the row's address, SearchEngeer is the
        /// engine name chosen by the click handler (possibly empty), and SelectedUrl is the row
        /// object itself.
        /// </summary>
        public class UrlSelectedEventArgs : EventArgs
        {
            public string Url { get; set; }
            public string SearchEngeer { get; set; }

            public UrlInfo SelectedUrl { get; set; }
        }
        #endregion

        #region set界面显示需要重绘界面支持行号


        private void gridViewSite_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Row handles start at 0, so handle 0 is labelled "1"; negative handles are left
                // alone.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();//重绘indicator
            }
        }
        #endregion

        #region 鼠标的提示



        /// <summary>
        /// Shared by both views. It rebinds when the grid's row count no longer matches the shared
        /// list, then builds a hint for the column under the pointer.
        /// </summary>
        private void gridViewSite_MouseMove(object sender, MouseEventArgs e)
        {

            // Catches rows added to or removed from BaseConfig.UrlList elsewhere. Because this
            // runs on every mouse move, the grid catches up as soon as the pointer moves over it.
            if (bandedGridView1.RowCount != BaseConfig.UrlList.Count) bindingSource1.ResetBindings(false);
            var hitInfo = sender.GetType().Name == "GridView" ? this.bandedGridView1.CalcHitInfo(e.X, e.Y) : this.gridViewSite.CalcHitInfo(e.X, e.Y);
            // With an empty list no hint is built, and any hint already shown is not hidden.
            if (BaseConfig.UrlList.Count > 0)
            {


                DevExpress.Utils.ToolTipControllerShowEventArgs eg = new DevExpress.Utils.ToolTipControllerShowEventArgs();
                eg.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                eg.Title = "提示";//标题


                eg.ToolTip = "";
                eg.ShowBeak = true;
                eg.Rounded = true;
                eg.RoundRadius = 7;
                eg.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;

                // This assignment overrides the SuperTip setting two lines above, so the hint is
                // shown as a standard tooltip.
                eg.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
                eg.IconType = DevExpress.Utils.ToolTipIconType.Hand;
                eg.IconSize = DevExpress.Utils.ToolTipIconSize.Small;

                try
                {


                    UrlInfo row;
                    // The hit row can be null when the pointer is not over a data row; most
                    // branches check for that, and any exception leaves the hint text as it was.
                    if (sender.GetType().Name == "GridView") row = (UrlInfo)this.bandedGridView1.GetRow(hitInfo.RowHandle); else row = (UrlInfo)this.gridViewSite.GetRow(hitInfo.RowHandle);

                    if (hitInfo.Column == colSiteType || hitInfo.Column == colUrlTypeBase)
                    {
                        eg.ToolTip = row != null && row.UrlType == SiteType.无规则 ? "无规则站点" : "独立网站";
                    }
                    else if (hitInfo.Column == colIsBind)
                    {
                        if (row != null)
                        {
                            eg.ToolTip = string.Format(row.IsBind ? "在【{0}】中查看百度关键词排名。" : "在【{0}】中查看百度关键词排名", row.Url);
                        }
                    }
                    else if (hitInfo.Column == colBaiduRefresh)
                    {
                        if (row != null)
                        {
                            eg.ToolTip = string.Format("在【{0}】中查看好搜关键词排名", row.Url);
                        }
                    }
                    else if (hitInfo.Column == colKeywordsReport)
                    {
                        eg.ToolTip = "点击后显示关键词查询报告数据库";
                    }
                    else if (hitInfo.Column == colEdit)
                    {
                        eg.ToolTip = "修改该网址关键词列表及机器人设置等信息";
                    }
                    else if (hitInfo.Column == colRemove)
                    {
                        eg.ToolTip = "删除该网址以及该网址下的所有搜索引擎关键词。\n\n删除后不能恢复。" + row.Url;
                    }
                    else
                    {
                        eg.ToolTip = "";
                    }
                }
                catch (Exception)
                {
                }

                // An empty hint text hides any hint currently shown, so moving onto a column
                // without a hint clears the hint.
                if (eg.ToolTip != "")
                {
                    sosMenu.ShowHint(eg);

                }
                else
                {
                    sosMenu.HideHint();
                }


            }
        }

        #endregion




        #region 排序

        /// <summary>
        /// Takes over sorting only for a column named "colIndex" when the view's data source is a
        /// List&lt;UrlInfo&gt;. Rows are then ordered by IsBind, and Comparer.Default places false
        /// before true. In every other case, including any exception, the grid's default sort
        /// applies.
        /// </summary>
        private void gridViewSite_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            try
            {
                var view = sender as DevExpress.XtraGrid.Views.Base.BaseView;
                if (e.Column.Name == "colIndex" && view != null)
                {

                    var urlinfos = view.DataSource as List<UrlInfo>;
                    if (urlinfos != null)
                    {
                        var roomInfo1 = urlinfos[e.ListSourceRowIndex1];
                        var roomInfo2 = urlinfos[e.ListSourceRowIndex2];
                        e.Handled = true;
                        e.Result = Comparer.Default.Compare(roomInfo1.IsBind, roomInfo2.IsBind);
                    }


                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Wired to the plain view; it simply forwards to the shared sort handler.
        /// </summary>
        private void bandedGridView1_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            gridViewSite_CustomColumnSort(sender, e);
        }
        #endregion

        /// <summary>
        /// Releases the designer container, which owns bindingSource1 and sosMenu, before the base
        /// control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The banded view is the main view and the plain view is registered as
        /// the "Level1" level template. The Haosou and Sogou bands start hidden. Unbound picture
        /// columns get their images from CustomUnboundColumnData, and both views attach the same
        /// click, indicator, sort, unbound-data and mouse-move handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridViewSite = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUrlTypeBase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colBaidu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHaosou = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSogou = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bdgSite = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSiteType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSiteUrl = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colKeywordsCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsBind = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bdgBaidu = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBaiduRank = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBaiduRefresh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bdgHaosou = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHaosouRank = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHaosouRefresh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bdgSogou = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSogouRank = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSogouRefresh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bdgPriceSet = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPriceTotal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bdgOperation = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colKeywordsReport = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colEdit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRemove = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sosMenu = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewSite
            // 
            this.gridViewSite.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUrlTypeBase,
            this.colUrl,
            this.colBaidu,
            this.colHaosou,
            this.colSogou});
            this.gridViewSite.GridControl = this.gridControl1;
            this.gridViewSite.IndicatorWidth = 40;
            this.gridViewSite.Name = "gridViewSite";
            this.gridViewSite.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSite.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSite.OptionsCustomization.AllowFilter = false;
            this.gridViewSite.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSite.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSite.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSite.OptionsView.ShowGroupPanel = false;
            this.gridViewSite.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridViewSite_RowCellClick);
            this.gridViewSite.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewSite_CustomDrawRowIndicator);
            this.gridViewSite.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.bandedGridView1_CustomColumnSort);
            this.gridViewSite.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSite_CustomUnboundColumnData);
            this.gridViewSite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewSite_MouseMove);
            // 
            // colUrlTypeBase
            // 
            this.colUrlTypeBase.Caption = "类型";
            this.colUrlTypeBase.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colUrlTypeBase.FieldName = "UrlTypeImage";
            this.colUrlTypeBase.FieldNameSortGroup = "UrlType";
            this.colUrlTypeBase.MaxWidth = 35;
            this.colUrlTypeBase.MinWidth = 35;
            this.colUrlTypeBase.Name = "colUrlTypeBase";
            this.colUrlTypeBase.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colUrlTypeBase.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colUrlTypeBase.Visible = true;
            this.colUrlTypeBase.VisibleIndex = 0;
            this.colUrlTypeBase.Width = 35;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.InitialImage = null;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            // 
            // colUrl
            // 
            this.colUrl.Caption = "网址";
            this.colUrl.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colUrl.FieldName = "Url";
            this.colUrl.Name = "colUrl";
            this.colUrl.OptionsColumn.AllowEdit = false;
            this.colUrl.Visible = true;
            this.colUrl.VisibleIndex = 1;
            this.colUrl.Width = 615;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // colBaidu
            // 
            this.colBaidu.Caption = "百度";
            this.colBaidu.FieldName = "BaiduCount";
            this.colBaidu.Name = "colBaidu";
            this.colBaidu.OptionsColumn.AllowEdit = false;
            this.colBaidu.Width = 115;
            // 
            // colHaosou
            // 
            this.colHaosou.Caption = "好搜";
            this.colHaosou.FieldName = "HaosouCount";
            this.colHaosou.Name = "colHaosou";
            this.colHaosou.OptionsColumn.AllowEdit = false;
            this.colHaosou.Width = 98;
            // 
            // colSogou
            // 
            this.colSogou.Caption = "搜狗";
            this.colSogou.FieldName = "SogouCount";
            this.colSogou.Name = "colSogou";
            this.colSogou.OptionsColumn.AllowEdit = false;
            this.colSogou.Width = 104;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridViewSite;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemPictureEdit1});
            this.gridControl1.Size = new System.Drawing.Size(858, 409);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ToolTipController = this.sosMenu;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1,
            this.gridViewSite});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bdgSite,
            this.bdgBaidu,
            this.bdgHaosou,
            this.bdgSogou,
            this.bdgPriceSet,
            this.bdgOperation});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colSiteType,
            this.colSiteUrl,
            this.colKeywordsCount,
            this.colBaiduRank,
            this.colBaiduRefresh,
            this.colHaosouRank,
            this.colHaosouRefresh,
            this.colSogouRank,
            this.colSogouRefresh,
            this.colPrice,
            this.colPriceTotal,
            this.colIsBind,
            this.colKeywordsReport,
            this.colRemove,
            this.colEdit});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.IndicatorWidth = 35;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView1.OptionsBehavior.Editable = false;
            this.bandedGridView1.OptionsBehavior.ReadOnly = true;
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.bandedGridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.bandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView1_RowCellClick);
            this.bandedGridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewSite_CustomDrawRowIndicator);
            this.bandedGridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewSite_CustomColumnSort);
            this.bandedGridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSite_CustomUnboundColumnData);
            this.bandedGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewSite_MouseMove);
            // 
            // bdgSite
            // 
            this.bdgSite.AppearanceHeader.Options.UseTextOptions = true;
            this.bdgSite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bdgSite.Caption = "网站";
            this.bdgSite.Columns.Add(this.colSiteType);
            this.bdgSite.Columns.Add(this.colSiteUrl);
            this.bdgSite.Columns.Add(this.colKeywordsCount);
            this.bdgSite.Columns.Add(this.colIsBind);
            this.bdgSite.Name = "bdgSite";
            this.bdgSite.Width = 246;
            // 
            // colSiteType
            // 
            this.colSiteType.AppearanceHeader.Options.UseTextOptions = true;
            this.colSiteType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSiteType.Caption = "类型";
            this.colSiteType.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colSiteType.FieldName = "BindImg";
            this.colSiteType.FieldNameSortGroup = "UrlType";
            this.colSiteType.Name = "UrlType";
            this.colSiteType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colSiteType.Visible = true;
            this.colSiteType.Width = 36;
            // 
            // colSiteUrl
            // 
            this.colSiteUrl.AppearanceHeader.Options.UseTextOptions = true;
            this.colSiteUrl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSiteUrl.Caption = "网址";
            this.colSiteUrl.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colSiteUrl.FieldName = "Url";
            this.colSiteUrl.Name = "colSiteUrl";
            this.colSiteUrl.OptionsColumn.AllowEdit = false;
            this.colSiteUrl.ToolTip = "点击查看关键词排名";
            this.colSiteUrl.Visible = true;
            this.colSiteUrl.Width = 151;
            // 
            // colKeywordsCount
            // 
            this.colKeywordsCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colKeywordsCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colKeywordsCount.Caption = "关键词数";
            this.colKeywordsCount.FieldName = "KeywordsCount";
            this.colKeywordsCount.Name = "KeywordsCount";
            this.colKeywordsCount.Visible = true;
            this.colKeywordsCount.Width = 59;
            // 
            // colIsBind
            // 
            this.colIsBind.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsBind.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsBind.Caption = "绑定";
            this.colIsBind.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colIsBind.FieldName = "colIsBind";
            this.colIsBind.ImageIndex = 0;
            this.colIsBind.Name = "colIsBind";
            this.colIsBind.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colIsBind.Visible = true;
            this.colIsBind.Width = 50;
            // 
            // bdgBaidu
            // 
            this.bdgBaidu.AppearanceHeader.Options.UseTextOptions = true;
            this.bdgBaidu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bdgBaidu.Caption = "百度";
            this.bdgBaidu.Columns.Add(this.colBaiduRank);
            this.bdgBaidu.Columns.Add(this.colBaiduRefresh);
            this.bdgBaidu.Name = "bdgBaidu";
            this.bdgBaidu.Width = 53;
            // 
            // colBaiduRank
            // 
            this.colBaiduRank.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaiduRank.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaiduRank.Caption = "数量";
            this.colBaiduRank.FieldName = "BaiduCount";
            this.colBaiduRank.Name = "colBaiduRank";
            this.colBaiduRank.OptionsColumn.AllowEdit = false;
            this.colBaiduRank.Visible = true;
            this.colBaiduRank.Width = 53;
            // 
            // colBaiduRefresh
            // 
            this.colBaiduRefresh.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaiduRefresh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaiduRefresh.Caption = "刷新";
            this.colBaiduRefresh.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colBaiduRefresh.FieldName = "BaiduRefresh";
            this.colBaiduRefresh.Name = "colBaiduRefresh";
            this.colBaiduRefresh.ToolTip = "点击刷新排名";
            this.colBaiduRefresh.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colBaiduRefresh.Width = 58;
            // 
            // bdgHaosou
            // 
            this.bdgHaosou.AppearanceHeader.Options.UseTextOptions = true;
            this.bdgHaosou.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bdgHaosou.Caption = "好搜";
            this.bdgHaosou.Columns.Add(this.colHaosouRank);
            this.bdgHaosou.Columns.Add(this.colHaosouRefresh);
            this.bdgHaosou.Name = "bdgHaosou";
            this.bdgHaosou.Visible = false;
            this.bdgHaosou.Width = 73;
            // 
            // colHaosouRank
            // 
            this.colHaosouRank.AppearanceHeader.Options.UseTextOptions = true;
            this.colHaosouRank.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHaosouRank.Caption = "好搜";
            this.colHaosouRank.FieldName = "HaosouCount";
            this.colHaosouRank.Name = "colHaosouRank";
            this.colHaosouRank.Visible = true;
            this.colHaosouRank.Width = 23;
            // 
            // colHaosouRefresh
            // 
            this.colHaosouRefresh.AppearanceCell.Options.UseTextOptions = true;
            this.colHaosouRefresh.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHaosouRefresh.AppearanceHeader.Options.UseTextOptions = true;
            this.colHaosouRefresh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHaosouRefresh.Caption = "刷新";
            this.colHaosouRefresh.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colHaosouRefresh.FieldName = "HaosouRefresh";
            this.colHaosouRefresh.Name = "colHaosouRefresh";
            this.colHaosouRefresh.ToolTip = "点击刷新好搜排名";
            this.colHaosouRefresh.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colHaosouRefresh.Visible = true;
            this.colHaosouRefresh.Width = 50;
            // 
            // bdgSogou
            // 
            this.bdgSogou.AppearanceHeader.Options.UseTextOptions = true;
            this.bdgSogou.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bdgSogou.Caption = "搜狗";
            this.bdgSogou.Columns.Add(this.colSogouRank);
            this.bdgSogou.Columns.Add(this.colSogouRefresh);
            this.bdgSogou.Name = "bdgSogou";
            this.bdgSogou.Visible = false;
            this.bdgSogou.Width = 73;
            // 
            // colSogouRank
            // 
            this.colSogouRank.AppearanceHeader.Options.UseTextOptions = true;
            this.colSogouRank.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSogouRank.Caption = "搜狗";
            this.colSogouRank.FieldName = "SogouCount";
            this.colSogouRank.Name = "colSogouRank";
            this.colSogouRank.OptionsColumn.AllowEdit = false;
            this.colSogouRank.Visible = true;
            this.colSogouRank.Width = 23;
            // 
            // colSogouRefresh
            // 
            this.colSogouRefresh.AppearanceCell.Options.UseTextOptions = true;
            this.colSogouRefresh.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSogouRefresh.AppearanceHeader.Options.UseTextOptions = true;
            this.colSogouRefresh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSogouRefresh.Caption = "刷新";
            this.colSogouRefresh.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colSogouRefresh.FieldName = "SogouRefresh";
            this.colSogouRefresh.Name = "colSogouRefresh";
            this.colSogouRefresh.ToolTip = "点击刷新搜狗排名";
            this.colSogouRefresh.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colSogouRefresh.Visible = true;
            this.colSogouRefresh.Width = 50;
            // 
            // bdgPriceSet
            // 
            this.bdgPriceSet.AppearanceHeader.Options.UseTextOptions = true;
            this.bdgPriceSet.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bdgPriceSet.Caption = "价格";
            this.bdgPriceSet.Columns.Add(this.colPrice);
            this.bdgPriceSet.Columns.Add(this.colPriceTotal);
            this.bdgPriceSet.Name = "bdgPriceSet";
            this.bdgPriceSet.Width = 59;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice.Caption = "单价";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "Price";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Width = 57;
            // 
            // colPriceTotal
            // 
            this.colPriceTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.colPriceTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPriceTotal.Caption = "总价";
            this.colPriceTotal.FieldName = "TotalPrice";
            this.colPriceTotal.Name = "TotalPrice";
            this.colPriceTotal.OptionsColumn.AllowEdit = false;
            this.colPriceTotal.Visible = true;
            this.colPriceTotal.Width = 59;
            // 
            // bdgOperation
            // 
            this.bdgOperation.AppearanceHeader.Options.UseTextOptions = true;
            this.bdgOperation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bdgOperation.Caption = "操作";
            this.bdgOperation.Columns.Add(this.colKeywordsReport);
            this.bdgOperation.Columns.Add(this.colEdit);
            this.bdgOperation.Columns.Add(this.colRemove);
            this.bdgOperation.Name = "bdgOperation";
            this.bdgOperation.Width = 170;
            // 
            // colKeywordsReport
            // 
            this.colKeywordsReport.AppearanceHeader.Options.UseTextOptions = true;
            this.colKeywordsReport.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colKeywordsReport.Caption = "关键词";
            this.colKeywordsReport.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colKeywordsReport.FieldName = "colUrlType";
            this.colKeywordsReport.Name = "colUrlType";
            this.colKeywordsReport.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colKeywordsReport.Visible = true;
            this.colKeywordsReport.Width = 69;
            // 
            // colEdit
            // 
            this.colEdit.AppearanceHeader.Options.UseTextOptions = true;
            this.colEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEdit.Caption = "编辑";
            this.colEdit.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colEdit.FieldName = "colEdit";
            this.colEdit.Name = "colEdit";
            this.colEdit.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colEdit.Visible = true;
            this.colEdit.Width = 40;
            // 
            // colRemove
            // 
            this.colRemove.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemove.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemove.Caption = "删除";
            this.colRemove.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colRemove.FieldName = "colRemove";
            this.colRemove.Name = "colRemove";
            this.colRemove.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colRemove.Visible = true;
            this.colRemove.Width = 61;
            // 
            // sosMenu
            // 
            this.sosMenu.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            // 
            // UcSitesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "UcSitesList";
            this.Size = new System.Drawing.Size(858, 409);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
