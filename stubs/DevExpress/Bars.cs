// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.XtraBars (bar manager
// toolbars, bar items, the ribbon, alert windows). A BarManager builds one WinForms ToolStrip per Bar into
// the BarDockControl on the bar's side; a RibbonControl shows its page's visible groups as captioned
// strips of large buttons. Clicks raise ItemClick with the item as sender. Only what src/SEO uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs() { }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>An item's place on a bar; beginGroup puts a separator before it.</summary>
    public class LinkPersistInfo
    {
        internal readonly BarItem Item;
        internal readonly bool BeginGroup;
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
    }

    public class LinksInfo : NotifyList<LinkPersistInfo> { }

    /// <summary>A command on a bar or ribbon. Its ToolStrip items (Views) follow its Caption.</summary>
    public class BarItem : Component
    {
        string caption;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        internal BarManager Manager;

        public BarItem() { Appearance.Changed += UpdateViews; }

        public string Caption { get => caption; set { caption = value; UpdateViews(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ItemClickEventHandler ItemClick;

        internal virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs());

        /// <summary>Registers a ToolStrip item that shows this bar item.</summary>
        internal T Track<T>(T view) where T : ToolStripItem
        {
            Views.Add(view);
            view.Font = Appearance.Font ?? view.Font;
            return view;
        }

        /// <summary>The ToolStrip items that show this item on a bar.</summary>
        internal virtual IEnumerable<ToolStripItem> CreateViews()
        {
            var button = Track(new ToolStripButton(caption));
            button.Click += (s, e) => OnClick();
            yield return button;
        }

        void UpdateViews()
        {
            foreach (ToolStripItem view in Views.ToArray())
                Dx.OnUi(view.Owner, () => Update(view));
        }

        internal virtual void Update(ToolStripItem view)
        {
            if (view is ToolStripButton || view is ToolStripLabel) view.Text = caption;
            if (Appearance.Font != null) view.Font = Appearance.Font;
        }
    }

    public class BarButtonItem : BarItem { }
    public class BarLargeButtonItem : BarButtonItem { }
    public class BarButtonGroup : BarItem
    {
        internal override IEnumerable<ToolStripItem> CreateViews() => Enumerable.Empty<ToolStripItem>();
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        internal override IEnumerable<ToolStripItem> CreateViews() { yield return Track(new ToolStripLabel(Caption)); }
    }

    /// <summary>A toggle button; items sharing a GroupIndex above 0 act as radio buttons.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public int GroupIndex { get; set; }
        /// <summary>Raised with the item as sender whenever Checked changes.</summary>
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                foreach (ToolStripItem view in Views) Update(view);
                if (value && GroupIndex > 0 && Manager != null)
                    foreach (BarCheckItem other in Manager.Bars.SelectMany(b => b.LinksPersistInfo).Select(l => l.Item).OfType<BarCheckItem>().Distinct())
                        if (other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        internal override void OnClick()
        {
            Checked = GroupIndex > 0 || !Checked;
            base.OnClick();
        }

        internal override void Update(ToolStripItem view)
        {
            base.Update(view);
            if (view is ToolStripButton button) button.Checked = isChecked;
        }

        internal override IEnumerable<ToolStripItem> CreateViews()
        {
            ToolStripItem button = base.CreateViews().Single();
            Update(button);
            yield return button;
        }
    }

    /// <summary>An editor on a bar, made from Edit: a combo box, text box, progress bar or check box. EditValue is its value.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;
        int width = 100;
        readonly List<Control> hosts = new List<Control>();
        bool syncing;

        public RepositoryItem Edit { get => edit; set { edit = value; if (value != null) value.Changed += () => hosts.ForEach(Fill); } }
        public int Width { get => width; set { width = value; foreach (ToolStripItem v in Views.Where(v => !(v is ToolStripLabel))) { v.Width = value; MinimumWidth(v); } } }

        /// <summary>Mono lays a ToolStripTextBox out 0 wide whatever its Width; its box's MinimumSize holds the width.</summary>
        void MinimumWidth(ToolStripItem view) { if (view is ToolStripTextBox text) text.TextBox.MinimumSize = new Size(width, 0); }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                bool changed = !Equals(editValue, value);
                editValue = value;
                foreach (Control host in hosts) Dx.OnUi(host, () => Show(host));
                if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override IEnumerable<ToolStripItem> CreateViews()
        {
            if (!string.IsNullOrEmpty(Caption) && !(edit is RepositoryItemCheckEdit)) yield return Track(new ToolStripLabel(Caption));
            Control host;
            ToolStripItem view;
            switch (edit)
            {
                case RepositoryItemComboBox combo:
                    var box = new ToolStripComboBox { DropDownStyle = combo.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                    box.DropDown += (s, e) => { OnClick(); Fill(box.ComboBox); };
                    box.Click += (s, e) => OnClick();
                    box.SelectedIndexChanged += (s, e) => Read(box.ComboBox);
                    view = box;
                    host = box.ComboBox;
                    break;
                case RepositoryItemProgressBar _:
                    var bar = new ToolStripProgressBar();
                    view = bar;
                    host = bar.ProgressBar;
                    break;
                case RepositoryItemCheckEdit check:
                    host = new CheckBox { Text = check.Caption ?? Caption, BackColor = Color.Transparent };
                    view = new ToolStripControlHost(host);
                    host.Click += (s, e) => OnClick();
                    ((CheckBox)host).CheckedChanged += (s, e) => Read(host);
                    break;
                default:
                    var text = new ToolStripTextBox();
                    text.Click += (s, e) => OnClick();
                    view = text;
                    host = text.TextBox;
                    break;
            }
            host.TextChanged += (s, e) => Read(host);
            hosts.Add(host);
            Fill(host);
            Show(host);
            view.AutoSize = false;
            view.Width = width;
            MinimumWidth(view);
            yield return Track(view);
        }

        /// <summary>Gives a host the repository item's list and range.</summary>
        void Fill(Control host)
        {
            if (host is ComboBox box && edit is RepositoryItemComboBox combo && !box.Items.Cast<object>().SequenceEqual(combo.Items))
            {
                syncing = true;
                string text = box.Text;
                box.Items.Clear();
                box.Items.AddRange(combo.Items.ToArray());
                if (box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = text;
                syncing = false;
            }
            if (host is ProgressBar bar && edit is RepositoryItemProgressBar range)
            {
                bar.Minimum = Math.Min(range.Minimum, range.Maximum);
                bar.Maximum = Math.Max(range.Minimum, range.Maximum);
                bar.Step = range.Step;
            }
        }

        /// <summary>Shows EditValue in a host.</summary>
        void Show(Control host)
        {
            syncing = true;
            switch (host)
            {
                case ComboBox box:
                    int index = editValue == null ? -1 : box.Items.IndexOf(editValue);
                    box.SelectedIndex = index;
                    if (index < 0 && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = editValue?.ToString() ?? "";
                    break;
                case ProgressBar bar:
                    bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Convert.ToInt32(editValue ?? 0)));
                    break;
                case CheckBox check:
                    check.Checked = Convert.ToBoolean(editValue ?? false);
                    break;
                default:
                    host.Text = editValue?.ToString() ?? "";
                    break;
            }
            syncing = false;
        }

        /// <summary>Takes a value the user entered into a host.</summary>
        void Read(Control host)
        {
            if (syncing) return;
            object value = host is CheckBox check ? check.Checked : host is ComboBox box && box.SelectedIndex >= 0 && box.Text == box.SelectedItem?.ToString() ? box.SelectedItem : host.Text;
            if (Equals(value, editValue)) return;
            editValue = value;
            foreach (Control other in hosts.Where(h => h != host)) Show(other);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Holds the ToolStrip that the BarManager builds for the bars on its side.</summary>
    public class BarDockControl : Panel { }

    public class OptionsBar
    {
        public bool DrawDragBorder { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : Component
    {
        public string BarName { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        /// <summary>The items of the bar, in order.</summary>
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public string Text { get; set; }
    }

    public class Bars : NotifyList<Bar> { }
    public class BarItems : NotifyList<BarItem> { }
    public class BarDockControls : NotifyList<BarDockControl> { }

    /// <summary>Builds its Bars into its BarDockControls when its initialisation ends.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }

        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>The bar shown at the bottom.</summary>
        public Bar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (BarDockControl dock in DockControls) { dock.Controls.Clear(); dock.Height = dock.Dock == DockStyle.Top || dock.Dock == DockStyle.Bottom ? 0 : dock.Height; }
            foreach (Bar bar in Bars)
            {
                DockStyle side = bar == StatusBar || bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                    : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                BarDockControl dock = DockControls.FirstOrDefault(d => d.Dock == side);
                if (dock == null) continue;
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = side == DockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top, CanOverflow = true };
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                    link.Item.Manager = this;
                    strip.Items.AddRange(link.Item.CreateViews().ToArray());
                }
                dock.Controls.Add(strip);
                if (side == DockStyle.Top || side == DockStyle.Bottom) dock.Height += strip.PreferredSize.Height;
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, MacOffice, Office2013 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonPageGroupItemLinkCollection
    {
        internal readonly List<LinkPersistInfo> Links = new List<LinkPersistInfo>();
        readonly RibbonPageGroup group;
        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group) { this.group = group; }
        public void Add(BarItem item) => Add(item, false);
        public void Add(BarItem item, bool beginGroup) { Links.Add(new LinkPersistInfo(item, beginGroup)); group.Ribbon?.Rebuild(); }
    }

    public class RibbonPageGroup : Component
    {
        bool visible = true;
        internal RibbonPage Page;
        internal RibbonControl Ribbon => Page?.Ribbon;

        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(this); }

        public bool AllowMinimize { get; set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; }
        /// <summary>The caption under the group's buttons.</summary>
        public string Text { get; set; }
        /// <summary>Shows or hides the whole group.</summary>
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
    }

    public class RibbonPageGroupCollection : NotifyList<RibbonPageGroup>
    {
        internal RibbonPageGroupCollection(RibbonPage page) : base(() => page.Ribbon?.Rebuild(), g => g.Page = page) { }
    }

    public class RibbonPage : Component
    {
        internal RibbonControl Ribbon;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageCollection : NotifyList<RibbonPage>
    {
        internal RibbonPageCollection(RibbonControl ribbon) : base(ribbon.Rebuild, p => p.Ribbon = ribbon) { }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>Docked at the top; shows the selected page's visible groups side by side, each a strip of large buttons over its caption, and scrolls sideways to those past its width.</summary>
    public class RibbonControl : Panel, ISupportInitialize
    {
        int init;
        object largeImages;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            AutoScroll = true;
            Pages = new RibbonPageCollection(this);
        }

        public string ApplicationButtonText { get; set; }
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItems Items { get; } = new BarItems();
        /// <summary>An ImageCollection; LargeImageIndex picks a button's image from it.</summary>
        public object LargeImages
        {
            get => largeImages;
            set { largeImages = value; if (value is ImageCollection images) images.Changed += Rebuild; Rebuild(); }
        }
        public int MaxItemId { get; set; }
        public RibbonPageCollection Pages { get; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonPage SelectedPage { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        public void BeginInit() { init++; }
        public void EndInit() { if (--init == 0) Rebuild(); }

        internal void Rebuild()
        {
            if (init > 0) return;
            Dx.OnUi(this, () =>
            {
                foreach (Control old in Controls.Cast<Control>().ToArray()) old.Dispose();
                RibbonPage page = SelectedPage ?? Pages.FirstOrDefault();
                int x = 2;
                foreach (RibbonPageGroup group in page?.Groups.Where(g => g.Visible) ?? Enumerable.Empty<RibbonPageGroup>())
                {
                    var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, ImageScalingSize = new Size(32, 32), AutoSize = false };
                    foreach (LinkPersistInfo link in group.ItemLinks.Links)
                    {
                        if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                        BarItem item = link.Item;
                        var button = item.Track(new ToolStripButton(item.Caption, (largeImages as ImageCollection)?[item.LargeImageIndex]) { TextImageRelation = TextImageRelation.ImageAboveText });
                        button.Click += (s, e) => item.OnClick();
                        strip.Items.Add(button);
                    }
                    var caption = new Label { Dock = DockStyle.Bottom, Height = 20, Text = group.Text, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
                    int width = Math.Max(strip.PreferredSize.Width, TextRenderer.MeasureText(group.Text ?? "", caption.Font).Width) + 12;
                    var box = new Panel { Bounds = new Rectangle(x, 2, width, Height - 4 - SystemInformation.HorizontalScrollBarHeight), BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                    box.Controls.Add(strip);
                    box.Controls.Add(caption);
                    Controls.Add(box);
                    x += width + 2;
                }
            });
        }
    }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertInfo
    {
        internal AlertInfo(string caption) { Caption = caption; }
        public string Caption { get; }
    }

    public class AlertClickEventArgs : EventArgs
    {
        internal AlertClickEventArgs(AlertInfo info) { Info = info; }
        public AlertInfo Info { get; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    /// <summary>Shows a small window at the bottom right of the screen that closes after AutoFormDelay ms or when clicked.</summary>
    public class AlertControl : Component
    {
        public bool AllowHtmlText { get; set; }
        public int AutoFormDelay { get; set; } = 7000;
        public bool AutoHeight { get; set; }
        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner, string caption, string text) => Dx.OnUi(owner ?? Application.OpenForms.Cast<Form>().FirstOrDefault(), () =>
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Width = 320, Text = Dx.StripTags(caption), BackColor = SystemColors.Info };
            var body = new Label { Dock = DockStyle.Fill, Text = Dx.StripTags(text), Padding = new Padding(8) };
            form.Controls.Add(body);
            form.Height = AutoHeight ? Math.Max(90, TextRenderer.MeasureText(body.Text, body.Font, new Size(290, 0), TextFormatFlags.WordBreak).Height + 60) : 120;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            EventHandler click = (s, e) => { AlertClick?.Invoke(this, new AlertClickEventArgs(new AlertInfo(caption))); form.Close(); };
            form.Click += click;
            body.Click += click;
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            form.Show();
            timer.Start();
        });
    }
}
