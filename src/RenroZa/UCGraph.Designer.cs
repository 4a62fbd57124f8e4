namespace RenroZa
{
    partial class UCGraph
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGraph));
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblGraphs = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.annotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointToPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.pnlBack.SuspendLayout();
            this.pnlChart.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            chartArea1.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BorderColor = System.Drawing.Color.DarkSlateBlue;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.ForeColor = System.Drawing.Color.DimGray;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(374, 448);
            this.chart1.TabIndex = 2;
            this.chart1.Text = "chart1";
            this.chart1.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chart1_AxisViewChanged);
            this.chart1.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart1_PostPaint);
            this.chart1.CustomizeLegend += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CustomizeLegendEventArgs>(this.chart1_CustomizeLegend);
            this.chart1.AnnotationPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.AnnotationPositionChangingEventArgs>(this.chart1_AnnotationPositionChanging);
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            this.chart1.Paint += new System.Windows.Forms.PaintEventHandler(this.chart1_Paint);
            this.chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseClick);
            this.chart1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDoubleClick);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.pnlChart);
            this.pnlBack.Controls.Add(this.pnlTop);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(374, 448);
            this.pnlBack.TabIndex = 3;
            // 
            // pnlChart
            // 
            this.pnlChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.pnlChart.Controls.Add(this.chart1);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(0, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(374, 448);
            this.pnlChart.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.pnlTop.Controls.Add(this.lblGraphs);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.pnlTop.Size = new System.Drawing.Size(374, 0);
            this.pnlTop.TabIndex = 2;
            // 
            // lblGraphs
            // 
            this.lblGraphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGraphs.Font = new System.Drawing.Font("Arial", 14F);
            this.lblGraphs.ForeColor = System.Drawing.Color.White;
            this.lblGraphs.Image = global::RenroZa.Properties.Resources.trend32;
            this.lblGraphs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGraphs.Location = new System.Drawing.Point(30, 0);
            this.lblGraphs.Name = "lblGraphs";
            this.lblGraphs.Size = new System.Drawing.Size(314, 0);
            this.lblGraphs.TabIndex = 0;
            this.lblGraphs.Text = "Graphs";
            this.lblGraphs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.annotationToolStripMenuItem,
            this.pointToPointToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(186, 80);
            // 
            // annotationToolStripMenuItem
            // 
            this.annotationToolStripMenuItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("annotationToolStripMenuItem.BackgroundImage")));
            this.annotationToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.annotationToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.annotationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("annotationToolStripMenuItem.Image")));
            this.annotationToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.annotationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.annotationToolStripMenuItem.Name = "annotationToolStripMenuItem";
            this.annotationToolStripMenuItem.Size = new System.Drawing.Size(185, 38);
            this.annotationToolStripMenuItem.Text = "Annotation";
            this.annotationToolStripMenuItem.Click += new System.EventHandler(this.annotationToolStripMenuItem_Click);
            // 
            // pointToPointToolStripMenuItem
            // 
            this.pointToPointToolStripMenuItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pointToPointToolStripMenuItem.BackgroundImage")));
            this.pointToPointToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.pointToPointToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.pointToPointToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pointToPointToolStripMenuItem.Image")));
            this.pointToPointToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pointToPointToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pointToPointToolStripMenuItem.Name = "pointToPointToolStripMenuItem";
            this.pointToPointToolStripMenuItem.Size = new System.Drawing.Size(185, 38);
            this.pointToPointToolStripMenuItem.Text = "Point to Point";
            this.pointToPointToolStripMenuItem.Click += new System.EventHandler(this.point2pointToolStripMenuItem_Click);
            // 
            // UCGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.Controls.Add(this.pnlBack);
            this.Name = "UCGraph";
            this.Size = new System.Drawing.Size(374, 448);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.pnlBack.ResumeLayout(false);
            this.pnlChart.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.Label lblGraphs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem annotationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointToPointToolStripMenuItem;
    }
}
