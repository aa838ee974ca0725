// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.XtraCharts. The
// ChartControl draws the points of its first series as a plain bar chart (one bar a point, with its
// argument and value); diagram, label and view settings are kept but not drawn. Only what src/SEO uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        internal readonly object Argument;
        internal readonly double[] Values;
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
    }

    public class SeriesPointCollection : NotifyList<SeriesPoint>
    {
        internal SeriesPointCollection(Action changed) : base(changed) { }
    }

    public class SeriesLabelBase : ISupportInitialize
    {
        public bool LineVisible { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class PieSeriesLabel : SeriesLabelBase { }

    public class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PieSeriesView : SeriesViewBase
    {
        public bool RuntimeExploding { get; set; }
    }

    public class Series : Component, ISupportInitialize
    {
        internal ChartControl Chart;
        public Series() { Points = new SeriesPointCollection(() => Chart?.Invalidate()); }
        public SeriesLabelBase Label { get; set; }
        public string Name { get; set; }
        public SeriesPointCollection Points { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SeriesCollection : NotifyList<Series>
    {
        internal SeriesCollection(ChartControl chart) : base(chart.Invalidate, s => s.Chart = chart) { }
    }

    public class AxisRange
    {
        AxisRange scrollingRange;
        public AxisRange ScrollingRange => scrollingRange ?? (scrollingRange = new AxisRange());
        public bool SideMarginsEnabled { get; set; }
    }

    public class Axis
    {
        public AxisRange Range { get; } = new AxisRange();
        public string VisibleInPanesSerializable { get; set; }
    }

    public class Diagram : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
    }

    public class SeriesBase
    {
        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new Legend();
        public string PaletteName { get; set; }
        public SeriesCollection Series { get; }
        /// <summary>The designer's series; setting it fills Series.</summary>
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SeriesPoint[] points = Series.FirstOrDefault()?.Points.ToArray() ?? new SeriesPoint[0];
            Rectangle plot = new Rectangle(40, 24, Math.Max(1, Width - 50), Math.Max(1, Height - 54));
            e.Graphics.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            e.Graphics.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (points.Length == 0) return;
            double max = Math.Max(1, points.Max(p => p.Values.Length > 0 ? p.Values[0] : 0));
            TextRenderer.DrawText(e.Graphics, max.ToString("0.##"), Font, new Point(2, plot.Top), ForeColor);
            int slot = plot.Width / points.Length;
            for (int i = 0; i < points.Length; i++)
            {
                double value = points[i].Values.Length > 0 ? points[i].Values[0] : 0;
                int height = (int)(plot.Height * Math.Max(0, value) / max);
                var bar = new Rectangle(plot.Left + i * slot + slot / 4, plot.Bottom - height, Math.Max(1, slot / 2), height);
                e.Graphics.FillRectangle(Brushes.SteelBlue, bar);
                TextRenderer.DrawText(e.Graphics, value.ToString("0.##"), Font, new Rectangle(bar.X - slot / 4, bar.Y - 16, slot, 16), ForeColor, TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(points[i].Argument), Font, new Rectangle(plot.Left + i * slot, plot.Bottom + 4, slot, 20), ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
