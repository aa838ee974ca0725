/*
 * Shows a web search inside an embedded browser, cut down to two parts of the results page.
 * querySerp builds the query URL from the combo text and the checked result-type item, hooks the
 * DocumentCompleted handler and navigates. The handler pulls out the result list and the
 * related-search block, loads them as the new document text, and then unhooks itself.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace SEO.UserControls
{
    public class UcBaiDuRecord : BaseClientControl
    {
        private System.ComponentModel.IContainer components;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarLargeButtonItem barLargeButtonItem1;
        private BarEditItem barEditItem1;
        private BarButtonItem barButtonItem3;
        private BarLargeButtonItem barLargeButtonItem2;
        private BarCheckItem ckBtnAll;
        private BarCheckItem ckBtnNews;
        private BarCheckItem ckBtnImage;
        private BarCheckItem ckBtnVideo;
        private BarCheckItem ckBtnWeb;
        private BarCheckItem barCheckItem1;
        private WebBrowser wb1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private Bar bar1;
        private Bar bar2;

        public UcBaiDuRecord()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // The combo stays editable, so the configured addresses are only suggestions beside
            // typed keywords.
            foreach (var item in BaseConfig.UrlList)
            {
                repositoryItemComboBox1.Items.Add(item.Url);
            }
        }

        private void wb1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // If the document starts with an empty head element, the handler returns and stays
            // attached for a later completion.
            string docText = wb1.DocumentText.Substring(0, 20);
            if (docText.Contains("<HEAD>"+""+"</HEAD>"))
            {
                return;
            }
            HtmlElement contentLeft = wb1.Document.GetElementById("content_left");
            HtmlElement related = wb1.Document.GetElementById("rs");
            if (contentLeft == null)
            {
                return;
            }
            string str = contentLeft.OuterHtml;
            // Replace is case-sensitive, so only upper-case TABLE tags become P tags.
            if (related != null)
                str += related.OuterHtml.Replace("<TABLE","<P").Replace("</TABLE>","</P>");
            wb1.DocumentText = str;
            // Unhooking matters because setting DocumentText raises DocumentCompleted again, and
            // the rewritten page lacks these elements.
            wb1.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(wb1_DocumentCompleted);
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            querySerp();
        }

        /// <summary>
        /// Every result-type item's CheckedChanged calls this, so changing the type reruns the
        /// search.
        /// </summary>
        private void fromUrlJump_ItemClick(object sender, ItemClickEventArgs e)
        {
            querySerp();
        }

        private void querySerp()
        {
            // Only null is rejected; an empty string still navigates.
            if (barEditItem1.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请输入关键词", "提示");
                return;
            }
            string searchStr = "";
            // Web (checked by default) and All add no suffix. For example, keyword "seo" with News
            // checked gives "...s?wd=seo&rtt=1".
            if (ckBtnAll.Checked)
                searchStr = "";
            else if (ckBtnNews.Checked)
                searchStr = "&rtt=1";
            else if (ckBtnImage.Checked)
                searchStr = "&rtt=2";
            else if (ckBtnVideo.Checked)
                searchStr = "&rtt=3";

            string key = string.Format("http://www.baidu.com/s?wd={0}{1}", Uri.EscapeDataString(barEditItem1.EditValue.ToString().Trim()), searchStr);
            // Re-added before each navigation because the handler removes itself.
            wb1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb1_DocumentCompleted);
            wb1.Navigate(key);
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
        /// GroupIndex 1 makes the result-type items mutually exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bar1 = new Bar();
            this.barLargeButtonItem1 = new BarLargeButtonItem();
            this.barEditItem1 = new BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem3 = new BarButtonItem();
            this.bar2 = new Bar();
            this.barLargeButtonItem2 = new BarLargeButtonItem();
            this.ckBtnAll = new BarCheckItem();
            this.ckBtnNews = new BarCheckItem();
            this.ckBtnImage = new BarCheckItem();
            this.ckBtnVideo = new BarCheckItem();
            this.ckBtnWeb = new BarCheckItem();
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barCheckItem1 = new BarCheckItem();
            this.wb1 = new WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barLargeButtonItem1),
                new LinkPersistInfo(this.barEditItem1),
                new LinkPersistInfo(this.barButtonItem3, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "关键词：";
            this.barLargeButtonItem1.Id = 0;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Id = 1;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 195;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.barButtonItem3.Appearance.Options.UseFont = true;
            this.barButtonItem3.Caption = "查询";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Options";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barLargeButtonItem2),
                new LinkPersistInfo(this.ckBtnAll),
                new LinkPersistInfo(this.ckBtnNews),
                new LinkPersistInfo(this.ckBtnImage),
                new LinkPersistInfo(this.ckBtnVideo),
                new LinkPersistInfo(this.ckBtnWeb)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.Text = "Options";
            // 
            // barLargeButtonItem2
            // 
            this.barLargeButtonItem2.Caption = "搜索类型：";
            this.barLargeButtonItem2.Id = 4;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            // 
            // ckBtnAll
            // 
            this.ckBtnAll.Caption = "全部";
            this.ckBtnAll.GroupIndex = 1;
            this.ckBtnAll.Id = 5;
            this.ckBtnAll.Name = "ckBtnAll";
            this.ckBtnAll.Tag = "";
            this.ckBtnAll.CheckedChanged += new ItemClickEventHandler(this.fromUrlJump_ItemClick);
            // 
            // ckBtnNews
            // 
            this.ckBtnNews.Caption = "新闻";
            this.ckBtnNews.GroupIndex = 1;
            this.ckBtnNews.Id = 6;
            this.ckBtnNews.Name = "ckBtnNews";
            this.ckBtnNews.Tag = "&rtt=1";
            this.ckBtnNews.CheckedChanged += new ItemClickEventHandler(this.fromUrlJump_ItemClick);
            // 
            // ckBtnImage
            // 
            this.ckBtnImage.Caption = "图片";
            this.ckBtnImage.GroupIndex = 1;
            this.ckBtnImage.Id = 7;
            this.ckBtnImage.Name = "ckBtnImage";
            this.ckBtnImage.Tag = "&rtt=2";
            this.ckBtnImage.CheckedChanged += new ItemClickEventHandler(this.fromUrlJump_ItemClick);
            // 
            // ckBtnVideo
            // 
            this.ckBtnVideo.Caption = "视频";
            this.ckBtnVideo.GroupIndex = 1;
            this.ckBtnVideo.Id = 8;
            this.ckBtnVideo.Name = "ckBtnVideo";
            this.ckBtnVideo.Tag = "&rtt=3";
            this.ckBtnVideo.CheckedChanged += new ItemClickEventHandler(this.fromUrlJump_ItemClick);
            // 
            // ckBtnWeb
            // 
            this.ckBtnWeb.Caption = "网页";
            this.ckBtnWeb.Checked = true;
            this.ckBtnWeb.GroupIndex = 1;
            this.ckBtnWeb.Id = 9;
            this.ckBtnWeb.Name = "ckBtnWeb";
            this.ckBtnWeb.Tag = "";
            this.ckBtnWeb.CheckedChanged += new ItemClickEventHandler(this.fromUrlJump_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] {
                this.bar1,
                this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.barLargeButtonItem1,
                this.barEditItem1,
                this.barButtonItem3,
                this.barCheckItem1,
                this.barLargeButtonItem2,
                this.ckBtnAll,
                this.ckBtnNews,
                this.ckBtnImage,
                this.ckBtnVideo,
                this.ckBtnWeb});
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.MaxItemId = 10;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemComboBox1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(975, 55);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 297);
            this.barDockControlBottom.Size = new Size(975, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 55);
            this.barDockControlLeft.Size = new Size(0, 242);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(975, 55);
            this.barDockControlRight.Size = new Size(0, 242);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "";
            this.barCheckItem1.Id = 3;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // wb1
            // 
            this.wb1.Dock = DockStyle.Fill;
            this.wb1.Location = new Point(0, 55);
            this.wb1.MinimumSize = new Size(20, 20);
            this.wb1.Name = "wb1";
            this.wb1.Size = new Size(975, 242);
            this.wb1.TabIndex = 4;
            // 
            // UcBaiDuRecord
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wb1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UcBaiDuRecord";
            this.Size = new Size(975, 297);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
