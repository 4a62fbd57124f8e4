namespace RenroZa
{
    partial class UCTileSensor
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTileSensor));
            this.lblSensor = new System.Windows.Forms.Label();
            this.lblVal = new System.Windows.Forms.Label();
            this.imgListWifi = new System.Windows.Forms.ImageList(this.components);
            this.lblUnits = new System.Windows.Forms.Label();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.tblMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLabelImg = new System.Windows.Forms.Panel();
            this.lblWifi = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.pnlSensorName = new System.Windows.Forms.Panel();
            this.pnlfill2 = new System.Windows.Forms.Panel();
            this.pnlfill1 = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
            this.labelMax = new System.Windows.Forms.Label();
            this.tblTemp = new System.Windows.Forms.TableLayoutPanel();
            this.lblTemp = new System.Windows.Forms.Label();
            this.lblUnitsTemp = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBack.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.tblMiddle.SuspendLayout();
            this.pnlLabelImg.SuspendLayout();
            this.pnlSensorName.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tblBottom.SuspendLayout();
            this.tblTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSensor
            // 
            this.lblSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSensor.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblSensor.ForeColor = System.Drawing.Color.White;
            this.lblSensor.Location = new System.Drawing.Point(0, 0);
            this.lblSensor.Margin = new System.Windows.Forms.Padding(0);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(325, 18);
            this.lblSensor.TabIndex = 3;
            this.lblSensor.Text = "Sensor XXX";
            this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSensor.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSensor_Paint);
            // 
            // lblVal
            // 
            this.lblVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal.ForeColor = System.Drawing.Color.FromArgb(69, 110, 36);
            this.lblVal.Location = new System.Drawing.Point(0, 0);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(166, 90);
            this.lblVal.TabIndex = 6;
            this.lblVal.Text = "XXXXXXXX";
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVal.Paint += new System.Windows.Forms.PaintEventHandler(this.lblVal_Paint);
            // 
            // imgListWifi
            // 
            this.imgListWifi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListWifi.ImageStream")));
            this.imgListWifi.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListWifi.Images.SetKeyName(0, "wifiempty.png");
            this.imgListWifi.Images.SetKeyName(1, "wifi0bars.png");
            this.imgListWifi.Images.SetKeyName(2, "wifi1bars.png");
            this.imgListWifi.Images.SetKeyName(3, "wifi2bars.png");
            this.imgListWifi.Images.SetKeyName(4, "wifi3bars.png");
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnits.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblUnits.ForeColor = System.Drawing.Color.FromArgb(69, 110, 36);
            this.lblUnits.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnits.ImageIndex = 0;
            this.lblUnits.Location = new System.Drawing.Point(240, 27);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(82, 90);
            this.lblUnits.TabIndex = 7;
            this.lblUnits.Text = "Units";
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnits.Paint += new System.Windows.Forms.PaintEventHandler(this.lblUnits_Paint);
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.pnlMiddle);
            this.pnlBack.Controls.Add(this.pnlBottom);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(15, 15);
            this.pnlBack.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(325, 180);
            this.pnlBack.TabIndex = 8;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Controls.Add(this.tblMiddle);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(325, 180);
            this.pnlMiddle.TabIndex = 14;
            // 
            // tblMiddle
            // 
            this.tblMiddle.AutoSize = true;
            this.tblMiddle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblMiddle.BackColor = System.Drawing.Color.White;
            this.tblMiddle.ColumnCount = 2;
            this.tblMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.92308F));
            this.tblMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.07692F));
            this.tblMiddle.Controls.Add(this.pnlLabelImg, 0, 1);
            this.tblMiddle.Controls.Add(this.lblUnits, 1, 1);
            this.tblMiddle.Controls.Add(this.lblMax, 1, 0);
            this.tblMiddle.Controls.Add(this.lblMin, 1, 2);
            this.tblMiddle.Controls.Add(this.pnlSensorName, 0, 4);
            this.tblMiddle.Controls.Add(this.pnlfill2, 0, 5);
            this.tblMiddle.Controls.Add(this.pnlfill1, 0, 3);
            this.tblMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMiddle.Location = new System.Drawing.Point(0, 0);
            this.tblMiddle.Name = "tblMiddle";
            this.tblMiddle.RowCount = 6;
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMiddle.Size = new System.Drawing.Size(325, 180);
            this.tblMiddle.TabIndex = 8;
            // 
            // pnlLabelImg
            // 
            this.pnlLabelImg.Controls.Add(this.lblVal);
            this.pnlLabelImg.Controls.Add(this.lblWifi);
            this.pnlLabelImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLabelImg.Location = new System.Drawing.Point(0, 27);
            this.pnlLabelImg.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLabelImg.Name = "pnlLabelImg";
            this.pnlLabelImg.Size = new System.Drawing.Size(237, 90);
            this.pnlLabelImg.TabIndex = 998;
            // 
            // lblWifi
            // 
            this.lblWifi.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblWifi.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblWifi.ForeColor = System.Drawing.Color.FromArgb(69, 110, 36);
            this.lblWifi.ImageIndex = 0;
            this.lblWifi.ImageList = this.imgListWifi;
            this.lblWifi.Location = new System.Drawing.Point(166, 0);
            this.lblWifi.Name = "lblWifi";
            this.lblWifi.Size = new System.Drawing.Size(71, 90);
            this.lblWifi.TabIndex = 16;
            this.lblWifi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMax.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblMax.ForeColor = System.Drawing.Color.FromArgb(234, 52, 90);
            this.lblMax.Location = new System.Drawing.Point(240, 0);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(82, 27);
            this.lblMax.TabIndex = 11;
            this.lblMax.Text = "-";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMax.Paint += new System.Windows.Forms.PaintEventHandler(this.lblMax_Paint);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMin.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblMin.ForeColor = System.Drawing.Color.FromArgb(234, 52, 90);
            this.lblMin.Location = new System.Drawing.Point(240, 117);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(82, 27);
            this.lblMin.TabIndex = 12;
            this.lblMin.Text = "-";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMin.Paint += new System.Windows.Forms.PaintEventHandler(this.lblMin_Paint);
            // 
            // pnlSensorName
            // 
            this.pnlSensorName.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.tblMiddle.SetColumnSpan(this.pnlSensorName, 3);
            this.pnlSensorName.Controls.Add(this.lblSensor);
            this.pnlSensorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSensorName.Location = new System.Drawing.Point(0, 153);
            this.pnlSensorName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSensorName.Name = "pnlSensorName";
            this.pnlSensorName.Size = new System.Drawing.Size(325, 18);
            this.pnlSensorName.TabIndex = 2;
            // 
            // pnlfill2
            // 
            this.pnlfill2.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.tblMiddle.SetColumnSpan(this.pnlfill2, 2);
            this.pnlfill2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlfill2.Location = new System.Drawing.Point(0, 171);
            this.pnlfill2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlfill2.Name = "pnlfill2";
            this.pnlfill2.Size = new System.Drawing.Size(325, 9);
            this.pnlfill2.TabIndex = 13;
            // 
            // pnlfill1
            // 
            this.pnlfill1.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.tblMiddle.SetColumnSpan(this.pnlfill1, 3);
            this.pnlfill1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlfill1.Location = new System.Drawing.Point(0, 144);
            this.pnlfill1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlfill1.Name = "pnlfill1";
            this.pnlfill1.Size = new System.Drawing.Size(325, 9);
            this.pnlfill1.TabIndex = 14;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.tblBottom);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 180);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(325, 0);
            this.pnlBottom.TabIndex = 15;
            this.pnlBottom.Visible = false;
            // 
            // tblBottom
            // 
            this.tblBottom.BackColor = System.Drawing.Color.White;
            this.tblBottom.ColumnCount = 5;
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.63777F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.52632F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.52632F));
            this.tblBottom.Controls.Add(this.labelMax, 3, 0);
            this.tblBottom.Controls.Add(this.tblTemp, 0, 1);
            this.tblBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBottom.Location = new System.Drawing.Point(0, 0);
            this.tblBottom.Name = "tblBottom";
            this.tblBottom.RowCount = 2;
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBottom.Size = new System.Drawing.Size(325, 0);
            this.tblBottom.TabIndex = 8;
            // 
            // labelMax
            // 
            this.labelMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMax.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelMax.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.labelMax.Location = new System.Drawing.Point(292, 0);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(1, 1);
            this.labelMax.TabIndex = 8;
            this.labelMax.Text = "Min";
            this.labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblTemp
            // 
            this.tblTemp.ColumnCount = 2;
            this.tblTemp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTemp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTemp.Controls.Add(this.lblTemp, 0, 0);
            this.tblTemp.Controls.Add(this.lblUnitsTemp, 1, 0);
            this.tblTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTemp.Location = new System.Drawing.Point(3, 3);
            this.tblTemp.Name = "tblTemp";
            this.tblTemp.RowCount = 1;
            this.tblTemp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTemp.Size = new System.Drawing.Size(248, 1);
            this.tblTemp.TabIndex = 9;
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTemp.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTemp.ForeColor = System.Drawing.Color.FromArgb(69, 110, 36);
            this.lblTemp.Location = new System.Drawing.Point(3, 0);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(118, 1);
            this.lblTemp.TabIndex = 10;
            this.lblTemp.Text = "-";
            this.lblTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnitsTemp
            // 
            this.lblUnitsTemp.AutoSize = true;
            this.lblUnitsTemp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUnitsTemp.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblUnitsTemp.ForeColor = System.Drawing.Color.FromArgb(69, 110, 36);
            this.lblUnitsTemp.Location = new System.Drawing.Point(127, 0);
            this.lblUnitsTemp.Name = "lblUnitsTemp";
            this.lblUnitsTemp.Size = new System.Drawing.Size(118, 1);
            this.lblUnitsTemp.TabIndex = 11;
            this.lblUnitsTemp.Text = "Units";
            this.lblUnitsTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked.png");
            this.imageList1.Images.SetKeyName(1, "checked.png");
            // 
            // UCTileSensor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBack);
            this.Name = "UCTileSensor";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.Size = new System.Drawing.Size(355, 210);
            this.Load += new System.EventHandler(this.UCTileSensor_Load);
            this.pnlBack.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            this.tblMiddle.ResumeLayout(false);
            this.tblMiddle.PerformLayout();
            this.pnlLabelImg.ResumeLayout(false);
            this.pnlSensorName.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.tblBottom.ResumeLayout(false);
            this.tblTemp.ResumeLayout(false);
            this.tblTemp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSensor;
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.Panel pnlLabelImg;
        private System.Windows.Forms.Panel pnlSensorName;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblUnitsTemp;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.TableLayoutPanel tblBottom;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TableLayoutPanel tblTemp;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.TableLayoutPanel tblMiddle;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Panel pnlfill2;
        private System.Windows.Forms.Panel pnlfill1;
        private System.Windows.Forms.ImageList imgListWifi;
        private System.Windows.Forms.Label lblWifi;
    }
}
