// Stand-in for MSChart (System.Windows.Forms.DataVisualization.Charting): Mono's assembly is an empty shell.
// Chart areas, their axes (scale, view/zoom, labels) and the small settings objects they carry.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A plot with four axes; lays itself out in a rectangle and draws grid, labels, titles and its series.</summary>
    public class ChartArea : ChartNamedElement
    {
        bool visible = true;
        ElementPosition position = new ElementPosition(), inner = new ElementPosition();
        internal RectangleF AreaRect, PlotRect;
        internal float TitleWidth;
        internal List<KeyValuePair<double, string>> XLabels = new List<KeyValuePair<double, string>>(), YLabels = new List<KeyValuePair<double, string>>();

        public ChartArea()
        {
            AxisX = new Axis(this, AxisName.X); AxisY = new Axis(this, AxisName.Y);
            AxisX2 = new Axis(this, AxisName.X2); AxisY2 = new Axis(this, AxisName.Y2);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public Axis[] Axes => new[] { AxisX, AxisY, AxisX2, AxisY2 };
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Black;
        public bool Visible { get => visible; set { visible = value; Chart?.Touch(); } }
        public ElementPosition Position { get => position; set { position = value; Chart?.Touch(); } }
        public ElementPosition InnerPlotPosition { get => inner; set { inner = value; Chart?.Touch(); } }

        /// <summary>Computes the automatic limits now, so Minimum/Maximum return real values.</summary>
        public void RecalculateAxesScale() { foreach (var a in Axes) a.Recalculate(); }

        internal IEnumerable<Series> SeriesIn => Chart == null ? Enumerable.Empty<Series>() : Chart.Series.Where(s => s.Enabled && s.ChartArea == Name);

        internal void Layout(Graphics g, RectangleF r)
        {
            AreaRect = r;
            RecalculateAxesScale();
            Font lf = AxisY.LabelStyle.Font;
            float lh = lf.GetHeight(g);
            TitleWidth = string.IsNullOrEmpty(AxisY.Title) ? 0 : AxisY.TitleFont.GetHeight(g) + 4;
            float xTitle = string.IsNullOrEmpty(AxisX.Title) ? 0 : AxisX.TitleFont.GetHeight(g) + 4;
            float top = lh / 2 + 4, bottom = lh + 8 + xTitle, right = 35;
            float ph = Math.Max(1, r.Height - top - bottom);
            YLabels = AxisY.MakeLabels(ph);
            float lw = YLabels.Count == 0 ? 0 : YLabels.Max(l => g.MeasureString(l.Value, lf).Width);
            float left = TitleWidth + lw + 6;
            PlotRect = new RectangleF(r.X + left, r.Y + top, Math.Max(1, r.Width - left - right), ph);
            XLabels = AxisX.MakeLabels(PlotRect.Width);
        }

        internal void Paint(Graphics g)
        {
            var pr = PlotRect;
            if (BackColor.A > 0) using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, pr);
            using (var p = new Pen(AxisX.MajorGrid.LineColor))
                foreach (var l in XLabels) { float x = (float)AxisX.Px(l.Key); g.DrawLine(p, x, pr.Top, x, pr.Bottom); }
            using (var p = new Pen(AxisY.MajorGrid.LineColor))
                    foreach (var l in YLabels) { float y = (float)AxisY.Px(l.Key); g.DrawLine(p, pr.Left, y, pr.Right, y); }
            using (var p = new Pen(AxisY.LineColor)) g.DrawLine(p, pr.Left, pr.Top, pr.Left, pr.Bottom);
            using (var p = new Pen(AxisX.LineColor)) g.DrawLine(p, pr.Left, pr.Bottom, pr.Right, pr.Bottom);

            Font yf = AxisY.LabelStyle.Font, xf = AxisX.LabelStyle.Font;
            float lh = yf.GetHeight(g);
            using (var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (var center = new StringFormat { Alignment = StringAlignment.Center })
            {
                using (var b = new SolidBrush(AxisY.LabelStyle.ForeColor))
                    foreach (var l in YLabels)
                        g.DrawString(l.Value, yf, b, new RectangleF(AreaRect.X + TitleWidth, (float)AxisY.Px(l.Key) - lh / 2, pr.Left - 3 - AreaRect.X - TitleWidth, lh), right);
                using (var b = new SolidBrush(AxisX.LabelStyle.ForeColor))
                    foreach (var l in XLabels) g.DrawString(l.Value, xf, b, (float)AxisX.Px(l.Key), pr.Bottom + 3, center);
                if (!string.IsNullOrEmpty(AxisX.Title))
                    using (var b = new SolidBrush(AxisX.TitleForeColor)) g.DrawString(AxisX.Title, AxisX.TitleFont, b, pr.Left + pr.Width / 2, pr.Bottom + 5 + xf.GetHeight(g), center);
                if (TitleWidth > 0)
                {
                    var st = g.Save();
                    g.TranslateTransform(AreaRect.X + 2, pr.Top + pr.Height / 2);
                    g.RotateTransform(-90);
                    using (var b = new SolidBrush(AxisY.TitleForeColor)) g.DrawString(AxisY.Title, AxisY.TitleFont, b, 0, 0, center);
                    g.Restore(st);
                }
            }

            var state = g.Save();
            g.SetClip(pr);
            foreach (var s in SeriesIn) if (s.Color.A > 0) DrawSeries(g, s);
            g.Restore(state);
        }

        // A polyline through the points, clipped to the plot; NaN points break it and
        // points closer than half a pixel to the last drawn one are skipped.
        void DrawSeries(Graphics g, Series s)
        {
            var clip = RectangleF.Inflate(PlotRect, 2, 2);
            var pts = new List<PointF>();
            bool has = false;
            double px = 0, py = 0;
            using (var pen = new Pen(s.Color, 1) { LineJoin = LineJoin.Round })
            {
                void Flush() { if (pts.Count > 1) g.DrawLines(pen, pts.ToArray()); pts.Clear(); }
                foreach (var p in s.Points)
                {
                    double y = p.YValues[0];
                    if (double.IsNaN(y) || double.IsNaN(p.XValue)) { Flush(); has = false; continue; }
                    double cx = AxisX.Px(p.XValue), cy = AxisY.Px(y);
                    if (has)
                    {
                        double x0 = px, y0 = py, x1 = cx, y1 = cy;
                        if (ClipSegment(clip, ref x0, ref y0, ref x1, ref y1))
                        {
                            if (pts.Count == 0 || Far(pts[pts.Count - 1], x0, y0, 1)) { Flush(); pts.Add(new PointF((float)x0, (float)y0)); }
                            if (Far(pts[pts.Count - 1], x1, y1, 0.5)) pts.Add(new PointF((float)x1, (float)y1));
                        }
                        else Flush();
                    }
                    px = cx; py = cy; has = true;
                }
                Flush();
            }
        }

        static bool Far(PointF p, double x, double y, double tol) => Math.Abs(p.X - x) > tol || Math.Abs(p.Y - y) > tol;

        // Liang-Barsky clipping of a segment to a rectangle.
        static bool ClipSegment(RectangleF r, ref double x0, ref double y0, ref double x1, ref double y1)
        {
            double t0 = 0, t1 = 1, dx = x1 - x0, dy = y1 - y0;
            bool Edge(double p, double q)
            {
                if (p == 0) return q >= 0;
                double t = q / p;
                if (p < 0) { if (t > t1) return false; if (t > t0) t0 = t; }
                else { if (t < t0) return false; if (t < t1) t1 = t; }
                return true;
            }
            if (!Edge(-dx, x0 - r.Left) || !Edge(dx, r.Right - x0) || !Edge(-dy, y0 - r.Top) || !Edge(dy, r.Bottom - y0)) return false;
            double sx = x0, sy = y0;
            x0 = sx + t0 * dx; y0 = sy + t0 * dy; x1 = sx + t1 * dx; y1 = sy + t1 * dy;
            return true;
        }
    }

    /// <summary>One axis: limits (NaN = automatic from the data), view (zoom), labels and pixel conversion.</summary>
    public class Axis
    {
        internal readonly ChartArea Area;
        double min = double.NaN, max = double.NaN, calcMin = double.NaN, calcMax = double.NaN, viewMin, viewMax = 1;

        internal Axis(ChartArea area, AxisName name) { Area = area; AxisName = name; ScaleView = new AxisScaleView(this); }

        public AxisName AxisName { get; }
        // NaN means automatic; the value found is readable after the next layout or RecalculateAxesScale.
        public double Minimum { get => double.IsNaN(min) ? calcMin : min; set { min = calcMin = value; Area.Chart?.Touch(); } }
        public double Maximum { get => double.IsNaN(max) ? calcMax : max; set { max = calcMax = value; Area.Chart?.Touch(); } }
        // Held: the program sets Interval and IntervalOffset only to 0 (automatic) and
        // IsStartedFromZero only to true.
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public string Title { get; set; } = "";
        public Color TitleForeColor { get; set; } = Color.Black;
        internal readonly Font TitleFont = new Font("Microsoft Sans Serif", 8f);
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

        internal bool Vertical => AxisName == AxisName.Y || AxisName == AxisName.Y2;
        bool IsDate => !Vertical && Area.SeriesIn.Any(s => s.XValueType == ChartValueType.DateTime);

        /// <summary>Full range: the limits set, else the data's; an automatic Y range includes 0 and its ends are rounded out to a tidy step.</summary>
        internal void GetRange(out double a, out double b)
        {
            a = min; b = max;
            if (double.IsNaN(a) || double.IsNaN(b))
            {
                double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
                foreach (var s in Area.SeriesIn)
                    foreach (var p in s.Points)
                    {
                        double v = Vertical ? p.YValues[0] : p.XValue;
                        if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                        if (v < lo) lo = v;
                        if (v > hi) hi = v;
                    }
                if (lo > hi) { lo = !double.IsNaN(a) ? a : !double.IsNaN(b) ? b - 1 : 0; hi = lo + 1; }
                if (hi <= lo) hi = lo + (IsDate ? 1.0 / 1440 : 1);
                if (Vertical)
                {
                    // Zero is always included, as if IsStartedFromZero were true even when it is
                    // false. MSChart includes it only when that property is true.
                    lo = Math.Min(lo, 0); hi = Math.Max(hi, 0);
                    double step = NiceStep((hi - lo) / 5);
                    lo = Math.Floor(lo / step) * step; hi = Math.Ceiling(hi / step) * step;
                }
                if (double.IsNaN(a)) a = lo;
                if (double.IsNaN(b)) b = hi;
            }
            if (!(b > a)) b = a + 1;
        }

        /// <summary>Visible range: the zoomed view, else the full range.</summary>
        internal void GetView(out double a, out double b)
        {
            if (ScaleView.IsZoomed) { a = ScaleView.Position; b = a + ScaleView.Size; }
            else GetRange(out a, out b);
        }

        internal void Recalculate() { GetRange(out calcMin, out calcMax); GetView(out viewMin, out viewMax); }

        // Pixel of a value in the last layout (view as computed then); used while drawing.
        internal double Px(double v)
        {
            var r = Area.PlotRect;
            double f = (v - viewMin) / (viewMax - viewMin);
            return Vertical ? r.Bottom - f * r.Height : r.Left + f * r.Width;
        }

        public double PixelPositionToValue(double position)
        {
            Area.Chart?.EnsureLayout();
            GetView(out double a, out double b);
            var r = Area.PlotRect;
            double f = Vertical ? (r.Bottom - position) / r.Height : (position - r.Left) / r.Width;
            return a + f * (b - a);
        }

        internal static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 2.5 ? 2.5 : n <= 5 ? 5 : 10) * mag;
        }

        static readonly double[] TimeSteps = { 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400 };

        /// <summary>Label values and texts over the current view, about one per 40 px (Y) or 110 px (X).</summary>
        internal List<KeyValuePair<double, string>> MakeLabels(float length)
        {
            var list = new List<KeyValuePair<double, string>>();
            double a = viewMin, b = viewMax;
            bool date = IsDate;
            double raw = (b - a) / Math.Max(2, (int)(length / (Vertical ? 40 : 110)));
            double step = !date ? NiceStep(raw) : (TimeSteps.FirstOrDefault(x => x >= raw * 86400) is double ts && ts > 0 ? ts / 86400 : NiceStep(raw));
            // Numbers are aligned on multiples of the step; times on the axis start, taken up to a
            // whole second (or millisecond), so elapsed-time labels read 0, 30, 60...
            double origin = !date ? 0 : calcMin;
            if (date) { double u = step * 86400 >= 1 ? 86400 : 86400000; origin = Math.Ceiling(origin * u - 1e-6) / u; }
            double first = origin + Math.Ceiling((a - origin) / step - 1e-9) * step;
            for (int k = 0; k < 200; k++)
            {
                double v = first + k * step;
                if (v > b + step * 1e-9) break;
                if (Math.Abs(v) < step * 1e-9) v = 0;
                list.Add(new KeyValuePair<double, string>(v, FormatLabel(v, date)));
            }
            return list;
        }

        string FormatLabel(double v, bool date)
        {
            // The program sets "HH:mm:ss.fff" on the X axes and "0.0" to "0.0000" on the Y axes;
            // a Y axis shows unformatted numbers until then.
            string fmt = LabelStyle.Format, text;
            if (date && v > -657435 && v < 2958466) text = DateTime.FromOADate(v).ToString(fmt);
            else if (fmt.Length == 0) text = Math.Round(v, 10).ToString();
            else text = v.ToString(fmt);
            return Area.Chart == null ? text : Area.Chart.FormatLabel(v, date ? ChartValueType.DateTime : ChartValueType.Double, text);
        }
    }

    /// <summary>The zoomed part of an axis: Position and Size, NaN when not zoomed.</summary>
    public class AxisScaleView
    {
        readonly Axis axis;
        double pos = double.NaN, size = double.NaN;
        internal AxisScaleView(Axis a) { axis = a; }

        /// <summary>
        /// Position can only be read here and Size is internal, whereas both can be set in MSChart.
        /// </summary>
        public double Position => pos;
        internal double Size => size;
        public double MinSize { get; set; } = double.NaN;
        public double SmallScrollSize { get; set; } = double.NaN;
        public double SmallScrollMinSize { get; set; } = 1;
        public bool Zoomable { get; set; } = true;
        public bool IsZoomed => !double.IsNaN(pos) && !double.IsNaN(size) && size > 0;
        public double ViewMinimum { get { axis.GetView(out double a, out _); return a; } }
        public double ViewMaximum { get { axis.GetView(out _, out double b); return b; } }

        internal void Zoom(double viewStart, double viewEnd)
        {
            if (viewEnd < viewStart) { var t = viewStart; viewStart = viewEnd; viewEnd = t; }
            if (!double.IsNaN(MinSize) && viewEnd - viewStart < MinSize) viewEnd = viewStart + MinSize;
            pos = viewStart; size = viewEnd - viewStart;
            axis.Area.Chart?.Touch();
        }

        /// <summary>Shows the whole axis again; the program only resets every zoom (0).</summary>
        public void ZoomReset(int numberOfViews)
        {
            // numberOfViews is ignored and every zoom is dropped. MSChart undoes only that many
            // saved views, and all of them for 0.
            pos = size = double.NaN;
            axis.Area.Chart?.Touch();
        }

        /// <summary>Moves a zoomed view to start at newPosition, kept inside the axis range.</summary>
        public void Scroll(double newPosition)
        {
            if (!IsZoomed || double.IsNaN(newPosition)) return;
            axis.GetRange(out double a, out double b);
            pos = Math.Max(a, Math.Min(newPosition, b - size));
            axis.Area.Chart?.Touch();
        }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; } = true;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
        internal readonly Font Font = new Font("Microsoft Sans Serif", 8f);
        /// <summary>
        /// Labels are placed without this offset here. In MSChart it shifts them along the axis.
        /// </summary>
        public double IntervalOffset { get; set; }
    }

    /// <summary>Grid line settings; the major grid is drawn at the label positions.</summary>
    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
        /// <summary>
        /// This stub places grid lines at the labels whatever these hold. In MSChart they set the
        /// spacing of the grid.
        /// </summary>
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
        public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;
    }

    public class TickMark : Grid { }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public double Interval { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Red;
    }

    /// <summary>Position in percent of the parent. The program always hands areas back to Auto, so the
    /// chart places them and writes the computed place back.</summary>
    public class ElementPosition
    {
        float x, y, w, h;
        internal ElementPosition() { Auto = true; }
        public ElementPosition(float x, float y, float width, float height) { this.x = x; this.y = y; w = width; h = height; }

        public bool Auto { get; set; }
        public RectangleF ToRectangleF() => new RectangleF(x, y, w, h);

        internal void SetAuto(RectangleF percent) { x = percent.X; y = percent.Y; w = percent.Width; h = percent.Height; }
    }
}
