// Stand-in for the ChartFX charting control (namespaces ChartFX.WinForms and
// ChartFX.WinForms.Adornments). Only the members the program calls are here. The Chart keeps
// the series data as the code sets it, paints it plainly as lines or bars, and Export writes
// that same drawing as a PNG, also for a chart that has never been shown on screen.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ChartFX.WinForms.Adornments;

namespace ChartFX.WinForms
{
    // How a series is drawn.
    public enum Gallery
    {
        Lines,
        Bar
    }

    // Marker drawn at each point (stored only: this stand-in draws no markers).
    public enum MarkerShape
    {
        None
    }

    // Image format for Chart.Export.
    public enum FileFormat
    {
        PNG
    }

    // The charting control.
    public class Chart : Control, ISupportInitialize
    {
        // Colours for series whose Color was never set.
        private static readonly Color[] Palette =
        {
            Color.DodgerBlue, Color.Orange, Color.LimeGreen, Color.Red,
            Color.Magenta, Color.Cyan, Color.Yellow
        };

        private readonly Timer repaintTimer = new Timer();

        public Chart()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            AxisY2 = new Axis();
            AllSeries = new AllSeriesAttributes();
            Data = new DataValues();
            Series = new SeriesAttributesCollection(this);
            LegendBox = new LegendBox();
            ToolBar = new ChartToolBar();
            RandomData = new RandomData();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

            // Data may be written from any thread, so the repaint is asked for from this
            // UI-thread timer when the data has changed.
            repaintTimer.Interval = 200;
            repaintTimer.Tick += (sender, e) =>
            {
                if (Data.TakeChanged())
                {
                    Invalidate();
                }
            };
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public AllSeriesAttributes AllSeries { get; private set; }
        public DataValues Data { get; private set; }
        public SeriesAttributesCollection Series { get; private set; }
        public LegendBox LegendBox { get; private set; }
        public ChartToolBar ToolBar { get; private set; }
        public RandomData RandomData { get; private set; }

        // A GradientBackground fades from BackColor at the top to its ColorTo at the bottom.
        public ChartBackground Background { get; set; }

