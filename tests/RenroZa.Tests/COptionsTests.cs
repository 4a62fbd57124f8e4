/*
 * Writes malformed XML to StartUp.xml beside the executable and checks that COptions.Load still
 * returns options, with PressureUnits 0, PressureFormats 3 and bUseWireless on. The file is
 * deleted in finally even when an assert fails.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RenroZa.Tests
{
    public class COptionsTests
    {
        private static readonly string StartUpFile = Path.Combine(Application.StartupPath, "StartUp.xml");

        [Fact]
        public void BrokenFileGivesDefaults()
        {
            try
            {
                File.WriteAllText(StartUpFile, "<StartUpOtions><PressureUnits>not a number");
                var broken = COptions.Load();
                Assert.Equal(0, broken.PressureUnits);
                Assert.Equal(3, broken.PressureFormats);
                Assert.True(broken.bUseWireless);
            }
            finally
            {
                File.Delete(StartUpFile);
            }
        }
    }
}
