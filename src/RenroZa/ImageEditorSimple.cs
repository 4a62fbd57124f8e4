/*
 * Provides a design-time modal editor that picks an image file from disk, and a record of sensor
 * display style settings that can be written to and read back from a text file with one value per
 * line. Save writes 22 lines in a fixed order and Load reads them back by position, so both lists
 * must change together. Load returns null when the file does not exist.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;

namespace RenroZa
{
	// Editor simple de imagen
	public class ImageEditorSimple : UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The dialog is disposed when the block ends, whether or not a file was chosen.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Imágenes|*.png;*.jpg;*.jpeg;*.bmp";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is loaded into a new Image, which becomes the property's new
                    // value.
                    return Image.FromFile(ofd.FileName);
                }
            }
            // Reached on cancel, so the property keeps its previous value.
            return value;
        }
    }


	public class SensorStyleDefaults
	{
		/// <summary>
		/// Static, so every instance shares this one font; nothing in this class assigns it to
		/// Font.
		/// </summary>
		public static Font DefaultFont = new Font("Arial", 10);

		public Font Font { get; set; }
		public ContentAlignment Align { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public bool DrawBorder { get; set; }
		public Color BorderColor { get; set; }

		public bool UseAlarmColors { get; set; }
		public Color AlarmForeColor { get; set; }
		public Color AlarmBackColor { get; set; }
		public Color AlarmBorderColor { get; set; }
		public bool ShowUnits { get; set; }
		public bool ShowMaxMin { get; set; }

		// Header
		public Color HeaderForeColor { get; set; }
		public Color HeaderBackColor { get; set; }
		public bool HeaderDrawBorder { get; set; }
		public Color HeaderBorderColor { get; set; }
		public bool ShowHeader { get; set; }
		public Font HeaderFont { get; set; }

		// Guardar en fichero propio
		public void Save(string path)
		{
			// Each font takes three lines: family name, size, and style as an int. Colors are
			// written as signed ARGB ints, so opaque white becomes -1. Booleans are written as "1"
			// or "0".
			var lines = new System.Collections.Generic.List<string>
			{
				Font.FontFamily.Name,
				Font.Size.ToString(),
				((int)Font.Style).ToString(),

				((int)Align).ToString(),

				ForeColor.ToArgb().ToString(),
				BackColor.ToArgb().ToString(),

				DrawBorder ? "1" : "0",
				BorderColor.ToArgb().ToString(),

				UseAlarmColors ? "1" : "0",
				AlarmForeColor.ToArgb().ToString(),
				AlarmBackColor.ToArgb().ToString(),
				AlarmBorderColor.ToArgb().ToString(),

				ShowUnits ? "1" : "0",
				ShowMaxMin ? "1" : "0",

				// Header parameters
				HeaderForeColor.ToArgb().ToString(),
				HeaderBackColor.ToArgb().ToString(),
				HeaderDrawBorder ? "1" : "0",
				HeaderBorderColor.ToArgb().ToString(),
				ShowHeader ? "1" : "0",
				HeaderFont.FontFamily.Name,
				HeaderFont.Size.ToString(),
				((int)HeaderFont.Style).ToString()
			};

			// WriteAllLines replaces any existing file at the path.
			System.IO.File.WriteAllLines(path, lines);
		}

		// Cargar desde fichero propio
		public static SensorStyleDefaults Load(string path)
		{
			// A missing file yields null rather than an exception, so callers must check for null.
			if (!System.IO.File.Exists(path)) return null;
			var lines = System.IO.File.ReadAllLines(path);

			// Indexes follow Save's order. A boolean line holding anything but "1" reads as false,
			// and a file with fewer than 22 lines or non-numeric values makes the parse throw.
			return new SensorStyleDefaults
			{
				Font = new Font(lines[0], float.Parse(lines[1]), (FontStyle)int.Parse(lines[2])),

				Align = (ContentAlignment)int.Parse(lines[3]),

				ForeColor = Color.FromArgb(int.Parse(lines[4])),
				BackColor = Color.FromArgb(int.Parse(lines[5])),

				DrawBorder = lines[6] == "1",
				BorderColor = Color.FromArgb(int.Parse(lines[7])),

				UseAlarmColors = lines[8] == "1",
				AlarmForeColor = Color.FromArgb(int.Parse(lines[9])),
				AlarmBackColor = Color.FromArgb(int.Parse(lines[10])),
				AlarmBorderColor = Color.FromArgb(int.Parse(lines[11])),
				ShowUnits = lines[12] == "1",
				ShowMaxMin = lines[13] == "1",

				// Header parameters
				HeaderForeColor = Color.FromArgb(int.Parse(lines[14])),
				HeaderBackColor = Color.FromArgb(int.Parse(lines[15])),
				HeaderDrawBorder = lines[16] == "1",
				HeaderBorderColor = Color.FromArgb(int.Parse(lines[17])),
				ShowHeader = lines[18] == "1",
				HeaderFont = new Font(lines[19], float.Parse(lines[20]), (FontStyle)int.Parse(lines[21])),
			};
		}
	}
}
