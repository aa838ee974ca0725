/*
 * Builds a keyword workspace from nested tab pages and fills them with tool controls when it is
 * constructed. The designer code lays out an outer tab control. Its first page holds the manager,
 * and its "关键词挖掘" and "长尾词" pages each hold a nested tab control. The constructor then docks those
 * nested controls and puts one UcKeywordsDig on each inner page, each built with a different
 * KeywordsDigType. Every tool's KeywordAdded goes through one handler that re-raises this
 * control's own KeywordAdded, so a host subscribes once for all seven tools.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common;

namespace SEO.UserControls
{
    public class UcKeywords : BaseClientControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Outer tab control whose page order (管理, 关键词挖掘, three hidden pages, 长尾词) fixes the
        /// indexes that SelectTabIndex takes.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tCbxTabsWorks;
        private DevExpress.XtraTab.XtraTabPage tP_管理;
        private DevExpress.XtraTab.XtraTabPage xtp关键词挖掘;
        private DevExpress.XtraTab.XtraTabPage xtp批量工具;
        private DevExpress.XtraTab.XtraTabPage xtp高级挖词;
        private DevExpress.XtraTab.XtraTabPage xtp关键词推导;
        private DevExpress.XtraTab.XtraTabPage xtp长尾词;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtp长尾关键词;
        private DevExpress.XtraTab.XtraTabPage tp批量缓存;
        private DevExpress.XtraTab.XtraTabPage tp导入批量缓存;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtp关键词_站内挖掘;
        private DevExpress.XtraTab.XtraTabPage xtp关键词_批量工具;
        private DevExpress.XtraTab.XtraTabPage xt_高级挖词;
        private DevExpress.XtraTab.XtraTabPage tP_关键词推导;

        public UcKeywords()
        {
            InitializeComponent();
            // The designer gives both nested tab controls a fixed location and size, and docking
            // them to Fill makes them follow their host page instead.
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl2.Dock = DockStyle.Fill;
            // Must run after InitializeComponent, because the tab pages it fills are created
            // there.
            XtraTabPageInit();
        }

        void XtraTabPageInit()
        {
            UcKeywordsDig ucKeywordDig1 = new UcKeywordsDig(KeywordsDigType.FromSite);
            // All seven tools share this one handler, so the notice that reaches the host does not
            // tell which tool raised it.
            ucKeywordDig1.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            ucKeywordDig1.Dock = DockStyle.Fill;
            xtp关键词_站内挖掘.Controls.Add(ucKeywordDig1);

            UcKeywordsDig ucKeywordDig2 = new UcKeywordsDig(KeywordsDigType.Batch);
            ucKeywordDig2.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            ucKeywordDig2.Dock = DockStyle.Fill;
            xtp关键词_批量工具.Controls.Add(ucKeywordDig2);

            UcKeywordsDig ucKeywordDig3 = new UcKeywordsDig(KeywordsDigType.FromWeb);
            ucKeywordDig3.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            ucKeywordDig3.Dock = DockStyle.Fill;
            xt_高级挖词.Controls.Add(ucKeywordDig3);

            UcKeywordsDig ucKeywordDig4 = new UcKeywordsDig(KeywordsDigType.Keyword);
            ucKeywordDig4.Dock = DockStyle.Fill;
            ucKeywordDig4.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            tP_关键词推导.Controls.Add(ucKeywordDig4);

            UcKeywordsDig ucKeywordDig5= new UcKeywordsDig(KeywordsDigType.Independent);
            ucKeywordDig5.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            ucKeywordDig5.Dock = DockStyle.Fill;
            xtp长尾关键词.Controls.Add(ucKeywordDig5);


            UcKeywordsDig ucKeywordDig6 = new UcKeywordsDig(KeywordsDigType.BatchCache);
            ucKeywordDig6.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            ucKeywordDig6.Dock = DockStyle.Fill;
            tp批量缓存.Controls.Add(ucKeywordDig6);

            //导入批量缓存
            UcKeywordsDig ucKeywordDig7 = new UcKeywordsDig(KeywordsDigType.BatchCacheImport);
            ucKeywordDig7.KeywordAdded += new UcKeywordsDig.KeywordAddedDelegate(ucKeywordDig1_KeywordAdded);
            ucKeywordDig7.Dock = DockStyle.Fill;
            tp导入批量缓存.Controls.Add(ucKeywordDig7);

            //管理
            UcKeywordsManage ucKeywordsManage = new UcKeywordsManage(KeywordsType.全部状态);
            // The manager is not subscribed to KeywordAdded and only receives the BaseConfig value
            // this control holds while the constructor runs.
            ucKeywordsManage.Dock = DockStyle.Fill;
            ucKeywordsManage.BaseConfig = this.BaseConfig;
            ucKeywordsManage.Name = "ucKeywordsAll";
            tP_管理.Controls.Add(ucKeywordsManage);
        }
        public delegate void KeywordAddedDelegate(object sender, EventArgs e);
        public event KeywordAddedDelegate KeywordAdded;
        void ucKeywordDig1_KeywordAdded(object sender, EventArgs e)
        {
            // Passes this control as sender in place of the tool and keeps the tool's event args
            // unchanged.
            if (KeywordAdded != null) KeywordAdded(this, e);
        }
        /// <summary>
        /// Index counts every outer page, hidden ones included, so 1 selects the "关键词挖掘" page and 5
        /// selects the "长尾词" page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectTabIndex(int Index)
        {
            tCbxTabsWorks.SelectedTabPageIndex = Index;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold off layout until every page has been added, and the
        /// matching EndInit and ResumeLayout calls at the end apply it in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.tCbxTabsWorks = new DevExpress.XtraTab.XtraTabControl();
            this.tP_管理 = new DevExpress.XtraTab.XtraTabPage();
            this.xtp关键词挖掘 = new DevExpress.XtraTab.XtraTabPage();
            this.xtp批量工具 = new DevExpress.XtraTab.XtraTabPage();
            this.xtp高级挖词 = new DevExpress.XtraTab.XtraTabPage();
            this.xtp关键词推导 = new DevExpress.XtraTab.XtraTabPage();
            this.xtp长尾词 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtp长尾关键词 = new DevExpress.XtraTab.XtraTabPage();
            this.tp批量缓存 = new DevExpress.XtraTab.XtraTabPage();
            this.tp导入批量缓存 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtp关键词_站内挖掘 = new DevExpress.XtraTab.XtraTabPage();
            this.xtp关键词_批量工具 = new DevExpress.XtraTab.XtraTabPage();
            this.xt_高级挖词 = new DevExpress.XtraTab.XtraTabPage();
            this.tP_关键词推导 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tCbxTabsWorks)).BeginInit();
            this.tCbxTabsWorks.SuspendLayout();
            this.xtp关键词挖掘.SuspendLayout();
            this.xtp长尾词.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tCbxTabsWorks
            // 
            this.tCbxTabsWorks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCbxTabsWorks.Location = new System.Drawing.Point(0, 0);
            this.tCbxTabsWorks.Name = "tCbxTabsWorks";
            this.tCbxTabsWorks.SelectedTabPage = this.tP_管理;
            this.tCbxTabsWorks.Size = new System.Drawing.Size(1003, 542);
            this.tCbxTabsWorks.TabIndex = 2;
            this.tCbxTabsWorks.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tP_管理,
            this.xtp关键词挖掘,
            this.xtp批量工具,
            this.xtp高级挖词,
            this.xtp关键词推导,
            this.xtp长尾词});
            // 
            // tP_管理
            // 
            this.tP_管理.Name = "tP_管理";
            this.tP_管理.Size = new System.Drawing.Size(997, 514);
            this.tP_管理.Text = "管理";
            // 
            // xtp关键词挖掘
            // 
            this.xtp关键词挖掘.Controls.Add(this.xtraTabControl1);
            this.xtp关键词挖掘.Name = "xtp关键词挖掘";
            this.xtp关键词挖掘.Size = new System.Drawing.Size(997, 514);
            this.xtp关键词挖掘.Text = "关键词挖掘";
            // 
            // xtp批量工具
            // 
            this.xtp批量工具.Name = "xtp批量工具";
            this.xtp批量工具.PageVisible = false;
            this.xtp批量工具.Size = new System.Drawing.Size(997, 514);
            this.xtp批量工具.Text = "批量工具";
            // 
            // xtp高级挖词
            // 
            this.xtp高级挖词.Name = "xtp高级挖词";
            this.xtp高级挖词.PageVisible = false;
            this.xtp高级挖词.Size = new System.Drawing.Size(997, 514);
            this.xtp高级挖词.Text = "高级挖词";
            // 
            // xtp关键词推导
            // 
            this.xtp关键词推导.Name = "xtp关键词推导";
            this.xtp关键词推导.PageVisible = false;
            this.xtp关键词推导.Size = new System.Drawing.Size(997, 514);
            this.xtp关键词推导.Text = "关键词推导";
            // 
            // xtp长尾词
            // 
            this.xtp长尾词.Controls.Add(this.xtraTabControl2);
            this.xtp长尾词.Name = "xtp长尾词";
            this.xtp长尾词.Size = new System.Drawing.Size(997, 514);
            this.xtp长尾词.Text = "长尾词";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Location = new System.Drawing.Point(17, 18);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtp长尾关键词;
            this.xtraTabControl2.Size = new System.Drawing.Size(725, 383);
            this.xtraTabControl2.TabIndex = 0;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtp长尾关键词,
            this.tp批量缓存,
            this.tp导入批量缓存});
            // 
            // xtp长尾关键词
            // 
            this.xtp长尾关键词.Name = "xtp长尾关键词";
            this.xtp长尾关键词.Size = new System.Drawing.Size(719, 355);
            this.xtp长尾关键词.Text = "长尾关键词";
            // 
            // tp批量缓存
            // 
            this.tp批量缓存.Name = "tp批量缓存";
            this.tp批量缓存.Size = new System.Drawing.Size(719, 355);
            this.tp批量缓存.Text = "批量缓存";
            // 
            // tp导入批量缓存
            // 
            this.tp导入批量缓存.Name = "tp导入批量缓存";
            this.tp导入批量缓存.Size = new System.Drawing.Size(719, 355);
            this.tp导入批量缓存.Text = "导入批量缓存";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(25, 26);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtp关键词_站内挖掘;
            this.xtraTabControl1.Size = new System.Drawing.Size(784, 436);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtp关键词_站内挖掘,
            this.xtp关键词_批量工具,
            this.xt_高级挖词,
            this.tP_关键词推导});
            // 
            // xtp关键词_站内挖掘
            // 
            this.xtp关键词_站内挖掘.Name = "xtp关键词_站内挖掘";
            this.xtp关键词_站内挖掘.Size = new System.Drawing.Size(778, 408);
            this.xtp关键词_站内挖掘.Text = "站内挖掘";
            // 
            // xtp关键词_批量工具
            // 
            this.xtp关键词_批量工具.Name = "xtp关键词_批量工具";
            this.xtp关键词_批量工具.Size = new System.Drawing.Size(535, 408);
            this.xtp关键词_批量工具.Text = "批量工具";
            // 
            // xt_高级挖词
            // 
            this.xt_高级挖词.Name = "xt_高级挖词";
            this.xt_高级挖词.Size = new System.Drawing.Size(0, 0);
            this.xt_高级挖词.Text = "高级挖词";
            // 
            // tP_关键词推导
            // 
            this.tP_关键词推导.Name = "tP_关键词推导";
            this.tP_关键词推导.Size = new System.Drawing.Size(0, 0);
            this.tP_关键词推导.Text = "关键词推导";
            // 
            // UcKeywords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tCbxTabsWorks);
            this.Name = "UcKeywords";
            this.Size = new System.Drawing.Size(1003, 542);
            ((System.ComponentModel.ISupportInitialize)(this.tCbxTabsWorks)).EndInit();
            this.tCbxTabsWorks.ResumeLayout(false);
            this.xtp关键词挖掘.ResumeLayout(false);
            this.xtp长尾词.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
