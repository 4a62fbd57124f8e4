/*
 * Shows one sensor's reading as a card of labels and lets the user switch that sensor on or off.
 * SetSensor must run first, since every other method reads the stored CSensor. SetVals fills the
 * labels once, UpdateLabel refreshes the value, units and signal icon, and DoRename picks up a new
 * name. A left click on the right panel sets the menu item's text from the sensor's current state
 * and shows the menu; choosing the item flips CSensor.Enabled and raises LoadCheck with the new
 * state.
 */
using MbComm;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace RenroZa
{
    public class UCReadingSensor : UserControl
    {
        public delegate void LoadCheckEventHandler(object sender, LoadCheckEventArgs e);

        public event LoadCheckEventHandler LoadCheck;

        private System.ComponentModel.IContainer components = null;

        private Label lblSensor;
        private Label lblSeparator;
        private Label lblSerial;
        private Label lblVal;
        private Label lblUnits;
        private Panel pnlBack;
        private Panel pnlRight;
        private Panel pnlLeft;
        private PictureBox pctColor;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label lblUnitsTemp;
        private Label lblTemp;
        private ImageList imgListWifi;

        public UCReadingSensor()
        {
            InitializeComponent();

            // Subscribed here rather than in InitializeComponent; the menu holds one item, so
            // index 0 is that item.
            contextMenuStrip1.Items[0].Click += Context_Click;
        }

        private void Context_Click(object sender, EventArgs e)
        {
            // pnlRight_MouseClick set this text just before the menu opened, so it reflects the
            // state before the click: "Disable Sensor" means the sensor was enabled.
            if (contextMenuStrip1.Items[0].Text == "Disable Sensor")
            {
                mSensor.Enabled = false;
            }
            else
            {
                mSensor.Enabled = true;
            }

            var args = new LoadCheckEventArgs();
            args.Enabled = mSensor.Enabled;
            // Carries SensorName, not SensorNewName, even after a rename.
            args.SensorName = mSensor.SensorName;

            OnLoadCheck(args);
        }

        // Protected class-specific method for the sub-class used
        // to raise the event
        protected virtual void OnLoadCheck(LoadCheckEventArgs e)
        {
            LoadCheck?.Invoke(this, e);
        }

        /// <summary>
        /// Read by every method below; null until SetSensor runs.
        /// </summary>
        CSensor mSensor;

        public void SetSensor(CSensor l_Sensor)
        {
            mSensor = l_Sensor;
            pctColor.BackgroundImage = mSensor.circle;
        }

        // Call this to re-check if user has renamed sensor and update accordingly
        public void DoRename()
        {
            // The flag is read but not cleared, so repeated calls keep writing the same name.
            if (mSensor.bRenamed)
            {
                lblSensor.Text = mSensor.SensorNewName;
            }
        }

        public void SetVals()
        {
            // A null or empty new name falls back to the number; for example, SensorNumber 3 gives
            // "Sensor 3".
            lblSensor.Text = (mSensor.SensorNewName != null && mSensor.SensorNewName != "")
                                ? mSensor.SensorNewName
                                : "Sensor " + mSensor.SensorNumber.ToString();

            lblSerial.Text = mSensor.SensorSerialCode;

            // The wrapper's units take priority; the sensor's own units apply only when there is
            // no wrapper or its Units is null.
            lblUnits.Text = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;

            lblVal.Text = mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());

            lblUnitsTemp.Text = "";
            lblTemp.Text = "";
        }

        public void UpdateLabel()
        {
            // NaN marks a missing reading and shows as "--.--" instead of a formatted number.
            lblVal.Text = double.IsNaN(mSensor.SensorPresValue)
                ? "--.--"
                : mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
            // Refresh repaints at once instead of waiting for the next paint message.
            lblVal.Refresh();

            string l_units = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;

            if (lblUnits.Text != l_units)
            {
                lblUnits.Text = l_units;
                lblUnits.Refresh();
            }

            // The wrapper's state selects the image in imgListWifi; with no wrapper, index 0 is
            // used.
            int l_signal = mSensor.Wrapper?.State ?? 0;

            if (l_signal != this.lblSensor.ImageIndex)
            {
                this.lblSensor.ImageIndex = l_signal;
                lblSensor.Refresh();
            }
        }

        private void pnlRight_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (mSensor.Enabled)
                {
                    contextMenuStrip1.Items[0].Text = "Disable Sensor";
                }
                else
                {
                    contextMenuStrip1.Items[0].Text = "Enable Sensor";
                }

                contextMenuStrip1.Show(Cursor.Position);
            }
        }

        private void pnlRight_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The child controls are disposed before they are cleared. Any exception here is
            // swallowed, so base.Dispose always runs.
            try
            {
                // Disposing a child removes it from Controls, so index 0 moves to the next child
                // and the loop ends when the count reaches zero.
                while (this.Controls.Count > 0)
                {
                    this.Controls[0].Dispose();
                }
                this.Controls.Clear();
            }
            catch
            {

            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCReadingSensor));
            this.lblSensor = new Label();
            this.imgListWifi = new ImageList(this.components);
            this.lblSeparator = new Label();
            this.lblSerial = new Label();
            this.lblVal = new Label();
            this.lblUnits = new Label();
            this.pnlBack = new Panel();
            this.lblUnitsTemp = new Label();
            this.lblTemp = new Label();
            this.pnlRight = new Panel();
            this.pnlLeft = new Panel();
            this.pctColor = new PictureBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.pnlBack.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctColor)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSensor
            // 
            this.lblSensor.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor.ForeColor = Color.White;
            this.lblSensor.ImageAlign = ContentAlignment.TopRight;
            this.lblSensor.ImageIndex = 0;
            this.lblSensor.ImageList = this.imgListWifi;
            this.lblSensor.Location = new Point(48, 0);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new Size(107, 48);
            this.lblSensor.TabIndex = 3;
            this.lblSensor.Text = "Sensor XXX";
            this.lblSensor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imgListWifi
            // 
            this.imgListWifi.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListWifi.ImageStream")));
            this.imgListWifi.TransparentColor = Color.Transparent;
            this.imgListWifi.Images.SetKeyName(0, "wifiempty.png");
            this.imgListWifi.Images.SetKeyName(1, "wifi0bars.png");
            this.imgListWifi.Images.SetKeyName(2, "wifi1bars.png");
            this.imgListWifi.Images.SetKeyName(3, "wifi2bars.png");
            this.imgListWifi.Images.SetKeyName(4, "wifi3bars2.png");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparator.ForeColor = Color.White;
            this.lblSeparator.Location = new Point(151, 0);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new Size(20, 46);
            this.lblSeparator.TabIndex = 4;
            this.lblSeparator.Text = "|";
            this.lblSeparator.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSerial
            // 
            this.lblSerial.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSerial.ForeColor = Color.White;
            this.lblSerial.Location = new Point(168, 14);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new Size(84, 22);
            this.lblSerial.TabIndex = 5;
            this.lblSerial.Text = "Serial";
            this.lblSerial.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVal
            // 
            this.lblVal.Font = new Font("Arial", 22F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVal.ForeColor = Color.White;
            this.lblVal.Location = new Point(48, 51);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new Size(176, 28);
            this.lblVal.TabIndex = 6;
            this.lblVal.Text = "XXXXXXXX";
            this.lblVal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUnits
            // 
            this.lblUnits.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnits.ForeColor = Color.White;
            this.lblUnits.Location = new Point(230, 61);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new Size(59, 17);
            this.lblUnits.TabIndex = 7;
            this.lblUnits.Text = "Units";
            this.lblUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.lblUnits);
            this.pnlBack.Controls.Add(this.lblVal);
            this.pnlBack.Controls.Add(this.lblUnitsTemp);
            this.pnlBack.Controls.Add(this.lblTemp);
            this.pnlBack.Controls.Add(this.pnlRight);
            this.pnlBack.Controls.Add(this.pnlLeft);
            this.pnlBack.Controls.Add(this.lblSerial);
            this.pnlBack.Controls.Add(this.lblSeparator);
            this.pnlBack.Controls.Add(this.lblSensor);
            this.pnlBack.Dock = DockStyle.Fill;
            this.pnlBack.Location = new Point(0, 0);
            this.pnlBack.Margin = new Padding(0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Padding = new Padding(0, 0, 30, 0);
            this.pnlBack.Size = new Size(354, 90);
            this.pnlBack.TabIndex = 8;
            // 
            // lblUnitsTemp
            // 
            this.lblUnitsTemp.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblUnitsTemp.ForeColor = Color.White;
            this.lblUnitsTemp.Location = new Point(230, 37);
            this.lblUnitsTemp.Name = "lblUnitsTemp";
            this.lblUnitsTemp.Size = new Size(54, 17);
            this.lblUnitsTemp.TabIndex = 9;
            this.lblUnitsTemp.Text = "Units";
            this.lblUnitsTemp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTemp
            // 
            this.lblTemp.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTemp.ForeColor = Color.White;
            this.lblTemp.Location = new Point(121, 36);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new Size(103, 18);
            this.lblTemp.TabIndex = 8;
            this.lblTemp.Text = "-";
            this.lblTemp.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlRight
            // 
            this.pnlRight.BackgroundImage = RenroZa.Properties.Resources.threepoints;
            this.pnlRight.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.Location = new Point(287, 0);
            this.pnlRight.Margin = new Padding(0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new Size(37, 90);
            this.pnlRight.TabIndex = 3;
            this.pnlRight.MouseClick += new MouseEventHandler(this.pnlRight_MouseClick);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pctColor);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(37, 90);
            this.pnlLeft.TabIndex = 2;
            // 
            // pctColor
            // 
            this.pctColor.BackgroundImage = RenroZa.Properties.Resources.circle16_1;
            this.pctColor.BackgroundImageLayout = ImageLayout.Center;
            this.pctColor.Location = new Point(7, 14);
            this.pctColor.Name = "pctColor";
            this.pctColor.Size = new Size(20, 20);
            this.pctColor.TabIndex = 0;
            this.pctColor.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(113, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = Color.FromArgb(44, 60, 77);
            this.toolStripMenuItem1.ForeColor = Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(112, 22);
            this.toolStripMenuItem1.Text = "Disable";
            // 
            // UCReadingSensor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(26, 36, 46);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBack);
            this.Name = "UCReadingSensor";
            this.Size = new Size(354, 90);
            this.pnlBack.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctColor)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Sent with LoadCheck after a toggle; Enabled holds the sensor's state after the change.
    /// </summary>
    public class LoadCheckEventArgs : EventArgs
    {
        public bool Enabled { get; set; }
        public string SensorName { get; set; }

    }

}
