using System.Collections.Generic;
using System.Drawing;

namespace RenroZa
{
    /// <summary>
    /// The view numbers of the dashboard and the default series colour of each sensor number.
    /// </summary>
    public static class Utils
    {
        public const int nSelectedDashBoard = 0;
        public const int nSelectedReadings = 1;
        public const int nSelectedTesting = 2;
        public const int nSelectedTests = 3;
        public const int nSelectedConnectedSensors = 4;
        public const int nSelectedPlantView = 5;
        public const int nSelectedAlarms = 6;

        /// <summary>
        /// The view shown now: one of the nSelected numbers above.
        /// </summary>
        public static int nSelected = nSelectedDashBoard;

        private static readonly Color[] palette =
        {
            Color.DodgerBlue, Color.Orange, Color.LimeGreen, Color.Red, Color.MediumPurple,
            Color.Gold, Color.DeepPink, Color.Turquoise, Color.Chocolate, Color.YellowGreen,
            Color.SlateBlue, Color.Tomato, Color.Aqua, Color.Violet, Color.Khaki, Color.SpringGreen
        };

        /// <summary>
        /// Wireless sensors are numbered 1..128 and BLE sensors from 1001 on.
        /// </summary>
        public static readonly Dictionary<int, Color> dColors = BuildColors();

        private static Dictionary<int, Color> BuildColors()
        {
            var colors = new Dictionary<int, Color>();
            for (int n = 1; n <= 128; n++)
            {
                colors[n] = palette[(n - 1) % palette.Length];
                colors[1000 + n] = palette[(n + 7) % palette.Length];
            }
            return colors;
        }
    }
}
