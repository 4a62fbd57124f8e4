
namespace RenroZa
{
    partial class UCPlantSensor
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlantSensor));
            this.lblSensor = new System.Windows.Forms.Label();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblVal = new System.Windows.Forms.Label();
            this.pnlLabelImg = new System.Windows.Forms.Panel();
            this.lblWifi = new System.Windows.Forms.Label();
            this.imgListWifi = new System.Windows.Forms.ImageList(this.components);
            this.lblUnits = new System.Windows.Forms.Label();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.tblMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblMiddle1 = new System.Windows.Forms.Label();
            this.lblMiddle3 = new System.Windows.Forms.Label();
            this.lblMiddle2 = new System.Windows.Forms.Label();
            this.lblMiddle4 = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.pctColor = new System.Windows.Forms.PictureBox();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.transparentPanel1 = new TransparentPanel();
            this.contextMenuEditSensor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDeleteSensor = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLabelImg.SuspendLayout();
            this.pnlBack.SuspendLayout();
            this.tblMiddle.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tblBottom.SuspendLayout();
            this.tblTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctColor)).BeginInit();
            this.contextMenuEditSensor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSensor
            // 
            this.lblSensor.AutoSize = true;
            this.lblSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSensor.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor.ForeColor = System.Drawing.Color.White;
            this.lblSensor.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblSensor.ImageIndex = 0;
            this.lblSensor.Location = new System.Drawing.Point(35, 0);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSensor.Size = new System.Drawing.Size(100, 38);
            this.lblSensor.TabIndex = 3;
            this.lblSensor.Text = "Sensor XXX";
            this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.BackColor = System.Drawing.Color.FromArgb(35, 48, 62);
            this.lblSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSeparator.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparator.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.lblSeparator.Location = new System.Drawing.Point(141, 0);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(13, 38);
            this.lblSeparator.TabIndex = 4;
            this.lblSeparator.Text = "|";
            this.lblSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerial.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerial.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.lblSerial.Location = new System.Drawing.Point(160, 0);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(191, 38);
            this.lblSerial.TabIndex = 5;
            this.lblSerial.Text = "Serial";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVal
            // 
            this.lblVal.BackColor = System.Drawing.Color.Transparent;
            this.lblVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVal.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal.ForeColor = System.Drawing.Color.White;
            this.lblVal.Location = new System.Drawing.Point(0, 0);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(244, 47);
            this.lblVal.TabIndex = 6;
            this.lblVal.Text = "XXXXXXXX";
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLabelImg
            // 
            this.pnlLabelImg.Controls.Add(this.lblVal);
            this.pnlLabelImg.Controls.Add(this.lblWifi);
            this.pnlLabelImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLabelImg.Location = new System.Drawing.Point(0, 0);
            this.pnlLabelImg.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLabelImg.Name = "pnlLabelImg";
            this.pnlLabelImg.Size = new System.Drawing.Size(290, 47);
            this.pnlLabelImg.TabIndex = 998;
            // 
            // lblWifi
            // 
            this.lblWifi.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblWifi.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblWifi.ForeColor = System.Drawing.Color.FromArgb(69, 110, 36);
            this.lblWifi.ImageIndex = 0;
            this.lblWifi.ImageList = this.imgListWifi;
            this.lblWifi.Location = new System.Drawing.Point(244, 0);
            this.lblWifi.Name = "lblWifi";
            this.lblWifi.Size = new System.Drawing.Size(46, 47);
            this.lblWifi.TabIndex = 999;
            this.lblWifi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgListWifi
            // 
            this.imgListWifi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListWifi.ImageStream")));
            this.imgListWifi.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListWifi.Images.SetKeyName(0, "wifiempty.png");
            this.imgListWifi.Images.SetKeyName(1, "wifi0bars.png");
            this.imgListWifi.Images.SetKeyName(2, "wifi1bars.png");
            this.imgListWifi.Images.SetKeyName(3, "wifi2bars2.png");
            this.imgListWifi.Images.SetKeyName(4, "wifi3bars4.png");
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.BackColor = System.Drawing.Color.Transparent;
            this.lblUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnits.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnits.ForeColor = System.Drawing.Color.White;
            this.lblUnits.Location = new System.Drawing.Point(293, 0);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(58, 47);
            this.lblUnits.TabIndex = 7;
            this.lblUnits.Text = "Units";
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.tblMiddle);
            this.pnlBack.Controls.Add(this.pnlBottom);
            this.pnlBack.Controls.Add(this.tblTop);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(354, 126);
            this.pnlBack.TabIndex = 8;
            // 
            // tblMiddle
            // 
            this.tblMiddle.ColumnCount = 2;
            this.tblMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
            this.tblMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tblMiddle.Controls.Add(this.lblUnits, 1, 0);
            this.tblMiddle.Controls.Add(this.pnlLabelImg, 0, 0);
            this.tblMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMiddle.Location = new System.Drawing.Point(0, 38);
            this.tblMiddle.Name = "tblMiddle";
            this.tblMiddle.RowCount = 1;
            this.tblMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMiddle.Size = new System.Drawing.Size(354, 47);
            this.tblMiddle.TabIndex = 8;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.tblBottom);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 85);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(354, 41);
            this.pnlBottom.TabIndex = 15;
            // 
            // tblBottom
            // 
            this.tblBottom.ColumnCount = 5;
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblBottom.Controls.Add(this.lblMiddle1, 1, 0);
            this.tblBottom.Controls.Add(this.lblMiddle3, 1, 1);
            this.tblBottom.Controls.Add(this.lblMiddle2, 3, 0);
            this.tblBottom.Controls.Add(this.lblMiddle4, 3, 1);
            this.tblBottom.Controls.Add(this.lblMin, 4, 1);
            this.tblBottom.Controls.Add(this.lblMax, 1, 1);
            this.tblBottom.Controls.Add(this.label2, 2, 0);
            this.tblBottom.Controls.Add(this.labelMax, 3, 0);
            this.tblBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBottom.Location = new System.Drawing.Point(0, 0);
            this.tblBottom.Name = "tblBottom";
            this.tblBottom.RowCount = 2;
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblBottom.Size = new System.Drawing.Size(354, 41);
            this.tblBottom.TabIndex = 8;
            // 
            // lblMiddle1
            // 
            this.lblMiddle1.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.lblMiddle1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblMiddle1.ForeColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.lblMiddle1.Location = new System.Drawing.Point(0, 0);
            this.lblMiddle1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMiddle1.Name = "lblMiddle1";
            this.lblMiddle1.Size = new System.Drawing.Size(1, 1);
            this.lblMiddle1.TabIndex = 13;
            this.lblMiddle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMiddle3
            // 
            this.lblMiddle3.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.lblMiddle3.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblMiddle3.ForeColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.lblMiddle3.Location = new System.Drawing.Point(0, 20);
            this.lblMiddle3.Margin = new System.Windows.Forms.Padding(0);
            this.lblMiddle3.Name = "lblMiddle3";
            this.lblMiddle3.Size = new System.Drawing.Size(1, 1);
            this.lblMiddle3.TabIndex = 13;
            this.lblMiddle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMiddle2
            // 
            this.lblMiddle2.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.lblMiddle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMiddle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblMiddle2.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.lblMiddle2.Location = new System.Drawing.Point(180, 0);
            this.lblMiddle2.Name = "lblMiddle2";
            this.lblMiddle2.Size = new System.Drawing.Size(171, 20);
            this.lblMiddle2.TabIndex = 13;
            this.lblMiddle2.Text = "Min";
            this.lblMiddle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMiddle4
            // 
            this.lblMiddle4.BackColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.lblMiddle4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMiddle4.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblMiddle4.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.lblMiddle4.Location = new System.Drawing.Point(179, 20);
            this.lblMiddle4.Name = "lblMiddle4";
            this.lblMiddle4.Size = new System.Drawing.Size(1, 21);
            this.lblMiddle4.TabIndex = 13;
            this.lblMiddle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMin.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblMin.ForeColor = System.Drawing.Color.FromArgb(234, 52, 90);
            this.lblMin.Location = new System.Drawing.Point(180, 20);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(171, 21);
            this.lblMin.TabIndex = 12;
            this.lblMin.Text = "-";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMax.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblMax.ForeColor = System.Drawing.Color.FromArgb(47, 198, 86);
            this.lblMax.Location = new System.Drawing.Point(3, 20);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(170, 21);
            this.lblMax.TabIndex = 11;
            this.lblMax.Text = "-";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Max";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMax
            // 
            this.labelMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMax.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelMax.ForeColor = System.Drawing.Color.FromArgb(138, 146, 153);
            this.labelMax.Location = new System.Drawing.Point(179, 0);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(1, 20);
            this.labelMax.TabIndex = 8;
            this.labelMax.Text = "Min";
            this.labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblTop
            // 
            this.tblTop.BackColor = System.Drawing.Color.FromArgb(35, 48, 62);
            this.tblTop.ColumnCount = 4;
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTop.Controls.Add(this.pctColor, 0, 0);
            this.tblTop.Controls.Add(this.lblSerial, 3, 0);
            this.tblTop.Controls.Add(this.lblSensor, 1, 0);
            this.tblTop.Controls.Add(this.lblSeparator, 2, 0);
            this.tblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTop.Location = new System.Drawing.Point(0, 0);
            this.tblTop.MinimumSize = new System.Drawing.Size(0, 38);
            this.tblTop.Name = "tblTop";
            this.tblTop.RowCount = 1;
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblTop.Size = new System.Drawing.Size(354, 38);
            this.tblTop.TabIndex = 6;
            // 
            // pctColor
            // 
            this.pctColor.BackgroundImage = global::RenroZa.Properties.Resources.circle16_1;
            this.pctColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pctColor.Location = new System.Drawing.Point(3, 3);
            this.pctColor.Name = "pctColor";
            this.pctColor.Size = new System.Drawing.Size(20, 32);
            this.pctColor.TabIndex = 0;
            this.pctColor.TabStop = false;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 38);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(354, 47);
            this.pnlMiddle.TabIndex = 14;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked.png");
            this.imageList1.Images.SetKeyName(1, "checked.png");
            // 
            // transparentPanel1
            // 
            this.transparentPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentPanel1.Location = new System.Drawing.Point(0, 0);
            this.transparentPanel1.Name = "transparentPanel1";
            this.transparentPanel1.Size = new System.Drawing.Size(354, 126);
            this.transparentPanel1.TabIndex = 1000;
            this.transparentPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.ResizableControl_Paint);
            this.transparentPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ResizableControl_MouseDown);
            this.transparentPanel1.MouseEnter += new System.EventHandler(this.transparentPanel1_MouseEnter);
            this.transparentPanel1.MouseLeave += new System.EventHandler(this.transparentPanel1_MouseLeave);
            this.transparentPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizableControl_MouseMove);
            this.transparentPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ResizableControl_MouseUp);
            // 
            // contextMenuEditSensor
            // 
            this.contextMenuEditSensor.BackColor = System.Drawing.Color.FromArgb(32, 43, 56);
            this.contextMenuEditSensor.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuEditSensor.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuEditSensor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteSensor});
            this.contextMenuEditSensor.Name = "contextMenuStrip1";
            this.contextMenuEditSensor.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuEditSensor.ShowImageMargin = false;
            this.contextMenuEditSensor.ShowItemToolTips = false;
            this.contextMenuEditSensor.Size = new System.Drawing.Size(245, 48);
            // 
            // btnDeleteSensor
            // 
            this.btnDeleteSensor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSensor.ForeColor = System.Drawing.Color.White;
            this.btnDeleteSensor.Name = "btnDeleteSensor";
            this.btnDeleteSensor.Size = new System.Drawing.Size(244, 22);
            this.btnDeleteSensor.Text = "   Delete Sensor From View";
            this.btnDeleteSensor.Click += new System.EventHandler(this.btnDeleteSensor_Click);
            // 
            // UCPlantSensor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(26, 36, 46);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBack);
            this.Controls.Add(this.transparentPanel1);
            this.MinimumSize = new System.Drawing.Size(2, 47);
            this.Name = "UCPlantSensor";
            this.Size = new System.Drawing.Size(354, 126);
            this.Load += new System.EventHandler(this.UCPlantSensor_Load);
            this.pnlLabelImg.ResumeLayout(false);
            this.pnlBack.ResumeLayout(false);
            this.tblMiddle.ResumeLayout(false);
            this.tblMiddle.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.tblBottom.ResumeLayout(false);
            this.tblBottom.PerformLayout();
            this.tblTop.ResumeLayout(false);
            this.tblTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctColor)).EndInit();
            this.contextMenuEditSensor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblSensor;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.Label lblWifi;
        private System.Windows.Forms.Panel pnlLabelImg;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.PictureBox pctColor;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.TableLayoutPanel tblBottom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.TableLayoutPanel tblMiddle;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMiddle4;
        private System.Windows.Forms.Label lblMiddle2;
        private System.Windows.Forms.Label lblMiddle1;
        private System.Windows.Forms.Label lblMiddle3;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.ImageList imgListWifi;
        private TransparentPanel transparentPanel1;
        private System.Windows.Forms.TableLayoutPanel tblTop;
        private System.Windows.Forms.ContextMenuStrip contextMenuEditSensor;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteSensor;
    }
}
