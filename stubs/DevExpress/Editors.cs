// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.XtraEditors (editors,
// panels, labels, buttons, message box) and their repository items, over plain WinForms controls.
// Each editor is a control that hosts the matching WinForms control; only the members src/SEO uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>Input masks are kept as settings; the screens filter their input in KeyPress handlers.</summary>
    public class MaskProperties
    {
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Radio }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus, Redo, Undo, Delete, OK, Search, Clear, Separator, DropDown }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : NotifyList<EditorButton> { }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyList<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        internal RadioGroupItemCollection(Action changed) : base(changed) { }
    }

    public class ComboBoxItemCollection : NotifyList<object>
    {
        internal ComboBoxItemCollection(Action changed) : base(changed) { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    /// <summary>The settings of an editor, of a grid column's cells or of a bar edit item; its users follow its changes.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        string nullText;
        internal event Action Changed;
        public RepositoryItem() { Appearance.Changed += OnChanged; }
        internal void OnChanged() => Changed?.Invoke();

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get => nullText; set { nullText = value; OnChanged(); } }
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public void BeginInit() { }
        public void EndInit() => OnChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>DisableTextEditor and HideTextEditor allow picking from the list only.</summary>
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(OnChanged); }
        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        /// <summary>The link text shown instead of the value, when set.</summary>
        public string Caption { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        /// <summary>Radio makes the check edits of one parent with the same RadioGroupIndex exclusive.</summary>
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckStateChanged(object sender) => CheckStateChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public bool ShowMenu { get; set; }
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public Image InitialImage { get; set; }

        internal PictureBoxSizeMode BoxSizeMode =>
            sizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
            : sizeMode == PictureSizeMode.Zoom || sizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.StretchImage;
    }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public int Step { get => step; set { step = value; OnChanged(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember, valueMember;
        /// <summary>The drop-down shows the DisplayMember column only, so there is nothing to fit.</summary>
        public void BestFit() { }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        /// <summary>The rows; a list-change notification (a BindingSource's ResetBindings) reads them again.</summary>
        public object DataSource { get => dataSource; set { if (dataSource is IBindingList old) old.ListChanged -= ListChanged; dataSource = value; if (value is IBindingList list) list.ListChanged += ListChanged; OnChanged(); } }
        void ListChanged(object sender, ListChangedEventArgs e) => OnChanged();
        public string DisplayMember { get => displayMember; set { displayMember = value; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnChanged(); } }

        internal IList Rows => dataSource == null ? new object[0] : ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
        internal object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? null : p.GetValue(row);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(OnChanged); }
        public RadioGroupItemCollection Items { get; }
    }

    public class RepositoryItemCollection : NotifyList<RepositoryItem> { }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// A box asked for off the thread of the open windows is shown on that thread, since Mono's X11
    /// driver crashes when two threads draw windows; if that thread doesn't take it up within 10 s
    /// (it may be waiting for the caller), it is shown on the caller's thread.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => OnUi(() => MessageBox.Show(text));
        public static DialogResult Show(string text, string caption) => OnUi(() => MessageBox.Show(text, caption));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => OnUi(() => MessageBox.Show(text, caption, buttons));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => OnUi(() => MessageBox.Show(text, caption, buttons, icon));

        static DialogResult OnUi(Func<DialogResult> show)
        {
            Form owner;
            try { owner = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed); }
            catch (InvalidOperationException) { owner = null; } // the list changed meanwhile
            if (owner == null || !owner.InvokeRequired) return show();
            int state = 0; // 1: shown on the windows' thread, 2: left to the caller
            DialogResult result = DialogResult.None;
            var done = new System.Threading.ManualResetEvent(false);
            try
            {
                owner.BeginInvoke(new Action(() =>
                {
                    try { if (System.Threading.Interlocked.CompareExchange(ref state, 1, 0) == 0) result = show(); }
                    finally { done.Set(); }
                }));
            }
            catch (InvalidOperationException) { return show(); } // the window is gone
            if (!done.WaitOne(10000) && System.Threading.Interlocked.CompareExchange(ref state, 2, 0) == 0) return show();
            done.WaitOne();
            return result;
        }
    }

    public class XtraUserControl : UserControl { }

    public class XtraForm : Form { }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with its Text drawn as a caption bar.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 22, 2, 2); ResizeRedraw = true; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, ClientSize.Width, 20);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, bar.Width - 6, bar.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class LabelControl : Label
    {
        string text;
        bool allowHtml;
        string toolTip;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }

        /// <summary>When set, the rich-text tags in Text are left out of what is shown.</summary>
        public bool AllowHtmlString { get => allowHtml; set { allowHtml = value; Text = text; } }

        public override string Text
        {
            get => base.Text;
            set { text = value; base.Text = allowHtml ? Dx.StripTags(value) : value; }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Dx.SetHint(this, value, null); } }
        public ToolTipIconType ToolTipIconType { get; set; }
    }

    public class SimpleButton : Button
    {
        /// <summary>At least 23 pixels high: Mono's Button draws no caption below that.</summary>
        public SimpleButton() { Appearance.Changed += () => Appearance.ApplyTo(this); MinimumSize = new Size(0, 23); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
    }

    /// <summary>
    /// The base of the editors: a control hosting one WinForms control (Inner), whose value it shows as
    /// EditValue. Text, Focus, Click, KeyPress and MouseDown pass between the editor and the hosted control.
    /// (A Panel rather than a bare Control, as Mono lays a docked multi-line TextBox out only inside a container.)
    /// </summary>
    public class BaseEdit : Panel
    {
        internal readonly RepositoryItem Item;
        internal readonly Control Inner;
        object lastValue;
        string toolTip, toolTipTitle;

        internal BaseEdit(RepositoryItem item, Control inner)
        {
            Item = item;
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.Click += (s, e) => OnClick(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.TextChanged += (s, e) => { OnTextChanged(e); ValueChanged(); };
            item.Changed += () => { item.Appearance.ApplyTo(inner); PropertiesChanged(); };
            Size = new Size(100, 20);
        }

        /// <summary>Brings the hosted control up to date with the repository item's settings.</summary>
        internal virtual void PropertiesChanged() { }

        /// <summary>The editor's value as the hosted control holds it.</summary>
        internal virtual object Value { get => Inner.Text; set => Inner.Text = value?.ToString() ?? ""; }

        /// <summary>Raises EditValueChanged when the value differs from the one last reported.</summary>
        internal void ValueChanged()
        {
            object value = Value;
            if (Equals(value, lastValue)) return;
            lastValue = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public object EditValue { get => Value; set { Value = value; ValueChanged(); } }
        public event EventHandler EditValueChanged;

        public override string Text { get => Inner.Text; set => Inner.Text = value; }
        public new bool Focus() => Inner.Focus();
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner.Focus(); }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); Inner.ForeColor = ForeColor; }

        public object StyleController { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Dx.SetHint(Inner, toolTip, toolTipTitle); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; Dx.SetHint(Inner, toolTip, toolTipTitle); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public ToolTipController ToolTipController { get; set; }
    }

    public class TextEdit : BaseEdit
    {
        object value;

        public TextEdit() : this(new RepositoryItemTextEdit(), new TextBox()) { }
        internal TextEdit(RepositoryItem item, Control inner) : base(item, inner) { }

        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)Item;

        /// <summary>The value last set while the text still shows it (so numbers stay numbers), else the text.</summary>
        internal override object Value
        {
            get => value != null && value.ToString() == Inner.Text ? value : Inner.Text;
            set { this.value = value; Inner.Text = value?.ToString() ?? ""; }
        }

        public void SelectAll() { (Inner as TextBoxBase)?.SelectAll(); (Inner as ComboBox)?.SelectAll(); }

        public int SelectionStart
        {
            get => Inner is TextBoxBase t ? t.SelectionStart : (Inner as ComboBox)?.SelectionStart ?? 0;
            set { if (Inner is TextBoxBase t) t.SelectionStart = value; else if (Inner is ComboBox c) c.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get => Inner is TextBoxBase t ? t.SelectionLength : (Inner as ComboBox)?.SelectionLength ?? 0;
            set { if (Inner is TextBoxBase t) t.SelectionLength = value; else if (Inner is ComboBox c) c.SelectionLength = value; }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit(), new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }) { }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)Item;

        /// <summary>The text's lines; an empty memo has none.</summary>
        public string[] Lines
        {
            get => Text.Length == 0 ? new string[0] : Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            set => Text = string.Join(Environment.NewLine, value);
        }
    }

    public class HyperLinkEdit : TextEdit
    {
        public HyperLinkEdit() : base(new RepositoryItemHyperLinkEdit(), new LinkLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }) { }
    }

    /// <summary>A combo box whose list is Properties.Items; EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : TextEdit
    {
        ComboBox Box => (ComboBox)Inner;

        public ComboBoxEdit() : base(new RepositoryItemComboBox(), new ComboBox())
        {
            Box.SelectedIndexChanged += (s, e) => { SelectedIndexChanged?.Invoke(this, e); ValueChanged(); };
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)Item;
        public event EventHandler SelectedIndexChanged;

        internal override void PropertiesChanged()
        {
            string text = Box.Text;
            Box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Box.Items.Cast<object>().SequenceEqual(Properties.Items)) return;
            Box.Items.Clear();
            Box.Items.AddRange(Properties.Items.ToArray());
            Value = text;
        }

        public int SelectedIndex { get => Box.SelectedIndex; set => Box.SelectedIndex = value; }
        public object SelectedItem { get => Box.SelectedItem; set => Box.SelectedItem = value; }

        internal override object Value
        {
            get => Box.SelectedIndex >= 0 && Box.Text == Box.SelectedItem?.ToString() ? Box.SelectedItem : Box.Text;
            set
            {
                string text = value?.ToString() ?? "";
                int index = Box.Items.Cast<object>().ToList().FindIndex(i => Equals(i, value) || i?.ToString() == text);
                Box.SelectedIndex = index;
                if (index < 0 && Box.DropDownStyle == ComboBoxStyle.DropDown) Box.Text = text;
            }
        }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource, showing DisplayMember; EditValue is the chosen row's ValueMember.</summary>
    public class LookUpEdit : TextEdit
    {
        object value;
        IList rows = new object[0];
        ComboBox Box => (ComboBox)Inner;

        public LookUpEdit() : base(new RepositoryItemLookUpEdit(), new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
            Box.SelectedIndexChanged += (s, e) =>
            {
                if (Box.SelectedIndex >= 0) value = Properties.Field(rows[Box.SelectedIndex], Properties.ValueMember);
                ValueChanged();
            };
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)Item;

        internal override void PropertiesChanged()
        {
            rows = Properties.Rows;
            Box.Items.Clear();
            foreach (object row in rows) Box.Items.Add(Properties.Field(row, Properties.DisplayMember)?.ToString() ?? "");
            Value = value;
        }

        /// <summary>The index of the chosen row, -1 for none.</summary>
        public int ItemIndex { get => Box.SelectedIndex; set => Box.SelectedIndex = value; }

        internal override object Value
        {
            get => value;
            set
            {
                this.value = value;
                int index = -1;
                for (int i = 0; i < rows.Count && index < 0 && value != null; i++)
                {
                    object v = Properties.Field(rows[i], Properties.ValueMember);
                    if (Equals(v, value) || v?.ToString() == value.ToString()) index = i;
                }
                if (Box.SelectedIndex != index) Box.SelectedIndex = index;
            }
        }
    }

    public class DateEdit : TextEdit
    {
        DateTimePicker Picker => (DateTimePicker)Inner;

        public DateEdit() : base(new RepositoryItemDateEdit(), new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" })
        {
            Picker.ValueChanged += (s, e) => ValueChanged();
        }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)Item;

        internal override void PropertiesChanged()
        {
            if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString)) Picker.CustomFormat = Properties.DisplayFormat.FormatString;
        }

        public DateTime DateTime { get => Picker.Value; set { Picker.Value = value; } }
        internal override object Value { get => Picker.Value; set => Picker.Value = Convert.ToDateTime(value); }
    }

    /// <summary>A check box with Properties.Caption; EditValue is Checked.</summary>
    public class CheckEdit : BaseEdit
    {
        CheckBox Box => (CheckBox)Inner;

        public CheckEdit() : base(new RepositoryItemCheckEdit(), new CheckBox { AutoCheck = false }) { }

        public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)Item;
        internal override void PropertiesChanged() => Box.Text = Properties.Caption ?? "";
        public override string Text { get => Properties.Caption ?? ""; set => Properties.Caption = value; }

        /// <summary>A click toggles the box (a radio-style box only turns on) before the Click handlers run.</summary>
        protected override void OnClick(EventArgs e)
        {
            Checked = Properties.CheckStyle == CheckStyles.Radio || !Checked;
            base.OnClick(e);
        }

        /// <summary>The screens wait for this to turn false; the stand-in is loaded once constructed.</summary>
        public bool IsLoading => false;

        public bool Checked
        {
            get => Box.Checked;
            set
            {
                if (Box.Checked == value) return;
                Box.Checked = value;
                if (value && Properties.CheckStyle == CheckStyles.Radio && Parent != null)
                    foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>())
                        if (other != this && other.Properties.CheckStyle == CheckStyles.Radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                            other.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseCheckStateChanged(this);
                ValueChanged();
            }
        }

        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value != CheckState.Unchecked; }
        internal override object Value { get => Checked; set => Checked = value is CheckState s ? s != CheckState.Unchecked : Convert.ToBoolean(value ?? false); }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
    }

    /// <summary>A row of radio buttons made from Properties.Items; EditValue is the chosen item's Value, Text its Description.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;

        public RadioGroup() : base(new RepositoryItemRadioGroup(), new Panel()) { Inner.Resize += (s, e) => Arrange(); }

        public RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)Item;
        public event EventHandler SelectedIndexChanged;

        internal override void PropertiesChanged()
        {
            Inner.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, AutoCheck = false };
                button.Click += (s, e) => SelectedIndex = Inner.Controls.IndexOf((Control)s);
                Inner.Controls.Add(button);
            }
            if (selectedIndex >= Properties.Items.Count) selectedIndex = -1;
            Arrange();
        }

        void Arrange()
        {
            int n = Inner.Controls.Count;
            for (int i = 0; i < n; i++)
            {
                var button = (RadioButton)Inner.Controls[i];
                button.Bounds = new Rectangle(i * Inner.Width / n, 0, Inner.Width / n, Inner.Height);
                button.Checked = i == selectedIndex;
            }
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value == selectedIndex || value >= Properties.Items.Count) return;
                selectedIndex = value;
                Arrange();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                ValueChanged();
            }
        }

        public override string Text { get => selectedIndex < 0 ? "" : Properties.Items[selectedIndex].Description; set { } }

        internal override object Value
        {
            get => selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value;
            set => SelectedIndex = Properties.Items.ToList().FindIndex(i => Equals(i.Value, value));
        }
    }

    public class PictureEdit : BaseEdit
    {
        PictureBox Box => (PictureBox)Inner;
        public PictureEdit() : base(new RepositoryItemPictureEdit(), new PictureBox()) { }
        public RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)Item;
        internal override void PropertiesChanged() => Box.SizeMode = Properties.BoxSizeMode;
        public Image Image { get => Box.Image; set { Box.Image = value; ValueChanged(); } }
        internal override object Value { get => Box.Image; set => Box.Image = value as Image; }
    }

    /// <summary>A progress bar over Properties.Minimum..Maximum; EditValue is the position.</summary>
    public class ProgressBarControl : BaseEdit
    {
        ProgressBar Bar => (ProgressBar)Inner;
        public ProgressBarControl() : base(new RepositoryItemProgressBar(), new ProgressBar()) { }
        public RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)Item;

        internal override void PropertiesChanged()
        {
            int position = Bar.Value;
            Bar.Value = Bar.Minimum = Math.Min(Bar.Minimum, Properties.Minimum);
            Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            Bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            Bar.Step = Properties.Step;
            Value = position;
        }

        internal override object Value
        {
            get => Bar.Value;
            set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Convert.ToInt32(value ?? 0)));
        }

        public void PerformStep() => EditValue = Bar.Value + Properties.Step;
        public void Increment(int value) => EditValue = Bar.Value + value;
    }

    public class SplitContainerControl : SplitContainer
    {
        /// <summary>The width of the first panel; kept within the control's width.</summary>
        public int SplitterPosition
        {
            get => SplitterDistance;
            set => SplitterDistance = Math.Max(Panel1MinSize, Math.Min(value, Math.Max(Panel1MinSize, Width - Panel2MinSize - SplitterWidth)));
        }
    }
}
