using System.Management;
using CsvHelper;
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;
using QuarovanWireless;
using StandardFormsCollection;
using System.Drawing.Printing;

namespace RenroZa
{
}
