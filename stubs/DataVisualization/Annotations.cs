// Stand-in for MSChart (System.Windows.Forms.DataVisualization.Charting): Mono's assembly is an empty shell.
// Annotations placed in axis values: text boxes, callouts and lines.
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Base annotation: position X/Y (and Width/Height) in the values of AxisX/AxisY, or an anchor (AnchorX/AnchorY or a data point).</summary>
    public abstract class Annotation : ChartNamedElement
    {
        internal DataPoint AnchorDataPoint2;
        internal RectangleF Bounds;
        internal bool Shown;

        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public double X { get; set; } = double.NaN;
        public double Y { get; set; } = double.NaN;
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public double AnchorX { get; set; } = double.NaN;
        public double AnchorY { get; set; } = double.NaN;
        public DataPoint AnchorDataPoint { get; set; }
        public bool IsSizeAlwaysRelative { get; set; } = true;
        public bool IsSelected { get; set; }
        public bool AllowSelecting { get; set; }
        public bool AllowMoving { get; set; }
        public bool AllowAnchorMoving { get; set; }
        public string ClipToChartArea { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Empty;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1; // held: set only on a HorizontalLineAnnotation, which is never added
        internal readonly Font Font = new Font("Microsoft Sans Serif", 8f);
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();

        public void SetAnchor(DataPoint dataPoint) { AnchorDataPoint = dataPoint; AnchorDataPoint2 = null; }
        public void SetAnchor(DataPoint dataPoint1, DataPoint dataPoint2) { AnchorDataPoint = dataPoint1; AnchorDataPoint2 = dataPoint2; }

        /// <summary>Moves the annotation to the end of its chart's list, so it is drawn last.</summary>
        public void BringToFront()
        {
            var c = Chart?.Annotations;
            if (c != null && c.Remove(this)) c.Add(this);
        }

        ChartArea PointArea => AnchorDataPoint?.Series?.Chart?.ChartAreas.FindByName(AnchorDataPoint.Series.ChartArea);
        internal Axis AX => AxisX ?? PointArea?.AxisX;
        internal Axis AY => AxisY ?? PointArea?.AxisY;
        internal double AnchorXValue => !double.IsNaN(AnchorX) ? AnchorX : AnchorDataPoint?.XValue ?? double.NaN;
        internal double AnchorYValue => !double.IsNaN(AnchorY) ? AnchorY : AnchorDataPoint?.YValues[0] ?? double.NaN;

        internal PointF AnchorPixel()
        {
            if (AX == null || AY == null) return new PointF(float.NaN, float.NaN);
            return new PointF((float)AX.Px(AnchorXValue), (float)AY.Px(AnchorYValue));
        }

        internal void Paint(Chart c, Graphics g)
        {
            Shown = false;
            if (AX == null || AY == null || !AX.Area.Visible) return;
            // As in the original, an annotation whose anchor is out of view is not shown.
            var ap = AnchorPixel();
            var pr = RectangleF.Inflate(AX.Area.PlotRect, 1, 1);
            if (ap.X < pr.Left || ap.X > pr.Right || ap.Y < pr.Top || ap.Y > pr.Bottom) return;
            var st = g.Save();
            var clip = string.IsNullOrEmpty(ClipToChartArea) ? null : c.ChartAreas.FindByName(ClipToChartArea);
            if (clip != null) g.SetClip(clip.PlotRect);
            Shown = Draw(g);
            g.Restore(st);
            if (IsSelected && Shown)
                foreach (var p in new[] { Bounds.Location, new PointF(Bounds.Right, Bounds.Top), new PointF(Bounds.Left, Bounds.Bottom), new PointF(Bounds.Right, Bounds.Bottom) })
                {
                    g.FillRectangle(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
                    g.DrawRectangle(Pens.Black, p.X - 3, p.Y - 3, 6, 6);
                }
        }

        internal abstract bool Draw(Graphics g);
        internal virtual bool Contains(PointF p) => Shown && Bounds.Contains(p);
    }

    /// <summary>Text box; placed at X/Y (top-left) or just above its anchor.</summary>
    public class TextAnnotation : Annotation
    {
        public string Text { get; set; } = "";

        internal override bool Draw(Graphics g)
        {
            SizeF ts = g.MeasureString(Text ?? "", Font);
            // The box is always sized to the measured text plus padding. Width and Height are
            // never read here, whereas MSChart uses them when they are set.
            float w = ts.Width + 8, h = ts.Height + 6;
            PointF a = AnchorPixel();
            bool callout = this is CalloutAnnotation;
            if (!double.IsNaN(X) && !double.IsNaN(Y)) Bounds = new RectangleF((float)AX.Px(X), (float)AY.Px(Y), w, h);
            else if (float.IsNaN(a.X) || float.IsNaN(a.Y)) return false;
            else Bounds = callout ? new RectangleF(a.X + 15, a.Y - 15 - h, w, h) : new RectangleF(a.X - w / 2, a.Y - h, w, h);
            var b = Bounds;
            if (BackColor.A > 0) using (var br = new SolidBrush(BackColor)) g.FillRectangle(br, b);
            using (var pen = new Pen(LineColor))
            {
                if (callout) g.DrawLine(pen, b.Left, b.Bottom, b.Right, b.Bottom);
                else g.DrawRectangle(pen, b.X, b.Y, b.Width, b.Height);
                if (callout && !float.IsNaN(a.X) && !float.IsNaN(a.Y)) g.DrawLine(pen, a, new PointF(a.X < b.Left + b.Width / 2 ? b.Left : b.Right, b.Bottom));
            }
            using (var br = new SolidBrush(ForeColor)) g.DrawString(Text ?? "", Font, br, b.X + 4, b.Y + 3);
            return true;
        }
    }

    public class RectangleAnnotation : TextAnnotation { }

    /// <summary>Underlined text offset from its anchor with a line pointing to it (the Borderline style).</summary>
    public class CalloutAnnotation : TextAnnotation
    {
        /// <summary>
        /// Held but never read: every callout is drawn in the Borderline style, whatever style is
        /// set, unlike MSChart.
        /// </summary>
        public CalloutStyle CalloutStyle { get; set; }
    }

    /// <summary>Straight line: between two anchored points, or from X/Y (or the anchor) over Width/Height.</summary>
    public class LineAnnotation : Annotation
    {
        PointF p0, p1;
        public LineAnchorCapStyle StartCap { get; set; } = LineAnchorCapStyle.None;
        public LineAnchorCapStyle EndCap { get; set; } = LineAnchorCapStyle.None;
        public bool IsInfinitive { get; set; }

        internal bool Ends(out PointF a, out PointF b)
        {
            if (AnchorDataPoint2 != null)
            {
                a = AnchorPixel();
                b = new PointF((float)AX.Px(AnchorDataPoint2.XValue), (float)AY.Px(AnchorDataPoint2.YValues[0]));
            }
            else
            {
                double x = !double.IsNaN(X) ? X : AnchorXValue, y = !double.IsNaN(Y) ? Y : AnchorYValue;
                double w = double.IsNaN(Width) ? 0 : Width, h = double.IsNaN(Height) ? 0 : Height;
                a = new PointF((float)AX.Px(x), (float)AY.Px(y));
                b = new PointF((float)AX.Px(x + w), (float)AY.Px(y + h));
            }
            return !(float.IsNaN(a.X) || float.IsNaN(a.Y) || float.IsNaN(b.X) || float.IsNaN(b.Y));
        }

        /// <summary>
        /// IsInfinitive is ignored here: the line stops at its two ends, whereas MSChart extends it
        /// across the whole plot area.
        /// </summary>
        internal override bool Draw(Graphics g)
        {
            if (!Ends(out p0, out p1)) return false;
            Bounds = RectangleF.FromLTRB(Math.Min(p0.X, p1.X), Math.Min(p0.Y, p1.Y), Math.Max(p0.X, p1.X), Math.Max(p0.Y, p1.Y));
            using (var pen = new Pen(LineColor)) g.DrawLine(pen, p0, p1);
            using (var br = new SolidBrush(LineColor))
            {
                if (StartCap == LineAnchorCapStyle.Arrow) Arrow(g, br, p0, p1);
                if (EndCap == LineAnchorCapStyle.Arrow) Arrow(g, br, p1, p0);
            }
            return true;
        }

        static void Arrow(Graphics g, Brush br, PointF tip, PointF from)
        {
            float dx = tip.X - from.X, dy = tip.Y - from.Y, len = (float)Math.Sqrt(dx * dx + dy * dy);
            if (len < 1) return;
            dx /= len; dy /= len;
            float bx = tip.X - dx * 9, by = tip.Y - dy * 9;
            g.FillPolygon(br, new[] { tip, new PointF(bx - dy * 4, by + dx * 4), new PointF(bx + dy * 4, by - dx * 4) });
        }

        internal override bool Contains(PointF p)
        {
            float dx = p1.X - p0.X, dy = p1.Y - p0.Y, l2 = dx * dx + dy * dy;
            float t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - p0.X) * dx + (p.Y - p0.Y) * dy) / l2));
            float ex = p0.X + t * dx - p.X, ey = p0.Y + t * dy - p.Y;
            return Shown && ex * ex + ey * ey <= 16;
        }
    }

    /// <summary>Named by the program, which never adds one to a chart (its UCGraph.AddAnnotation has no caller).</summary>
    public class HorizontalLineAnnotation : LineAnnotation { }
}
