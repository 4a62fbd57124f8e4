using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RenroZa
{
    /// <summary>
    /// An arrow of the plant view, drawn from Start to End with the arrowhead at End.
    /// </summary>
    public class Line
    {
        private const int Tolerance = 6;
        private const float PenWidth = 4f;

        public Point Start { get; set; }
        public Point End { get; set; }
        public Color Color { get; set; }

        public Line(Point start, Point end, Color color)
        {
            Start = start;
            End = end;
            Color = color;
        }

        public bool IsPointNearStart(Point p) => Distance(p, Start) <= Tolerance;

        public bool IsPointNearEnd(Point p) => Distance(p, End) <= Tolerance;

        /// <summary>
        /// Distance from p to the segment (not the infinite line), so points past either end only
        /// count when they are near that end.
        /// </summary>
        public bool IsPointNearLine(Point p)
        {
            double dx = End.X - Start.X, dy = End.Y - Start.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - Start.X) * dx + (p.Y - Start.Y) * dy) / len2));
            double cx = Start.X + t * dx, cy = Start.Y + t * dy;
            return Math.Sqrt((p.X - cx) * (p.X - cx) + (p.Y - cy) * (p.Y - cy)) <= Tolerance;
        }

        public void MoveStart(Point delta) => Start = new Point(Start.X + delta.X, Start.Y + delta.Y);

        public void MoveEnd(Point delta) => End = new Point(End.X + delta.X, End.Y + delta.Y);

        public void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Color, PenWidth))
            using (AdjustableArrowCap cap = new AdjustableArrowCap(4, 4))
            {
                pen.CustomEndCap = cap;
                g.DrawLine(pen, Start, End);
            }
        }

        public void DrawSelectionHandles(Graphics g)
        {
            foreach (Point p in new[] { Start, End })
            {
                g.FillEllipse(Brushes.White, p.X - 4, p.Y - 4, 8, 8);
                g.DrawEllipse(Pens.Black, p.X - 4, p.Y - 4, 8, 8);
            }
        }

        private static double Distance(Point a, Point b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
    }
}
