using System.Collections.Generic;

namespace RenroZa
{
    /// <summary>
    /// A saved plant view (XML): its arrows, sensor tiles and the path of its background image.
    /// </summary>
    public class CPlantView
    {
        public List<LineXML> Lines { get; set; } = new List<LineXML>();
        public List<SensorXML> Sensors { get; set; } = new List<SensorXML>();
        public string BackgroundImage { get; set; }
    }
}
