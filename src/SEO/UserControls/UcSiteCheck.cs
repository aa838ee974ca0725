/*
 * Runs a site check for the chosen URL on a worker thread, shows the results in a three-column
 * grid, then loads search-result snapshots below it. The toolbar's search event stores the URL in
 * a field and starts a thread running CheckSite. CheckSite asks SiteHelper for page metrics,
 * sitemap, snapshot date, indexed count, inbound links and load time, and builds one Temp1 row per
 * check. It then hands the finished list to the grid through Invoke. The grid's style handler
 * colours the result column by its text, and the row indicator shows a 1-based row number.
 */
using BLL;
using Common;
using DataType;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Model.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SEO.UserControls
{
    public class UcSiteCheck : BaseClientControl
    {
        #region 变量

        private List<SiteCheckInfo> CheckSiteList = new List<SiteCheckInfo>();

        /// <summary>
        /// Set by the search handler and read by CheckSite on the worker thread. An empty value
        /// makes CheckSite return before any lookup or loading overlay.
        /// </summary>
        private string Url = "";

        #endregion

        #region 构造函数

        /// <summary>
        /// 网站诊断
        /// </summary>
        public UcSiteCheck()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
            layout_content.Dock = DockStyle.Fill;
            baseBarManager1.btn_Search.Caption = "博远网站诊断";

            // Fills the toolbar's combo box with every configured URL, so a site can be picked
            // instead of typed.
            foreach (UrlInfo u in BaseConfig.UrlList)
            {
                baseBarManager1.repositoryItemComboBox1.Items.Add(u.Url);
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 查看网站诊断
        /// </summary>
        private void BaseBarManager1_OnSearch(object sender, BaseBarManager.SearchEventArgs e)
        {
            // Null args leave Url as it was, so the check reruns on the last searched site.
            if (e != null)
            {
                Url = e.Url;
            }

            // The check makes several network lookups in a row, so it runs off the UI thread. Each
            // search starts a new thread.
            Thread thread = new Thread(new ThreadStart(CheckSite));
            thread.Start();
        }

        /// <summary>
        /// 查看网站诊断
        /// </summary>
        private void CheckSite()
        {
            // The whole check works on the URL this run started with.
            string Url = this.Url;
            if (string.IsNullOrEmpty(Url))
            {
                return;
            }
            Loading loading = new Loading();
            loading.ShowLoading(FindForm());
            loading.SetText("保存域名、PR查询、排名查询..");
            try
            {
                SiteHelper helper = new SiteHelper();

                // Each Temp1 row feeds the grid through the column field names: a1 is the check
                // item, a2 the description and a3 the result text.
                List<Temp1> list = new List<Temp1>();
                var report = helper.GetSiteReport(Url);

                #region 网站质量
                // Each page-quality row compares one report figure with a fixed threshold. For
                // example, a TitleLength of 85 is above 80 and gives 有问题, which the grid paints
                // red.
                list.Add(new Temp1()
                {
                    a1 = "优化标题",
                    a2 = string.Format("标题字数{0},80个字以上正常", report.TitleLength),
                    a3 = report.TitleLength > 80 ? "有问题" : "无问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "优化关键词",
                    a2 = string.Format("关键词字数{0},100个字以上正常", report.KeywordLength),
                    a3 = report.KeywordLength > 100 ? "有问题" : "无问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "优化描述",
                    a2 = string.Format("描述字数{0},180个字以上正常", report.DescriptionLength),
                    a3 = report.DescriptionLength > 180 ? "有问题" : "无问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "动态URL数量",
                    a2 = string.Format("动态链接长度 {0} ", report.UrlLength),
                    a3 = report.UrlLength > 0 ? "无问题" : "有问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "过度参数",
                    a2 = string.Format("页面过度优化设置 {0} 处", 0),
                    a3 = report.DynamicParameter > 0 ? "有问题" : "无问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "Alt属性",
                    a2 = (report.NoAltImgCount > 0 ? "页面图片缺省Alt属性" : "图片质量OK") + " ",
                    a3 = report.NoAltImgCount > 0 ? "有问题" : "无问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "框架数量",
                    a2 = string.Format("优化关键字插入条数 {0} 条", 0),
                    a3 = report.FrameCount > 0 ? "有问题" : "无问题"
                });
                list.Add(new Temp1()
                {
                    a1 = "Flash内文字数量",
                    a2 = string.Format("文字排除 {0} 步", 0),
                    a3 = report.NoTextFlashCount > 0 ? "有问题" : "无问题"
                });
                #endregion

                #region 网站运行状况
                bool re = helper.GetSiteMap(Url);
                list.Add(new Temp1()
                {
                    a1 = "sitemap.xml",
                    a2 = "(抓取地址：/sitemap.xml)",
                    a3 = re ? "无问题" : "有问题"
                });
                var ss = helper.GetSiteShot(Url);
                // GetSiteShot returns the snapshot date as text. Empty text means no snapshot, and
                // the row gets a no-record result instead of a date comparison.
                if (!string.IsNullOrEmpty(ss))
                {
                    // DateTime.Parse throws on unreadable text, which sends control to the catch
                    // block. A snapshot 2 days 3 hours old gives Days = 2, which is over 1 and
                    // fails. Anything younger than 48 hours gives 0 or 1 and passes.
                    var day = DateTime.Now - DateTime.Parse(ss);
                    list.Add(new Temp1()
                    {
                        a1 = "最近快照时间",
                        a2 = "(抓取地址：http://)",
                        a3 = day.Days > 1 ? "有问题" : "无问题"
                    });
                }
                else
                {
                    list.Add(new Temp1()
                    {
                        a1 = "最近快照时间",
                        a2 = "(抓取地址：http://)",
                        a3 = "无记录",
                    });
                }
                // GetInclude and GetRefLink return counts as strings, with 不知道 marking a failed
                // lookup. Only that exact text flags a problem.
                var includeCount = helper.GetInclude(Url, DateType.day, Engine.baidu);
                list.Add(new Temp1()
                {
                    a1 = "收录数",
                    a2 = "(抓取地址：http://)",
                    a3 = includeCount == "不知道" ? "有问题" : "无问题"
                });
                var linkcount = helper.GetRefLink(Url, Engine.baidu);
                list.Add(new Temp1()
                {
                    a1 = "外部链接数量",
                    a2 = "(抓取地址：http://)" + (linkcount == "不知道" ? "，查询失败" : ""),
                    a3 = linkcount == "不知道" ? "有问题" : "无问题"
                });
                // speed is read as milliseconds and divided by 1000. "4500" shows 4.50 seconds and
                // passes; "5200" shows 5.20 and fails. Non-numeric text throws into the catch
                // block.
                var speed = helper.GetSiteSpeed(Url);
                list.Add(new Temp1()
                {
                    a1 = "首页速度",
                    a2 = "(抓取地址：http://)" + string.Format("加载时间{0}秒", (double.Parse(speed) / 1000).ToString("N2")),
                    a3 = (double.Parse(speed) / 1000) <= 5 ? "无问题" : "有问题"
                });
                #endregion

                // The grid belongs to the UI thread, so the list is bound through Invoke. The
                // worker waits until the binding and column fitting finish.
                this.Invoke((ThreadStart)delegate
                {
                    // A later search has replaced this one, so its rows are not shown.
                    if (Url != this.Url)
                    {
                        return;
                    }
                    gridControl1.DataSource = list;
                    gridView1.BestFitColumns();
                });

                // Snapshots load only after the grid is filled, and the shot control's type is set
                // before CheckShot runs.
                loading.SetText("抓取快照..");
                ucSiteShot1.SiteShotType = UcSiteShot.ShotType.前10条;
                ucSiteShot1.CheckShot(Url);
            }
            catch (Exception ex)
            {
                // Any failed lookup or parse lands here, logs the URL with the exception, and asks
                // the user to retry. Rows built before the failure are not shown, because binding
                // happens only after every check.
                Logs.Error(Url + "网站体检\r\n", ex);
                XtraMessageBox.Show(Url + "网站诊断出错\r\n请尝试重新连接", "提示");
            }
            // Placed after the try/catch, so the overlay closes whether the check succeeded or
            // failed.
            loading.HideLoading(this.FindForm());
        }

        /// <summary>
        /// 状态标志颜色渲染
        /// </summary>
        private void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the result column is coloured. Exactly 无问题 is green, and any other text,
            // including the no-record result, is red.
            if (e.Column == Code && e.CellValue != null)
            {
                e.Appearance.ForeColor = e.CellValue.ToString() == "无问题" ? Color.Green : Color.Red;
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        private void GridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative row handles belong to non-data rows, so only real rows are numbered; handle
            // 0 shows 1.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's columns read Temp1's a1, a2 and a3. The description and result columns use a
        /// memo editor with RowAutoHeight, so long text wraps. The row style, row indicator and
        /// toolbar search handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layout_content = new LayoutControl();
            this.ucSiteShot1 = new UcSiteShot();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            this.Code = new GridColumn();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.baseBarManager1 = new BaseBarManager();
            ((ISupportInitialize)(this.layout_content)).BeginInit();
            this.layout_content.SuspendLayout();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layout_content
            // 
            this.layout_content.Controls.Add(this.ucSiteShot1);
            this.layout_content.Controls.Add(this.gridControl1);
            this.layout_content.Location = new Point(51, 75);
            this.layout_content.Name = "layout_content";
            this.layout_content.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(257, 227, 250, 350);
            this.layout_content.OptionsView.DrawItemBorders = true;
            this.layout_content.OptionsView.EnableIndentsInGroupsWithoutBorders = true;
            this.layout_content.Root = this.layoutControlGroup1;
            this.layout_content.Size = new Size(700, 540);
            this.layout_content.TabIndex = 9;
            this.layout_content.Text = "layout_content";
            // 
            // ucSiteShot1
            // 
            this.ucSiteShot1.Location = new Point(24, 220);
            this.ucSiteShot1.Name = "ucSiteShot1";
            this.ucSiteShot1.Size = new Size(635, 296);
            this.ucSiteShot1.TabIndex = 15;
            this.ucSiteShot1.Url = null;
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new Point(24, -200);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new Size(635, 371);
            this.gridControl1.TabIndex = 14;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.Code});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupPanelText = "分组";
            this.gridView1.IndicatorWidth = 30;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.GridView1_CustomDrawRowIndicator);
            this.gridView1.RowCellStyle += new RowCellStyleEventHandler(this.GridView1_RowCellStyle);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "检测项目";
            this.gridColumn1.FieldName = "a1";
            this.gridColumn1.MaxWidth = 120;
            this.gridColumn1.MinWidth = 120;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "检测说明";
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn2.FieldName = "a2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 250;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // Code
            // 
            this.Code.Caption = "检测结果";
            this.Code.ColumnEdit = this.repositoryItemMemoEdit1;
            this.Code.FieldName = "a3";
            this.Code.MaxWidth = 120;
            this.Code.MinWidth = 120;
            this.Code.Name = "Code";
            this.Code.Visible = true;
            this.Code.VisibleIndex = 2;
            this.Code.Width = 120;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new Point(0, -245);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(683, 785);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AllowHide = false;
            this.layoutControlGroup2.CustomizationFormText = "博远网站诊断";
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(663, 420);
            this.layoutControlGroup2.Text = "博远网站诊断";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MinSize = new Size(104, 375);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(639, 375);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "网站快照";
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup3.Location = new Point(0, 420);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new Size(663, 345);
            this.layoutControlGroup3.Text = "网站快照";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ucSiteShot1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.MaxSize = new Size(0, 350);
            this.layoutControlItem2.MinSize = new Size(104, 300);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(639, 300);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // baseBarManager1
            // 
            this.baseBarManager1.Dock = DockStyle.Top;
            this.baseBarManager1.Location = new Point(0, 0);
            this.baseBarManager1.Name = "baseBarManager1";
            this.baseBarManager1.Size = new Size(840, 29);
            this.baseBarManager1.TabIndex = 10;
            this.baseBarManager1.OnSearch += new BaseBarManager.Search(this.BaseBarManager1_OnSearch);
            // 
            // UcSiteCheck
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layout_content);
            this.Controls.Add(this.baseBarManager1);
            this.Name = "UcSiteCheck";
            this.Size = new Size(840, 652);
            ((ISupportInitialize)(this.layout_content)).EndInit();
            this.layout_content.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private LayoutControl layout_content;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup3;
        private GridControl gridControl1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        /// <summary>
        /// The result column, which GridView1_RowCellStyle compares against to decide what to
        /// colour.
        /// </summary>
        private GridColumn Code;
        private BaseBarManager baseBarManager1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private UcSiteShot ucSiteShot1;
        private LayoutControlItem layoutControlItem2;

        #endregion

    }
}
