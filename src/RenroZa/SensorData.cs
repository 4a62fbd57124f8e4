namespace RenroZa
{
    /// <summary>
    /// A sensor reading as text, keyed by SensorId, passed to LayeredCanvas.UpdateSensorValues.
    /// </summary>
    public class SensorData
    {
        public string Name { get; set; }
        public string SensorId { get; set; }
        public string Value { get; set; }
        public string Max { get; set; }
        public string Min { get; set; }
        public bool IsInAlarm { get; set; }
    }
}
