// Stand-in for MSChart (System.Windows.Forms.DataVisualization.Charting): Mono's assembly is an empty shell.
// Named elements and their collections, legend, enums and event arguments.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisName { Y, X, X2, Y2 }
    /// <summary>
    /// SeriesChartType holds only FastLine here, while MSChart's enum lists many chart types, such
    /// as Line, Column and Pie.
    /// </summary>
    public enum SeriesChartType { FastLine }
    public enum ChartValueType { Double, DateTime, DateTimeOffset }
    public enum Docking { Top }
    public enum ChartImageFormat { Png }
    public enum LineAnchorCapStyle { None, Arrow }
    public enum CalloutStyle { Borderline }
    public enum DateTimeIntervalType { Auto }
    public enum ChartElementType { Nothing, AxisLabels, AxisTitle }

    /// <summary>Base of everything a chart holds by name.</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        internal Chart Chart;
    }

    /// <summary>Element list that can also be indexed by name; unnamed items get "Type1", "Type2"...</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal readonly Chart Chart;
        internal int Suspended;
        internal ChartNamedElementCollection(Chart chart) { Chart = chart; }

        public T this[string name] => FindByName(name) ?? throw new ArgumentException("No chart element named '" + name + "'.");
        internal T FindByName(string name) => this.FirstOrDefault(x => x.Name == name);
        public void SuspendUpdates() { Suspended++; }
        public void ResumeUpdates() { if (Suspended > 0) Suspended--; Chart.Touch(); }

        internal virtual void Attach(T item) { }
        /// <summary>
        /// A named item is inserted even when the collection already holds an item of that name,
        /// unlike MSChart, which throws an ArgumentException for a duplicate name.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                string prefix = typeof(T).Name;
                int n = 1;
                while (FindByName(prefix + n) != null) n++;
                item.Name = prefix + n;
            }
            item.Chart = Chart;
            Attach(item);
            base.InsertItem(index, item);
            Chart.Touch();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.Touch(); }
        protected override void ClearItems() { base.ClearItems(); Chart.Touch(); }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection(Chart c) : base(c) { } }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection(Chart c) : base(c) { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection(Chart c) : base(c) { } }
    public class AnnotationCollection : ChartNamedElementCollection<Annotation> { internal AnnotationCollection(Chart c) : base(c) { } }
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart c) : base(c) { }
        // A series without an area goes to the first one, as in the original.
        internal override void Attach(Series s)
        {
            if (string.IsNullOrEmpty(s.ChartArea) && Chart.ChartAreas.Count > 0) s.ChartArea = Chart.ChartAreas[0].Name;
        }
    }

    /// <summary>Chart title (held only; the program just clears them).</summary>
    public class Title : ChartNamedElement { }

    /// <summary>Legend listing the series, drawn as a row at the top of the chart.</summary>
    public class Legend : ChartNamedElement
    {
        /// <summary>
        /// Left unset, Docking is Top, the only member of the enum here, whereas a legend in
        /// MSChart docks to the right by default.
        /// </summary>
        public Docking Docking { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Black;
        internal readonly Font Font = new Font("Microsoft Sans Serif", 8f);
    }

    public class LegendCell
    {
        internal LegendCell(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class LegendCellCollection : Collection<LegendCell> { }

    /// <summary>One legend row: cell 0 is the series symbol, cell 1 its text.</summary>
    public class LegendItem
    {
        public string Name { get; set; }
        internal Color Color;
        public LegendCellCollection Cells { get; } = new LegendCellCollection();
        internal RectangleF Bounds;
    }

    public class LegendItemsCollection : Collection<LegendItem> { }

    public class CustomizeLegendEventArgs : EventArgs
    {
        internal CustomizeLegendEventArgs(LegendItemsCollection items) { LegendItems = items; }
        public LegendItemsCollection LegendItems { get; }
    }

    public class FormatNumberEventArgs : EventArgs
    {
        internal FormatNumberEventArgs(double value, ChartValueType valueType, string localizedValue, ChartElementType elementType)
        {
            Value = value; ValueType = valueType; LocalizedValue = localizedValue; ElementType = elementType;
        }
        public double Value { get; }
        public ChartValueType ValueType { get; }
        public string LocalizedValue { get; set; }
        public ChartElementType ElementType { get; }
    }

    public class ViewEventArgs : EventArgs
    {
        internal ViewEventArgs(Axis axis) { Axis = axis; }
        public Axis Axis { get; }
        public ChartArea ChartArea => Axis.Area;
    }

    public class ChartPaintEventArgs : EventArgs { }

    public class AnnotationPositionChangingEventArgs : EventArgs
    {
        public double NewAnchorLocationX { get; set; } = double.NaN;
    }

    /// <summary>What lies under a pixel of the chart.</summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public ChartArea ChartArea { get; internal set; }
        public Axis Axis { get; internal set; }
    }
}
