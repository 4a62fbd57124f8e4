// Stand-in for MSChart (System.Windows.Forms.DataVisualization.Charting): Mono's assembly is an empty shell.
// Series, data points and the point collection.
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>One plotted line; ChartArea names the area it is drawn in.</summary>
    public class Series : ChartNamedElement
    {
        Color color = Color.Empty;
        bool enabled = true, inLegend = true;
        string area = "";

        public Series() { Points = new DataPointCollection(this); }

        public DataPointCollection Points { get; }
        public Color Color { get => color; set { color = value; Chart?.Touch(); } }
        public bool Enabled { get => enabled; set { enabled = value; Chart?.Touch(); } }
        public bool IsVisibleInLegend { get => inLegend; set { inLegend = value; Chart?.Touch(); } }
        public string ChartArea { get => area; set { area = value; Chart?.Touch(); } }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
    }

    /// <summary>Label-overlap settings (held; labels are not drawn on points).</summary>
    public class SmartLabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>One X value with its Y value (YValues holds just that one); a NaN Y breaks the line.</summary>
    public class DataPoint
    {
        internal Series Series;
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public double XValue { get; }
        public double[] YValues { get; }
    }

    /// <summary>The points of a series; DateTime X values are stored as OLE-automation dates.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal int Suspended;
        internal DataPointCollection(Series s) { series = s; }

        static double ToDouble(object v) => v is DateTime dt ? dt.ToOADate() : Convert.ToDouble(v);

        public int AddXY(object xValue, object yValue)
        {
            var p = new DataPoint(ToDouble(xValue), ToDouble(yValue));
            Add(p);
            return Count - 1;
        }

        /// <summary>Replaces the points with pairs taken from the two lists (the program's are of equal length).</summary>
        public void DataBindXY(IEnumerable xValue, IEnumerable yValue)
        {
            Clear();
            var ys = yValue.GetEnumerator();
            foreach (object x in xValue)
            {
                ys.MoveNext();
                Add(new DataPoint(ToDouble(x), ToDouble(ys.Current)));
            }
        }

        public void SuspendUpdates() { Suspended++; }
        public void ResumeUpdates() { if (Suspended > 0) Suspended--; series.Chart?.Touch(); }

        protected override void InsertItem(int index, DataPoint item) { item.Series = series; base.InsertItem(index, item); series.Chart?.Touch(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Chart?.Touch(); }
        protected override void ClearItems() { base.ClearItems(); series.Chart?.Touch(); }
    }
}
