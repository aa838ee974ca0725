// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.Utils (appearance
// settings, tool tips, image collections) over plain WinForms. Only the members src/SEO uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipIconSize { Large, Small }
    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>A collection that tells its owner when it changes; the base of the stand-in's collections.</summary>
    public class NotifyList<T> : Collection<T>
    {
        readonly Action changed;
        readonly Action<T> added;
        public NotifyList() { }
        internal NotifyList(Action changed, Action<T> added = null) { this.changed = changed; this.added = added; }
        public void AddRange(IEnumerable<T> items) { foreach (T item in items) Add(item); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); added?.Invoke(item); changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); added?.Invoke(item); changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changed?.Invoke(); }
    }

    /// <summary>Helpers shared by the stand-in's controls.</summary>
    internal static class Dx
    {
        static readonly Regex Tag = new Regex(@"<\s*br\s*/?\s*>|<[^<>]+>", RegexOptions.IgnoreCase);

        /// <summary>Plain text of a caption written with the rich-text tags (&lt;b&gt;, &lt;color=red&gt;, &lt;br&gt;...).</summary>
        public static string StripTags(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            return Tag.Replace(text, m => m.Value.TrimStart('<', ' ').StartsWith("br", StringComparison.OrdinalIgnoreCase) ? Environment.NewLine : "");
        }

        /// <summary>Runs an action on the control's UI thread when called from another thread.</summary>
        public static void OnUi(Control control, Action action)
        {
            if (control != null && control.IsHandleCreated && control.InvokeRequired) control.BeginInvoke(action);
            else action();
        }

        static readonly Dictionary<Control, ToolTip> tips = new Dictionary<Control, ToolTip>();

        /// <summary>Gives a control a hover hint with an optional title.</summary>
        public static void SetHint(Control control, string text, string title)
        {
            if (!tips.TryGetValue(control, out ToolTip tip))
            {
                tips[control] = tip = new ToolTip();
                control.Disposed += (s, e) => { tips.Remove(control); tip.Dispose(); };
            }
            tip.ToolTipTitle = StripTags(title ?? "");
            tip.SetToolTip(control, StripTags(text ?? ""));
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a control or a grid cell; controls apply them when they change.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font;
        internal event Action Changed;
        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed?.Invoke(); } }
        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Copies the colours and font that were set onto a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            // A control that cannot draw a see-through background (a TextBox) keeps its own.
            try { if (!backColor.IsEmpty) control.BackColor = backColor; }
            catch (ArgumentException) { }
            if (font != null) control.Font = font;
        }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public ToolTipIconType IconType { get; set; }
        public int RoundRadius { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    /// <summary>Shows hints on demand through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        ToolTip tip; // made when first shown, on the thread of the control it shows on
        IWin32Window shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container.Add(this); }

        public bool AllowHtmlText { get; set; }
        public int AutoPopDelay { get; set; } = 5000;
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public ToolTipType ToolTipType { get; set; }

        /// <summary>Shows the hint beside the mouse pointer.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e) => ShowHint(e, Cursor.Position);

        /// <summary>Shows the hint below a control.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e, Control control) => Show(e, control, new Point(0, control.Height));

        /// <summary>Shows the hint at a point on the screen.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs e, Point screenPoint)
        {
            Form form = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form != null) Show(e, form, form.PointToClient(new Point(screenPoint.X + 12, screenPoint.Y + 16)));
        }

        void Show(ToolTipControllerShowEventArgs e, Control on, Point at)
        {
            // a control on no window yet shows no hint, nor one not yet created: a thread other than
            // the window's would make the hint's window (Mono's X11 windows belong to their thread)
            if (on.IsDisposed || on.FindForm() == null || !on.IsHandleCreated) return;
            Dx.OnUi(on, () =>
            {
                tip = tip ?? new ToolTip();
                tip.ToolTipTitle = Dx.StripTags(e.Title ?? "");
                tip.ToolTipIcon = e.IconType == ToolTipIconType.Information ? ToolTipIcon.Info
                    : e.IconType == ToolTipIconType.Warning || e.IconType == ToolTipIconType.Exclamation ? ToolTipIcon.Warning
                    : e.IconType == ToolTipIconType.Error ? ToolTipIcon.Error : ToolTipIcon.None;
                tip.Show(Dx.StripTags(e.ToolTip ?? ""), on, at, AutoPopDelay);
                shownOn = on;
            });
        }

        public void HideHint()
        {
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The designer's serialised image blob; the stand-in has no reader for it, so it is ignored.</summary>
    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        internal readonly List<Image> Images = new List<Image>();
        internal event Action Changed;

        public ImageCollection() { }
        public ImageCollection(IContainer container) { container.Add(this); }

        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public Color TransparentColor { get; set; }

        public void AddImage(Image image) { Images.Add(image); Changed?.Invoke(); }
        internal Image this[int index] => index >= 0 && index < Images.Count ? Images[index] : null;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public static class ResourceImageHelper
    {
        static readonly string[] Extensions = { ".png", ".bmp", ".gif", ".jpg", ".ico" };

        /// <summary>
        /// Loads the images stored as manifest resources of the assembly under the given name: a resource
        /// with exactly that name is cut into tiles of the given size, otherwise every image resource
        /// whose name starts with "name." is taken, in name order. None found gives an empty list.
        /// </summary>
        public static ImageList CreateImageListFromResources(string name, Assembly assembly, Size size)
        {
            var list = new ImageList { ImageSize = size, ColorDepth = ColorDepth.Depth32Bit };
            string[] names = assembly.GetManifestResourceNames();
            if (names.Contains(name))
            {
                using (Stream s = assembly.GetManifestResourceStream(name))
                using (var strip = new Bitmap(s))
                    for (int x = 0; x + size.Width <= strip.Width; x += size.Width)
                        list.Images.Add(strip.Clone(new Rectangle(x, 0, size.Width, Math.Min(size.Height, strip.Height)), strip.PixelFormat));
                return list;
            }
            foreach (string n in names.Where(n => n.StartsWith(name + ".") && Extensions.Any(e => n.EndsWith(e, StringComparison.OrdinalIgnoreCase))).OrderBy(n => n, StringComparer.Ordinal))
                using (Stream s = assembly.GetManifestResourceStream(n))
                using (Image image = n.EndsWith(".ico", StringComparison.OrdinalIgnoreCase) ? new Icon(s).ToBitmap() : Image.FromStream(s))
                    list.Images.Add(new Bitmap(image));
            return list;
        }
    }
}
