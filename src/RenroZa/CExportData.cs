/*
 * Plain record for one exported reading, holding every field as a string with no parsing or
 * validation.
 */
namespace RenroZa
{
    public class CExportData
    {
        public string TimeStamp { get; set; }
        public string SensorName { get; set; }
        public string SensorSerialCode { get; set; }
        public string Value { get; set; }
        public string Max { get; set; }
        public string Min { get; set; }
        public string Units { get; set; }

        public CExportData() { }
        /// <summary>
        /// Parameters with pressure names fill the generic Value, Max, Min and Units properties.
        /// The timestamp is passed last even though it is the first property.
        /// </summary>
        public CExportData(string l_SensorName, string l_SensorSerialCode, string l_Pressure, string l_PressureMax, string l_PressureMin, string l_PressureUnits, string l_TimeStamp)
        {
            SensorName = l_SensorName;
            SensorSerialCode = l_SensorSerialCode;
            Value = l_Pressure;
            Max = l_PressureMax;
            Min = l_PressureMin;
            Units = l_PressureUnits;
            TimeStamp = l_TimeStamp;
        }
    }
}
