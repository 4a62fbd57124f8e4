using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;
using System.Xml.Serialization;


namespace RenroZa
{
}
