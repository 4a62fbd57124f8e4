namespace RenroZa
{
    /// <summary>
    /// A plant-view arrow as stored in a layout file; Color is the ARGB value.
    /// </summary>
    public class LineXML
    {
        public int StartX { get; set; }
        public int StartY { get; set; }
        public int EndX { get; set; }
        public int EndY { get; set; }
        public int Color { get; set; }
    }
}
