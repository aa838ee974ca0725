/*
 * Provides a search strip. InitializeComponent builds one top-docked bar, owned by a single
 * BarManager, holding a caption, a combo-box edit item and a button. Clicking the edit item
 * refills its drop-down from the saved address list in ClientConfig. Clicking the button reads the
 * edit value, normalises it, writes it back and raises OnSearch with it.
 */
namespace SEO.UserControls
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class BaseBarManager : XtraUserControl
    {
        private IContainer components;
        private BarManager barManager;
        private Bar bar_Main;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        public BarEditItem tbx_url;
        public BarButtonItem btn_Search;
        public RepositoryItemComboBox repositoryItemComboBox1;
        public BarStaticItem lb_text;
        public event Search OnSearch;

        public BaseBarManager()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager = new BarManager(this.components);
            this.bar_Main = new Bar();
            this.lb_text = new BarStaticItem();
            this.tbx_url = new BarEditItem();
            this.repositoryItemComboBox1 = new RepositoryItemComboBox();
            this.btn_Search = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((ISupportInitialize) this.barManager).BeginInit();
            ((ISupportInitialize) this.repositoryItemComboBox1).BeginInit();
            base.SuspendLayout();
            this.barManager.Bars.AddRange(new Bar[] { this.bar_Main });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.lb_text, this.tbx_url, this.btn_Search });
            this.barManager.MainMenu = this.bar_Main;
            this.barManager.MaxItemId = 3;
            this.barManager.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemComboBox1 });
            this.bar_Main.BarName = "Main menu";
            this.bar_Main.DockCol = 0;
            this.bar_Main.DockRow = 0;
            this.bar_Main.DockStyle = BarDockStyle.Top;
            this.bar_Main.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.lb_text), new LinkPersistInfo(this.tbx_url), new LinkPersistInfo(this.btn_Search, true) });
            this.bar_Main.OptionsBar.AllowQuickCustomization = false;
            this.bar_Main.OptionsBar.MultiLine = true;
            this.bar_Main.OptionsBar.UseWholeRow = true;
            this.bar_Main.Text = "Main menu";
            this.lb_text.Caption = "URL地址：";
            this.lb_text.Id = 0;
            this.lb_text.Name = "lb_text";
            this.lb_text.TextAlignment = System.Drawing.StringAlignment.Near;
            this.tbx_url.Edit = this.repositoryItemComboBox1;
            this.tbx_url.Id = 1;
            this.tbx_url.Name = "tbx_url";
            this.tbx_url.Width = 0xe5;
            this.tbx_url.ItemClick += new ItemClickEventHandler(this.tbx_url_ItemClick);
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.btn_Search.Appearance.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
            this.btn_Search.Appearance.Options.UseFont = true;
            this.btn_Search.Caption = "搜索";
            this.btn_Search.Id = 2;
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.ItemClick += new ItemClickEventHandler(this.btn_Search_ItemClick);
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(0x2ef, 0x17);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 0x1a);
            this.barDockControlBottom.Size = new System.Drawing.Size(0x2ef, 0);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0x17);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 3);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(0x2ef, 0x17);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 3);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Name = "BaseBarManager";
            base.Size = new System.Drawing.Size(0x2ef, 0x1a);
            ((ISupportInitialize) this.barManager).EndInit();
            ((ISupportInitialize) this.repositoryItemComboBox1).EndInit();
            base.ResumeLayout(false);
        }

        private void btn_Search_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only null is stopped here: a whitespace-only entry passes this check, trims to an
            // empty string and is still raised to listeners.
            if (this.tbx_url.EditValue == null)
            {
                BaseClientControl.ShowToolTip("搜索URL为空，请输入URL搜索。", 0x1388);
            }
            else
            {
                string uRL = (this.tbx_url.EditValue != null) ? this.tbx_url.EditValue.ToString().Trim() : "";
                // The normalised text is written back so the box shows exactly the address sent in
                // SearchEventArgs.
                this.tbx_url.EditValue = uRL = Common.StringPlus.FullCodeToHalfCode(uRL);
                SearchEventArgs args = new SearchEventArgs();
                args.Url = uRL;
                if (this.OnSearch != null)
                {
                    this.OnSearch(this, args);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void tbx_url_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.UrlListChanged())
            {
                this.repositoryItemComboBox1.Items.Clear();
                SEO.Seting.ClientConfig.Instance.BaseConfig.UrlList.ForEach(c => this.repositoryItemComboBox1.Items.Add("http://" + c.Url));
            }
        }

        private bool UrlListChanged()
        {
            var list = SEO.Seting.ClientConfig.Instance.BaseConfig.UrlList;
            if (list.Count != this.repositoryItemComboBox1.Items.Count)
            {
                return true;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (!object.Equals(this.repositoryItemComboBox1.Items[i], "http://" + list[i].Url))
                {
                    return true;
                }
            }
            return false;
        }

        public delegate void Search(object sender, SearchEventArgs e);

        public class SearchEventArgs : EventArgs
        {
            public string Url { get; set; }
        }
    }
}
