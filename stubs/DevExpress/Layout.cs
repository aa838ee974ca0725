// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.XtraLayout. The
// designer code already places every hosted control in LayoutControl.Controls at its final bounds, so the
// stand-in keeps those bounds, draws what the controls do not show (item captions, label items, group
// frames with their captions) and, when the control grows, stretches the items on its right and bottom
// edges. Only the members src/SEO uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string CustomizationFormText { get; set; }
        /// <summary>The item's place within its group.</summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        public string Name { get; set; }
        /// <summary>The caption, drawn while TextVisible is on.</summary>
        public string Text { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        /// <summary>The hosted control, a child of the LayoutControl; its caption is drawn to its left.</summary>
        public Control Control { get; set; }
        public int TextToControlDistance { get; set; }
    }

    public class LayoutGroupItemCollection : NotifyList<BaseLayoutItem> { }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>Draws a frame round the group, with Text as its caption.</summary>
        public bool GroupBordersVisible { get; set; } = true;
        public XtraLayout.Utils.Padding Spacing { get; set; }
        public bool AllowHide { get; set; }

        /// <summary>Where the group's items start, measured from the group's corner.</summary>
        internal Size Inset => !GroupBordersVisible ? (EnableIndentsWithoutBorders == DefaultBoolean.True ? new Size(10, 10) : Size.Empty) : new Size(12, TextVisible ? 33 : 12);
    }

    public class LayoutControlGroup : LayoutGroup { }
    public class EmptySpaceItem : BaseLayoutItem { }
    /// <summary>A caption with no control.</summary>
    public class SimpleLabelItem : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { public bool AllowHotTrack { get; set; } }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutOptionsView
    {
        public bool DrawItemBorders { get; set; }
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        Point shift;
        Font captionFont;
        int minHeight;

        public LayoutControl() { ResizeRedraw = true; }

        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();

        public void BeginInit() { }

        /// <summary>
        /// Undoes a scrolled designer layout (a root above or left of the corner), scrolls when the root is
        /// larger than the control, and anchors the items: those reaching the right edge stretch with the
        /// control's width; the tallest item whose height is free stretches with its height, with the items
        /// below it following the bottom edge. Made lower than the root with that item at its MinSize, it scrolls.
        /// </summary>
        public void EndInit()
        {
            if (Root == null) return;
            shift = new Point(-Math.Min(0, Root.Location.X), -Math.Min(0, Root.Location.Y));
            foreach (Control c in Controls) c.Location = new Point(c.Left + shift.X, c.Top + shift.Y);
            bool fitsWidth = Root.Size.Width <= Width + 4, fitsHeight = Root.Size.Height <= Height + 4;
            AutoScroll = !fitsWidth || !fitsHeight;
            List<LayoutControlItem> items = Walk(Root, Point.Empty).Select(x => x.Item).OfType<LayoutControlItem>().Where(i => i.Control != null && i.Control.Parent == this).ToList();
            LayoutControlItem flexItem = fitsHeight ? items.Where(i => i.MaxSize.Height == 0).OrderByDescending(i => i.Control.Height).FirstOrDefault() : null;
            Control flex = flexItem?.Control;
            if (fitsWidth && fitsHeight) minHeight = Root.Size.Height - (flexItem == null ? 0 : Math.Max(0, flexItem.Size.Height - flexItem.MinSize.Height));
            foreach (LayoutControlItem item in items)
            {
                Control c = item.Control;
                AnchorStyles anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (fitsWidth && c.Right >= Width - 16) anchor = item.MaxSize.Width > 0 ? AnchorStyles.Top | AnchorStyles.Right : anchor | AnchorStyles.Right;
                if (flex != null && c.Top >= flex.Bottom) anchor = anchor & ~AnchorStyles.Top | AnchorStyles.Bottom;
                else if (flex != null && c.Bottom >= flex.Bottom - 2 && item.MaxSize.Height == 0) anchor |= AnchorStyles.Bottom;
                c.Anchor = anchor;
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            if (minHeight > 0) { AutoScrollMinSize = new Size(0, minHeight); AutoScroll = Height < minHeight; }
            base.OnResize(e);
        }

        /// <summary>Every item under a group, with the top-left corner of its rectangle in this control.</summary>
        IEnumerable<(BaseLayoutItem Item, Point At)> Walk(LayoutGroup group, Point at)
        {
            Point origin = at + group.Inset;
            foreach (BaseLayoutItem item in group.Items)
            {
                Point p = origin + (Size)item.Location;
                yield return (item, p);
                if (item is LayoutGroup inner)
                    foreach (var x in Walk(inner, p)) yield return x;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Root == null) return;
            Point corner = new Point(Root.Location.X + shift.X + AutoScrollPosition.X, Root.Location.Y + shift.Y + AutoScrollPosition.Y);
            foreach (var (item, at) in Walk(Root, corner))
            {
                string text = Dx.StripTags(item.Text);
                if (item is LayoutGroup group && group.GroupBordersVisible)
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, new Rectangle(at, item.Size - new Size(1, 1)));
                    if (item.TextVisible) TextRenderer.DrawText(e.Graphics, text, captionFont ?? (captionFont = new Font(Font, FontStyle.Bold)), new Rectangle(at.X + 8, at.Y + 4, item.Size.Width - 16, 20), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                else if (item is SimpleLabelItem && item.TextVisible)
                    TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(at, item.Size), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                else if (item is LayoutControlItem control && control.TextVisible && !string.IsNullOrEmpty(text) && control.Control != null && control.Control.Visible && control.Control.Parent == this)
                {
                    Rectangle c = control.Control.Bounds;
                    int width = control.TextSize.Width > 0 ? control.TextSize.Width : TextRenderer.MeasureText(text, Font).Width;
                    TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(c.Left - width - 4, c.Top, width, Math.Min(c.Height, 22)), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
