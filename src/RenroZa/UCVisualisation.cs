/*
 * Hosts a layered canvas editor for arranging text, images, arrows and sensor readouts, and
 * switches between a view mode and a design mode that shows a left tool strip. A caller constructs
 * the control, then calls Init to set paths under the startup folder, build the canvas and the
 * separate properties form, and load the default layout; SetSensorLogic comes after that. Tool
 * buttons start a drag carrying a string tag, and OnCanvasDragDrop turns that tag into a new layer
 * at the drop point. The canvas serializes layouts to text that is saved to and loaded from .wvl
 * files, and a one-second timer feeds random readings to sensor layers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenroZa
{
    public class UCVisualisation : UserControl
    {
        private LayeredCanvas canvas;
        private PropertyGrid propertyGrid;
        private ListBox toolbox;
        /// <summary>
        /// Separate form that holds the property grid; it shares the canvas reference so its
        /// handlers can read the selected layer.
        /// </summary>
        private FormCanvasProperties fProperties;
        private Button btnSave;
        private Button btnLoad;
        private Button btnUp;
        private Button btnDown;
        private Button btnDelete;
        public CSensorLogic mSensorLogic;
        private ToolStrip toolBoxControls;
        private ToolStripButton btnViewLayout;
        private ToolStripButton btnSaveLayout;
        private ToolStripButton btnBringToFront;
        private ToolStripButton btnSendToBack;
        private ToolStripButton btnRemove;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnText;
        private ToolStripButton btnInsertImage;
        private ToolStripButton btnInsertSensor;
        private ToolStripButton btnInsertArrow;
        private ToolStrip toolBoxShowControls;
        private ToolStripButton btnShowToolBox;
        private ToolStripButton btnShowHideProperties;
        private ToolStripButton btnLoadLayout;
        /// <summary>
        /// Must run after Init, because canvas and fProperties are only created in InitializeUI and
        /// are null before it. It replaces the sensor logic that InitializeUI copied to the canvas,
        /// which may have been null at that point.
        /// </summary>
        public void SetSensorLogic(CSensorLogic logic)
        {
            mSensorLogic = logic;
            canvas.mSensorLogic = logic;
            fProperties.canvas = canvas;
            fProperties.VisualizationForm = this;
        }

        

        /// <summary>
        /// These relative defaults apply only until Init replaces them with absolute paths under
        /// Application.StartupPath.
        /// </summary>
        private string visualisationPath = "Visualisations";
        private string visualisationPathExt = @"Visualisations\";
        private string defaultFile = @"Visualisations\layout.wvl";
        /// <summary>
        /// Name offered by the save dialog; it starts as "default" and becomes the file name of the
        /// last layout saved or loaded.
        /// </summary>
        private string lastLoaded = "default";
        private System.Windows.Forms.Panel rightPanel = null;
        private System.ComponentModel.IContainer components = null;
        public UCVisualisation()
        {
            InitializeComponent();
          
        }
        public void Init()
        {
            visualisationPath = Application.StartupPath + @"\Visualisations";  
            visualisationPathExt = Application.StartupPath + @"\Visualisations\";
            // The default layout sits in the startup folder itself, not in the Visualisations
            // subfolder; saving with the dialog's bAll flag set rewrites this file, and Init
            // reloads it on the next start.
            defaultFile = Application.StartupPath + @"\layout.wvl";
            // CreateDirectory does nothing when the folder already exists, so calling Init again
            // is harmless here.
            Directory.CreateDirectory(visualisationPath);
            // InitializeUI must come before LoadLayout, because LoadLayout uses the canvas that
            // InitializeUI creates.
            InitializeUI();
            LoadLayout();
        }
        private void LoadLayout()
        {
            // Any exception from reading or parsing is swallowed, so Init finishes without a
            // message when the default file cannot be loaded; a missing file is skipped by the
            // Exists check.
            try
            {
                if (File.Exists(defaultFile))
                {
                    var content = File.ReadAllText(defaultFile);
                    canvas.LoadLayout(content);
                }
            }
            catch
            {

            }
        }
        public void SetSensors(Dictionary<string, CSensor> l_dSensors)
        {
            
        }
        public void ClearSensors()
        {
           
        }
        public void UpdateLabels()
        {
           
        }
        public void CheckImageName()
        {
           
        }

        private void btnSaveReport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveLayout frm = new SaveLayout();
                frm.SetName(lastLoaded);
                // A cancelled dialog or an empty name stops here and writes nothing.
                if (frm.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(frm.GetName()))
                {
                    return;
                }
                string fileName = frm.GetName();
                bool bAll = frm.bAll;

                // The layout is serialized once and the same text goes to both the default file
                // and the named file. For example, the name "hall" is written to
                // StartupPath\Visualisations\hall.wvl.
                string content = canvas.SerializeLayout();
                if (bAll)
                {
                    File.WriteAllText(defaultFile, content);
                }
                lastLoaded = fileName;
                File.WriteAllText(visualisationPathExt + fileName + ".wvl", content);
                new MessageInfo("Layout saved successfully").ShowDialog();
            }
            catch
            {
                MessageBox.Show("There was an error saving the view", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBringToFront_Click(object sender, EventArgs e)
        {
            canvas.MoveSelectedLayerUp();
        }

        private void btnSendToBack_Click(object sender, EventArgs e)
        {
            canvas.MoveSelectedLayerDown();

        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            canvas.DeleteSelected();
        }
        void btnText_MouseDown(object sender, MouseEventArgs e)
        {
            // The string payload is the key that OnCanvasDragDrop matches on, so the texts must
            // stay identical. DoDragDrop blocks until the drop is finished. The drag starts from the
            // strip, a Control, because Mono's ToolStripItem.DoDragDrop returns without dragging.
            toolBoxControls.DoDragDrop("Text", DragDropEffects.Copy);
        }

        private void btnInsertImage_MouseDown(object sender, MouseEventArgs e)
        {
            toolBoxControls.DoDragDrop("Image", DragDropEffects.Copy);
        }
        private void btnInsertArrow_MouseDown(object sender, MouseEventArgs e)
        {
            toolBoxControls.DoDragDrop("Arrow", DragDropEffects.Copy);
        }
        private void btnInsertSensor_MouseDown(object sender, MouseEventArgs e)
        {
            toolBoxControls.DoDragDrop("Sensor", DragDropEffects.Copy);
        }

        /// <summary>
        /// Public way for a host to leave design mode; it does the same as the exit button.
        /// </summary>
        public void HidePropertiesAndExitEditMode()
        {
            ViewLayout();

        }
        private void btnViewLayout_Click(object sender, EventArgs e)
        {
            ViewLayout();
        }
        private void ViewLayout()
        {
            // The assignment chain sets the tool strip's visibility to false and then uses that
            // value for EditMode. The strip's visibility also acts as the edit-mode flag that the
            // canvas KeyDown and MouseDown handlers check.
            canvas.EditMode = toolBoxControls.Visible = false;
            // Clearing the selection here means no layer stays highlighted in view mode.
            canvas.SelectLayer(null);
            toolBoxShowControls.Visible = true;
     
            fProperties.Hide();
        }
      

        private void btnShowToolBox_Click(object sender, EventArgs e)
        {
            // Entering design mode shows the tool strip and the properties form and hides the
            // small show button; ViewLayout reverses each step.
            canvas.EditMode = toolBoxControls.Visible = true;
            toolBoxShowControls.Visible = false;
            fProperties.Show(); 
        }

        private void InitializeUI()
        {
            this.Text = "Layered Canvas Editor";
         


            canvas = new LayeredCanvas();
            canvas.mSensorLogic = mSensorLogic;
            canvas.Dock = DockStyle.Fill;
            canvas.AllowDrop = true;
            // Any key press pulls focus to the canvas so later key events reach it.
            canvas.KeyDown += (s, e)=> { canvas.Focus(); };
            canvas.DragEnter += (s, e) =>
            {
                // Only string payloads, the tags from the tool buttons, get the Copy effect; any
                // other data keeps the default None effect, so the drop is refused.
                if (e.Data.GetDataPresent(typeof(string)))
                    e.Effect = DragDropEffects.Copy;
            };
            canvas.DragDrop += OnCanvasDragDrop;

            this.Controls.Add(canvas);
       

            fProperties = new FormCanvasProperties();
            fProperties.canvas = canvas;
            // Both handlers refresh the grid only in design mode, which is detected through the
            // tool strip's visibility.
            fProperties.canvas.KeyDown += (s, e) => {
                if (!toolBoxControls.Visible)
                {
                    return;
                }
                fProperties.propertyGrid.SelectedObject = canvas.SelectedLayer; };
             fProperties.canvas.MouseDown += (s, e) => {
                 if (!toolBoxControls.Visible)
                 {
                     return;
                 }
                 fProperties.propertyGrid.SelectedObject = canvas.SelectedLayer; };

            var timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;

            // Holds simulated readings for three fixed sensor ids; the same SensorData objects are
            // changed in place on every tick.
            var sensorValues = new Dictionary<string, SensorData>
            {
                ["Sensor1"] = new SensorData { Name = "Sensor1Name", SensorId = "Sensor1" },
                ["Sensor2"] = new SensorData { Name = "Sensor2Name", SensorId = "Sensor2" },
                ["Sensor3"] = new SensorData { Name = "Sensor3Name", SensorId = "Sensor3" },
            };

            

            // Runs on the UI thread every 1000 ms, whether or not the control is in design mode.
            timer.Tick += (s, e) =>
            {
                // A new Random is created on each tick and shared by every layer within that tick.
                var rng = new Random();
                foreach (var layer in canvas.Layers.OfType<LayeredCanvas.SensorLayer>())
                {
                    // Sensor layers whose id is not one of the three keys get no value; the
                    // dictionary is still passed to UpdateSensorValues.
                    if (!sensorValues.ContainsKey(layer.SensorId))
                    {
                        continue; // Skip if sensor ID not found
                    }
                    int scale = 1;
                    if (layer.SensorId == "Sensor1")
                    {
                        scale = 1;
                    }
                    if (layer.SensorId == "Sensor2")
                    {
                        scale = 10;
                    }
                    if (layer.SensorId == "Sensor3")
                    {
                        scale = 100;
                    }
                    // scale sets the range: Sensor1 gives 0–100, Sensor2 0–1000 and Sensor3
                    // 0–10000.
                    double sensorVal =  rng.NextDouble()  * 100 * scale;
                    sensorValues[layer.SensorId].Value = sensorVal.ToString();
                    sensorValues[layer.SensorId].Max = (rng.NextDouble() * 100 * scale).ToString();
                    sensorValues[layer.SensorId].Min = (rng.NextDouble() * 100 * scale).ToString();
                    // The alarm fires above 80% of the range. For Sensor2 (scale 10), a draw of
                    // 0.85 gives 850, which is above 800, so IsInAlarm is true.
                    sensorValues[layer.SensorId].IsInAlarm = sensorVal > 80 * scale;
                }
                // Update the canvas with new sensor values
                canvas.UpdateSensorValues(sensorValues);
            };

            timer.Start();

            // Bind PropertyGrid
            canvas.LayerSelected += (layer) => fProperties.propertyGrid.SelectedObject = layer;

        }

        private void btnShowHideProperties_Click(object sender, EventArgs e)
        {
            if (fProperties.Visible)
            {
                fProperties.Hide();
            }
            else
                fProperties.Show();
         }

        private void btnLoadLayout_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // The folder is created first so the dialog's InitialDirectory exists.
                    Directory.CreateDirectory(visualisationPath);
                    ofd.InitialDirectory = visualisationPathExt;
                    ofd.Filter = "wvl Files|*.wvl";
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen file name, without its extension, becomes the default name
                        // the next time the save dialog opens.
                        lastLoaded = Path.GetFileNameWithoutExtension(ofd.FileName);
                        var content = File.ReadAllText(ofd.FileName);
                        canvas.LoadLayout(content);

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
        /// Builds a docked right-hand panel with a title and a property grid that redraws the
        /// canvas when a value changes; the panel starts hidden.
        /// </summary>
        private void BuildPropertiesPanel()
        {
            rightPanel = new Panel
            {
                Dock = DockStyle.Right,
                Width = 250,
                BackColor = System.Drawing.Color.FromArgb(44, 60, 77)
            };

            // Title
            Label lblTitle = new Label
            {
                Text = "Properties",
                Dock = DockStyle.Top,
                Font = new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Padding = new Padding(5),
                BackColor = System.Drawing.Color.Transparent,
                ForeColor = System.Drawing.Color.White,
               AutoSize = true
            };

         
            // PropertyGrid
            propertyGrid = new PropertyGrid
            {
                Dock = DockStyle.Fill
            };
            propertyGrid.PropertyValueChanged += (s, e) =>
            {
                canvas.Invalidate(); // Trigger redraw when a property is updated
            };
            RemovePropertyGridToolbar(propertyGrid);

            // Add to panel
            rightPanel.Controls.Add(propertyGrid);
            // The title is added after the grid, and WinForms docks the last-added control first,
            // so the label takes the top strip before the Fill grid gets the rest.
            rightPanel.Controls.Add(lblTitle);

            rightPanel.Visible = false;
            // Add panel to form
            this.Controls.Add(rightPanel);




        }
      
        /// <summary>
        /// Hides the property grid's built-in toolbar and description pane by finding its child
        /// controls by type and type name. It checks direct children in the first pass and children
        /// plus grandchildren in the second pass. Setting the height or size to zero removes the
        /// space these controls take, not just their display.
        /// </summary>
        private void RemovePropertyGridToolbar(PropertyGrid grid)
        {
            for (int i = 0; i < grid.Controls.Count; i++)
            {
                var ctrl = grid.Controls[i];

                // Hide the built-in toolbar
                if (ctrl is ToolStrip)
                {
                    ctrl.Visible = false;
                    // A hidden control can still be counted in the grid's layout, so its height is
                    // also set to zero.
                    ctrl.Height = 0;
                }

                // Hide the DocComment control
                if (ctrl.GetType().Name == "DocComment")
                {
                    ctrl.Visible = false;
                    ctrl.Enabled = false;
                    ctrl.Width = 0;
                    ctrl.Height = 0;
                    ctrl.Top = 0;
                }
            }
            foreach (Control ctrl in grid.Controls)
            {
                // Look for the toolbar by type name
                if (ctrl.GetType().Name == "PropertyGridToolStrip")
                {
                    ctrl.Visible = false;
                    ctrl.Height = 0;
                }
                foreach (Control ctrl2 in ctrl.Controls)
                {
                    // Look for the toolbar by type name
                    if (ctrl2.GetType().Name == "PropertyGridToolStrip")
                    {
                        ctrl2.Visible = false;
                        ctrl2.Height = 0;
                    }
                }
            }
        }

        // === Drag & Drop Logic ===
        private void OnCanvasDragDrop(object sender, DragEventArgs e)
        {
            string itemName = (string)e.Data.GetData(typeof(string));
            // DragEventArgs X and Y are screen coordinates, so they are converted to canvas client
            // coordinates before they are used as the new layer's corner.
            Point dropPoint = canvas.PointToClient(new Point(e.X, e.Y));

            if (itemName == "Image")
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Image.FromFile keeps the file open while the Image exists; the image is
                        // handed to the canvas at a fixed 150x150 size.
                        var img = Image.FromFile(dlg.FileName);
                        canvas.AddImage(img, new Rectangle(dropPoint, new Size(150, 150)));
                    }
                }
            }
            else if (itemName == "Text")
            {
                canvas.AddLabel("Insert Text Here...", new Rectangle(dropPoint, new Size(120, 40)));
            }
            else if (itemName == "Sensor")
            {
                // The sensor dialog is only opened when sensor logic is set and holds at least one
                // sensor; a cancelled dialog adds nothing and shows no message.
                if (mSensorLogic == null || !mSensorLogic.dSensors.Any())
                {
                    MessageBox.Show("No sensors available", "Layout", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                FormSelectSensor frmSensor = new FormSelectSensor();
                frmSensor.SetSensors(mSensorLogic.dSensors);

                if (frmSensor.ShowDialog() != DialogResult.OK)
                    return;

                if (frmSensor.SelectedSensor == null)
                {
                    MessageBox.Show("No valid sensor selected", "Layout", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                canvas.AddSensor(frmSensor.SelectedSensor, new Rectangle(dropPoint, new Size(120, 40)));
            }
            else if (itemName == "Arrow")
            {
                Point start = dropPoint;
                // The arrow runs diagonally down and to the right: a drop at (200, 50) gives an
                // arrow ending at (300, 150).
                Point end = new Point(start.X + 100, start.Y + 100); // Default length
                canvas.AddArrow(start, end);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is set; base.Dispose then disposes the child
            // controls, including the canvas.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCVisualisation));
            this.toolBoxControls = new System.Windows.Forms.ToolStrip();
            this.btnViewLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLoadLayout = new System.Windows.Forms.ToolStripButton();
            this.btnSaveLayout = new System.Windows.Forms.ToolStripButton();
            this.btnShowHideProperties = new System.Windows.Forms.ToolStripButton();
            this.btnBringToFront = new System.Windows.Forms.ToolStripButton();
            this.btnSendToBack = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnText = new System.Windows.Forms.ToolStripButton();
            this.btnInsertImage = new System.Windows.Forms.ToolStripButton();
            this.btnInsertSensor = new System.Windows.Forms.ToolStripButton();
            this.btnInsertArrow = new System.Windows.Forms.ToolStripButton();
            this.toolBoxShowControls = new System.Windows.Forms.ToolStrip();
            this.btnShowToolBox = new System.Windows.Forms.ToolStripButton();
            this.toolBoxControls.SuspendLayout();
            this.toolBoxShowControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBoxControls
            // 
            this.toolBoxControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.toolBoxControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolBoxControls.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolBoxControls.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBoxControls.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolBoxControls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnViewLayout,
            this.toolStripSeparator2,
            this.btnLoadLayout,
            this.btnSaveLayout,
            this.btnShowHideProperties,
            this.btnBringToFront,
            this.btnSendToBack,
            this.btnRemove,
            this.toolStripSeparator1,
            this.btnText,
            this.btnInsertImage,
            this.btnInsertSensor,
            this.btnInsertArrow});
            this.toolBoxControls.Location = new System.Drawing.Point(0, 0);
            this.toolBoxControls.Name = "toolBoxControls";
            this.toolBoxControls.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBoxControls.Size = new System.Drawing.Size(37, 613);
            this.toolBoxControls.TabIndex = 2;
            this.toolBoxControls.Text = "toolStrip1";
            this.toolBoxControls.Visible = false;
            // 
            // btnViewLayout
            // 
            this.btnViewLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnViewLayout.Image = global::RenroZa.Properties.Resources.arrowLeft;
            this.btnViewLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewLayout.Name = "btnViewLayout";
            this.btnViewLayout.Size = new System.Drawing.Size(34, 36);
            this.btnViewLayout.Text = "Layout";
            this.btnViewLayout.ToolTipText = "Exit Design Mode";
            this.btnViewLayout.Click += new System.EventHandler(this.btnViewLayout_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(34, 6);
            // 
            // btnLoadLayout
            // 
            this.btnLoadLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLoadLayout.Image = global::RenroZa.Properties.Resources.gototest32;
            this.btnLoadLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadLayout.Name = "btnLoadLayout";
            this.btnLoadLayout.Size = new System.Drawing.Size(34, 36);
            this.btnLoadLayout.Text = "Load Layout";
            this.btnLoadLayout.Click += new System.EventHandler(this.btnLoadLayout_Click);
            // 
            // btnSaveLayout
            // 
            this.btnSaveLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveLayout.Image = global::RenroZa.Properties.Resources.save2_32;
            this.btnSaveLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveLayout.Name = "btnSaveLayout";
            this.btnSaveLayout.Size = new System.Drawing.Size(34, 36);
            this.btnSaveLayout.Text = "Save Layout";
            this.btnSaveLayout.Click += new System.EventHandler(this.btnSaveReport_Click);
            // 
            // btnShowHideProperties
            // 
            this.btnShowHideProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowHideProperties.Image = global::RenroZa.Properties.Resources.icon_settings32;
            this.btnShowHideProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowHideProperties.Name = "btnShowHideProperties";
            this.btnShowHideProperties.Size = new System.Drawing.Size(34, 36);
            this.btnShowHideProperties.Text = "toolStripButton1";
            this.btnShowHideProperties.ToolTipText = "Show/Hide Properties";
            this.btnShowHideProperties.Click += new System.EventHandler(this.btnShowHideProperties_Click);
            // 
            // btnBringToFront
            // 
            this.btnBringToFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBringToFront.Image = ((System.Drawing.Image)(resources.GetObject("btnBringToFront.Image")));
            this.btnBringToFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBringToFront.Name = "btnBringToFront";
            this.btnBringToFront.Size = new System.Drawing.Size(34, 36);
            this.btnBringToFront.Text = "Bring to Front";
            this.btnBringToFront.Click += new System.EventHandler(this.btnBringToFront_Click);
            // 
            // btnSendToBack
            // 
            this.btnSendToBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSendToBack.Image = ((System.Drawing.Image)(resources.GetObject("btnSendToBack.Image")));
            this.btnSendToBack.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.btnSendToBack.Name = "btnSendToBack";
            this.btnSendToBack.Size = new System.Drawing.Size(34, 36);
            this.btnSendToBack.Text = "Send to Back";
            this.btnSendToBack.Click += new System.EventHandler(this.btnSendToBack_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(34, 36);
            this.btnRemove.Text = "Delete selected object";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(34, 6);
            // 
            // btnText
            // 
            this.btnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnText.Image = ((System.Drawing.Image)(resources.GetObject("btnText.Image")));
            this.btnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(34, 36);
            this.btnText.Text = "Drag & Drop text to canvas";
            this.btnText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnText_MouseDown);
            // 
            // btnInsertImage
            // 
            this.btnInsertImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertImage.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertImage.Image")));
            this.btnInsertImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertImage.Name = "btnInsertImage";
            this.btnInsertImage.Size = new System.Drawing.Size(34, 36);
            this.btnInsertImage.Text = "Drag & Drop image to canvas";
            this.btnInsertImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInsertImage_MouseDown);
            // 
            // btnInsertSensor
            // 
            this.btnInsertSensor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertSensor.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertSensor.Image")));
            this.btnInsertSensor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertSensor.Name = "btnInsertSensor";
            this.btnInsertSensor.Size = new System.Drawing.Size(34, 36);
            this.btnInsertSensor.Text = "Drag & Drop sensor to canvas";
            this.btnInsertSensor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInsertSensor_MouseDown);
            // 
            // btnInsertArrow
            // 
            this.btnInsertArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertArrow.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertArrow.Image")));
            this.btnInsertArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertArrow.Name = "btnInsertArrow";
            this.btnInsertArrow.Size = new System.Drawing.Size(34, 36);
            this.btnInsertArrow.Text = "Drag & Drop arrow to canvas";
            this.btnInsertArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInsertArrow_MouseDown);
            // 
            // toolBoxShowControls
            // 
            this.toolBoxShowControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.toolBoxShowControls.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBoxShowControls.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolBoxShowControls.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBoxShowControls.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolBoxShowControls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowToolBox});
            this.toolBoxShowControls.Location = new System.Drawing.Point(0, 0);
            this.toolBoxShowControls.Name = "toolBoxShowControls";
            this.toolBoxShowControls.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBoxShowControls.Size = new System.Drawing.Size(39, 39);
            this.toolBoxShowControls.TabIndex = 3;
            this.toolBoxShowControls.Text = "toolStrip1";
            // 
            // btnShowToolBox
            // 
            this.btnShowToolBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowToolBox.Image = global::RenroZa.Properties.Resources.arrowRight;
            this.btnShowToolBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowToolBox.Name = "btnShowToolBox";
            this.btnShowToolBox.Size = new System.Drawing.Size(36, 36);
            this.btnShowToolBox.Text = "Layout";
            this.btnShowToolBox.ToolTipText = "Enter Design Mode";
            this.btnShowToolBox.Click += new System.EventHandler(this.btnShowToolBox_Click);
            // 
            // UCVisualisation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolBoxShowControls);
            this.Controls.Add(this.toolBoxControls);
            this.Name = "UCVisualisation";
            this.Size = new System.Drawing.Size(786, 613);
            this.toolBoxControls.ResumeLayout(false);
            this.toolBoxControls.PerformLayout();
            this.toolBoxShowControls.ResumeLayout(false);
            this.toolBoxShowControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
