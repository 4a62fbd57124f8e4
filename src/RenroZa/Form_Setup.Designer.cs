using System.Management;
using CsvHelper;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;

namespace RenroZa
{
}