        // The gallery of every series that does not set its own.
        public Gallery Gallery
        {
            get { return AllSeries.Gallery; }
            set { AllSeries.Gallery = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        // Writes the chart as drawn by OnPaint into an image file of the control's size.
        public void Export(FileFormat format, string fileName)
        {
            int width = Width > 0 ? Width : 600;
            int height = Height > 0 ? Height : 400;

            // Backslash paths from the program are turned into this system's separators.
            string path = fileName;
            if (Path.DirectorySeparatorChar == '/')
            {
                path = path.Replace('\\', '/');
            }
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g, new Rectangle(0, 0, width, height));
                }
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    bitmap.Save(stream, ImageFormat.Png);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            repaintTimer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            repaintTimer.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                repaintTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Render fills the whole area, so nothing is painted here.
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        // Draws background, plot frame, axis labels, titles and every visible series.
        private void Render(Graphics g, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            GradientBackground gradient = Background as GradientBackground;
            if (gradient != null)
            {
                using (Brush brush = new LinearGradientBrush(bounds, BackColor, gradient.ColorTo,
                    LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            double[][] values = Data.Snapshot();
            int points = values.Length > 0 ? values[0].Length : 0;

            // Collect the visible series with their attributes, and note which axes they use.
            List<int> shown = new List<int>();
            List<SeriesAttributes> attributes = new List<SeriesAttributes>();
            int bars = 0;
            bool usesY2 = false;
            for (int s = 0; s < values.Length; s++)
            {
                SeriesAttributes sa = Series[s];
                if (!sa.Visible)
                {
                    continue;
                }
                shown.Add(s);
                attributes.Add(sa);
                bars += sa.Gallery == Gallery.Bar ? 1 : 0;
                usesY2 |= sa.AxisY == AxisY2;
            }

            Font axisXFont = AxisX.Font ?? Font;
            Font axisYFont = AxisY.Font ?? Font;
            Font axisY2Font = AxisY2.Font ?? Font;
            bool xTitle = !string.IsNullOrEmpty(AxisX.Title.Text);
            bool yTitle = !string.IsNullOrEmpty(AxisY.Title.Text);
            bool y2Title = usesY2 && !string.IsNullOrEmpty(AxisY2.Title.Text);

            int left = bounds.Left + 45 + (yTitle ? axisYFont.Height + 2 : 0);
            int right = bounds.Right - 10 - (usesY2 ? 40 : 0) - (y2Title ? axisY2Font.Height + 2 : 0);
            int top = bounds.Top + 10;
            int bottom = bounds.Bottom - axisXFont.Height - 6 - (xTitle ? axisXFont.Height + 2 : 0);
            Rectangle plot = new Rectangle(left, top, right - left, bottom - top);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }

            // Horizontal grid lines and the left (and right) value labels.
            double[] rangeY = RangeOf(AxisY, values, shown, attributes);
            using (Pen grid = new Pen(Color.FromArgb(80, Color.Gray)))
            {
                for (int k = 0; k <= 4; k++)
                {
                    int y = plot.Bottom - k * plot.Height / 4;
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                }
            }
            DrawValueLabels(g, AxisY, rangeY, plot, axisYFont, true);
            if (usesY2)
            {
                DrawValueLabels(g, AxisY2, RangeOf(AxisY2, values, shown, attributes), plot, axisY2Font, false);
            }

            // Point labels along the bottom, numbered from 1.
            using (Brush text = new SolidBrush(TextColorOf(AxisX)))
            {
                int every = Math.Max(1, (int)Math.Ceiling(points * 40.0 / plot.Width));
                for (int i = 0; i < points; i += every)
                {
                    string label = (i + 1).ToString();
                    SizeF size = g.MeasureString(label, axisXFont);
                    float x = XOf(i, points, plot, bars > 0);
                    g.DrawString(label, axisXFont, text, x - size.Width / 2, plot.Bottom + 3);
                }
            }

            // Axis titles: X under the labels, Y turned up the left side, Y2 turned down the right.
            if (xTitle)
            {
                DrawTitle(g, AxisX, axisXFont, plot.Left + plot.Width / 2f,
                    bounds.Bottom - axisXFont.Height / 2f - 2, 0);
            }
            if (yTitle)
            {
                DrawTitle(g, AxisY, axisYFont, bounds.Left + axisYFont.Height / 2f + 2,
                    plot.Top + plot.Height / 2f, -90);
            }
            if (y2Title)
            {
                DrawTitle(g, AxisY2, axisY2Font, bounds.Right - axisY2Font.Height / 2f - 2,
                    plot.Top + plot.Height / 2f, 90);
            }

            // The series, clipped to the plot area.
            GraphicsState state = g.Save();
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int barIndex = 0;
            for (int n = 0; n < shown.Count; n++)
            {
                int s = shown[n];
                SeriesAttributes sa = attributes[n];
                double[] range = RangeOf(sa.AxisY, values, shown, attributes);
                Color color = sa.Color.IsEmpty ? Palette[s % Palette.Length] : sa.Color;
                if (sa.Gallery == Gallery.Bar)
                {
                    DrawBars(g, values[s], range, plot, color, sa.Volume, bars, barIndex);
                    barIndex++;
                }
                else
                {
                    DrawLines(g, values[s], range, plot, color, bars > 0);
                }
            }
            g.Restore(state);

            // The plot frame, in the style of the X axis line.
            using (Pen frame = new Pen(Color.Gray))
            {
                frame.DashStyle = AxisX.Line.Style;
                g.DrawRectangle(frame, plot);
            }
        }

        // Draws one series as lines joining its set points; unset points break the line.
        private static void DrawLines(Graphics g, double[] data, double[] range, Rectangle plot,
            Color color, bool slotted)
        {
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(color, 1.5f))
            {
                for (int i = 0; i <= data.Length; i++)
                {
                    if (i < data.Length && !double.IsNaN(data[i]))
                    {
                        run.Add(new PointF(XOf(i, data.Length, plot, slotted), YOf(data[i], range, plot)));
                        continue;
                    }
                    if (run.Count > 1)
                    {
                        g.DrawLines(pen, run.ToArray());
                    }
                    else if (run.Count == 1)
                    {
                        g.DrawLine(pen, run[0].X - 2, run[0].Y, run[0].X + 2, run[0].Y);
                    }
                    run.Clear();
                }
            }
        }

        // Draws one series as bars from zero (or the nearest axis end) to each set value.
        // Bar series share each point's slot side by side; Volume is the percent of the slot used.
        private static void DrawBars(Graphics g, double[] data, double[] range, Rectangle plot,
            Color color, int volume, int bars, int barIndex)
        {
            float slot = (float)plot.Width / Math.Max(1, data.Length);
            float group = slot * Math.Max(10, Math.Min(100, volume)) / 100f;
            float width = group / Math.Max(1, bars);
            float zero = YOf(Math.Max(range[0], Math.Min(range[1], 0.0)), range, plot);
            using (Brush brush = new SolidBrush(color))
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (double.IsNaN(data[i]))
                    {
                        continue;
                    }
                    float x = plot.Left + i * slot + (slot - group) / 2 + barIndex * width;
                    float y = YOf(data[i], range, plot);
                    g.FillRectangle(brush, x, Math.Min(y, zero), Math.Max(1f, width), Math.Max(1f, Math.Abs(zero - y)));
                }
            }
        }

