/*
 * Shows a plant layout made of a stretched background picture, arrows drawn and edited with the
 * mouse, and one movable sensor control per sensor. The mode field steers the mouse handlers:
 * Paint turns a press, drag and release into a new arrow, Edit picks an arrow and drags one of its
 * ends, and None leaves the mouse alone. Layouts are written to and read from XML through
 * CPlantView; loading replaces the arrow list and the saved sensor placements, and RelocateSensors
 * then moves the existing sensor controls to match by serial code. SetSensors builds those sensor
 * controls, so it must run before a layout can place them, and it loads the default layout itself.
 */
using RenroZa.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace RenroZa
{
    public partial class UCPlantView : UserControl
    {
        /// <summary>
        /// Decides what the mouse handlers do; changed through SetMode so that the selection and
        /// drag state reset with it.
        /// </summary>
        private Mode currentMode = Mode.None;
        /// <summary>
        /// Arrows in paint order; the list is replaced whole when a layout loads or when SetSensors
        /// runs.
        /// </summary>
        private List<Line> lines = new List<Line>();
        /// <summary>
        /// The arrow whose handles are painted, set by an Edit-mode press.
        /// </summary>
        private Line selectedLine = null;
        /// <summary>
        /// Last mouse point of the current drag: the arrow's tail while painting, or the previous
        /// move position while editing, so each move shifts the arrow only by the step since the
        /// last event.
        /// </summary>
        private Point? startPoint = null;
        private bool isDragging = false;
        /// <summary>
        /// Chooses which end of selectedLine a drag moves; false moves the end point.
        /// </summary>
        private bool isDraggingStartPoint = false;
        /// <summary>
        /// Pen width of the gray preview arrow drawn while painting.
        /// </summary>
        private float width = 4f;
        public Dictionary<string, CSensor> dSensors;
        /// <summary>
        /// One control per sensor key; their locations and sizes are saved with each layout.
        /// </summary>
        public Dictionary<string, UCPlantSensor> dUCSensors = new Dictionary<string, UCPlantSensor>();
        /// <summary>
        /// Placements read from the last loaded layout, applied by RelocateSensors.
        /// </summary>
        public List<SensorXML> sensorsXML = new List<SensorXML>();

        /// <summary>
        /// Color given to new arrows; arrow settings with "apply to all" replace it.
        /// </summary>
        public Color LineColor = Color.Black;
        /// <summary>
        /// Default layout file under the application folder, read by LoadDefaultView and written
        /// when the user accepts the prompt in SaveLinesToXml.
        /// </summary>
        private string sDefaultView = "";
        private Image backgroundImage = null;
        /// <summary>
        /// Only this path goes into saved layouts, not the picture itself.
        /// </summary>
        private string backgroundImagePath = "";
        /// <summary>
        /// Where the last right-click on an arrow happened; (0,0) means none, and both menu
        /// handlers reset it after use.
        /// </summary>
        private Point deleteArrowLocation = new Point(0, 0);

        /// <summary>
        /// Mouse and paint handlers are wired to this control itself, so arrows are drawn on its
        /// own surface beneath the sensor controls and toolbar panels.
        /// </summary>
        public UCPlantView()
        {
            InitializeComponent();
            sDefaultView = Application.StartupPath + "\\Layouts\\default";
            this.MouseDown += new MouseEventHandler(UCPlantView_MouseDown);
            this.MouseMove += new MouseEventHandler(UCPlantView_MouseMove);
            this.MouseUp += new MouseEventHandler(UCPlantView_MouseUp);
            this.Paint += new PaintEventHandler(UCPlantView_Paint);
            this.DoubleBuffered = true; // To reduce flicker
            ToolTips();
        }

        /// <summary>
        /// Balloon tooltips for the toolbar buttons created in InitializeComponent.
        /// </summary>
        private void ToolTips()
        {
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(this.btnEditMode, "Edit");
            toolTip1.SetToolTip(this.btnLoadBackgroundImg, "Load Background Image");
            toolTip1.SetToolTip(this.btnInsertArrow, "Insert Arrow");
            toolTip1.SetToolTip(this.btnSelection, "Selection Mode");
            toolTip1.SetToolTip(this.btnHideMenu, "Hide Menu");
            toolTip1.SetToolTip(this.btnOpenPlantView, "Open View");
            toolTip1.SetToolTip(this.btnSavePlantView, "Save View");
        }

        /// <summary>
        /// Cancelling the dialog leaves the current picture; a chosen picture is stretched to the
        /// client area on the next paint.
        /// </summary>
        private void LoadBackgroundImage()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    backgroundImagePath = openFileDialog.FileName;
                    // GDI+ keeps the file open for as long as the Image object is alive, so the
                    // previous one is disposed.
                    backgroundImage?.Dispose();
                    backgroundImage = Image.FromFile(openFileDialog.FileName);
                    Invalidate();
                }
            }


        }

        /// <summary>
        /// Any selection or drag in progress is dropped, so a drag begun in one mode cannot carry
        /// on in another.
        /// </summary>
        private void SetMode(Mode mode)
        {
            currentMode = mode;
            selectedLine = null;
            startPoint = null;
            isDragging = false;
            isDraggingStartPoint = false;

            Invalidate();
        }




        /// <summary>
        /// Builds one CPlantView snapshot, with arrows as end coordinates plus an ARGB int, sensors
        /// as serial code, names, location and size, and the background path, then serializes it to
        /// the chosen file and, if the user agrees, a second time to the default file.
        /// </summary>
        private void SaveLinesToXml()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "wrs Files|*.wrs";
                // The Layouts folder has to exist both for the dialog to start there and for the
                // default file to be written.
                Directory.CreateDirectory(Application.StartupPath + "\\Layouts");
                sfd.InitialDirectory = Application.StartupPath + "\\Layouts";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    CPlantView pv = new CPlantView
                    {
                        Lines = lines.Select(x => new LineXML { StartX = x.Start.X, StartY = x.Start.Y, EndX = x.End.X, EndY = x.End.Y, Color = x.Color.ToArgb() }).ToList(),
                        Sensors = dUCSensors.Values.Select(x => new SensorXML { SerialCode = x.mSensor.SensorSerialCode, Name = x.mSensor.SensorName, NewName = x.mSensor.SensorNewName, X = x.Location.X, Y = x.Location.Y, Height = x.Height, Width = x.Width }).ToList(),
                        BackgroundImage = backgroundImagePath
                    };
                    
                    using (StreamWriter writer = new StreamWriter(sfd.FileName))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(CPlantView));
                        serializer.Serialize(writer, pv);
                        writer.Flush();
                    }

                    // Cancel keeps whatever default file is already there.
                    if (MessageBox.Show("Save As Default View?", "Visualisation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        using (StreamWriter writer = new StreamWriter(sDefaultView))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(CPlantView));
                            serializer.Serialize(writer, pv);
                            writer.Flush();
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Reads the default layout silently: any failure, such as no default file yet or
        /// unreadable XML, is swallowed and the view keeps its current arrows and sensor positions.
        /// </summary>
        private void LoadDefaultView()
        {
            try
            {
                using (FileStream stream = File.OpenRead(sDefaultView))
                {

                    XmlSerializer serializer = new XmlSerializer(typeof(CPlantView));
                    var view = serializer.Deserialize(stream) as CPlantView;

                    backgroundImagePath = view.BackgroundImage;
                    // A layout saved without a picture, or whose picture file is gone, loads without one.
                    backgroundImage?.Dispose();
                    backgroundImage = File.Exists(backgroundImagePath) ? Image.FromFile(backgroundImagePath) : null;

                    // Colors come back from the ARGB int written by SaveLinesToXml.
                    lines = view.Lines.Select(x => new Line(new Point(x.StartX, x.StartY), new Point(x.EndX, x.EndY), Color.FromArgb(x.Color))).ToList();
                    sensorsXML = view.Sensors.Select(x => new SensorXML { SerialCode = x.SerialCode, Name = x.Name, NewName = x.NewName, X = x.X, Y = x.Y, Height = x.Height, Width = x.Width }).ToList();                    
                }

                // Runs after the file stream has closed, moving sensor controls to the placements
                // just read.
                RelocateSensors(true);
                Invalidate();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same steps as LoadDefaultView with a file the user picks; cancelling does nothing, and
        /// any failure is reported in a message box instead of being swallowed.
        /// </summary>
        private void LoadLinesFromXml()
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Layouts");
                    ofd.InitialDirectory = Application.StartupPath + "\\Layouts";
                    ofd.Filter = "wrs Files|*.wrs";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        using (FileStream stream = File.OpenRead(ofd.FileName))
                        {

                            XmlSerializer serializer = new XmlSerializer(typeof(CPlantView));
                            var view = serializer.Deserialize(stream) as CPlantView;

                            backgroundImagePath = view.BackgroundImage;
                            backgroundImage?.Dispose();
                            backgroundImage = File.Exists(backgroundImagePath) ? Image.FromFile(backgroundImagePath) : null;

                            lines = view.Lines.Select(x => new Line(new Point(x.StartX, x.StartY), new Point(x.EndX, x.EndY), Color.FromArgb(x.Color))).ToList();
                            sensorsXML = view.Sensors.Select(x => new SensorXML { SerialCode = x.SerialCode, Name = x.Name, NewName = x.NewName, X = x.X, Y = x.Y, Height = x.Height, Width = x.Width }).ToList();
                        }
                                                
                        RelocateSensors(false);                                               

                        Invalidate();
                    }
                }
            }
            catch
            {
                MessageBox.Show("There was an error loading the view", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each saved placement, the first sensor control with the same serial code is
        /// unselected and given the saved location and size. Placements without a matching control
        /// are skipped, and controls not named in the layout stay where they are.
        /// </summary>
        public void RelocateSensors(bool firstLoad)
        {                     
            foreach (var sensorXML in sensorsXML)
            {
                foreach(UCPlantSensor ucSensor in dUCSensors.Values)
                {                    
                    if(sensorXML.SerialCode == ucSensor.mSensor.SensorSerialCode)
                    {                        
                        ucSensor.Selected = false;
                        ucSensor.Invalidate();
                        ucSensor.Location = new Point(sensorXML.X, sensorXML.Y);
                        ucSensor.Width = sensorXML.Width;
                        ucSensor.Height = sensorXML.Height;                                                
                        // Only the first match is moved; another control with the same serial code
                        // keeps its place.
                        break;
                    }
                }                                
            }
            Invalidate();           
        }

        /// <summary>
        /// In Paint mode the press point becomes the arrow's tail. In Edit mode a press that is not
        /// near any arrow leaves selectedLine null, so no drag starts.
        /// </summary>
        private void UCPlantView_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentMode == Mode.Paint)
            {
                startPoint = e.Location;
                isDragging = true;
            }
            else if (currentMode == Mode.Edit)
            {
                // Where arrows overlap the earlier one in the list wins, since the search runs in
                // paint order.
                selectedLine = lines.FirstOrDefault(line => line.IsPointNearLine(e.Location));
                if (selectedLine != null)
                {
                    // A press away from both ends moves the end, whatever the last drag moved.
                    isDraggingStartPoint = false;
                    if (selectedLine.IsPointNearStart(e.Location))
                    {
                        isDraggingStartPoint = true;
                    }
                    else if (selectedLine.IsPointNearEnd(e.Location))
                    {
                        isDraggingStartPoint = false;
                    }
                    // Later move deltas are measured from this press point.
                    isDragging = true;
                    startPoint = e.Location;
                    //deselect sensors
                    foreach (var sensor in dUCSensors.Values)
                    {
                        sensor.Selected = false;
                        sensor.Invalidate();
                    }
                    Invalidate();

                    // A right-click selects the arrow without dragging it, because the menu takes
                    // the mouse-up. Its point is kept for the Delete and Settings menu items.
                    if(e.Button == MouseButtons.Right)
                    {
                        isDragging = false;
                        deleteArrowLocation = e.Location;
                        contextMenuEditArrow.Show(Cursor.Position);
                    }
                }
            }
        }

        /// <summary>
        /// In Paint mode only a repaint is needed, because the preview reads the live cursor. In
        /// Edit mode the chosen end moves by the step since the last event and startPoint is
        /// rebased; a press at (100,50) then a move to (104,47) gives a delta of (4,-3), and the
        /// next delta is measured from (104,47).
        /// </summary>
        private void UCPlantView_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging && currentMode == Mode.Paint && startPoint.HasValue)
            {
                Invalidate();
            }
            else if (isDragging && currentMode == Mode.Edit && selectedLine != null && startPoint.HasValue)
            {
                var delta = new Point(e.X - startPoint.Value.X, e.Y - startPoint.Value.Y);
                if (isDraggingStartPoint)
                {
                    selectedLine.MoveStart(delta);
                }
                else
                {
                    selectedLine.MoveEnd(delta);
                }
                startPoint = e.Location;
                Invalidate();
            }
        }

        /// <summary>
        /// A Paint release adds one arrow from the press point to the release point in LineColor
        /// and returns to None, so each Insert Arrow click yields a single arrow.
        /// </summary>
        private void UCPlantView_MouseUp(object sender, MouseEventArgs e)
        {
            if (currentMode == Mode.Paint && startPoint.HasValue)
            {
                // A click with no movement still adds an arrow whose ends are the same point.
                lines.Add(new Line(startPoint.Value, e.Location, LineColor));
                startPoint = null;
                isDragging = false;
                selectedLine = lines.LastOrDefault(); // If any are selected, is whatever we just added.
                SetMode(Mode.None);

            }
            else if (currentMode == Mode.Edit)
            {
                // Ends an Edit drag while keeping the selection, so the handles stay painted.
                isDragging = false;
            }
        }

        /// <summary>
        /// Paints in layers: background stretched to the client size, then every arrow with handles
        /// on the selected one, then the preview on top.
        /// </summary>
        private void UCPlantView_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Draw the background image
            if (backgroundImage != null)
            {
                g.DrawImage(backgroundImage, new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
            }

            foreach (var line in lines)
            {
                line.Draw(g);
                if (line == selectedLine)
                {
                    line.DrawSelectionHandles(g);
                }
            }

            if (isDragging && currentMode == Mode.Paint && startPoint.HasValue)
            {
                // The preview is gray with an arrowhead cap; pen and cap are disposed after each
                // paint.
                using (Pen pen = new Pen(Color.Gray, width))
                using (System.Drawing.Drawing2D.AdjustableArrowCap lineCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4))
                {
                    pen.CustomEndCap = lineCap;
                    g.DrawLine(pen, startPoint.Value, PointToClient(MousePosition)); // Adjusting if the mouse and control are not on the same position                   
                }

            }
        }

        /// <summary>
        /// Leaves edit mode, empties the arrows and adds a control per sensor, cascading 5 px per
        /// sensor from (30,60) so the third lands at (40,70). Keys already present in dUCSensors
        /// are overwritten rather than cleared first. The default layout then moves matching
        /// controls to their saved places.
        /// </summary>
        public void SetSensors(Dictionary<string, CSensor> l_dSensors)
        {
            SetEditMode(false);
            this.dSensors = l_dSensors;
            lines = new List<Line>();
            int iPos = 0;
            foreach (var key in dSensors.Keys)
            {
                UCPlantSensor uc = new UCPlantSensor();
                uc.SetSensor(dSensors[key]);
                uc.SetVals();
                uc.PlantView = this;
                dUCSensors[key] = uc;
                this.AddSensor(uc);
                uc.Location = new Point(30 + iPos * 5, 60 + iPos * 5);
                iPos++;
            }
            // Lets queued window messages run before the default layout is read.
            Application.DoEvents();
            LoadDefaultView();
        }

        /// <summary>
        /// The sender has to be a UCPlantSensor, or the cast throws.
        /// </summary>
        public void ResizableControl_Paint(object sender, PaintEventArgs e)
        {
            ((UCPlantSensor)sender).ResizableControl_Paint(sender, e);
        }

        /// <summary>
        /// BringToFront puts the new sensor above controls added before it, the toolbar panels
        /// included.
        /// </summary>
        public void AddSensor(UCPlantSensor uc)
        {
            this.Controls.Add(uc);
            uc.BringToFront();
        }

        /// <summary>
        /// Leaves edit mode and disposes every sensor control, which also removes it from this
        /// control's Controls; an exception during disposal is swallowed.
        /// </summary>
        public void ClearSensors()
        {
            SetEditMode(false);
            try
            {
                foreach (var uc in dUCSensors.Values)
                {
                    uc.Dispose();
                }
                dUCSensors.Clear();
            }
            catch
            {

            }
            dSensors.Clear();
        }

        /// <summary>
        /// An exception from one sensor ends the pass quietly, leaving the rest of the labels as
        /// they were.
        /// </summary>
        public void UpdateLabels()
        {
            try
            {
                foreach (var sensor in dUCSensors.Values)
                {
                    sensor.UpdateLabel();
                }
            }
            catch
            {

            }
        }


        private void btnEditMode_Click(object sender, EventArgs e)
        {
            SetEditMode(true);
        }




        /// <summary>
        /// Editing shows the tool panel and hides the single Edit button; the reverse also resets
        /// the mode and switches sensor selection off.
        /// </summary>
        private void SetEditMode(bool edit)
        {
            pnlEditControls.Visible = edit;
            pnlMenuSettings.Visible = !edit;
            if (!edit)
            {
                SetMode(Mode.None);
                foreach (var sensor in dUCSensors.Values)
                {
                    sensor.SelectionEnabled = false;
                    sensor.Selected = false;
                }
            }
        }

        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            LoadBackgroundImage();
        }

        /// <summary>
        /// Sensor controls cannot be selected while an arrow is being drawn.
        /// </summary>
        private void btnInsertArrow_Click(object sender, EventArgs e)
        {
            SetMode(Mode.Paint);
            foreach (var sensor in dUCSensors.Values)
            {
                sensor.SelectionEnabled = false;
            }
        }

        /// <summary>
        /// Both arrows and sensors can be selected here; pressing an arrow deselects every sensor
        /// in MouseDown.
        /// </summary>
        private void btnSelection_Click(object sender, EventArgs e)
        {
            SetMode(Mode.Edit);
            foreach (var sensor in dUCSensors.Values)
            {
                sensor.SelectionEnabled = true;
            }
        }

        /// <summary>
        /// Clears only the arrow selection and repaints; mode and drag state are untouched.
        /// </summary>
        public void UnselectLines()
        {
            selectedLine = null;
            Invalidate();
        }

        private void btnHideMenu_Click(object sender, EventArgs e)
        {
            SetEditMode(false);
        }

        private void btnOpenPlantView_Click(object sender, EventArgs e)
        {
            LoadLinesFromXml();
        }

        private void btnSavePlantView_Click(object sender, EventArgs e)
        {
            SaveLinesToXml();
        }

        /// <summary>
        /// The menu item holds no reference to an arrow, so the arrow is looked up again at the
        /// stored right-click point, in the same order MouseDown used. Resetting the point
        /// afterwards makes another use without a fresh right-click do nothing.
        /// </summary>
        private void btnDeleteArrow_Click(object sender, EventArgs e)
        {
            if (deleteArrowLocation.X == 0 && deleteArrowLocation.Y == 0)
            {
                return;
            }
            Line selectedLine = lines.FirstOrDefault(line => line.IsPointNearLine(deleteArrowLocation));
            if (selectedLine != null)
            {
                lines.Remove(selectedLine);
                this.selectedLine = null;
                Invalidate();
            }
            deleteArrowLocation = new Point(0, 0);
        }

        /// <summary>
        /// Opens the color dialog preset to the arrow's color; "apply to all" recolors every arrow
        /// and makes that color the default for new ones, otherwise only this arrow changes.
        /// </summary>
        private void btnArrowSettings_Click(object sender, EventArgs e)
        {
            if (deleteArrowLocation.X == 0 && deleteArrowLocation.Y == 0)
            {
                return;
            }
            Line selectedLine = lines.FirstOrDefault(line => line.IsPointNearLine(deleteArrowLocation));
            if (selectedLine != null)
            {
                using FormArrowColor frm = new FormArrowColor();
                frm.SetColor(selectedLine.Color);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.bApplyAll)
                    {
                        LineColor = frm.selectedColor;
                        foreach (var line in lines)
                        {
                            line.Color = frm.selectedColor;
                        }
                    }
                    else
                        selectedLine.Color = frm.selectedColor;
                    Invalidate();
                }
            }
            deleteArrowLocation = new Point(0, 0);
        }
    }
}
