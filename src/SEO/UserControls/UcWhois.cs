/*
 * Fetches and shows the whois record for a site address: the constructor fills the toolbar combo
 * box from the configured URL list, and each search starts its own background thread whose result
 * is marshalled to the UI thread into the label, so the last query to finish wins.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Model.Client;
using Common;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using SEO.UserControls;
using DevExpress.XtraEditors.Controls;

namespace SEO.UserControls
{
    public class UcWhois : BaseClientControl
    {
        private System.ComponentModel.IContainer components = null;
        private BaseBarManager bar;
        private DevExpress.XtraEditors.LabelControl lb_Web;

        public UcWhois()
        {
            InitializeComponent();

            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // The caption comes from the client resource strings and is set after
            // InitializeComponent has created the bar.
            bar.btn_Search.Caption = StringHelper.ClientResourceManager.GetString("Common.QueryButton");

            foreach (UrlInfo item in BaseConfig.UrlList)
            {
                bar.repositoryItemComboBox1.Items.Add(item.Url);
            }
        }

        private void bar_OnSearch(object c, BaseBarManager.SearchEventArgs e)
        {
            // Null or empty addresses start no thread, and the label keeps its text.
            if (string.IsNullOrEmpty(e.Url))
            {
                return;
            }

            // The lookup runs off the UI thread so it doesn't freeze the panel.
            Thread t = new Thread(() => this.CollectWhois(e.Url));
            t.Start();
        }

        private void CollectWhois(string keyword)
        {
            var tmp = BLL.Whois.GetWhois(keyword);

            // Controls must be updated on their owning thread, so the text is set through Invoke.
            // The panel may have been closed while the lookup was running; the result is then dropped.
            try
            {
                this.Invoke(new ThreadStart(() =>
                {
                    lb_Web.Text = tmp;
                }));
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bar = new BaseBarManager();
            this.lb_Web = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // bar
            // 
            this.bar.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar.Location = new System.Drawing.Point(0, 0);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(1018, 28);
            this.bar.TabIndex = 0;
            this.bar.OnSearch += new BaseBarManager.Search(this.bar_OnSearch);
            // 
            // lb_Web
            // 
            this.lb_Web.Location = new System.Drawing.Point(12, 34);
            this.lb_Web.Name = "lb_Web";
            this.lb_Web.Size = new System.Drawing.Size(62, 14);
            this.lb_Web.TabIndex = 1;
            this.lb_Web.Text = string.Empty;
            // 
            // UcWhois
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lb_Web);
            this.Controls.Add(this.bar);
            this.Name = "UcWhois";
            this.Size = new System.Drawing.Size(1018, 542);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