        // Writes five value labels beside the plot, on the left or the right side.
        private void DrawValueLabels(Graphics g, Axis axis, double[] range, Rectangle plot, Font font,
            bool leftSide)
        {
            string format = axis.LabelsFormat.Decimals >= 0 ? "F" + axis.LabelsFormat.Decimals : "G4";
            using (Brush text = new SolidBrush(TextColorOf(axis)))
            {
                for (int k = 0; k <= 4; k++)
                {
                    double value = range[0] + (range[1] - range[0]) * k / 4;
                    string label = value.ToString(format);
                    SizeF size = g.MeasureString(label, font);
                    float y = plot.Bottom - k * plot.Height / 4f - size.Height / 2;
                    float x = leftSide ? plot.Left - size.Width - 2 : plot.Right + 2;
                    g.DrawString(label, font, text, x, y);
                }
            }
        }

        // Draws an axis title centred on (x, y), turned by the given angle in degrees.
        private void DrawTitle(Graphics g, Axis axis, Font font, float x, float y, float angle)
        {
            Color color = axis.Title.TextColor.IsEmpty ? TextColorOf(axis) : axis.Title.TextColor;
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            using (Brush brush = new SolidBrush(color))
            {
                SizeF size = g.MeasureString(axis.Title.Text, font);
                g.DrawString(axis.Title.Text, font, brush, -size.Width / 2, -size.Height / 2);
            }
            g.Restore(state);
        }

        private Color TextColorOf(Axis axis)
        {
            return axis.TextColor.IsEmpty ? ForeColor : axis.TextColor;
        }

        // The axis's Min and Max where set, otherwise the extremes of the series drawn on it.
        private static double[] RangeOf(Axis axis, double[][] values, List<int> shown,
            List<SeriesAttributes> attributes)
        {
            double low = double.MaxValue;
            double high = double.MinValue;
            for (int n = 0; n < shown.Count; n++)
            {
                if (attributes[n].AxisY != axis)
                {
                    continue;
                }
                foreach (double v in values[shown[n]])
                {
                    if (!double.IsNaN(v) && !double.IsInfinity(v))
                    {
                        low = Math.Min(low, v);
                        high = Math.Max(high, v);
                    }
                }
            }
            if (low > high)
            {
                low = 0;
                high = 1;
            }
            if (!double.IsNaN(axis.Min))
            {
                low = axis.Min;
            }
            if (!double.IsNaN(axis.Max))
            {
                high = axis.Max;
            }
            if (high <= low)
            {
                double pad = Math.Abs(low) > 0 ? Math.Abs(low) * 0.1 : 1;
                high = low + pad;
                low = low - pad;
            }
            return new[] { low, high };
        }

