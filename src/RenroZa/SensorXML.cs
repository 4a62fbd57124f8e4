namespace RenroZa
{
    /// <summary>
    /// A plant-view sensor tile as stored in a layout file: which sensor, and its place and size.
    /// </summary>
    public class SensorXML
    {
        public string SerialCode { get; set; }
        public string Name { get; set; }
        public string NewName { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
