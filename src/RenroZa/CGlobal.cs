/*
 * Holds the program's run-time settings as static properties of COptions, and loads and saves them
 * as StartUp.xml in the application folder. StartUpOtions is the stored form, made of numeric
 * codes and flags. Its constructor fills in defaults, so an XML file that lacks some elements
 * keeps those defaults. Load reads the file or falls back to a fresh default object, but changes
 * nothing by itself; the result only takes effect through SetOptions, which copies the values into
 * COptions and turns unit codes into unit text. Save writes the file and then calls SetOptions, so
 * afterwards the static settings and the file agree. The format helpers turn stored codes into
 * .NET format strings when they are needed.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RenroZa
{
    /// <summary>
    /// Shared by the whole program with no locking. Every value stays at its type default (0, false
    /// or null) until SetOptions runs.
    /// </summary>
    public static class COptions
    {
        public static bool bTest { get; set; }
        public static int SensorVariables { get; set; }
        /// <summary>
        /// Holds unit text, not a code. SetOptions sets it from StartUpOtions.PressureUnits.
        /// </summary>
        public static string PressureUnits { get; set; }
        public static int PressureType { get; set; }

        public static int PressureFormats { get; set; }

        public static int XAxis { get; set; }
        /// <summary>
        /// Maps XAxis to a custom DateTime format string for the time axis. Codes 0 and 1 show only
        /// seconds or only minutes. Code 3, and any unknown code, give day, month, two-digit year
        /// and time. In custom formats '/' is replaced by the current culture's date separator.
        /// </summary>
        public static string XAxisFormat()
        {
            switch (XAxis)
            {
                case 0: return "ss";
                case 1: return "mm";
                case 2: return "HH:mm:ss";
                case 3: return "ddMMyy/HH:mm:ss";
                default: return "ddMMyy/HH:mm:ss";
            }
        }
        public static int Scanning { get; set; }
        public static int ScanningRate { get; set; }

        public static string TemperatureUnits { get; set; }

        public static string VUnits { get; set; }
        public static string IUnits { get; set; }
        public static string AcUnits { get; set; }
        public static int CSVDelimiter { get; set; }
        public static int TemperatureFormats { get; set; }
        public static double PressureInterval { get; set; }
        /// <summary>
        /// Converts the ScanningRate code to a sample period in milliseconds. For example, scan10s
        /// gives 10000.0 and scan15m gives 15 × 60000 = 900000.0. A code that matches no listed
        /// rate gives 1000, the same as one second.
        /// </summary>
        public static double PressureIntervalToMs {
            get
            {
                if (ScanningRate == (int)EScaneRate.scan50ms) return 50.0;
                if (ScanningRate == (int)EScaneRate.scan500ms) return 500.0;
                if (ScanningRate == (int)EScaneRate.scan1s) return 1000.0;
                if (ScanningRate == (int)EScaneRate.scan10s) return 10000.0;
                if (ScanningRate == (int)EScaneRate.scan1m) return 60000.0;
                if (ScanningRate == (int)EScaneRate.scan15m) return 900000.0;
                if (ScanningRate == (int)EScaneRate.scan1h) return 3600000.0;
                return 1000;
            }
        }
        public static double TemperatureInterval { get; set; }
        public static double HighPressureAlarm { get; set; }
        public static double LowPressureAlarm { get; set; }
        public static bool EnableSound { get; set; }
        public static double AlarmTime { get; set; }
        public static bool bTimeZero { get; set; }
        public static bool bAutoSaveCSV { get; set; }
        public static bool bHideMaxMin { get; set; }
        public static bool bUseWireless { get; set; }
        public static bool bUseBluetooth { get; set; }
        public static bool bSaveBeforeRecord { get; set; }
        public static bool Alarm { get; set; }
        public static int AlarmType { get; set; }
        public static bool bAlarmDelay { get; set; }
        public static bool bUseScheduler { get; set; }
        public static bool bTrigger { get; set; }
        public static int AlarmDelay { get; set; }
        public static int TriggerOffset { get; set; }
        public static bool bFilter { get; set; }
        public static int FilterN { get; set; }
        public static int FilterT { get; set; }
        public static int FilterNMoving { get; set; }
        public static int FilterType { get; set; }

        /// <summary>
        /// Returns a format string with PressureFormats + 1 decimals. Code 1 gives "0.00", so
        /// 12.3456 prints as "12.35". Codes outside 0 to 3 keep the starting value, which has four
        /// decimals.
        /// </summary>
        public static string GetPressureFormat()
        {
            string sFmt = "0.0000";


            if (COptions.PressureFormats == 0)
            {
                sFmt = "0.0";
            }
            else if (COptions.PressureFormats == 1)
            {
                sFmt = "0.00";
            }
            else if (COptions.PressureFormats == 2)
            {
                sFmt = "0.000";
            }
            else if (COptions.PressureFormats == 3)
            {
                sFmt = "0.0000";
            }

            return sFmt;
                
          
        }
        /// <summary>
        /// Uses the same mapping as GetPressureFormat, read from TemperatureFormats. The
        /// StartUpOtions default of 1 shows two decimals.
        /// </summary>
        public static string GetTempFormat()
        {
            string sFmt = "0.0000";
            if (COptions.TemperatureFormats == 0)
            {
                sFmt = "0.0";
            }
            else if (COptions.TemperatureFormats == 1)
            {
                sFmt = "0.00";
            }
            else if (COptions.TemperatureFormats == 2)
            {
                sFmt = "0.000";
            }
            else if (COptions.TemperatureFormats == 3)
            {
                sFmt = "0.0000";
            }

            return sFmt;
        }

        /// <summary>
        /// Writes options to StartUp.xml beside the executable, replacing any earlier file, and
        /// then applies them. A write failure throws before SetOptions runs, so COptions keeps its
        /// previous values.
        /// </summary>
        public static void Save(StartUpOtions options)
        {
            var sBaseDir = Application.StartupPath;
            string path = sBaseDir + "\\StartUp.xml";
            using (StreamWriter writeStream = new StreamWriter(path))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StartUpOtions));
                serializer.Serialize(writeStream, options);
                writeStream.Flush();
            }

            COptions.SetOptions(options);
        }

        /// <summary>
        /// Reads StartUp.xml back. If the file is absent, unreadable or not a valid StartUpOtions
        /// document, the exception is swallowed and a default-filled object is returned. The result
        /// must still be passed to SetOptions to take effect.
        /// </summary>
        public static StartUpOtions Load()
        {
            var sBaseDir = Application.StartupPath;
            string path = sBaseDir + "\\StartUp.xml";
            try
            {

                using (FileStream readStream = File.OpenRead(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(StartUpOtions));
                    var options = serializer.Deserialize(readStream) as StartUpOtions;
                    return options;
                }
            }
            catch
            {

            }
            return new StartUpOtions();

        }

        /// <summary>
        /// Copies a StartUpOtions into COptions. Unit codes become display text here. Format, axis
        /// and scanning codes stay numeric and are decoded later by the helpers above. Alarm,
        /// bAutoSaveCSV and bSaveBeforeRecord are set to false whatever the stored values are.
        /// </summary>
        public static void SetOptions(StartUpOtions startUp)
        {
            COptions.FilterType = startUp.FilterType;
            COptions.SensorVariables = startUp.SensorVariables;
            // Codes 0 to 3 pick bar, psi, mbar or kPa. Any other value, including a negative one,
            // gives MPa.
            if (startUp.PressureUnits == 0)
            {
                COptions.PressureUnits = "bar";
            }
            else if (startUp.PressureUnits == 1)
            {
                COptions.PressureUnits = "psi";
            }
            else if (startUp.PressureUnits == 2)
            {
                COptions.PressureUnits = "mbar";
            }
            else if (startUp.PressureUnits == 3)
            {
                COptions.PressureUnits = "kPa";
            }
            else
            {
                COptions.PressureUnits = "MPa";
            }

            COptions.PressureType = startUp.PressureType;
            COptions.PressureFormats = startUp.PressureFormats;
            COptions.XAxis = startUp.XAxis;
            COptions.Scanning = startUp.Scanning;
            COptions.ScanningRate = startUp.ScanningRate;

            if (startUp.TemperatureUnits == 0)
            {
                COptions.TemperatureUnits = "ºC";
            }
            else
            {
                COptions.TemperatureUnits = "ºF";
            }

            if (startUp.VUnits == 0)
            {
                COptions.VUnits = "V";
            }
            else
            {
                COptions.VUnits = "mV";
            }

            if (startUp.IUnits == 0)
            {
                COptions.IUnits = "A";
            }
            else
            {
                COptions.IUnits = "mA";
            }

            if (startUp.AcUnits == 0)
            {
                COptions.AcUnits = "Vac";
            }
            else
            {
                COptions.AcUnits = "mVac";
            }

            COptions.CSVDelimiter = startUp.CSVDelimiter;

            COptions.TemperatureFormats = startUp.TemperatureFormats;
            COptions.PressureInterval = startUp.PressureInterval;
            COptions.TemperatureInterval = startUp.TemperatureInterval;
            COptions.HighPressureAlarm = startUp.HighPressureAlarm;
            COptions.LowPressureAlarm = startUp.LowPressureAlarm;
            COptions.EnableSound = startUp.EnableSound;
            COptions.AlarmTime = startUp.AlarmTime;
            COptions.bTimeZero = startUp.bTimeZero;
            COptions.bAutoSaveCSV = false;
            COptions.bHideMaxMin = startUp.bHideMaxMin;
            COptions.bUseWireless = startUp.bUseWireless;
            COptions.bUseBluetooth = startUp.bUseBluetooth;
            COptions.bSaveBeforeRecord = false;
            COptions.Alarm = false;
            COptions.AlarmType = startUp.AlarmType;
            COptions.AlarmDelay = startUp.AlarmDelay;
            COptions.TriggerOffset = startUp.TriggerOffset;
            COptions.bAlarmDelay = startUp.bAlarmDelay;
            COptions.bUseScheduler = startUp.bUseScheduler;
            COptions.bTrigger = startUp.bTrigger;

            COptions.bFilter = startUp.bFilter;
            COptions.FilterN = startUp.FilterN;
            COptions.FilterNMoving = startUp.FilterNMoving;
            COptions.FilterT = startUp.FilterT;
        }



    }

    /// <summary>
    /// Holds the path of the default HTML template, built from the executable's folder when the
    /// object is created.
    /// </summary>
    public class DefaultTemplateConfig
    {
        public string DefaultTemplate { get; set; }

        public DefaultTemplateConfig()
        {
            DefaultTemplate = Application.StartupPath + "\\Templates\\DefaultTemplate.html";
        }


    }

    /// <summary>
    /// The stored form of the settings, written and read by XmlSerializer. XmlSerializer needs the
    /// public parameterless constructor and public read-write properties. Units, formats and axis
    /// are kept as numeric codes that SetOptions decodes.
    /// </summary>
    public class StartUpOtions
    {
        public int SensorVariables { get; set; }
        public int PressureUnits { get; set; }
        public int PressureType { get; set; }
        public int PressureFormats { get; set; }

        public int XAxis { get; set; }
        public int Scanning { get; set; }
        public int ScanningRate { get; set; }
        public int TemperatureUnits { get; set; }
        public int AcUnits { get; set; }
        public int VUnits { get; set; }
        public int IUnits { get; set; }
        public int CSVDelimiter { get; set; }
        public int TemperatureFormats { get; set; }
        public double PressureInterval { get; set; }
        public double TemperatureInterval { get; set; }
        public bool Alarm { get; set; }
        public int AlarmType { get; set; }
        public double HighPressureAlarm { get; set; }
        public double LowPressureAlarm { get; set; }
        public double AlarmTime { get; set; }
        public bool EnableSound { get; set; }
        public bool bTimeZero { get; set; }
        public bool bAutoSaveCSV { get; set; }
        public bool bHideMaxMin { get; set; }
        public bool bUseWireless { get; set; }
        public bool bUseBluetooth { get; set; }
        public bool bSaveBeforeRecord { get; set; }
        public bool bAlarmDelay { get; set; }
        public int AlarmDelay { get; set; }
        public int TriggerOffset { get; set; }
        public bool bUseScheduler { get; set; }
        public bool bTrigger { get; set; }
        public bool bFilter { get; set; }
        public int FilterN{ get; set; }
        public int FilterT{ get; set; }
        public int FilterType { get; set; }
        public int FilterNMoving { get; set; }

        /// <summary>
        /// Supplies the defaults for a first run or a failed Load. On deserialization XmlSerializer
        /// runs this constructor first and then sets only the elements present in the file, so any
        /// element a file lacks keeps the value set here.
        /// </summary>
        public StartUpOtions()
        {
            SensorVariables = 0;
            FilterType = 0;
            PressureUnits = 0; //bar
            // Stored as the integer value of the ESensorMode member.
            PressureType = (int)ESensorMode.ABS;
            ScanningRate = 0;
            Scanning = (int)EScaneRate.scan50ms;
            PressureFormats = 3;
            XAxis = 0;
            TemperatureUnits = 0;
            IUnits = 0;
            VUnits = 0;
            AcUnits = 0;
            CSVDelimiter = 0;
            AlarmType = 0;

            bTimeZero = false;
            TemperatureFormats = 1;
            PressureInterval = 50.0;
            TemperatureInterval = 50.0;
            bAlarmDelay = false;
            TriggerOffset = 5;
            AlarmDelay = 0;
            Alarm = false;
            AlarmTime = 5.0;
            // The alarm thresholds start far apart, at +10000 and -10000.
            HighPressureAlarm = 10000.0;
            LowPressureAlarm = -10000.0;
            EnableSound = false;
            bAutoSaveCSV = false;
            bHideMaxMin = false;
            bUseWireless = true;
            bUseBluetooth = true;
            bSaveBeforeRecord = false;
            bUseScheduler = false;
            bTrigger = false;
            
            bFilter = false;
            FilterN = 3;
            FilterNMoving = 10;
            FilterT = 2;


        }
    }
}