        // With bars the points sit in the middle of equal slots; otherwise they span the width.
        private static float XOf(int i, int points, Rectangle plot, bool slotted)
        {
            if (slotted || points < 2)
            {
                return plot.Left + (i + 0.5f) * plot.Width / Math.Max(1, points);
            }
            return plot.Left + (float)i * plot.Width / (points - 1);
        }

        // Kept within a band around the plot so GDI+ never gets huge coordinates.
        private static float YOf(double v, double[] range, Rectangle plot)
        {
            double y = plot.Bottom - (v - range[0]) / (range[1] - range[0]) * plot.Height;
            y = Math.Max(plot.Top - plot.Height, Math.Min(plot.Bottom + plot.Height, y));
            return (float)y;
        }
    }

    // The chart's data: Series x Points values. Unset values are NaN and are not drawn.
    // Writing past the current counts grows them.
    public class DataValues
    {
        private readonly object sync = new object();
        private double[][] values = new double[0][];
        private int points;
        private bool changed;

        public int Series
        {
            get { lock (sync) { return values.Length; } }
            set { lock (sync) { Resize(Math.Max(0, value), points); } }
        }

        public int Points
        {
            get { lock (sync) { return points; } }
            set { lock (sync) { Resize(values.Length, Math.Max(0, value)); } }
        }

        public double this[int series, int point]
        {
            get
            {
                lock (sync)
                {
                    if (series < 0 || point < 0 || series >= values.Length || point >= points)
                    {
                        return double.NaN;
                    }
                    return values[series][point];
                }
            }
            set
            {
                if (series < 0 || point < 0)
                {
                    throw new ArgumentOutOfRangeException(series < 0 ? "series" : "point");
                }
                lock (sync)
                {
                    if (series >= values.Length || point >= points)
                    {
                        Resize(Math.Max(series + 1, values.Length), Math.Max(point + 1, points));
                    }
                    values[series][point] = value;
                    changed = true;
                }
            }
        }

        // Removes all values; the series and point counts go back to zero.
        public void Clear()
        {
            lock (sync)
            {
                values = new double[0][];
                points = 0;
                changed = true;
            }
        }

        // A copy of the values for drawing.
        internal double[][] Snapshot()
        {
            lock (sync)
            {
                double[][] copy = new double[values.Length][];
                for (int s = 0; s < values.Length; s++)
                {
                    copy[s] = (double[])values[s].Clone();
                }
                return copy;
            }
        }

        // True once after each change, for the chart's repaint timer.
        internal bool TakeChanged()
        {
            lock (sync)
            {
                bool was = changed;
                changed = false;
                return was;
            }
        }

        // Caller holds the lock. Keeps the values that still fit; new ones are NaN.
        private void Resize(int seriesCount, int pointCount)
        {
            double[][] grown = new double[seriesCount][];
            for (int s = 0; s < seriesCount; s++)
            {
                grown[s] = new double[pointCount];
                for (int p = 0; p < pointCount; p++)
                {
                    grown[s][p] = s < values.Length && p < points ? values[s][p] : double.NaN;
                }
            }
            values = grown;
            points = pointCount;
            changed = true;
        }
    }

    // How one series looks and which axes it is drawn against.
    public class SeriesAttributes
    {
        private Axis axisX;
        private Axis axisY;
        private Gallery? gallery;

        public SeriesAttributes()
        {
            Visible = true;
            Volume = 80;
            MarkerShape = MarkerShape.None;
        }

        // The chart this series belongs to, once added or created by the chart.
        internal Chart Owner { get; set; }

