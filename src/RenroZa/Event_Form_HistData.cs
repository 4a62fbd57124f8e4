using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;
using System.Drawing.Printing;
using System.Xml.Serialization;
using StandardFormsCollection;
using QuarovanWireless;


namespace RenroZa
{
}
