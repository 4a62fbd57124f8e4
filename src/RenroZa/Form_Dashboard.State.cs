/*
 * Holds the dashboard's program-wide state as static fields of the partial Form_Dashboard class:
 * run and pause counters, alarm and acknowledgement flags, test timing, zoom and axis flags,
 * sensor configuration, trigger table, current schedule and work mode. Because every field is
 * static, all form instances and all threads read and write the same values. The only lock object
 * provided is _lockerSch. The initial values shown are the starting state, for example eight for
 * nCountNoAlarm and ten for testDur.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using System.Xml.Serialization;


namespace RenroZa
{
    public partial class Form_Dashboard : Form
    {
        /// <summary>
        /// Explicit values 0 to 2 keep each mode's numeric value stable if it is stored or cast;
        /// Work_Mode starts as Normal.
        /// </summary>
        public enum WorkMode
        {
            Normal      = 0,            //普通模式
            MutiAreas   = 1,            //多区域模式
            Mode3D      = 2,
        }

        /// <summary>
        /// //运行计数
        /// </summary>

        public static int nRun = 0;
        public static int nPause = 0;
        public static bool InAlarm = false;
        public static bool Acked = false;
        public static int nCountNoAlarm = 8;
        public static bool TestLoaded = false;
        public static bool bSaved = false;
        public static bool bRun = false;
        public static Dictionary<string, double> dCalibrationVals = new Dictionary<string, double>();
        public static bool bTimeZero = false;
        /// <summary>
        /// Both timestamps take DateTime.Now when the static fields are initialised, not when a
        /// test starts.
        /// </summary>
        public static DateTime dtStartTest = DateTime.Now;
        public static DateTime dtEndTimedTest = DateTime.Now;
        public static bool bZoomIn = false;
        public static bool bZoomOut = false;
        public static bool bTimedTest = false;
        public static bool bFirst = false;
        public static bool bNewSchedule = true;
        public static bool bNewScheduleNow = false;
        public static bool bRecording = false;
        public static CSensorConfig SensorConfig = new CSensorConfig();
        public static int WinHeight = 0;
        public static bool bFirstAlarm = false;
        /// <summary>
        /// Null means no first-alarm time has been recorded yet.
        /// </summary>
        public static DateTime? dtFirstAlarm = null;
        public static bool bUsed = false;
        public static int testDur = 10;
        public static CAllTriggered triggerTable = new CAllTriggered();
        public static CTimed schCurrent = null;
        public static bool bIsReset = false;
        public static bool AxisAuto = false;

        public static WorkMode Work_Mode = WorkMode.Normal;

        /// <summary>
        /// The field is readonly, so the lock object cannot be swapped out between callers, and
        /// static, so one lock serves every instance.
        /// </summary>
        public static readonly object _lockerSch = new object();
        private static ManagementEventWatcher watchingObject = null;
        public static bool UsbChanged = false;
        public static bool CalculationChannelMode = false;
        public static bool CalculationSplitted = false;
        /// <summary>
        /// Starting at NaN marks that no earlier limit exists; any comparison with NaN is false, so
        /// this case has to be detected with double.IsNaN.
        /// </summary>
        public static double LastYMax = double.NaN;
        public static double LastYMin = double.NaN;

        public static Icon APP_ICON = null;

        public static FormNotice fInitForm = new FormNotice();
        public static bool UsingTest = false;
    }
}