        // Unless set, the owning chart's X axis.
        public Axis AxisX
        {
            get { return axisX ?? (Owner != null ? Owner.AxisX : (axisX = new Axis())); }
            set { axisX = value; }
        }

        // Unless set (for example to the chart's AxisY2), the owning chart's Y axis.
        public Axis AxisY
        {
            get { return axisY ?? (Owner != null ? Owner.AxisY : (axisY = new Axis())); }
            set { axisY = value; }
        }

        // Empty means a colour from the chart's palette.
        public Color Color { get; set; }

        // Unless set, the chart's AllSeries gallery.
        public Gallery Gallery
        {
            get { return gallery ?? (Owner != null ? Owner.AllSeries.Gallery : Gallery.Lines); }
            set { gallery = value; }
        }

        public MarkerShape MarkerShape { get; set; }
        public object MarkerTemplate { get; set; }
        public bool Visible { get; set; }

        // Percent of a point's slot that bars fill.
        public int Volume { get; set; }
    }

    // The chart's list of series attributes; indexing past the end creates new ones.
    public class SeriesAttributesCollection
    {
        private readonly Chart owner;
        private readonly List<SeriesAttributes> items = new List<SeriesAttributes>();

        internal SeriesAttributesCollection(Chart owner)
        {
            this.owner = owner;
        }

        public SeriesAttributes this[int index]
        {
            get
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                lock (items)
                {
                    while (items.Count <= index)
                    {
                        items.Add(new SeriesAttributes { Owner = owner });
                    }
                    return items[index];
                }
            }
        }

        public void Add(SeriesAttributes series)
        {
            lock (items)
            {
                series.Owner = owner;
                items.Add(series);
            }
        }
    }

    // Settings shared by all series.
    public class AllSeriesAttributes
    {
        public AllSeriesAttributes()
        {
            Gallery = Gallery.Lines;
        }

        public Gallery Gallery { get; set; }
        public object MarkerTemplate { get; set; }
    }

    // An axis. Min and Max are NaN until set, which means "from the data".
    public class Axis
    {
        public Axis()
        {
            Min = double.NaN;
            Max = double.NaN;
            Title = new AxisTitle();
            LabelsFormat = new ValueFormat();
            Grids = new AxisGrids();
            Line = new AxisLine();
        }

        public double Min { get; set; }
        public double Max { get; set; }

        // Stored only: labels are always placed at quarters of the range.
        public double Step { get; set; }

        // Empty means the chart's ForeColor.
        public Color TextColor { get; set; }

        // Null means the chart's Font.
        public Font Font { get; set; }

        public AxisTitle Title { get; private set; }
        public ValueFormat LabelsFormat { get; private set; }
        public AxisGrids Grids { get; private set; }
        public AxisLine Line { get; private set; }
    }

    public class AxisTitle
    {
        public string Text { get; set; }

        // Empty means the axis's TextColor.
        public Color TextColor { get; set; }
    }

    public class ValueFormat
    {
        public ValueFormat()
        {
            Decimals = -1;
        }

        // Digits after the point in axis labels; below zero means general formatting.
        public int Decimals { get; set; }
    }

    // Stored only.
    public class AxisGrids
    {
        public bool Interlaced { get; set; }
        public Color InterlacedColor { get; set; }
    }

    public class AxisLine
    {
        public DashStyle Style { get; set; }
    }

    // Stored only: no legend is drawn.
    public class LegendBox
    {
        public bool Visible { get; set; }
    }

    // Stored only: no toolbar is drawn.
    public class ChartToolBar
    {
        public bool Visible { get; set; }
    }

    // Stored only: no random data is made.
    public class RandomData
    {
        public int Series { get; set; }
    }
}

namespace ChartFX.WinForms.Adornments
{
    // Base type of Chart.Background.
    public abstract class ChartBackground
    {
    }

    // A vertical fade from the chart's BackColor to ColorTo.
    public class GradientBackground : ChartBackground
    {
        public Color ColorTo { get; set; }
    }
}
