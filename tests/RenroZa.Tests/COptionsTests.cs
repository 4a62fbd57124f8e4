using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RenroZa.Tests
{
    public class COptionsTests
    {
        private static readonly string StartUpFile = Path.Combine(Application.StartupPath, "StartUp.xml");

        [Fact]
        public void SavedOptionsAreAppliedAndLoadedBack()
        {
            var options = new StartUpOtions { PressureUnits = 1, TemperatureUnits = 1, ScanningRate = (int)EScaneRate.scan10s, PressureFormats = 2, CSVDelimiter = 1, bUseBluetooth = false, HighPressureAlarm = 7.5 };
            try
            {
                COptions.Save(options);

                Assert.Equal("psi", COptions.PressureUnits);
                Assert.Equal("ºF", COptions.TemperatureUnits);
                Assert.Equal(10000.0, COptions.PressureIntervalToMs);
                Assert.False(COptions.bUseBluetooth);
                var loaded = COptions.Load();
                Assert.Equal(1, loaded.PressureUnits);
                Assert.Equal((int)EScaneRate.scan10s, loaded.ScanningRate);
                Assert.Equal(2, loaded.PressureFormats);
                Assert.Equal(1, loaded.CSVDelimiter);
                Assert.Equal(7.5, loaded.HighPressureAlarm);
                Assert.False(loaded.bUseBluetooth);
            }
            finally
            {
                File.Delete(StartUpFile);
            }
        }

        [Fact]
        public void MissingOrBrokenFileGivesDefaults()
        {
            File.Delete(StartUpFile);
            var missing = COptions.Load();
            Assert.Equal(0, missing.PressureUnits);
            Assert.True(missing.bUseWireless);
            try
            {
                File.WriteAllText(StartUpFile, "<StartUpOtions><PressureUnits>not a number");
                var broken = COptions.Load();
                Assert.Equal(0, broken.PressureUnits);
                Assert.Equal(3, broken.PressureFormats);
            }
            finally
            {
                File.Delete(StartUpFile);
            }
        }
    }
}
