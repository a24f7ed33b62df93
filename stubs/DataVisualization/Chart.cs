// Stand-in for System.Windows.Forms.DataVisualization.Charting: only the types and members that
// DevBox and OpenForm use, painted plainly (back colour, grid, time axis, two Y axes, line series,
// title and legend). It is not Microsoft's chart control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, Dot, Solid }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum SeriesChartType { Line }
    public enum ChartValueType { Auto, Time }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// This stub repaints every 500 ms; the real Chart invalidates itself when its points
        /// change, while this point collection raises nothing, so new points appear only on the
        /// next tick.
        /// </summary>
        private readonly Timer _Refresh = new Timer { Interval = 500 };
        private Control _Parent;

        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Legends = new Collection<Legend>();
            Series = new Collection<Series>();
            Titles = new Collection<Title>();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            _Refresh.Tick += (s, e) => Invalidate();
            _Refresh.Enabled = true;
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public Collection<Series> Series { get; private set; }
        public Collection<Title> Titles { get; private set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _Refresh.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
        }

        /// <summary>Mono's DrawToBitmap paints no child controls, so the chart paints itself on its parent
        /// too (under its own window): a picture of the parent then holds the chart.</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (_Parent != null) _Parent.Paint -= ParentPaint;
            _Parent = Parent;
            if (_Parent != null) _Parent.Paint += ParentPaint;
        }

        private void ParentPaint(object sender, PaintEventArgs e)
        {
            GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(Left, Top);
            e.Graphics.IntersectClip(ClientRectangle);
            Draw(e.Graphics);
            e.Graphics.Restore(state);
        }

        private void Draw(Graphics g)
        {
            using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, ClientRectangle);
            if (ChartAreas.Count == 0) return;
            // Only the first chart area is drawn, and Series.ChartArea, Legend.DockedToChartArea
            // and Position are ignored here, unlike the real control, which lays out every area
            // and binds series to areas by name.
            ChartArea area = ChartAreas[0];
            ElementPosition ip = area.InnerPlotPosition;
            // With Auto, fixed margins of 7% left and 8% top with an 86% by 84% plot are used
            // here, whereas the real control sizes the plot to fit its labels and titles.
            RectangleF plot = ip.Auto
                ? new RectangleF(Width * 0.07f, Height * 0.08f, Width * 0.86f, Height * 0.84f)
                : new RectangleF(Width * ip.X / 100f, Height * ip.Y / 100f, Width * ip.Width / 100f, Height * ip.Height / 100f);
            using (Brush back = new SolidBrush(area.BackColor)) g.FillRectangle(back, plot);

            Series[] shown = Series.Where(s => s.Enabled).ToArray();
            DataPoint[] all = shown.SelectMany(s => s.Points).Where(p => !p.IsEmpty).ToArray();
            // The X range always comes from the data in this stub; AxisX.Minimum, Maximum and
            // Interval are ignored, unlike the real control.
            double xMin = all.Length > 0 ? all.Min(p => p.XValue) : 0, xMax = all.Length > 0 ? all.Max(p => p.XValue) : 0;
            if (xMax - xMin < 1e-9) xMax = xMin + 1 / 1440d;
            bool y2 = area.AxisY2.Enabled == AxisEnabled.True
                || (area.AxisY2.Enabled == AxisEnabled.Auto && shown.Any(s => s.YAxisType == AxisType.Secondary));
            double[] yRange = area.AxisY.Range(shown.Where(s => s.YAxisType == AxisType.Primary));
            double[] y2Range = area.AxisY2.Range(shown.Where(s => s.YAxisType == AxisType.Secondary));

            Func<double, float> px = x => plot.Left + (float)((x - xMin) / (xMax - xMin)) * plot.Width;
            Func<double, double[], float> py = (y, r) => plot.Bottom - (float)((y - r[0]) / (r[1] - r[0])) * plot.Height;

            // grid lines: minor first, then major; the X axis in six parts, the Y axis at its interval
            for (int minor = 1; minor >= 0; minor--)
            {
                Grid gx = minor == 1 ? area.AxisX.MinorGrid : area.AxisX.MajorGrid;
                Grid gy = minor == 1 ? area.AxisY.MinorGrid : area.AxisY.MajorGrid;
                // The X grid always splits the plot into 6 or 12 parts, and minor Y lines fall at
                // half the major step; Grid.Interval is ignored here, unlike the real control.
                int xParts = minor == 1 ? 12 : 6;
                if (gx.Enabled)
                    using (Pen pen = gx.Pen())
                        for (int i = 1; i < xParts; i++) g.DrawLine(pen, plot.Left + plot.Width * i / xParts, plot.Top, plot.Left + plot.Width * i / xParts, plot.Bottom);
                if (gy.Enabled)
                    using (Pen pen = gy.Pen())
                        foreach (double y in Ticks(yRange, area.AxisY.Step(yRange) / (minor + 1)))
                            g.DrawLine(pen, plot.Left, py(y, yRange), plot.Right, py(y, yRange));
            }

            // axes and their labels
            using (Pen pen = new Pen(area.BorderColor)) g.DrawRectangle(pen, plot.X, plot.Y, plot.Width, plot.Height);
            using (Pen pen = new Pen(area.AxisX.LineColor)) g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            using (Pen pen = new Pen(area.AxisY.LineColor)) g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
            using (Brush brush = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
                foreach (double y in Ticks(yRange, area.AxisY.Step(yRange)))
                {
                    string text = y.ToString(area.AxisY.LabelStyle.Format);
                    g.DrawString(text, Font, brush, plot.Left - g.MeasureString(text, Font).Width - 2, py(y, yRange) - Font.Height / 2f);
                }
            if (y2)
            {
                using (Pen pen = new Pen(area.AxisY2.LineColor)) g.DrawLine(pen, plot.Right, plot.Top, plot.Right, plot.Bottom);
                using (Brush brush = new SolidBrush(area.AxisY2.LabelStyle.ForeColor))
                    foreach (double y in Ticks(y2Range, area.AxisY2.Step(y2Range)))
                        g.DrawString(y.ToString(area.AxisY2.LabelStyle.Format), Font, brush, plot.Right + 2, py(y, y2Range) - Font.Height / 2f);
            }
            using (Brush brush = new SolidBrush(area.AxisX.LabelStyle.ForeColor))
                for (int i = 0; i <= 6; i += 2)
                {
                    // X labels are always read as OLE dates here, whatever XValueType says,
                    // whereas the real control shows plain numbers for values that are not dates.
                    string text = DateTime.FromOADate(xMin + (xMax - xMin) * i / 6).ToString(area.AxisX.LabelStyle.Format);
                    float w = g.MeasureString(text, Font).Width;
                    g.DrawString(text, Font, brush, Math.Max(0, Math.Min(Width - w, plot.Left + plot.Width * i / 6 - w / 2)), plot.Bottom + 3);
                }

            // the series as lines
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Region clip = g.Clip;
            g.SetClip(plot, CombineMode.Intersect);
            foreach (Series s in shown)
            {
                double[] r = s.YAxisType == AxisType.Secondary ? y2Range : yRange;
                PointF[] line = s.Points.Where(p => !p.IsEmpty).Select(p => new PointF(px(p.XValue), py(p.YValues[0], r))).ToArray();
                if (line.Length < 2) continue;
                // Tick marks, scroll bars, cursors and axis titles are never drawn in this stub,
                // though the real control draws tick marks by default.
                using (Pen pen = new Pen(s.Color, s.BorderWidth)) g.DrawLines(pen, line);
            }
            g.Clip = clip;

            if (Titles.Count > 0 && !string.IsNullOrEmpty(Titles[0].Text))
            {
                using (Font font = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
                using (Brush brush = new SolidBrush(Titles[0].ForeColor))
                {
                    SizeF size = g.MeasureString(Titles[0].Text, font);
                    g.DrawString(Titles[0].Text, font, brush, (Width - size.Width) / 2, Math.Max(2, plot.Top - size.Height - 2));
                }
            }

            if (Legends.Count > 0 && Legends[0].Enabled)
            {
                Legend legend = Legends[0];
                // The legend sits at a fixed spot inside the plot's upper right, with no back
                // colour or border, whereas the real legend docks outside the plot by default.
                float x = plot.Right - 110, y = plot.Top + 6;
                if (!string.IsNullOrEmpty(legend.Title))
                {
                    using (Brush brush = new SolidBrush(legend.TitleForeColor)) g.DrawString(legend.Title, legend.TitleFont ?? Font, brush, x, y);
                    y += (legend.TitleFont ?? Font).Height + 2;
                }
                foreach (Series s in shown)
                {
                    using (Pen pen = new Pen(s.Color, 2)) g.DrawLine(pen, x, y + Font.Height / 2f, x + 20, y + Font.Height / 2f);
                    g.DrawString(s.LegendText ?? s.Name, Font, Brushes.Black, x + 24, y);
                    y += Font.Height + 2;
                }
            }
        }

        private static double[] Ticks(double[] range, double step)
        {
            if (!(step > 0) || (range[1] - range[0]) / step > 200) return new double[0];
            double first = Math.Ceiling(range[0] / step - 1e-9) * step;
            return Enumerable.Range(0, (int)((range[1] - first) / step + 1e-9) + 1).Select(i => first + i * step).ToArray();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(); AxisX2 = new Axis(); AxisY = new Axis(); AxisY2 = new Axis();
            AxisY2.Enabled = AxisEnabled.Auto;
            CursorX = new Cursor(); CursorY = new Cursor();
            InnerPlotPosition = new ElementPosition(); Position = new ElementPosition();
            BackColor = Color.White; BorderColor = Color.Black;
        }

        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ElementPosition InnerPlotPosition { get; private set; }
        public ElementPosition Position { get; private set; }
    }

    public class Axis
    {
        public Axis()
        {
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid { Enabled = true };
            MinorGrid = new Grid();
            MajorTickMark = new TickMark { Enabled = true };
            MinorTickMark = new TickMark();
            ScrollBar = new AxisScrollBar();
            Minimum = Maximum = double.NaN;
            LineColor = Color.Black;
            IsLabelAutoFit = true;
        }

        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public TickMark MinorTickMark { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public Color LineColor { get; set; }
        public Color TitleForeColor { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsMarginVisible { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Interval { get; set; }
        public float MaximumAutoSize { get; set; }

        /// <summary>Minimum and Maximum, each taken from the data where it is not set.</summary>
        internal double[] Range(System.Collections.Generic.IEnumerable<Series> series)
        {
            double[] ys = series.SelectMany(s => s.Points).Where(p => !p.IsEmpty).Select(p => p.YValues[0]).ToArray();
            double min = double.IsNaN(Minimum) ? (ys.Length > 0 ? Math.Min(0, ys.Min()) : 0) : Minimum;
            double max = double.IsNaN(Maximum) ? (ys.Length > 0 ? ys.Max() : 1) : Maximum;
            return max > min ? new[] { min, max } : new[] { min, min + 1 };
        }

        internal double Step(double[] range)
        {
            // Without an Interval, the step here is the span divided by five, whereas the real
            // control picks rounded intervals.
            return Interval > 0 ? Interval : (range[1] - range[0]) / 5;
        }
    }

    public class LabelStyle
    {
        public LabelStyle() { Format = ""; ForeColor = Color.Black; }
        public string Format { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Grid
    {
        public Grid() { LineColor = Color.Gray; LineDashStyle = ChartDashStyle.Solid; }
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }

        internal Pen Pen()
        {
            Pen pen = new Pen(LineColor);
            if (LineDashStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
            else if (LineDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
            return pen;
        }
    }

    public class TickMark : Grid
    {
        public float Size { get; set; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public bool IsPositionedInside { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
    }

    public class Cursor
    {
        public Color SelectionColor { get; set; }
    }

    public class ElementPosition
    {
        public ElementPosition() { Auto = true; }
        public bool Auto { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Legend
    {
        public Legend() { Enabled = true; TitleForeColor = Color.Black; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public Color BackColor { get; set; }
        public int BorderWidth { get; set; }
        public string DockedToChartArea { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; }
    }

    public class Title
    {
        public Title() { ForeColor = Color.Black; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Color ForeColor { get; set; }
        public string DockedToChartArea { get; set; }
        public int DockingOffset { get; set; }
    }

    public class Series
    {
        public Series() { Points = new DataPointCollection(); Enabled = true; BorderWidth = 1; }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public bool Enabled { get; set; }
        public ChartValueType XValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public DataPoint Add(double y)
        {
            DataPoint point = new DataPoint(0, y);
            Add(point);
            return point;
        }

        public int AddXY(double x, double y)
        {
            Add(new DataPoint(x, y));
            return Count - 1;
        }
    }
}
