/*
 * A user control that receives one ShotInfo in its constructor and fills six memo editors from it
 * when it loads. It has two columns of editors, cached values on the left and current-page values
 * on the right. After filling them it compares each pair and colours both editors of a differing
 * pair red. The constructor only stores the info. Nothing is read until the Load event that
 * InitializeComponent wires up.
 */
namespace SEO.UserControls
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using Model.Client;
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class UcCacheInfo : BaseClientControl
    {
        private ShotInfo shotInfo;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup titleItems;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleLabelItem webShow;
        private SimpleLabelItem oldCacheShow;
        private MemoEdit textboxCacheDescription;
        private MemoEdit textboxWebDescription;
        private MemoEdit textboxWebKeyword;
        private MemoEdit textboxCacheTitle;
        private MemoEdit textboxWebTitle;
        private MemoEdit textboxCacheKeyword;
        private LayoutControlGroup titleLabel;
        private LayoutControlGroup descriptionLabel;
        private LayoutControlGroup keyWordLabel;
        private SplitterItem splitterItem1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UcCacheInfo(ShotInfo info)
        {
            this.shotInfo = info;
            this.Dock = DockStyle.Fill;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UcCacheInfo_Load(object c, EventArgs e)
        {
            this.LoadCacheInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCacheInfo()
        {
            this.textboxCacheTitle.Text = this.shotInfo.CacheTitle;
            this.textboxCacheDescription.Text = this.shotInfo.CacheDescription;
            this.textboxCacheKeyword.Text = this.shotInfo.CacheKeyword;
            this.textboxWebDescription.Text = this.shotInfo.WebDescription;
            this.textboxWebKeyword.Text = this.shotInfo.WebKeyword;
            this.textboxWebTitle.Text = this.shotInfo.WebTitle;
            // The comparisons run only after all six texts are set, because HighlightDifference
            // reads Text from both editors of a pair.
            this.HighlightDifference(this.textboxCacheTitle, this.textboxWebTitle);
            this.HighlightDifference(this.textboxCacheKeyword, this.textboxWebKeyword);
            this.HighlightDifference(this.textboxCacheDescription, this.textboxWebDescription);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HighlightDifference(MemoEdit cacheEdit, MemoEdit webEdit)
        {
            // The test is exact and case-sensitive, so a cached "SEO" against a current "seo"
            // turns both editors red. The whole editor is coloured, not just the differing
            // characters. Equal pairs keep their default colour.
            if (cacheEdit.Text != webEdit.Text)
            {
                cacheEdit.SelectionStart = 0;
                cacheEdit.SelectionLength = cacheEdit.Text.Length;
                cacheEdit.ForeColor = Color.Red;
                webEdit.SelectionStart = 0;
                webEdit.SelectionLength = webEdit.Text.Length;
                webEdit.ForeColor = Color.Red;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with cache editors at x 120 and current-page editors at x 388, split
        /// by a 5-pixel splitter. Every item sits between BeginInit and EndInit so the sizes are
        /// applied together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.textboxCacheDescription = new MemoEdit();
            this.textboxWebDescription = new MemoEdit();
            this.textboxWebKeyword = new MemoEdit();
            this.textboxWebTitle = new MemoEdit();
            this.textboxCacheKeyword = new MemoEdit();
            this.textboxCacheTitle = new MemoEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.titleItems = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.webShow = new SimpleLabelItem();
            this.oldCacheShow = new SimpleLabelItem();
            this.titleLabel = new LayoutControlGroup();
            this.descriptionLabel = new LayoutControlGroup();
            this.keyWordLabel = new LayoutControlGroup();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.splitterItem1 = new SplitterItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.textboxCacheDescription.Properties.BeginInit();
            this.textboxWebDescription.Properties.BeginInit();
            this.textboxWebKeyword.Properties.BeginInit();
            this.textboxWebTitle.Properties.BeginInit();
            this.textboxCacheKeyword.Properties.BeginInit();
            this.textboxCacheTitle.Properties.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.titleItems.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.webShow.BeginInit();
            this.oldCacheShow.BeginInit();
            this.titleLabel.BeginInit();
            this.descriptionLabel.BeginInit();
            this.keyWordLabel.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.splitterItem1.BeginInit();
            base.SuspendLayout();
            this.layoutControl1.Controls.Add(this.textboxCacheDescription);
            this.layoutControl1.Controls.Add(this.textboxWebDescription);
            this.layoutControl1.Controls.Add(this.textboxWebKeyword);
            this.layoutControl1.Controls.Add(this.textboxWebTitle);
            this.layoutControl1.Controls.Add(this.textboxCacheKeyword);
            this.layoutControl1.Controls.Add(this.textboxCacheTitle);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(0x2af, 0xff, 250, 350));
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(0x2a7, 0x14d);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            this.textboxCacheDescription.Location = new Point(0x84, 0xd4);
            this.textboxCacheDescription.Name = "textboxCacheDescription";
            this.textboxCacheDescription.Size = new Size(0x103, 0x6d);
            this.textboxCacheDescription.StyleController = this.layoutControl1;
            this.textboxCacheDescription.TabIndex = 6;
            this.textboxWebDescription.Location = new Point(400, 0xd4);
            this.textboxWebDescription.Name = "textboxWebDescription";
            this.textboxWebDescription.Size = new Size(0x10b, 0x6d);
            this.textboxWebDescription.StyleController = this.layoutControl1;
            this.textboxWebDescription.TabIndex = 2;
            this.textboxWebKeyword.Location = new Point(400, 0x7d);
            this.textboxWebKeyword.Name = "textboxWebKeyword";
            this.textboxWebKeyword.Size = new Size(0x10b, 0x53);
            this.textboxWebKeyword.StyleController = this.layoutControl1;
            this.textboxWebKeyword.TabIndex = 8;
            this.textboxWebTitle.Location = new Point(400, 0x36);
            this.textboxWebTitle.Name = "textboxWebTitle";
            this.textboxWebTitle.Size = new Size(0x10b, 0x43);
            this.textboxWebTitle.StyleController = this.layoutControl1;
            this.textboxWebTitle.TabIndex = 7;
            this.textboxCacheKeyword.Location = new Point(0x84, 0x7d);
            this.textboxCacheKeyword.Name = "textboxCacheKeyword";
            this.textboxCacheKeyword.Size = new Size(0x103, 0x53);
            this.textboxCacheKeyword.StyleController = this.layoutControl1;
            this.textboxCacheKeyword.TabIndex = 5;
            this.textboxCacheTitle.Location = new Point(0x84, 0x36);
            this.textboxCacheTitle.Name = "textboxCacheTitle";
            this.textboxCacheTitle.Size = new Size(0x103, 0x43);
            this.textboxCacheTitle.StyleController = this.layoutControl1;
            this.textboxCacheTitle.TabIndex = 4;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.titleItems, this.titleLabel, this.descriptionLabel, this.keyWordLabel, this.layoutControlItem6, this.layoutControlItem5, this.layoutControlItem4, this.layoutControlItem3, this.layoutControlItem2, this.layoutControlItem1, this.splitterItem1 });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(0x2a7, 0x14d);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.titleItems.CustomizationFormText = "titleItmes";
            this.titleItems.Items.AddRange(new BaseLayoutItem[] { this.emptySpaceItem1, this.webShow, this.oldCacheShow });
            this.titleItems.Location = new Point(0, 0);
            this.titleItems.Name = "titleItmes";
            this.titleItems.Size = new Size(0x293, 0x2a);
            this.titleItems.Text = "titleItmes";
            this.titleItems.TextVisible = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(0x123, 0x12);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.webShow.CustomizationFormText = "currentConfig";
            this.webShow.Location = new Point(0x123, 0);
            this.webShow.Name = "webShow";
            this.webShow.Size = new Size(0xac, 0x12);
            this.webShow.Text = "当前展示";
            this.webShow.TextSize = new Size(0x18, 14);
            this.oldCacheShow.CustomizationFormText = "webShow";
            this.oldCacheShow.Location = new Point(0x1cf, 0);
            this.oldCacheShow.Name = "oldCacheShow";
            this.oldCacheShow.Size = new Size(0xac, 0x12);
            this.oldCacheShow.Text = "缓存快照";
            this.oldCacheShow.TextSize = new Size(0x18, 14);
            this.titleLabel.CustomizationFormText = "标题";
            this.titleLabel.Location = new Point(0, 0x2a);
            this.titleLabel.Name = "titleLable";
            this.titleLabel.Size = new Size(120, 0x47);
            this.titleLabel.Text = "标题";
            this.descriptionLabel.CustomizationFormText = "描述";
            this.descriptionLabel.Location = new Point(0, 200);
            this.descriptionLabel.Name = "descriptionLable";
            this.descriptionLabel.Size = new Size(120, 0x71);
            this.descriptionLabel.Text = "描述";
            this.keyWordLabel.CustomizationFormText = "关键词";
            this.keyWordLabel.Location = new Point(0, 0x71);
            this.keyWordLabel.Name = "keyWordLable";
            this.keyWordLabel.Size = new Size(120, 0x57);
            this.keyWordLabel.Text = "关键词";
            this.layoutControlItem6.Control = this.textboxCacheDescription;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new Point(120, 200);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(0x107, 0x71);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem5.Control = this.textboxCacheTitle;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(120, 0x2a);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(0x107, 0x47);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem4.Control = this.textboxCacheKeyword;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(120, 0x71);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(0x107, 0x57);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem3.Control = this.textboxWebTitle;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0x184, 0x2a);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(0x10f, 0x47);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem2.Control = this.textboxWebDescription;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0x184, 200);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(0x10f, 0x71);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem1.Control = this.textboxWebKeyword;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0x184, 0x71);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(0x10f, 0x57);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "layoutControlItem7";
            this.splitterItem1.Location = new Point(0x17f, 0x2a);
            this.splitterItem1.Name = "layoutControlItem7";
            this.splitterItem1.Size = new Size(5, 0x10f);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl1);
            base.Name = "UcCacheInfo";
            base.Size = new Size(0x2a7, 0x14d);
            base.Load += new EventHandler(this.UcCacheInfo_Load);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.textboxCacheDescription.Properties.EndInit();
            this.textboxWebDescription.Properties.EndInit();
            this.textboxWebKeyword.Properties.EndInit();
            this.textboxWebTitle.Properties.EndInit();
            this.textboxCacheKeyword.Properties.EndInit();
            this.textboxCacheTitle.Properties.EndInit();
            this.layoutControlGroup1.EndInit();
            this.titleItems.EndInit();
            this.emptySpaceItem1.EndInit();
            this.webShow.EndInit();
            this.oldCacheShow.EndInit();
            this.titleLabel.EndInit();
            this.descriptionLabel.EndInit();
            this.keyWordLabel.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem1.EndInit();
            this.splitterItem1.EndInit();
            base.ResumeLayout(false);
        }
    }
}
