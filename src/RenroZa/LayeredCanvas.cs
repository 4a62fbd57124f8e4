/*
 * Keeps an ordered list of layers on a WinForms panel (images, text blocks, live sensor tiles and
 * arrows), paints them bottom to top, and lets the user select, move, resize and edit them with
 * the mouse while EditMode is set. Each layer paints itself and its own selection marks. The
 * canvas supplies the shared handle geometry and hit testing. It keeps the drag state in
 * activeLayer, dragging, resizeDir and dragStart, carried from MouseDown through MouseMove to
 * MouseUp. Layouts are saved as line-based text in which each layer writes a tag line and then
 * fixed fields, and LoadLayout reads the same fields back in the same order. Sensor tiles get
 * their text from mSensorLogic each time UpdateSensorValues runs, so that field must be set before
 * any readings appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Flicker-free, custom-drawn canvas supporting image, text, sensor, and arrow layers with sizing, alignment, color options, and exported serialization.
    /// </summary>
    public class LayeredCanvas : Panel
    {
        /// <summary>
        /// Names the handle square under the pointer, one for each corner and edge midpoint of a
        /// layer's bounds. None means the pointer is on no handle, and OnMouseDown then treats a
        /// press inside the bounds as a move rather than a resize.
        /// </summary>
        public enum ResizeDirection
        {
            None,
            Left,
            Right,
            Top,
            Bottom,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        #region Layer Base Class

        /// <summary>
        /// Universal arrow layer with start-to-end draggable arrow and style options.
        /// </summary>
        public class ArrowLayer : Layer, IResizable
        {
            /// <summary>
            /// Which arrow endpoint a press landed on; None while the whole arrow is dragged, and
            /// reset to None on mouse up.
            /// </summary>
            public enum HitType
            {
                None,
                Start,
                End
            }

            /// <summary>
            /// Start and End are in canvas pixel coordinates; the arrow head is drawn at End.
            /// </summary>
            [Browsable(false)]
            public Point Start { get; set; }
            [Browsable(false)]
            public Point End { get; set; }

            /// <summary>
            /// The box is computed from Start and End on every read and never stored; writing it
            /// shifts both points instead of stretching the arrow.
            /// </summary>
            [Browsable(false)]
            public override Rectangle Bounds
            {
                get { return this.GetBounds(); }
                set { SetBounds(value); }
            }
            /// <summary>
            /// Only the position of r is used: both points move by the offset between r's corner
            /// and the current box's corner, and r's width and height are ignored. Example: Start
            /// (10,20) and End (50,40) give a box at (10,20); r at (30,25) gives dx 20 and dy 5, so
            /// Start becomes (30,25) and End becomes (70,45).
            /// </summary>
            public void SetBounds(Rectangle r)
            {
                // Move arrow to new region while keeping relative shape
                int dx = r.X - Bounds.X;
                // Both offsets are taken from Bounds before either point moves; if Start were
                // moved first, the box read for dy would already have changed.
                int dy = r.Y - Bounds.Y;
                Start = new Point(Start.X + dx, Start.Y + dy);
                End = new Point(End.X + dx, End.Y + dy);
            }

            [Category("Line Color")]
            public Color Color { get; set; } = Color.Black;

            [Category("Arrow Properties")]
            public float Width { get; set; } = 2f;

            [Category("Arrow Properties")]
            public DashStyle DashStyle { get; set; } = DashStyle.Solid;

            // Used for hit testing and drag
            [Browsable(false)]
            public HitType ActiveHandle { get; set; } = HitType.None;

            /// <summary>
            /// Draws one straight line from Start to End with the chosen colour, width and dash
            /// style.
            /// </summary>
            public override void Draw(Graphics g)
            {
                using (Pen p = new Pen(this.Color, this.Width))
                {
                    p.DashStyle = this.DashStyle;
                    // The head is a custom end cap sized 5 by 5 in pen widths, so a Width of 2
                    // gives a head about 10 pixels across.
                    p.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(5, 5);
                    g.DrawLine(p, Start, End);
                }
            }

            /// <summary>
            /// Replaces the base selection look with a dotted blue box around both points and an
            /// 8-pixel white circle centred on each endpoint to mark the draggable nodes.
            /// OnMouseDown still tests the eight box handles, so those spots also pick the arrow
            /// even though they are not drawn here.
            /// </summary>
            public override void DrawSelection(Graphics g)
            {
                if (!Selected) return;
                using (Pen p = new Pen(Color.Blue) { DashStyle = DashStyle.Dot })
                    g.DrawRectangle(p, GetBounds());
                g.FillEllipse(Brushes.White, Start.X - 4, Start.Y - 4, 8, 8);
                g.DrawEllipse(Pens.Black, Start.X - 4, Start.Y - 4, 8, 8);
                g.FillEllipse(Brushes.White, End.X - 4, End.Y - 4, 8, 8);
                g.DrawEllipse(Pens.Black, End.X - 4, End.Y - 4, 8, 8);
            }

            // User region is bounding rect of both points
            public Rectangle GetBounds()
            {
                // Normalises the two points into a box with non-negative size whichever way the
                // arrow points. Example: Start (50,40) and End (10,20) give left 10, top 20, width
                // 40, height 20. A horizontal or vertical arrow yields zero height or width, so
                // Rectangle.Contains is false all along it, and OnMouseDown can pick such an arrow
                // only through the handle squares around its box.
                return Rectangle.FromLTRB(
                    Math.Min(Start.X, End.X), Math.Min(Start.Y, End.Y),
                    Math.Max(Start.X, End.X), Math.Max(Start.Y, End.Y));
            }

            // Returns which node (Start or End) or None
            public HitType HitTest(Point p)
            {
                // The hit radius is 6 pixels, a little larger than the 4-pixel circles
                // DrawSelection paints. Start is tested first, so when both endpoints lie within 6
                // pixels of p, Start wins.
                if (Distance(p, Start) <= 6) return HitType.Start;
                if (Distance(p, End) <= 6) return HitType.End;
                return HitType.None;
            }
            /// <summary>
            /// Euclidean distance; for example a point 3 right and 4 down from an endpoint is 5
            /// away, inside the hit radius.
            /// </summary>
            private double Distance(Point a, Point b)
            {
                return Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
            }

            // Serialization
            public override string Serialize()
            {
                // Writes the 8-line Arrow record that LoadLayout reads back in the same order:
                // tag, start X and Y, end X and Y, dash style as an int, colour as a packed ARGB
                // int, and pen width.
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Arrow");
                sb.AppendLine(Start.X.ToString());
                sb.AppendLine(Start.Y.ToString());
                sb.AppendLine(End.X.ToString());
                sb.AppendLine(End.Y.ToString());
                sb.AppendLine(((int)DashStyle).ToString());
                sb.AppendLine(Color.ToArgb().ToString());
                // The float width is written in the current culture's number format, and
                // LoadLayout reads it with float.Parse, which also uses the current culture.
                sb.AppendLine(Width.ToString());
                return sb.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Raised by SelectLayer, and so by every Add method, with the newly selected layer. It is
        /// not raised when the selection is cleared, when a layer is picked by a mouse click, or on
        /// deletion.
        /// </summary>
        public event Action<object> LayerSelected;

        /// <summary>
        /// Typed as object. It returns whatever activeLayer holds, which mouse clicks and deletions
        /// also change.
        /// </summary>
        public object SelectedLayer => activeLayer;

        /// <summary>
        /// The live list in paint order, from the bottom layer to the top one.
        /// </summary>
        public IEnumerable<Layer> Layers => layers;

        /// <summary>
        /// Order is both paint order and hit-test priority. OnPaint walks it forwards, so later
        /// layers cover earlier ones, and OnMouseDown walks it in reverse, so the topmost layer
        /// under the pointer wins.
        /// </summary>
        private readonly List<Layer> layers = new List<Layer>();
        /// <summary>
        /// The layer that mouse moves, resizes, the Delete key and text commits act on; null when
        /// nothing is active.
        /// </summary>
        private Layer activeLayer = null;
        /// <summary>
        /// True while a press is moving a layer or an arrow node rather than resizing it; cleared
        /// on mouse up.
        /// </summary>
        private bool dragging = false;
        /// <summary>
        /// The handle grabbed on the last press; stays None unless a non-arrow layer was pressed on
        /// one of its handles.
        /// </summary>
        private ResizeDirection resizeDir = ResizeDirection.None;
        /// <summary>
        /// Gates every mouse and key handler; while it is false the canvas only paints.
        /// </summary>
        public bool EditMode = false;
        /// <summary>
        /// Pointer position at the previous event of a drag. OnMouseMove resets it after each step,
        /// so each step applies only the movement since the last event.
        /// </summary>
        private Point dragStart;
        /// <summary>
        /// One in-place editor shared by all text layers, hidden until a text layer is
        /// double-clicked.
        /// </summary>
        private TextBox editBox = new TextBox { Visible = false };
        /// <summary>
        /// Side length in pixels of each square handle; handles are centred on the bounds edge, so
        /// they stick out by half, 3 pixels.
        /// </summary>
        private const int HandleSize = 6;

        /// <summary>
        /// Double buffering keeps the full repaint after each Invalidate from flickering during
        /// drags. The edit box is added as a child control so it can sit on top of a text layer.
        /// </summary>
        public LayeredCanvas()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.Dock = DockStyle.Fill;
            this.Controls.Add(editBox);
            // Leaving the box commits its text, but only while activeLayer is a TextLayer;
            // otherwise the box stays as it is.
            editBox.LostFocus += (s, e) => CommitEdit();
            editBox.KeyDown += (s, e) =>
            {
                // The box is single-line, so Return ends the edit.
                if (e.KeyCode == Keys.Return)
                    CommitEdit();
            };
            this.MouseDown += OnMouseDown;
            this.MouseMove += OnMouseMove;
            this.MouseUp += OnMouseUp;
            this.KeyDown += OnKeyDown;
        }

        /// <summary>
        /// Source of live readings for UpdateSensorValues; while it is null that method changes
        /// nothing and does not repaint.
        /// </summary>
        public CSensorLogic mSensorLogic = null;

        /// <summary>
        /// Removes the active layer and clears activeLayer; does nothing when no layer is active.
        /// It does not raise LayerSelected.
        /// </summary>
        public void DeleteSelected()
        {
            if (activeLayer != null)
            {
                layers.Remove(activeLayer);
                activeLayer = null;
                this.Invalidate();
            }
        }

        /// <summary>
        /// New layers go to the end of the list, so they paint on top and are hit first. They are
        /// selected at once, which raises LayerSelected.
        /// </summary>
        public void AddImage(Image img, Rectangle bounds)
        {
            var imageLayer = new ImageLayer()
            {
                Image = img,
                Bounds = bounds,
                ParentCanvas = this
            };
            layers.Add(imageLayer);
            SelectLayer(imageLayer);
            this.Invalidate();
        }

        /// <summary>
        /// Only the text and bounds come from the caller; font, colours and middle-left alignment
        /// keep TextLayer's defaults.
        /// </summary>
        public void AddLabel(string text, Rectangle bounds)
        {
            var label = new TextLayer()
            {
                Text = text,
                Bounds = bounds,
                ParentCanvas = this
            };
            layers.Add(label);
            SelectLayer(label);
            this.Invalidate();
        }
        /// <summary>
        /// No bounds are passed because the arrow's box comes from its two points; style starts as
        /// black, 2 pixels, solid.
        /// </summary>
        public void AddArrow(Point start, Point end)
        {
            var arr = new ArrowLayer()
            {
                Start = start,
                End = end,
                ParentCanvas = this
            };
            layers.Add(arr);
            SelectLayer(arr);
            this.Invalidate();
        }
        #region Layer Base Class
        /// <summary>
        /// The contract shared by everything on the canvas: each layer owns its Bounds, paints
        /// itself and its selection marks, and writes its own record starting with a tag line that
        /// LoadLayout switches on. The canvas sets ParentCanvas whenever it creates a layer.
        /// </summary>
        public abstract class Layer
        {
            [Browsable(false)]
            public LayeredCanvas ParentCanvas { get; set; }
            /// <summary>
            /// Set by SelectLayer and OnMouseDown, which both clear it on every layer first, so
            /// those paths leave at most one layer selected. MoveSelectedLayerUp and
            /// MoveSelectedLayerDown find the layer to move by this flag.
            /// </summary>
            [Browsable(false)]
            public bool Selected = false;
            [Browsable(false)]
            public abstract Rectangle Bounds { get; set; }
            public abstract void Draw(Graphics g);
            /// <summary>
            /// Default selection look for box-shaped layers: a dotted blue outline plus the eight
            /// handle squares from GetResizeHandlesStatic, white with a black edge. The early
            /// return lets OnPaint call it for every layer.
            /// </summary>
            public virtual void DrawSelection(Graphics g)
            {
                if (!Selected) return;
                using (Pen p = new Pen(Color.Blue) { DashStyle = DashStyle.Dot })
                    g.DrawRectangle(p, this.Bounds);
                foreach (var h in LayeredCanvas.GetResizeHandlesStatic(this.Bounds).Values)
                {
                    g.FillRectangle(Brushes.White, h);
                    g.DrawRectangle(Pens.Black, h);
                }
            }
            /// <summary>
            /// Must return whole lines, each ending in a line break, because SerializeLayout joins
            /// records directly and LoadLayout reads them line by line.
            /// </summary>
            public abstract string Serialize();
        }

        #region Layer Types

        /// <summary>
        /// Picture layer that draws its image inside Bounds according to SizeMode, with an optional
        /// one-pixel border.
        /// </summary>
        public class ImageLayer : Layer, IResizable
        {
            [Category("\u200BImage Properties")]
            [Editor(typeof(ImageEditorSimple), typeof(System.Drawing.Design.UITypeEditor))]
            [TypeConverter(typeof(HideImagePropertiesConverter))]
            public Image Image { get; set; }

            [Category("\u200BImage Properties")]
            [TypeConverter(typeof(LimitedSizeModeConverter))]
            public PictureBoxSizeMode SizeMode { get; set; } = PictureBoxSizeMode.Zoom;

            [Category("Border and Color")]
            public bool DrawBorder { get; set; } = false;

            [Category("Border and Color")]
            public Color BorderColor { get; set; } = Color.Black;

            [Browsable(false)]
            private Rectangle _bounds;
            /// <summary>
            /// Plain stored rectangle; the setter and SetBounds store it the same way.
            /// </summary>
            [Browsable(false)]
            public override Rectangle Bounds
            {
                get => _bounds;
                set => _bounds = value;
            }
            /// <summary>
            /// IResizable entry point used by mouse moves, resizes and LoadLayout. It stores the
            /// rectangle as given, with no size limit of its own.
            /// </summary>
            public void SetBounds(Rectangle rect)
            {
                _bounds = rect;
            }
            public override void Draw(Graphics g)
            {
                // With no image nothing is drawn, not even the border.
                if (Image == null) return;
                switch (SizeMode)
                {
                    // Normal draws the image at its own size from the top-left corner of Bounds,
                    // without clipping to Bounds.
                    case PictureBoxSizeMode.Normal:
                        g.DrawImage(Image, Bounds.Location);
                        break;
                    case PictureBoxSizeMode.StretchImage:
                        g.DrawImage(Image, Bounds);
                        break;
                    // CenterImage keeps the image size and centres it, so an image larger than
                    // Bounds gets a negative offset and spills out. Example: 100x100 bounds at
                    // (0,0) with a 140x60 image give x -20 and y 20.
                    case PictureBoxSizeMode.CenterImage:
                        int x = Bounds.Left + (Bounds.Width - Image.Width) / 2;
                        int y = Bounds.Top + (Bounds.Height - Image.Height) / 2;
                        g.DrawImage(Image, x, y);
                        break;
                    // Zoom scales by the smaller of the two ratios so the whole image fits, then
                    // centres the scaled size. Example: 200x100 bounds at (0,0) with a 400x100
                    // image give ratios 0.5 and 1, scale 0.5, size 200x50, drawn at (0,25). Modes
                    // not listed here, such as AutoSize, draw no image.
                    case PictureBoxSizeMode.Zoom:
                        float scale = Math.Min((float)Bounds.Width / Image.Width, (float)Bounds.Height / Image.Height);
                        var scaled = new Size((int)(Image.Width * scale), (int)(Image.Height * scale));
                        var pt = new Point(Bounds.Left + (Bounds.Width - scaled.Width) / 2, Bounds.Top + (Bounds.Height - scaled.Height) / 2);
                        g.DrawImage(Image, new Rectangle(pt, scaled));
                        break;
                }
                if (DrawBorder)
                    using (Pen p = new Pen(BorderColor))
                        g.DrawRectangle(p, Bounds);
            }

            /// <summary>
            /// Writes the 9-line Image record: tag, X, Y, width, height, SizeMode as an int, the
            /// image as one base64 PNG line, the border flag as 1 or 0, and the border colour as
            /// packed ARGB. The image is re-encoded as PNG whatever format it was loaded from.
            /// </summary>
            public override string Serialize()
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Image");
                sb.AppendLine(Bounds.X.ToString());
                sb.AppendLine(Bounds.Y.ToString());
                sb.AppendLine(Bounds.Width.ToString());
                sb.AppendLine(Bounds.Height.ToString());
                sb.AppendLine(((int)SizeMode).ToString());
                if (Image != null)
                {
                    using (var ms = new MemoryStream())
                    {
                        Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        sb.AppendLine(Convert.ToBase64String(ms.ToArray()));
                    }
                }
                else
                {
                    // An empty line stands for no image; LoadLayout's IsNullOrEmpty check turns it
                    // back into null.
                    sb.AppendLine("");
                }
                sb.AppendLine(DrawBorder ? "1" : "0");
                sb.AppendLine(BorderColor.ToArgb().ToString());
                return sb.ToString();
            }
        }

        /// <summary>
        /// Block of text drawn inside Bounds with an optional fill and border; the canvas can also
        /// edit its text in place.
        /// </summary>
        public class TextLayer : Layer, IResizable
        {
            [Category("\u200BText Properties")]
            [Editor(typeof(MultilineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public string Text { get; set; } = "Insert Text Here...";

            [Category("\u200BText Properties")]
            [TypeConverter(typeof(NonExpandableFontConverter))]
            public Font Font { get; set; } = SensorStyleDefaults.DefaultFont;

            [Category("\u200CBorder and Color")]
            public Color ForeColor { get; set; } = Color.Black;

            [Category("\u200BText Properties")]
            public ContentAlignment Align { get; set; } = ContentAlignment.MiddleLeft;

            [Category("\u200CBorder and Color")]
            public Color BackColor { get; set; } = Color.Transparent;

            [Category("\u200CBorder and Color")]
            public bool DrawBorder { get; set; } = false;

            [Category("\u200CBorder and Color")]
            public Color BorderColor { get; set; } = Color.Black;

            [Browsable(false)]
            private Rectangle _bounds;
            [Browsable(false)]
            public override Rectangle Bounds
            {
                get => _bounds;
                set => _bounds = value;
            }
            public void SetBounds(Rectangle rect)
            {
                _bounds = rect;
            }

            /// <summary>
            /// Paints fill, then border, then text, so the text lies over the border. The fill is
            /// skipped only when BackColor equals Color.Transparent.
            /// </summary>
            public override void Draw(Graphics g)
            {
                if (BackColor != Color.Transparent)
                    using (Brush b = new SolidBrush(BackColor))
                        g.FillRectangle(b, Bounds);
                if (DrawBorder)
                    using (Pen p = new Pen(BorderColor))
                        g.DrawRectangle(p, Bounds);
                using (Brush b = new SolidBrush(ForeColor))
                using (var sf = GetStringFormat(Align))
                {
                    // With no format flags, DrawString wraps words at the right edge of Bounds and
                    // clips text that overflows it.
                    sf.FormatFlags = 0;
                    g.DrawString(Text, Font, b, Bounds, sf);
                }
            }

            /// <summary>
            /// Writes the Text record. The text is split on CRLF or LF and preceded by its line
            /// count, so line breaks survive in a line-based format: text "A", a break, then "B"
            /// writes 2, A, B. The font is stored only as family name, size and style bits.
            /// </summary>
            public override string Serialize()
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Text");
                sb.AppendLine(Bounds.X.ToString());
                sb.AppendLine(Bounds.Y.ToString());
                sb.AppendLine(Bounds.Width.ToString());
                sb.AppendLine(Bounds.Height.ToString());
                string[] lines = Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                sb.AppendLine(lines.Length.ToString());
                foreach (var ln in lines) sb.AppendLine(ln);
                sb.AppendLine(ForeColor.ToArgb().ToString());
                sb.AppendLine(Font.FontFamily.Name);
                sb.AppendLine(Font.Size.ToString());
                sb.AppendLine(((int)Font.Style).ToString());
                sb.AppendLine(((int)Align).ToString());
                sb.AppendLine(BackColor.ToArgb().ToString());
                sb.AppendLine(DrawBorder ? "1" : "0");
                sb.AppendLine(BorderColor.ToArgb().ToString());
                return sb.ToString();
            }

            /// <summary>
            /// Maps a ContentAlignment to StringAlignment by searching its enum name. Across:
            /// Center gives Center, Right gives Far, anything else Near. Down: Middle gives Center,
            /// Bottom gives Far, anything else Near. Example: BottomRight gives Far, Far and
            /// MiddleLeft gives Near, Center. The caller owns and disposes the returned
            /// StringFormat.
            /// </summary>
            private StringFormat GetStringFormat(ContentAlignment align)
            {
                var format = new StringFormat();
                format.Alignment = align.ToString().Contains("Center") ? StringAlignment.Center :
                                   align.ToString().Contains("Right") ? StringAlignment.Far :
                                   StringAlignment.Near;
                format.LineAlignment = align.ToString().Contains("Middle") ? StringAlignment.Center :
                                        align.ToString().Contains("Bottom") ? StringAlignment.Far : StringAlignment.Near;
                return format;
            }
        }

        /// <summary>
        /// Tile for one sensor: a header band with the sensor name, the current value with optional
        /// units, and an optional max/min row. UpdateSensorValues fills in the display strings;
        /// layouts save only SensorId and the style settings.
        /// </summary>
        public class SensorLayer : Layer, IResizable
        {
            // Current sensor value
            [Browsable(false)]
            public string CurrentValue { get; set; } = "";
            /// <summary>
            /// MinValue, MaxValue and Units are already formatted text, and Draw prints them
            /// unchanged.
            /// </summary>
            [Browsable(false)]
            public string MinValue { get; set; } = "";
            [Browsable(false)]
            public string MaxValue { get; set; } = "";
            [Browsable(false)]
            public string Units { get; set; } = "";
            /// <summary>
            /// Not serialized, so a tile loaded from a layout shows this placeholder until
            /// UpdateSensorValues finds its sensor.
            /// </summary>
            [Browsable(false)]
            public string SensorName { get; set; } = "*Loading sensor*"; // Default sensor name
            /// <summary>
            /// Switches the value area to the Alarm colours only when UseAlarmColors is also true;
            /// the header keeps its own colours.
            /// </summary>
            [Browsable(false)]
            public bool IsInAlarm { get; set; } = false;
            /// <summary>
            /// Matched against SensorSerialCode in UpdateSensorValues, and saved and restored with
            /// the layout.
            /// </summary>
            [Browsable(false)]
            public string SensorId { get; set; } = "";
            /// <summary>
            /// Main value font. The max/min row uses the same family at half the size in regular
            /// style, both in Draw and in AutoResizeToContent.
            /// </summary>
            [Category("\u200C Text Properties")]
            [TypeConverter(typeof(NonExpandableFontConverter))]
            public Font Font { get; set; } = new Font("Segoe UI", 21, FontStyle.Bold);
            [Category("\u200C Text Properties")]
            public ContentAlignment Align { get; set; } = ContentAlignment.MiddleCenter;
            [Category("\u200C Text Properties")]
            public Color ForeColor { get; set; } = Color.White;
            [Category("\u200C Text Properties")]
            public bool ShowUnits { get; set; } = true;
            [Category("\u200C Text Properties")]
            public bool ShowMaxMin { get; set; } = true;

            // Header stuff
            [Category("\u200BSensor Header")]
            public bool ShowHeader { get; set; } = true;
            [Category("\u200BSensor Header")]
            [TypeConverter(typeof(NonExpandableFontConverter))]
            public Font HeaderFont { get; set; } = new Font("Segoe UI", 12, FontStyle.Bold);
            [Category("\u200D Header")]
            public Color HeaderForeColor { get; set; } = Color.White;
            [Category("\u200D Header")]
            public Color HeaderBackColor { get; set; } = Color.FromArgb(35, 48, 62);
            [Category("\u200D Header")]
            public bool HeaderDrawBorder { get; set; } = false;
            [Category("\u200D Header")]
            public Color HeaderBorderColor { get; set; } = Color.Black;

            [Category("\u200E Border and Color")]
            public Color BackColor { get; set; } = Color.FromArgb(26, 36, 46);

            [Category("\u200E Border and Color")]
            public bool DrawBorder { get; set; } = false;

            [Category("\u200E Border and Color")]
            public Color BorderColor { get; set; } = Color.Black;

            [Category("\u200F Alarm Properties")]
            public bool UseAlarmColors { get; set; } = true;
            [Category("\u200F Alarm Properties")]
            public Color AlarmForeColor { get; set; } = Color.White;
            [Category("\u200F Alarm Properties")]
            public Color AlarmBackColor { get; set; } = Color.Red;
            [Category("\u200F Alarm Properties")]
            public Color AlarmBorderColor { get; set; } = Color.White;

            /// <summary>
            /// Read-only placeholder text shown in the property grid. The attached editor does the
            /// work, so the property stores no value.
            /// </summary>
            [Category("\u200F Quick Style")]
            [Editor(typeof(SensorStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [DisplayName("Sensor Style")]
            [Description("Apply style to all sensors or save as default.")]
            public string StyleAction { get => "(Edit...)"; }

            [Browsable(false)]
            private Rectangle _bounds;
            [Browsable(false)]
            public override Rectangle Bounds
            {
                get => _bounds;
                set => _bounds = value;
            }
            /// <summary>
            /// Changes only the size and keeps Location. It measures fixed placeholder strings
            /// instead of the current readings, so the result does not depend on CurrentValue,
            /// MinValue or MaxValue. The heights of the shown rows are added, the width is the
            /// widest row, and each margin is added on both sides. Example: rows 20, 38 and 18 high
            /// and 90, 200 and 150 wide, with default margins, give 116 by 240. Any exception
            /// leaves Bounds unchanged.
            /// </summary>
            public void AutoResizeToContent(int horizontalMargin = 20, int verticalMargin = 20)
            {
                try
                {
                    using (var bitmap = new Bitmap(1, 1))
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        // Calculate required height
                        int neededHeight = 0;
                        int neededWidth = 0;
                        if (ShowHeader)
                        {
                            // Use the width of a sample text and the height of the font
                            var sampleText = "XXXXXXXX";
                            var headerSize = TextRenderer.MeasureText(sampleText, HeaderFont);
                            neededHeight += headerSize.Height;
                            neededWidth = Math.Max(neededWidth, headerSize.Width);
                        }
                        // Build sample value string
                        string sampleValue = "XXXXXXXX";
                        // Room for units is reserved whenever ShowUnits is on, even if Units is
                        // empty.
                        if (ShowUnits)
                            sampleValue += " XXXX";


                        // Measure sample value
                        var valueSize = TextRenderer.MeasureText(sampleValue, Font);
                        neededHeight += valueSize.Height;
                        neededWidth = Math.Max(neededWidth, valueSize.Width);


                        if (ShowMaxMin)
                        {
                            float minmaxFontScale = 0.5f; // Max/min font is smaller
                            using (var minmaxFont = new Font(Font.FontFamily, Font.Size * minmaxFontScale, FontStyle.Regular))
                            {
                                // Max/min row height + margin
                                string minmaxRow = $"Max XXXXXXX    Min XXXXXXX";
                                var minmaxSize = TextRenderer.MeasureText(minmaxRow, minmaxFont);
                                neededHeight += minmaxSize.Height;
                                neededWidth = Math.Max(neededWidth, minmaxSize.Width);
                            }
                        }

                        // Add margins
                        neededHeight += verticalMargin * 2;
                        neededWidth += horizontalMargin * 2;

                        // Assigned through the property. The Location stays the one the tile
                        // already had.
                        Bounds = new Rectangle(Bounds.Location, new Size(neededWidth, neededHeight));
                    }
                }
                catch { }
            }

            public void SetBounds(Rectangle rect)
            {
                _bounds = rect;
            }
            public LayeredCanvas GetParentCanvas()
            {
                return ParentCanvas;
            }

            /// <summary>
            /// Stacks the areas inside Bounds: a header band a third of the height, rounded down,
            /// and the value area below it, from whose bottom a max/min row may be taken. Example:
            /// a height of 100 gives a 33-pixel header and a 67-pixel value area. The band is
            /// reserved even when ShowHeader is false, and is then left unpainted.
            /// </summary>
            public override void Draw(Graphics g)
            {
                // Alarm colours apply only when the sensor is in alarm and UseAlarmColors is on;
                // otherwise the normal value colours are used.
                bool alarm = IsInAlarm && UseAlarmColors;
                var fg = alarm ? AlarmForeColor : ForeColor;
                var bg = alarm ? AlarmBackColor : BackColor;
                var borderColor = alarm ? AlarmBorderColor : BorderColor;

                // Divide: 1/3 for header, 2/3 for value/min/max
                Rectangle headerRect = new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height / 3);
                // The value area takes the rest of the height, so the two areas always add up to
                // Bounds.Height.
                Rectangle valueRect = new Rectangle(Bounds.X, Bounds.Y + headerRect.Height, Bounds.Width, Bounds.Height - headerRect.Height);

                // Draw header (if visible)
                if (ShowHeader)
                {
                    if (HeaderBackColor != Color.Transparent)
                        using (var hbr = new SolidBrush(HeaderBackColor))
                            g.FillRectangle(hbr, headerRect);
                    if (HeaderDrawBorder)
                        using (var pen = new Pen(HeaderBorderColor))
                            g.DrawRectangle(pen, headerRect);
                    using (Brush brush = new SolidBrush(HeaderForeColor))
                    using (var headFormat = GetStringFormat(ContentAlignment.MiddleCenter))
                        g.DrawString(SensorName, HeaderFont, brush, headerRect, headFormat);

                }

                // Draw border/bg for value area
                if (bg != Color.Transparent)
                    using (var bgbr = new SolidBrush(bg))
                        g.FillRectangle(bgbr, valueRect);
                if (DrawBorder)
                    using (var pen = new Pen(borderColor))
                        g.DrawRectangle(pen, valueRect);

                // If Max/Min enabled, reserve a bottom row for Max/Min, else let value fill full value rect
                Rectangle mainValueRect = valueRect;
                Rectangle minmaxRect = Rectangle.Empty;
                if (ShowMaxMin)
                {
                    // The row is half the value font size, truncated, plus 12 pixels. Example:
                    // size 21 gives 10 + 12 = 22, so a 67-pixel value area leaves 45 pixels for
                    // the main value.
                    int minmaxHeight = (int)(Font.Size * 0.5f) + 12;
                    mainValueRect = new Rectangle(valueRect.X, valueRect.Y, valueRect.Width, valueRect.Height - minmaxHeight);
                    minmaxRect = new Rectangle(valueRect.X, mainValueRect.Bottom, valueRect.Width, minmaxHeight);
                }

                // Current Value (and optionally units)
                string valueString = CurrentValue;
                // Units follow the value after a space only when ShowUnits is on and Units is not
                // empty.
                if (ShowUnits && !string.IsNullOrEmpty(Units))
                    valueString += " " + Units;

                using (Brush brush = new SolidBrush(fg))
                using (var fmt = GetStringFormat(Align))
                    g.DrawString(valueString, Font, brush, mainValueRect, fmt);

                // Max/Min row (using colored circles!)
                if (ShowMaxMin && minmaxRect != Rectangle.Empty)
                {
                    float minmaxFontScale = 0.5f; // e.g. 50%
                    using (var minMaxFont = new Font(Font.FontFamily, Font.Size * minmaxFontScale, FontStyle.Regular))
                    {
                        using (Brush labelBrush = new SolidBrush(Color.Gray))
                        using (Brush maxColorBrush = new SolidBrush(Color.LimeGreen))
                        using (Brush minColorBrush = new SolidBrush(Color.Red))
                        {
                            int circleDiameter = 6;   // Size of the color button
                            int circleYOffset = 4;    // Small offset so circles are vertically centered
                            // Centres one line of the small font vertically in the row; the
                            // circles sit 4 pixels below the top of that text.
                            int yText = minmaxRect.Top + (minmaxRect.Height - minMaxFont.Height) / 2;
                            // “Max” label and value
                            string maxLabel = "Max";
                            SizeF maxLabelSize = TextRenderer.MeasureText(maxLabel, minMaxFont);
                            SizeF maxValueSize = TextRenderer.MeasureText(MaxValue, minMaxFont);

                            // The Max group starts 10 pixels in from the left: label, 4-pixel gap,
                            // 6-pixel green circle, 4-pixel gap, value.
                            int maxXStart = minmaxRect.Left + 10;
                            g.DrawString(maxLabel, minMaxFont, labelBrush, maxXStart, yText);

                            // Green circle right after label
                            g.FillEllipse(maxColorBrush, maxXStart + (int)maxLabelSize.Width + 4, yText + circleYOffset, circleDiameter, circleDiameter);

                            // Max value right after circle
                            g.DrawString(MaxValue, minMaxFont, labelBrush, (int)(maxXStart + (int)maxLabelSize.Width + 4 + circleDiameter + 4), yText);

                            // “Min” label and value, right-aligned in minmaxRect
                            string minLabel = "Min";
                            SizeF minLabelSize = TextRenderer.MeasureText(minLabel, minMaxFont);
                            SizeF minValueSize = TextRenderer.MeasureText(MinValue, minMaxFont);

                            // Layout: [minLabel][gap][minCircle][gap][minValue]
                            int totalWidth = (int)(minLabelSize.Width + circleDiameter + 4 + minValueSize.Width);
                            // The Min group is placed from the measured widths of its label and
                            // value so that it ends close to 10 pixels from the right edge, with a
                            // red circle between label and value.
                            int minXEnd = minmaxRect.Right - 10;
                            int minXStart = minXEnd - totalWidth;
                            g.DrawString(minLabel, minMaxFont, labelBrush, minXStart, yText);
                            g.FillEllipse(minColorBrush, minXStart + (int)minLabelSize.Width + 4, yText + circleYOffset, circleDiameter, circleDiameter);
                            g.DrawString(MinValue, minMaxFont, labelBrush, (int)(minXStart + (int)minLabelSize.Width + 4 + circleDiameter + 4), yText);
                        }
                    }
                }
            }


            /// <summary>
            /// Same name-based mapping as TextLayer's; the header text always goes through it as
            /// MiddleCenter.
            /// </summary>
            private StringFormat GetStringFormat(ContentAlignment align)
            {
                var format = new StringFormat();
                format.Alignment = align.ToString().Contains("Center") ? StringAlignment.Center :
                                   align.ToString().Contains("Right") ? StringAlignment.Far :
                                   StringAlignment.Near;
                format.LineAlignment = align.ToString().Contains("Middle") ? StringAlignment.Center :
                                        align.ToString().Contains("Bottom") ? StringAlignment.Far :
                                        StringAlignment.Near;
                return format;
            }

            /// <summary>
            /// Writes the 28-line Sensor record. LoadLayout's Sensor branch reads the fields in
            /// exactly this order, so a new field has to go in at the same position in both. Live
            /// values, SensorName and alarm state are not written.
            /// </summary>
            public override string Serialize()
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Sensor");
                sb.AppendLine(Bounds.X.ToString());
                sb.AppendLine(Bounds.Y.ToString());
                sb.AppendLine(Bounds.Width.ToString());
                sb.AppendLine(Bounds.Height.ToString());
                // The ID line is written even when empty, so the record keeps its fixed length.
                sb.AppendLine(SensorId ?? "");
                sb.AppendLine(ForeColor.ToArgb().ToString());
                sb.AppendLine(BackColor.ToArgb().ToString());
                sb.AppendLine(BorderColor.ToArgb().ToString());
                sb.AppendLine(DrawBorder ? "1" : "0");
                sb.AppendLine(Font.FontFamily.Name);
                sb.AppendLine(Font.Size.ToString());
                sb.AppendLine(((int)Font.Style).ToString());
                sb.AppendLine(((int)Align).ToString());
                sb.AppendLine(UseAlarmColors ? "1" : "0");
                sb.AppendLine(AlarmForeColor.ToArgb().ToString());
                sb.AppendLine(AlarmBackColor.ToArgb().ToString());
                sb.AppendLine(AlarmBorderColor.ToArgb().ToString());
                sb.AppendLine(ShowUnits ? "1" : "0");
                sb.AppendLine(ShowMaxMin ? "1" : "0");
                sb.AppendLine(HeaderForeColor.ToArgb().ToString());
                sb.AppendLine(HeaderBackColor.ToArgb().ToString());
                sb.AppendLine(HeaderDrawBorder ? "1" : "0");
                sb.AppendLine(HeaderBorderColor.ToArgb().ToString());
                sb.AppendLine(ShowHeader ? "1" : "0");
                sb.AppendLine(HeaderFont.FontFamily.Name);
                sb.AppendLine(HeaderFont.Size.ToString());
                sb.AppendLine(((int)HeaderFont.Style).ToString());
                return sb.ToString();
            }
        }

        #endregion

        #region Arrow GUI

        /// <summary>
        /// Builds the eight handle squares, each HandleSize wide and centred on a corner or an edge
        /// midpoint. Example: bounds at (100,50), 200x80, give TopLeft at (97,47) and Right at
        /// (297,87), each 6x6. Being static, it serves both Layer.DrawSelection and the canvas hit
        /// tests, so the drawn handles are the ones that can be grabbed.
        /// </summary>
        private static Dictionary<ResizeDirection, Rectangle> GetResizeHandlesStatic(Rectangle bounds)
        {
            return new Dictionary<ResizeDirection, Rectangle>
    {
        { ResizeDirection.TopLeft, new Rectangle(bounds.Left - HandleSize / 2, bounds.Top - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.TopRight, new Rectangle(bounds.Right - HandleSize / 2, bounds.Top - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.BottomLeft, new Rectangle(bounds.Left - HandleSize / 2, bounds.Bottom - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.BottomRight, new Rectangle(bounds.Right - HandleSize / 2, bounds.Bottom - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.Top, new Rectangle(bounds.Left + bounds.Width / 2 - HandleSize / 2, bounds.Top - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.Bottom, new Rectangle(bounds.Left + bounds.Width / 2 - HandleSize / 2, bounds.Bottom - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.Left, new Rectangle(bounds.Left - HandleSize / 2, bounds.Top + bounds.Height / 2 - HandleSize / 2, HandleSize, HandleSize) },
        { ResizeDirection.Right, new Rectangle(bounds.Right - HandleSize / 2, bounds.Top + bounds.Height / 2 - HandleSize / 2, HandleSize, HandleSize) }
    };
        }
        /// <summary>
        /// Returns the direction of a handle square that contains loc, or None when loc is on no
        /// handle.
        /// </summary>
        private ResizeDirection GetResizeDirection(Point loc, Rectangle bounds)
        {
            foreach (var handle in GetResizeHandlesStatic(bounds))
            {
                if (handle.Value.Contains(loc)) return handle.Key;
            }
            return ResizeDirection.None;
        }

        /// <summary>
        /// Picks a double-headed cursor for each handle: diagonal for corners, vertical for top and
        /// bottom, horizontal for left and right, default elsewhere.
        /// </summary>
        private Cursor GetCursor(ResizeDirection dir)
        {
            switch (dir)
            {
                case ResizeDirection.TopLeft: case ResizeDirection.BottomRight: return Cursors.SizeNWSE;
                case ResizeDirection.TopRight: case ResizeDirection.BottomLeft: return Cursors.SizeNESW;
                case ResizeDirection.Top: case ResizeDirection.Bottom: return Cursors.SizeNS;
                case ResizeDirection.Left: case ResizeDirection.Right: return Cursors.SizeWE;
                default: return Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Each layer draws its content and then its selection marks before the next layer starts,
        /// so a higher layer paints over both the content and the selection marks of those below
        /// it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var layer in layers)
            {
                layer.Draw(e.Graphics);
                layer.DrawSelection(e.Graphics);
            }
        }
        /// <summary>
        /// Clears Selected on every layer first, so only one layer stays selected. Passing null
        /// deselects all and repaints without raising LayerSelected. The layer does not have to be
        /// in the list.
        /// </summary>
        public void SelectLayer(Layer layer)
        {
            foreach (var l in layers)
                l.Selected = false;
            activeLayer = layer;

            if (activeLayer == null)
            {
                this.Invalidate();
                return;
            }

            layer.Selected = true;
            this.Invalidate();

            LayerSelected?.Invoke(layer);
        }

        /// <summary>
        /// Picks the topmost layer whose bounds or handle squares contain the click, marks it
        /// selected, and sets up a move or a resize for OnMouseMove. Handle squares reach 3 pixels
        /// past the bounds, so a click just outside a layer still picks it. A click on empty space
        /// clears the active layer. This path sets Selected directly and does not raise
        /// LayerSelected.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (!EditMode) return;
            // Taking focus lets the canvas receive the Delete key and moves focus off an open edit
            // box, whose LostFocus handler commits its text.
            this.Focus();

            activeLayer = null;
            // Reverse order tests the last-drawn layer, the one on top, first.
            foreach (var layer in layers.AsEnumerable().Reverse())
            {
                if (this.GetResizeDirection(e.Location, layer.Bounds) != ResizeDirection.None ||
                    layer.Bounds.Contains(e.Location))
                {
                    activeLayer = layer;
                    break;
                }
            }

            foreach (var l in layers) l.Selected = false;
            if (activeLayer != null)
            {
                activeLayer.Selected = true;
                this.Invalidate();

                // ARROW layer: allow dragging start/end
                if (activeLayer is ArrowLayer arrow)
                {
                    // Arrows always start a drag: a press on an endpoint moves only that endpoint,
                    // and a press anywhere else moves the whole arrow. Their box handles never
                    // resize them.
                    arrow.ActiveHandle = arrow.HitTest(e.Location);
                    dragStart = e.Location;
                    dragging = true;
                }
                else
                {
                    // For other layers, a press on a handle starts a resize and leaves dragging
                    // false, while a press inside the bounds away from the handles starts a move.
                    resizeDir = GetResizeDirection(e.Location, activeLayer.Bounds);
                    dragStart = e.Location;
                    dragging = resizeDir == ResizeDirection.None;
                }

                // A double click on a text layer places the edit box exactly over its bounds, with
                // the layer's text, font and colour. The first click has already set up a move,
                // but OnMouseMove ignores input while the box is visible.
                if (activeLayer is TextLayer tl && e.Clicks == 2)
                {
                    editBox.SetBounds(tl.Bounds.X, tl.Bounds.Y, tl.Bounds.Width, tl.Bounds.Height);
                    editBox.Text = tl.Text;
                    editBox.Font = tl.Font;
                    editBox.ForeColor = tl.ForeColor;
                    editBox.Visible = true;
                    editBox.Focus();
                }
            }
            else this.Invalidate();
        }

        /// <summary>
        /// With the left button down, applies the movement since dragStart to the active layer,
        /// moving it or resizing it from the grabbed handle, and then repaints. With no left button
        /// it only updates the cursor. Nothing happens while the edit box is open or no layer is
        /// active.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!EditMode) return;
            if (activeLayer == null || editBox.Visible) return;

            // Deltas are per event. Example: dragStart (100,100) with the pointer at (105,98)
            // gives dx 5 and dy -2.
            int dx = e.X - dragStart.X, dy = e.Y - dragStart.Y;
            if (e.Button == MouseButtons.Left)
            {
                if (dragging)
                {
                    // Dragging the arrow (or a node)
                    if (activeLayer is ArrowLayer arr)
                    {
                        if (arr.ActiveHandle == ArrowLayer.HitType.Start)
                            arr.Start = new Point(arr.Start.X + dx, arr.Start.Y + dy);
                        else if (arr.ActiveHandle == ArrowLayer.HitType.End)
                            arr.End = new Point(arr.End.X + dx, arr.End.Y + dy);
                        else
                        {
                            arr.Start = new Point(arr.Start.X + dx, arr.Start.Y + dy);
                            arr.End = new Point(arr.End.X + dx, arr.End.Y + dy);
                        }
                    }
                    else
                    {
                        // Only for images/text
                        if (activeLayer is IResizable resizable)
                        {
                            // The move keeps the size and goes through IResizable.SetBounds, so
                            // only layer types that implement IResizable can be moved this way.
                            resizable.SetBounds(new Rectangle(
                            activeLayer.Bounds.X + dx,
                            activeLayer.Bounds.Y + dy,
                            activeLayer.Bounds.Width,
                            activeLayer.Bounds.Height));
                        }
                    }
                    dragStart = e.Location;
                }
                else if (resizeDir != ResizeDirection.None)
                {
                    // Each case moves only the grabbed edges. A left or top edge shifts the
                    // position and shrinks the size by the same amount, so the opposite edge stays
                    // put. Example: TopLeft on (100,50) 200x80 with dx 5 and dy -2 gives (105,48)
                    // 195x82.
                    var rect = activeLayer.Bounds;
                    switch (resizeDir)
                    {
                        case ResizeDirection.TopLeft:
                            rect.X += dx; rect.Y += dy; rect.Width -= dx; rect.Height -= dy; break;
                        case ResizeDirection.TopRight:
                            rect.Y += dy; rect.Width += dx; rect.Height -= dy; break;
                        case ResizeDirection.BottomLeft:
                            rect.X += dx; rect.Width -= dx; rect.Height += dy; break;
                        case ResizeDirection.BottomRight:
                            rect.Width += dx; rect.Height += dy; break;
                        case ResizeDirection.Left:
                            rect.X += dx; rect.Width -= dx; break;
                        case ResizeDirection.Right:
                            rect.Width += dx; break;
                        case ResizeDirection.Top:
                            rect.Y += dy; rect.Height -= dy; break;
                        case ResizeDirection.Bottom:
                            rect.Height += dy; break;
                    }
                    // A resize that would leave either side at 10 pixels or less is dropped.
                    // dragStart still advances below, so that part of the pointer motion is not
                    // applied later.
                    if (rect.Width > 10 && rect.Height > 10)
                    {
                        if (activeLayer is IResizable resizable)
                            resizable.SetBounds(rect);
                    }

                    dragStart = e.Location;
                }
                this.Invalidate();
            }
            else
            {
                // Only the active layer's handles change the cursor; over any other layer it stays
                // the default.
                this.Cursor = GetCursor(GetResizeDirection(e.Location, activeLayer.Bounds));
            }
        }
        /// <summary>
        /// Ends any move or resize; the layer stays selected and active for keys and later clicks.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!EditMode) return;
            dragging = false;
            resizeDir = ResizeDirection.None;
            if (activeLayer is ArrowLayer arr) arr.ActiveHandle = ArrowLayer.HitType.None;
        }

        /// <summary>
        /// Delete removes the active layer, as DeleteSelected does; the key arrives only while the
        /// canvas itself has focus.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (!EditMode) return;
            if (e.KeyCode == Keys.Delete && activeLayer != null)
            {
                layers.Remove(activeLayer);
                activeLayer = null;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Writes the edit box text into whatever layer is active at commit time and hides the box;
        /// nothing happens unless that layer is a TextLayer.
        /// </summary>
        private void CommitEdit()
        {
            if (activeLayer is TextLayer tl)
            {
                tl.Text = editBox.Text;
                editBox.Visible = false;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Creates a sensor tile keyed by the sensor's SensorSerialCode, applies saved style
        /// defaults when SensorStyleDefaults.Load returns some, adds the tile on top and selects
        /// it. AutoResizeToContent then replaces the size from bounds and keeps only its location.
        /// It runs after the style copy, so it measures with the default fonts and the ShowHeader,
        /// ShowUnits and ShowMaxMin values.
        /// </summary>
        public void AddSensor(CSensor sensor, Rectangle bounds)
        {
            string id = sensor.SensorSerialCode;
            var sens = new SensorLayer()
            {
                SensorId = id,
                Bounds = bounds,
                ParentCanvas = this
            };
            // Load defaults if available
            SensorStyleDefaults defaults = SensorStyleDefaults.Load("sensor-defaults.txt");
            // With no defaults, the SensorLayer property initialisers stay in effect.
            if (defaults != null)
            {
                sens.Font = defaults.Font;
                sens.Align = defaults.Align;
                sens.ForeColor = defaults.ForeColor;
                sens.BackColor = defaults.BackColor;
                sens.DrawBorder = defaults.DrawBorder;
                sens.BorderColor = defaults.BorderColor;
                sens.UseAlarmColors = defaults.UseAlarmColors;
                sens.AlarmForeColor = defaults.AlarmForeColor;
                sens.AlarmBackColor = defaults.AlarmBackColor;
                sens.AlarmBorderColor = defaults.AlarmBorderColor;
                sens.ShowUnits = defaults.ShowUnits;
                sens.ShowMaxMin = defaults.ShowMaxMin;
                // Header property copy
                sens.HeaderForeColor = defaults.HeaderForeColor;
                sens.HeaderBackColor = defaults.HeaderBackColor;
                sens.HeaderDrawBorder = defaults.HeaderDrawBorder;
                sens.HeaderBorderColor = defaults.HeaderBorderColor;
                sens.HeaderFont = defaults.HeaderFont;
                sens.ShowHeader = defaults.ShowHeader;
            }
            layers.Add(sens);
            SelectLayer(sens);
            this.Invalidate();
            sens.AutoResizeToContent();
            this.Invalidate();
        }

        /// <summary>
        /// Moves the first selected layer to the end of the list, making it the top layer for both
        /// painting and hit testing rather than one step up. Example: [A, B, C] with B selected
        /// becomes [A, C, B]. Nothing happens when nothing is selected or it is already last.
        /// </summary>
        public void MoveSelectedLayerUp()
        {
            int idx = layers.FindIndex(l => l.Selected);
            if (idx >= 0 && idx < layers.Count - 1)
            {
                var l = layers[idx];
                layers.RemoveAt(idx);
                layers.Add(l);
                this.Invalidate();
            }
        }
        /// <summary>
        /// Moves the selected layer to the start of the list, the bottom of the stack. Example: [A,
        /// B, C] with C selected becomes [C, A, B]. Nothing happens when it is already first or
        /// nothing is selected.
        /// </summary>
        public void MoveSelectedLayerDown()
        {
            int idx = layers.FindIndex(l => l.Selected);
            if (idx > 0)
            {
                var l = layers[idx];
                layers.RemoveAt(idx);
                layers.Insert(0, l);
                this.Invalidate();
            }
        }

        #region Serialization

        /// <summary>
        /// Joins each layer's record in list order, bottom to top. LoadLayout appends records in
        /// the order it reads them, so it rebuilds the same stacking. An empty canvas gives an
        /// empty string.
        /// </summary>
        public string SerializeLayout()
        {
            var sb = new System.Text.StringBuilder();
            foreach (var layer in layers)
                sb.Append(layer.Serialize());
            return sb.ToString();
        }

        /// <summary>
        /// Replaces all layers with the ones described in layout. A line equal to a tag starts that
        /// layer's fixed-length record, and any other line outside a record is skipped. A malformed
        /// number or a record cut short throws out of this method, leaving the layers already read
        /// in the list and no repaint. No layer comes back selected.
        /// </summary>
        public void LoadLayout(string layout)
        {
            layers.Clear();
            activeLayer = null;
            using (var reader = new StringReader(layout))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line == "Image")
                    {
                        // Field order must match ImageLayer.Serialize exactly: bounds, size mode,
                        // image line, border flag, border colour.
                        int x = int.Parse(reader.ReadLine()), y = int.Parse(reader.ReadLine()), w = int.Parse(reader.ReadLine()), h = int.Parse(reader.ReadLine());
                        var mode = (PictureBoxSizeMode)int.Parse(reader.ReadLine());
                        string b64 = reader.ReadLine();
                        Image img = null;
                        if (!string.IsNullOrEmpty(b64))
                        {
                            var bytes = Convert.FromBase64String(b64);
                            // GDI+ may read the image data lazily, so the stream is left open for
                            // the image's lifetime.
                            img = Image.FromStream(new MemoryStream(bytes));
                        }
                        bool drawBorder = reader.ReadLine() == "1";
                        Color borderColor = Color.FromArgb(int.Parse(reader.ReadLine()));
                        var imgLayer = new ImageLayer
                        {
                            SizeMode = mode,
                            Image = img,
                            DrawBorder = drawBorder,
                            BorderColor = borderColor,
                            ParentCanvas = this
                        };
                        layers.Add(imgLayer);
                        (imgLayer as IResizable)?.SetBounds(new Rectangle(x, y, w, h));
                    }
                    else if (line == "Text")
                    {
                        int x = int.Parse(reader.ReadLine()), y = int.Parse(reader.ReadLine()), w = int.Parse(reader.ReadLine()), h = int.Parse(reader.ReadLine());
                        // The count says how many following lines belong to the text, so text
                        // lines that look like a tag are consumed here and never start a new
                        // record.
                        int lineCount = int.Parse(reader.ReadLine());
                        var sb = new System.Text.StringBuilder();
                        for (int i = 0; i < lineCount; i++)
                        {
                            // Lines are rejoined with Environment.NewLine, so LF-only breaks in
                            // the saved text come back as the platform line break.
                            if (i > 0) sb.AppendLine();
                            sb.Append(reader.ReadLine());
                        }
                        string text = sb.ToString();
                        Color color = Color.FromArgb(int.Parse(reader.ReadLine()));
                        string fontFam = reader.ReadLine();
                        float fontSize = float.Parse(reader.ReadLine());
                        FontStyle fStyle = (FontStyle)int.Parse(reader.ReadLine());
                        ContentAlignment align = (ContentAlignment)int.Parse(reader.ReadLine());
                        Color backColor = Color.FromArgb(int.Parse(reader.ReadLine()));
                        bool drawBorder = reader.ReadLine() == "1";
                        Color borderColor = Color.FromArgb(int.Parse(reader.ReadLine()));
                        var textLayer = new TextLayer
                        {
                            Text = text,
                            ForeColor = color,
                            Font = new Font(fontFam, fontSize, fStyle),
                            Align = align,
                            BackColor = backColor,
                            DrawBorder = drawBorder,
                            BorderColor = borderColor,
                            ParentCanvas = this
                        };
                        layers.Add(textLayer);
                        (textLayer as IResizable)?.SetBounds(new Rectangle(x, y, w, h));
                    }
                    else if (line == "Sensor")
                    {
                        // Reads the 28 fields in the order SensorLayer.Serialize writes them.
                        // SensorName and the live values keep their defaults until
                        // UpdateSensorValues runs.
                        int x = int.Parse(reader.ReadLine()), y = int.Parse(reader.ReadLine()), w = int.Parse(reader.ReadLine()), h = int.Parse(reader.ReadLine());
                        string id = reader.ReadLine();
                        Color fg = Color.FromArgb(int.Parse(reader.ReadLine()));
                        Color bg = Color.FromArgb(int.Parse(reader.ReadLine()));
                        Color border = Color.FromArgb(int.Parse(reader.ReadLine()));
                        bool dBorder = reader.ReadLine() == "1";
                        string fam = reader.ReadLine();
                        float size = float.Parse(reader.ReadLine());
                        FontStyle fstyle = (FontStyle)int.Parse(reader.ReadLine());
                        ContentAlignment align = (ContentAlignment)int.Parse(reader.ReadLine());
                        bool alarmC = reader.ReadLine() == "1";
                        Color afg = Color.FromArgb(int.Parse(reader.ReadLine()));
                        Color abg = Color.FromArgb(int.Parse(reader.ReadLine()));
                        Color aborder = Color.FromArgb(int.Parse(reader.ReadLine()));
                        bool sUnits = reader.ReadLine() == "1";
                        bool sMaxMin = reader.ReadLine() == "1";
                        // Header properties
                        Color hfc = Color.FromArgb(int.Parse(reader.ReadLine()));
                        Color hbc = Color.FromArgb(int.Parse(reader.ReadLine()));
                        bool hDrawBorder = reader.ReadLine() == "1";
                        Color hBorder = Color.FromArgb(int.Parse(reader.ReadLine()));
                        bool hShow = reader.ReadLine() == "1";
                        string hFam = reader.ReadLine();
                        float hSize = float.Parse(reader.ReadLine());
                        FontStyle hStyle = (FontStyle)int.Parse(reader.ReadLine());
                        var senslayer = new SensorLayer
                        {
                            SensorId = id,
                            ForeColor = fg,
                            BackColor = bg,
                            BorderColor = border,
                            DrawBorder = dBorder,
                            Font = new Font(fam, size, fstyle),
                            Align = align,
                            UseAlarmColors = alarmC,
                            AlarmForeColor = afg,
                            AlarmBackColor = abg,
                            AlarmBorderColor = aborder,
                            ShowUnits = sUnits,
                            ShowMaxMin = sMaxMin,
                            // Header properties:
                            HeaderForeColor = hfc,
                            HeaderBackColor = hbc,
                            HeaderDrawBorder = hDrawBorder,
                            HeaderBorderColor = hBorder,
                            ShowHeader = hShow,
                            HeaderFont = new Font(hFam, hSize, hStyle),
                            ParentCanvas = this
                        };
                        (senslayer as IResizable)?.SetBounds(new Rectangle(x, y, w, h));
                        layers.Add(senslayer);
                    }
                    else if (line == "Arrow")
                    {
                        // Arrow records carry no bounds, because the box is recomputed from the
                        // two points.
                        int sx = int.Parse(reader.ReadLine()), sy = int.Parse(reader.ReadLine());
                        int ex = int.Parse(reader.ReadLine()), ey = int.Parse(reader.ReadLine());
                        var ds = (DashStyle)int.Parse(reader.ReadLine());
                        var clr = Color.FromArgb(int.Parse(reader.ReadLine()));
                        float w = float.Parse(reader.ReadLine());

                        layers.Add(new ArrowLayer
                        {
                            Start = new Point(sx, sy),
                            End = new Point(ex, ey),
                            DashStyle = ds,
                            Color = clr,
                            Width = w,
                            ParentCanvas = this
                        });
                    }
                }
            }
            // One repaint after every record has been read.
            this.Invalidate();
        }
        #endregion

        #region UpdateValues
        /// <summary>
        /// Refreshes every sensor tile from mSensorLogic.dSensors, matching each tile's SensorId to
        /// a sensor's SensorSerialCode, then repaints. Tiles with no matching sensor keep their
        /// previous text. An exception stops the update part way, leaving the tiles done so far
        /// updated, and the repaint still happens.
        /// </summary>
        public void UpdateSensorValues(Dictionary<string, SensorData> values)
        {
            try
            {
                if (mSensorLogic == null) return;
                foreach (var sens in layers.OfType<SensorLayer>())
                {
                    // Takes the first sensor whose serial code matches, or null when none does.
                    var sensor = (mSensorLogic.dSensors.Any(x => x.Value.SensorSerialCode == sens.SensorId) ? mSensorLogic.dSensors.FirstOrDefault(x => x.Value.SensorSerialCode == sens.SensorId).Value : null);

                    if (sensor != null)
                    {
                        sens.SensorName = sensor.ToString();
                        // A NaN reading shows as --.--; any other reading is passed through
                        // MbComm.CSensorExtensions.ConvertUnits and formatted with
                        // COptions.GetPressureFormat().
                        sens.CurrentValue = double.IsNaN(sensor.SensorPresValue) ? "--.--" : MbComm.CSensorExtensions.ConvertUnits(sensor, sensor.SensorPresValue).ToString(COptions.GetPressureFormat());
                        // double.MinValue as the maximum, and double.MaxValue as the minimum
                        // below, count as no reading yet and show as -.
                        sens.MaxValue = sensor.SensorMaxPresValue == double.MinValue ? "-" : MbComm.CSensorExtensions.ConvertUnits(sensor, sensor.SensorMaxPresValue).ToString(COptions.GetPressureFormat());
                        sens.MinValue = sensor.SensorMinPresValue == double.MaxValue ? "-" : MbComm.CSensorExtensions.ConvertUnits(sensor, sensor.SensorMinPresValue).ToString(COptions.GetPressureFormat());
                        // Units come from the sensor's Wrapper when it is set, otherwise from
                        // SensorUnits.
                        sens.Units = sensor.Wrapper?.Units ?? sensor.SensorUnits;
                        // NoValueOrInHighLowAlarm drives IsInAlarm, which Draw uses to pick the
                        // alarm colours when UseAlarmColors is on.
                        sens.IsInAlarm = sensor.NoValueOrInHighLowAlarm;
                    }
                }
            }
            catch
            { }
            this.Invalidate();
        }
        #endregion
    }
    #endregion
}
