/*
 * Checks that a plant layout keeps its layers through text serialization. One canvas gets an
 * image, a label, a sensor tile and an arrow; it is serialized, loaded into a second canvas, and
 * compared field by field. A second test saves a layout through the visualisation control's save
 * handler, with its dialogs answered by a timer. It then checks that a fresh control's Init loads
 * that layout back as the start-up layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class PlantViewTests
    {
        [Fact]
        public void LayoutWithEachKindOfLayerSurvivesSerializeAndLoad()
        {
            // A sensor with no logic object is enough for a tile, which keeps the sensor's serial
            // as its SensorId.
            var sensor = new CSensor(null, true, true, "Sensor 1", new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, 0)), 1, 0, MbProcess.SensorTypeWireless, "100234");
            using (var canvas = new LayeredCanvas())
            using (var loaded = new LayeredCanvas())
            using (var img = new Bitmap(8, 6))
            {
                // One coloured pixel in an 8×6 bitmap checks that the image data survives the
                // round trip, not only its size.
                img.SetPixel(2, 3, Color.Orange);
                canvas.AddImage(img, new Rectangle(5, 6, 70, 80));
                // The bare \n in the label comes back as Environment.NewLine.
                canvas.AddLabel("Hall 1\nline two", new Rectangle(100, 20, 120, 40));
                canvas.AddSensor(sensor, new Rectangle(200, 100, 120, 40));
                canvas.AddArrow(new Point(300, 300), new Point(400, 350));
                var tile = canvas.Layers.OfType<LayeredCanvas.SensorLayer>().Single();
                // These tile settings are changed from their defaults so the round trip has
                // something to preserve.
                tile.AlarmBackColor = Color.Purple;
                tile.ShowMaxMin = false;
                // Layers were added as image, text, sensor, arrow. The loaded order puts the arrow
                // first, so this moved the arrow, added last, to the front of Layers.
                canvas.MoveSelectedLayerDown();

                string layout = canvas.SerializeLayout();
                loaded.LoadLayout(layout);

                // Serializing the loaded canvas yields the same text, so loading and saving are
                // inverses for every layer kind used here.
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
        public void SavedLayoutIsWrittenAsAWvlFileAndLoadedAtTheNextStart()
        {
            string startUp = Path.Combine(Application.StartupPath, "layout.wvl"), named = Path.Combine(Application.StartupPath, "Visualisations", "hall.wvl");
            // Only the start-up file is removed beforehand; both files are removed in the finally.
            File.Delete(startUp);
            var sensor = new CSensor(null, true, true, "Sensor 1", new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, 0)), 1, 0, MbProcess.SensorTypeWireless, "100234");
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // The control's canvas is a private field, read by reflection.
            LayeredCanvas Canvas(UCVisualisation v) => (LayeredCanvas)typeof(UCVisualisation).GetField("canvas", flags).GetValue(v);
            // The save dialog (name, also the start-up layout) and the notice after it are answered as they open.
            var t = new Timer { Interval = 50 };
            // Each tick names the save dialog "hall", ticks its checkbox so the layout is also the
            // start-up one, and accepts it; it then closes any visible notice.
            t.Tick += (o, e) =>
            {
                var save = Application.OpenForms.OfType<SaveLayout>().FirstOrDefault(f => f.Visible);
                if (save != null)
                {
                    save.SetName("hall");
                    save.Controls.OfType<CheckBox>().Single().Checked = true;
                    ((Button)save.AcceptButton).PerformClick();
                }
                Application.OpenForms.OfType<MessageInfo>().FirstOrDefault(f => f.Visible)?.Close();
            };
            try
            {
                using (var view = new UCVisualisation())
                {
                    view.Init();
                    Canvas(view).AddLabel("Hall 1", new Rectangle(100, 20, 120, 40));
                    Canvas(view).AddSensor(sensor, new Rectangle(200, 100, 120, 40));
                    t.Start();
                    // Runs the save button's handler, which blocks in its dialogs while the timer
                    // answers them.
                    typeof(UCVisualisation).GetMethod("btnSaveReport_Click", flags).Invoke(view, new object[] { null, EventArgs.Empty });
                }
                // The start-up copy and the named copy must hold the same text.
                Assert.Equal(File.ReadAllText(startUp), File.ReadAllText(named));
                using (var next = new UCVisualisation())
                {
                    // Init on a new control reads the start-up layout, bringing back the label and
                    // the tile with its serial.
                    next.Init();
                    var layers = Canvas(next).Layers;
                    Assert.Equal(new[] { "TextLayer", "SensorLayer" }, layers.Select(l => l.GetType().Name));
                    Assert.Equal("Hall 1", layers.OfType<LayeredCanvas.TextLayer>().Single().Text);
                    Assert.Equal("100234", layers.OfType<LayeredCanvas.SensorLayer>().Single().SensorId);
                }
            }
            finally
            {
                t.Dispose();
                File.Delete(startUp);
                File.Delete(named);
            }
        }
    }
}
