using System.Drawing;
using System.IO;
using System.Linq;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class PlantViewTests
    {
        [Fact]
        public void LayoutWithEachKindOfLayerSurvivesSerializeAndLoad()
        {
            var sensor = new CSensor(null, true, true, "Sensor 1", new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, 0)), 1, 0, MbProcess.SensorTypeWireless, "100234");
            using (var canvas = new LayeredCanvas())
            using (var loaded = new LayeredCanvas())
            using (var img = new Bitmap(8, 6))
            {
                img.SetPixel(2, 3, Color.Orange);
                canvas.AddImage(img, new Rectangle(5, 6, 70, 80));
                canvas.AddLabel("Hall 1\nline two", new Rectangle(100, 20, 120, 40));
                canvas.AddSensor(sensor, new Rectangle(200, 100, 120, 40));
                canvas.AddArrow(new Point(300, 300), new Point(400, 350));
                var tile = canvas.Layers.OfType<LayeredCanvas.SensorLayer>().Single();
                tile.AlarmBackColor = Color.Purple;
                tile.ShowMaxMin = false;
                canvas.MoveSelectedLayerDown();

                string layout = canvas.SerializeLayout();
                loaded.LoadLayout(layout);

                Assert.Equal(layout, loaded.SerializeLayout());
                Assert.Equal(new[] { "ArrowLayer", "ImageLayer", "TextLayer", "SensorLayer" }, loaded.Layers.Select(l => l.GetType().Name));
                var image = (Bitmap)loaded.Layers.OfType<LayeredCanvas.ImageLayer>().Single().Image;
                Assert.Equal(Color.Orange.ToArgb(), image.GetPixel(2, 3).ToArgb());
                Assert.Equal("Hall 1" + System.Environment.NewLine + "line two", loaded.Layers.OfType<LayeredCanvas.TextLayer>().Single().Text);
                var loadedTile = loaded.Layers.OfType<LayeredCanvas.SensorLayer>().Single();
                Assert.Equal(new object[] { "100234", Color.Purple.ToArgb(), false, tile.Bounds }, new object[] { loadedTile.SensorId, loadedTile.AlarmBackColor.ToArgb(), loadedTile.ShowMaxMin, loadedTile.Bounds });
                Assert.Equal(new Point(400, 350), loaded.Layers.OfType<LayeredCanvas.ArrowLayer>().Single().End);
            }
        }

        [Fact]
        public void SensorStyleDefaultsSaveAndLoadKeepTheStyleAndAMissingFileGivesNull()
        {
            string path = Path.Combine(Path.GetTempPath(), "renroza-sensor-defaults-test.txt");
            File.Delete(path);
            Assert.Null(SensorStyleDefaults.Load(path));

            var style = new SensorStyleDefaults
            {
                Font = new Font("Arial", 14.5f, FontStyle.Italic), Align = ContentAlignment.BottomRight,
                ForeColor = Color.Yellow, BackColor = Color.Navy, DrawBorder = true, BorderColor = Color.Lime,
                UseAlarmColors = false, AlarmForeColor = Color.Black, AlarmBackColor = Color.Orange, AlarmBorderColor = Color.Pink,
                ShowUnits = false, ShowMaxMin = true, HeaderForeColor = Color.Cyan, HeaderBackColor = Color.Maroon,
                HeaderDrawBorder = true, HeaderBorderColor = Color.Gray, ShowHeader = false, HeaderFont = new Font("Arial", 9f, FontStyle.Bold)
            };
            style.Save(path);
            var back = SensorStyleDefaults.Load(path);
            File.Delete(path);

            object[] Values(SensorStyleDefaults d) => new object[]
            {
                d.Font.FontFamily.Name, d.Font.Size, d.Font.Style, d.Align, d.ForeColor.ToArgb(), d.BackColor.ToArgb(), d.DrawBorder, d.BorderColor.ToArgb(),
                d.UseAlarmColors, d.AlarmForeColor.ToArgb(), d.AlarmBackColor.ToArgb(), d.AlarmBorderColor.ToArgb(), d.ShowUnits, d.ShowMaxMin,
                d.HeaderForeColor.ToArgb(), d.HeaderBackColor.ToArgb(), d.HeaderDrawBorder, d.HeaderBorderColor.ToArgb(), d.ShowHeader,
                d.HeaderFont.FontFamily.Name, d.HeaderFont.Size, d.HeaderFont.Style
            };
            Assert.Equal(Values(style), Values(back));
        }
    }
}
