using CustomControls;
using RenroZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using TextBox = System.Windows.Forms.TextBox;

namespace RenroZa
{
    public partial class Form_Dashboard : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Dashboard));
            this.ucVisualisation = new UCVisualisation();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.btnAlarms = new CustomControls.MyButtonNoRect();
            this.btnGraphs = new CustomControls.MyButtonNoRect();
            this.btnReadings = new CustomControls.MyButtonNoRect();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnMenu = new CustomControls.MyButtonNoRect();
            this.pnlTopMain = new System.Windows.Forms.Panel();
            this.labelTime = new System.Windows.Forms.Label();
            this.lblMem = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnMin = new CustomControls.MyButtonNoRect();
            this.btnExit = new CustomControls.MyButtonNoRect();
            this.lblWatchlogUSB = new System.Windows.Forms.Label();
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerTime = new System.Windows.Forms.Timer(this.components);
            this.panelControls = new System.Windows.Forms.Panel();
            this.pnlControlsDashBoard = new System.Windows.Forms.Panel();
            this.pnlTestControls = new System.Windows.Forms.Panel();
            this.pnlTestControlsCentral = new System.Windows.Forms.Panel();
            this.tblTestControlsCentral = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTestControlsCentralOptions = new System.Windows.Forms.Panel();
            this.ucOptions1 = new UCOptions();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblGraphs = new System.Windows.Forms.Label();
            this.pnlGraph = new System.Windows.Forms.Panel();
            this.btnAllowScroll = new CustomControls.MyButtonNoRect();
            this.btnExportZoomPDF = new CustomControls.MyButtonNoRect();
            this.ucGraph1 = new UCGraph();
            this.pnlStartStopPause = new System.Windows.Forms.Panel();
            this.tableLayoutStartStopPause = new System.Windows.Forms.TableLayoutPanel();
            this.btnChartColor = new CustomControls.MyButtonNoRect();
            this.btnToggleZoomPan = new CustomControls.MyButtonNoRect();
            this.grpTimeAxis = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rdTimeStamp = new System.Windows.Forms.RadioButton();
            this.rdTestTime = new System.Windows.Forms.RadioButton();
            this.grpTestRemaining = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.btnTrigger = new CustomControls.MyButtonNoRect();
            this.btZoomReset = new CustomControls.MyButtonNoRect();
            this.btnSaveTest = new CustomControls.MyButtonNoRect();
            this.btnToggle = new CustomControls.MyButtonNoRect();
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.btnSplitRight = new CustomControls.MyButtonNoRect();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.ucGraphSelection = new UCGraphSelection();
            this.pnlControlsBottom = new System.Windows.Forms.Panel();
            this.lblLowMemory = new System.Windows.Forms.Label();
            this.pnlControlsTop = new System.Windows.Forms.Panel();
            this.btnTesting = new CustomControls.MyButtonNoRect();
            this.btnTemplates = new CustomControls.MyButtonNoRect();
            this.btnConnectedSensors = new CustomControls.MyButtonNoRect();
            this.btnTestHistory = new CustomControls.MyButtonNoRect();
            this.btnRescan = new CustomControls.MyButtonNoRect();
            this.btnChooseDate = new CustomControls.MyButtonNoRect();
            this.btnYesterday = new CustomControls.MyButtonNoRect();
            this.btnToday = new CustomControls.MyButtonNoRect();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitleDashBoard = new System.Windows.Forms.Label();
            this.btnDashBoard = new CustomControls.MyButtonNoRect();
            this.pnlTableTests = new System.Windows.Forms.Panel();
            this.ucTableTests1 = new UCTableTests();
            this.pnlFilters = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTestComments = new System.Windows.Forms.TextBox();
            this.btnSelectDateEnd = new CustomControls.MyButtonNoRect();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelectDateInit = new CustomControls.MyButtonNoRect();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.chkComments = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnFilters = new CustomControls.MyButtonNoRect();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlPlantView = new System.Windows.Forms.Panel();
            this.pnlTableAlarms = new System.Windows.Forms.Panel();
            this.ucTableAlarms = new UCTableAlarms();
            this.pnlTableReadings = new System.Windows.Forms.Panel();
            this.ucTableReadings1 = new UCTableReadings();
            this.pnlSensorsTable = new System.Windows.Forms.Panel();
            this.ucTableSensors1 = new UCTableSensors();
            this.pnlAllControls = new System.Windows.Forms.Panel();
            this.pnlControlsStartStopPause = new System.Windows.Forms.Panel();
            this.btnStart = new CustomControls.MyButtonNoRect();
            this.btnPause = new CustomControls.MyButtonNoRect();
            this.btnReset = new CustomControls.MyButtonNoRect();
            this.btnStop = new CustomControls.MyButtonNoRect();
            this.pnlControlsLicense = new System.Windows.Forms.Panel();
            this.btnSettings = new CustomControls.MyButtonNoRect();
            this.btnNewColorPallete = new CustomControls.MyButtonNoRect();
            this.pnlControlsView = new System.Windows.Forms.Panel();
            this.btnPlantView = new CustomControls.MyButtonNoRect();
            this.btnConnectedSens = new CustomControls.MyButtonNoRect();
            this.btnNumericalDisplay = new CustomControls.MyButtonNoRect();
            this.btnNewGraphReset = new CustomControls.MyButtonNoRect();
            this.btnNewZoomPan = new CustomControls.MyButtonNoRect();
            this.btnNewSplitGraph = new CustomControls.MyButtonNoRect();
            this.btnNewSingleAxis = new CustomControls.MyButtonNoRect();
            this.pnlControlsFile = new System.Windows.Forms.Panel();
            this.btnNewSavedFiles = new CustomControls.MyButtonNoRect();
            this.btnSearchSensors = new CustomControls.MyButtonNoRect();
            this.btnNewHome = new CustomControls.MyButtonNoRect();
            this.btnNewShowHide = new CustomControls.MyButtonNoRect();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerAlarm = new System.Windows.Forms.Timer(this.components);
            this.timerPeriodAlarm = new System.Windows.Forms.Timer(this.components);
            this.contextMenuZoomPan = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuPan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlTopMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.panelControls.SuspendLayout();
            this.pnlControlsDashBoard.SuspendLayout();
            this.pnlTestControls.SuspendLayout();
            this.pnlTestControlsCentral.SuspendLayout();
            this.tblTestControlsCentral.SuspendLayout();
            this.pnlTestControlsCentralOptions.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlGraph.SuspendLayout();
            this.pnlStartStopPause.SuspendLayout();
            this.tableLayoutStartStopPause.SuspendLayout();
            this.grpTimeAxis.SuspendLayout();
            this.grpTestRemaining.SuspendLayout();
            this.pnlSplitter.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlControlsBottom.SuspendLayout();
            this.pnlControlsTop.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlTableTests.SuspendLayout();
            this.pnlFilters.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlPlantView.SuspendLayout();
            this.pnlTableAlarms.SuspendLayout();
            this.pnlTableReadings.SuspendLayout();
            this.pnlSensorsTable.SuspendLayout();
            this.pnlAllControls.SuspendLayout();
            this.pnlControlsStartStopPause.SuspendLayout();
            this.pnlControlsLicense.SuspendLayout();
            this.pnlControlsView.SuspendLayout();
            this.pnlControlsFile.SuspendLayout();
            this.contextMenuZoomPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucVisualisation
            // 
            this.ucVisualisation.AutoSize = true;
            this.ucVisualisation.BackColor = System.Drawing.Color.White;
            this.ucVisualisation.Dock = DockStyle.Fill;
            this.ucVisualisation.Location = new System.Drawing.Point(10, 0);
            this.ucVisualisation.Margin = new System.Windows.Forms.Padding(4);
            this.ucVisualisation.Name = "ucVisualisation";
            this.ucVisualisation.Size = new System.Drawing.Size(1170, 569);
            this.ucVisualisation.TabIndex = 9;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.panelLeft.Controls.Add(this.btnAlarms);
            this.panelLeft.Controls.Add(this.btnGraphs);
            this.panelLeft.Controls.Add(this.btnReadings);
            this.panelLeft.Controls.Add(this.panel3);
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(10, 701);
            this.panelLeft.TabIndex = 0;
            this.panelLeft.Visible = false;
            // 
            // btnAlarms
            // 
            this.btnAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnAlarms.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnAlarms.FlatAppearance.BorderSize = 2;
            this.btnAlarms.FlatStyle = FlatStyle.Flat;
            this.btnAlarms.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAlarms.ForeColor = System.Drawing.Color.White;
            this.btnAlarms.Image = global::RenroZa.Properties.Resources.alarm32;
            this.btnAlarms.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAlarms.Location = new System.Drawing.Point(58, 440);
            this.btnAlarms.Name = "btnAlarms";
            this.btnAlarms.Size = new System.Drawing.Size(184, 60);
            this.btnAlarms.TabIndex = 2;
            this.btnAlarms.Text = "     Alarms";
            this.btnAlarms.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAlarms.UseVisualStyleBackColor = false;
            this.btnAlarms.Visible = false;
            this.btnAlarms.Click += new System.EventHandler(this.btnAlarms_Click);
            // 
            // btnGraphs
            // 
            this.btnGraphs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnGraphs.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnGraphs.FlatAppearance.BorderSize = 2;
            this.btnGraphs.FlatStyle = FlatStyle.Flat;
            this.btnGraphs.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGraphs.ForeColor = System.Drawing.Color.White;
            this.btnGraphs.Image = global::RenroZa.Properties.Resources.trend32;
            this.btnGraphs.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGraphs.Location = new System.Drawing.Point(0, 597);
            this.btnGraphs.Name = "btnGraphs";
            this.btnGraphs.Size = new System.Drawing.Size(239, 60);
            this.btnGraphs.TabIndex = 2;
            this.btnGraphs.Text = "     Graphs";
            this.btnGraphs.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGraphs.UseVisualStyleBackColor = false;
            this.btnGraphs.Visible = false;
            this.btnGraphs.Click += new System.EventHandler(this.btnGraphs_Click);
            // 
            // btnReadings
            // 
            this.btnReadings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnReadings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnReadings.FlatAppearance.BorderSize = 2;
            this.btnReadings.FlatStyle = FlatStyle.Flat;
            this.btnReadings.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnReadings.ForeColor = System.Drawing.Color.White;
            this.btnReadings.Image = global::RenroZa.Properties.Resources.meter32;
            this.btnReadings.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnReadings.Location = new System.Drawing.Point(3, 531);
            this.btnReadings.Name = "btnReadings";
            this.btnReadings.Size = new System.Drawing.Size(239, 60);
            this.btnReadings.TabIndex = 2;
            this.btnReadings.Text = "     Readings";
            this.btnReadings.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnReadings.UseVisualStyleBackColor = false;
            this.btnReadings.Visible = false;
            this.btnReadings.Click += new System.EventHandler(this.btnReadings_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.panel3.Controls.Add(this.btnMenu);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 48);
            this.panel3.TabIndex = 0;
            // 
            // btnMenu
            // 
            this.btnMenu.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMenu.FlatAppearance.BorderSize = 0;
            this.btnMenu.FlatStyle = FlatStyle.Flat;
            this.btnMenu.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu.ForeColor = System.Drawing.Color.White;
            this.btnMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnMenu.Image")));
            this.btnMenu.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnMenu.Location = new System.Drawing.Point(-32, 8);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(38, 29);
            this.btnMenu.TabIndex = 2;
            this.btnMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // pnlTopMain
            // 
            this.pnlTopMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.pnlTopMain.Controls.Add(this.labelTime);
            this.pnlTopMain.Controls.Add(this.lblMem);
            this.pnlTopMain.Controls.Add(this.lblVersion);
            this.pnlTopMain.Controls.Add(this.btnMin);
            this.pnlTopMain.Controls.Add(this.btnExit);
            this.pnlTopMain.Controls.Add(this.lblWatchlogUSB);
            this.pnlTopMain.Controls.Add(this.pctLogo);
            this.pnlTopMain.Dock = DockStyle.Top;
            this.pnlTopMain.Location = new System.Drawing.Point(10, 0);
            this.pnlTopMain.Name = "pnlTopMain";
            this.pnlTopMain.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.pnlTopMain.Size = new System.Drawing.Size(1190, 48);
            this.pnlTopMain.TabIndex = 0;
            // 
            // labelTime
            // 
            this.labelTime.Dock = DockStyle.Right;
            this.labelTime.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTime.ForeColor = System.Drawing.Color.White;
            this.labelTime.Location = new System.Drawing.Point(409, 0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(131, 48);
            this.labelTime.TabIndex = 0;
            this.labelTime.Text = "HH:MM:SS";
            this.labelTime.TextAlign = ContentAlignment.MiddleCenter;
            this.labelTime.Visible = false;
            // 
            // lblMem
            // 
            this.lblMem.Dock = DockStyle.Right;
            this.lblMem.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMem.ForeColor = System.Drawing.Color.White;
            this.lblMem.Location = new System.Drawing.Point(540, 0);
            this.lblMem.Name = "lblMem";
            this.lblMem.Size = new System.Drawing.Size(226, 48);
            this.lblMem.TabIndex = 5;
            this.lblMem.Text = "Memory: 0MB";
            this.lblMem.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMem.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = DockStyle.Right;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(766, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(114, 48);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "v1.0.4";
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnMin
            // 
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatStyle = FlatStyle.Flat;
            this.btnMin.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMin.ForeColor = System.Drawing.Color.White;
            this.btnMin.Image = global::RenroZa.Properties.Resources.min32;
            this.btnMin.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnMin.Location = new System.Drawing.Point(49, 2);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(44, 45);
            this.btnMin.TabIndex = 3;
            this.btnMin.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::RenroZa.Properties.Resources.exit32;
            this.btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(2, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(44, 45);
            this.btnExit.TabIndex = 2;
            this.btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblWatchlogUSB
            // 
            this.lblWatchlogUSB.Font = new System.Drawing.Font("Arial", 16F, FontStyle.Bold);
            this.lblWatchlogUSB.ForeColor = System.Drawing.Color.White;
            this.lblWatchlogUSB.Image = global::RenroZa.Properties.Resources.wllogoNew;
            this.lblWatchlogUSB.ImageAlign = ContentAlignment.BottomLeft;
            this.lblWatchlogUSB.Location = new System.Drawing.Point(125, 8);
            this.lblWatchlogUSB.Name = "lblWatchlogUSB";
            this.lblWatchlogUSB.Size = new System.Drawing.Size(274, 36);
            this.lblWatchlogUSB.TabIndex = 0;
            this.lblWatchlogUSB.Text = "Watchlog Wireless";
            this.lblWatchlogUSB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pctLogo
            // 
            this.pctLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctLogo.BackgroundImage")));
            this.pctLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.pctLogo.Dock = DockStyle.Right;
            this.pctLogo.Location = new System.Drawing.Point(880, 0);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(280, 48);
            this.pctLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pctLogo.TabIndex = 2;
            this.pctLogo.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerTime
            // 
            this.timerTime.Tick += new System.EventHandler(this.timerTime_Tick);
            // 
            // panelControls
            // 
            this.panelControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.panelControls.Controls.Add(this.pnlControlsDashBoard);
            this.panelControls.Controls.Add(this.pnlControlsBottom);
            this.panelControls.Controls.Add(this.pnlControlsTop);
            this.panelControls.Controls.Add(this.pnlTableTests);
            this.panelControls.Controls.Add(this.pnlPlantView);
            this.panelControls.Controls.Add(this.pnlTableAlarms);
            this.panelControls.Controls.Add(this.pnlTableReadings);
            this.panelControls.Controls.Add(this.pnlSensorsTable);
            this.panelControls.Controls.Add(this.pnlAllControls);
            this.panelControls.Dock = DockStyle.Fill;
            this.panelControls.Location = new System.Drawing.Point(10, 48);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(1190, 653);
            this.panelControls.TabIndex = 2;
            // 
            // pnlControlsDashBoard
            // 
            this.pnlControlsDashBoard.Controls.Add(this.pnlTestControls);
            this.pnlControlsDashBoard.Controls.Add(this.pnlGraph);
            this.pnlControlsDashBoard.Controls.Add(this.pnlSplitter);
            this.pnlControlsDashBoard.Controls.Add(this.splitter1);
            this.pnlControlsDashBoard.Controls.Add(this.pnlRight);
            this.pnlControlsDashBoard.Dock = DockStyle.Fill;
            this.pnlControlsDashBoard.Location = new System.Drawing.Point(0, 157);
            this.pnlControlsDashBoard.Name = "pnlControlsDashBoard";
            this.pnlControlsDashBoard.Padding = new System.Windows.Forms.Padding(10, 0, 10, 20);
            this.pnlControlsDashBoard.Size = new System.Drawing.Size(1190, 496);
            this.pnlControlsDashBoard.TabIndex = 3;
            // 
            // pnlTestControls
            // 
            this.pnlTestControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.pnlTestControls.Controls.Add(this.pnlTestControlsCentral);
            this.pnlTestControls.Controls.Add(this.pnlTop);
            this.pnlTestControls.Dock = DockStyle.Fill;
            this.pnlTestControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pnlTestControls.Location = new System.Drawing.Point(10, 0);
            this.pnlTestControls.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTestControls.Name = "pnlTestControls";
            this.pnlTestControls.Padding = new System.Windows.Forms.Padding(0, 1, 0, 30);
            this.pnlTestControls.Size = new System.Drawing.Size(1152, 86);
            this.pnlTestControls.TabIndex = 3;
            this.pnlTestControls.Visible = false;
            // 
            // pnlTestControlsCentral
            // 
            this.pnlTestControlsCentral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.pnlTestControlsCentral.Controls.Add(this.tblTestControlsCentral);
            this.pnlTestControlsCentral.Dock = DockStyle.Fill;
            this.pnlTestControlsCentral.Font = new System.Drawing.Font("Arial", 8F);
            this.pnlTestControlsCentral.Location = new System.Drawing.Point(0, 80);
            this.pnlTestControlsCentral.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTestControlsCentral.Name = "pnlTestControlsCentral";
            this.pnlTestControlsCentral.Size = new System.Drawing.Size(1152, 0);
            this.pnlTestControlsCentral.TabIndex = 3;
            // 
            // tblTestControlsCentral
            // 
            this.tblTestControlsCentral.ColumnCount = 3;
            this.tblTestControlsCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestControlsCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 796F));
            this.tblTestControlsCentral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestControlsCentral.Controls.Add(this.pnlTestControlsCentralOptions, 1, 1);
            this.tblTestControlsCentral.Dock = DockStyle.Fill;
            this.tblTestControlsCentral.Location = new System.Drawing.Point(0, 0);
            this.tblTestControlsCentral.Name = "tblTestControlsCentral";
            this.tblTestControlsCentral.RowCount = 4;
            this.tblTestControlsCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestControlsCentral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTestControlsCentral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTestControlsCentral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTestControlsCentral.Size = new System.Drawing.Size(1152, 0);
            this.tblTestControlsCentral.TabIndex = 13;
            // 
            // pnlTestControlsCentralOptions
            // 
            this.pnlTestControlsCentralOptions.Controls.Add(this.ucOptions1);
            this.pnlTestControlsCentralOptions.Dock = DockStyle.Fill;
            this.pnlTestControlsCentralOptions.Location = new System.Drawing.Point(181, -259);
            this.pnlTestControlsCentralOptions.Name = "pnlTestControlsCentralOptions";
            this.pnlTestControlsCentralOptions.Size = new System.Drawing.Size(790, 520);
            this.pnlTestControlsCentralOptions.TabIndex = 0;
            // 
            // ucOptions1
            // 
            this.ucOptions1.AutoSize = true;
            this.ucOptions1.Dock = DockStyle.Fill;
            this.ucOptions1.Location = new System.Drawing.Point(0, 0);
            this.ucOptions1.Name = "ucOptions1";
            this.ucOptions1.Size = new System.Drawing.Size(790, 520);
            this.ucOptions1.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.pnlTop.Controls.Add(this.lblGraphs);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pnlTop.Location = new System.Drawing.Point(0, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.pnlTop.Size = new System.Drawing.Size(1152, 79);
            this.pnlTop.TabIndex = 4;
            // 
            // lblGraphs
            // 
            this.lblGraphs.Dock = DockStyle.Fill;
            this.lblGraphs.Font = new System.Drawing.Font("Arial", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGraphs.ForeColor = System.Drawing.Color.White;
            this.lblGraphs.Image = global::RenroZa.Properties.Resources.icon_settings32;
            this.lblGraphs.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblGraphs.Location = new System.Drawing.Point(30, 0);
            this.lblGraphs.Name = "lblGraphs";
            this.lblGraphs.Size = new System.Drawing.Size(1092, 79);
            this.lblGraphs.TabIndex = 0;
            this.lblGraphs.Text = "Test Setup";
            this.lblGraphs.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlGraph
            // 
            this.pnlGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlGraph.Controls.Add(this.btnAllowScroll);
            this.pnlGraph.Controls.Add(this.btnExportZoomPDF);
            this.pnlGraph.Controls.Add(this.ucGraph1);
            this.pnlGraph.Controls.Add(this.pnlStartStopPause);
            this.pnlGraph.Dock = DockStyle.Bottom;
            this.pnlGraph.Font = new System.Drawing.Font("Arial", 8F);
            this.pnlGraph.Location = new System.Drawing.Point(10, 86);
            this.pnlGraph.Margin = new System.Windows.Forms.Padding(4);
            this.pnlGraph.Name = "pnlGraph";
            this.pnlGraph.Size = new System.Drawing.Size(1152, 390);
            this.pnlGraph.TabIndex = 4;
            // 
            // btnAllowScroll
            // 
            this.btnAllowScroll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnAllowScroll.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnAllowScroll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnAllowScroll.FlatAppearance.BorderSize = 2;
            this.btnAllowScroll.FlatStyle = FlatStyle.Flat;
            this.btnAllowScroll.Font = new System.Drawing.Font("Arial", 10F);
            this.btnAllowScroll.ForeColor = System.Drawing.Color.White;
            this.btnAllowScroll.Image = global::RenroZa.Properties.Resources.scrollicon;
            this.btnAllowScroll.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAllowScroll.Location = new System.Drawing.Point(84, 9);
            this.btnAllowScroll.Name = "btnAllowScroll";
            this.btnAllowScroll.Size = new System.Drawing.Size(105, 60);
            this.btnAllowScroll.TabIndex = 56;
            this.btnAllowScroll.Text = "  Allow   scroll";
            this.btnAllowScroll.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAllowScroll.UseVisualStyleBackColor = false;
            this.btnAllowScroll.Visible = false;
            this.btnAllowScroll.Click += new System.EventHandler(this.btnAllowScroll_Click);
            // 
            // btnExportZoomPDF
            // 
            this.btnExportZoomPDF.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnExportZoomPDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnExportZoomPDF.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnExportZoomPDF.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnExportZoomPDF.FlatAppearance.BorderSize = 2;
            this.btnExportZoomPDF.FlatStyle = FlatStyle.Flat;
            this.btnExportZoomPDF.Font = new System.Drawing.Font("Arial", 10F);
            this.btnExportZoomPDF.ForeColor = System.Drawing.Color.White;
            this.btnExportZoomPDF.Image = global::RenroZa.Properties.Resources.pdf32;
            this.btnExportZoomPDF.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportZoomPDF.Location = new System.Drawing.Point(909, 8);
            this.btnExportZoomPDF.Name = "btnExportZoomPDF";
            this.btnExportZoomPDF.Size = new System.Drawing.Size(105, 60);
            this.btnExportZoomPDF.TabIndex = 54;
            this.btnExportZoomPDF.Text = "   Export";
            this.btnExportZoomPDF.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportZoomPDF.UseVisualStyleBackColor = false;
            this.btnExportZoomPDF.Visible = false;
            this.btnExportZoomPDF.Click += new System.EventHandler(this.btnExportZoomPDF_Click);
            // 
            // ucGraph1
            // 
            this.ucGraph1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.ucGraph1.Dock = DockStyle.Fill;
            this.ucGraph1.Font = new System.Drawing.Font("Arial", 8F);
            this.ucGraph1.Location = new System.Drawing.Point(0, 0);
            this.ucGraph1.Margin = new System.Windows.Forms.Padding(4);
            this.ucGraph1.Name = "ucGraph1";
            this.ucGraph1.Size = new System.Drawing.Size(1152, 327);
            this.ucGraph1.TabIndex = 1;
            // 
            // pnlStartStopPause
            // 
            this.pnlStartStopPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.pnlStartStopPause.Controls.Add(this.tableLayoutStartStopPause);
            this.pnlStartStopPause.Dock = DockStyle.Bottom;
            this.pnlStartStopPause.Location = new System.Drawing.Point(0, 327);
            this.pnlStartStopPause.Name = "pnlStartStopPause";
            this.pnlStartStopPause.Size = new System.Drawing.Size(1152, 63);
            this.pnlStartStopPause.TabIndex = 14;
            this.pnlStartStopPause.Visible = false;
            // 
            // tableLayoutStartStopPause
            // 
            this.tableLayoutStartStopPause.ColumnCount = 11;
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutStartStopPause.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutStartStopPause.Controls.Add(this.btnChartColor, 8, 0);
            this.tableLayoutStartStopPause.Controls.Add(this.btnToggleZoomPan, 7, 0);
            this.tableLayoutStartStopPause.Controls.Add(this.grpTimeAxis, 1, 1);
            this.tableLayoutStartStopPause.Controls.Add(this.grpTestRemaining, 4, 1);
            this.tableLayoutStartStopPause.Controls.Add(this.btnTrigger, 10, 0);
            this.tableLayoutStartStopPause.Controls.Add(this.btZoomReset, 9, 0);
            this.tableLayoutStartStopPause.Controls.Add(this.btnSaveTest, 5, 0);
            this.tableLayoutStartStopPause.Controls.Add(this.btnToggle, 6, 0);
            this.tableLayoutStartStopPause.Dock = DockStyle.Fill;
            this.tableLayoutStartStopPause.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutStartStopPause.Name = "tableLayoutStartStopPause";
            this.tableLayoutStartStopPause.RowCount = 2;
            this.tableLayoutStartStopPause.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutStartStopPause.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutStartStopPause.Size = new System.Drawing.Size(1152, 63);
            this.tableLayoutStartStopPause.TabIndex = 0;
            this.tableLayoutStartStopPause.Visible = false;
            // 
            // btnChartColor
            // 
            this.btnChartColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnChartColor.Dock = DockStyle.Fill;
            this.btnChartColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnChartColor.FlatAppearance.BorderSize = 2;
            this.btnChartColor.FlatStyle = FlatStyle.Flat;
            this.btnChartColor.Font = new System.Drawing.Font("Arial", 8F);
            this.btnChartColor.ForeColor = System.Drawing.Color.White;
            this.btnChartColor.Image = global::RenroZa.Properties.Resources.colorPicker;
            this.btnChartColor.Location = new System.Drawing.Point(786, 3);
            this.btnChartColor.Name = "btnChartColor";
            this.btnChartColor.Size = new System.Drawing.Size(30, 57);
            this.btnChartColor.TabIndex = 20;
            this.btnChartColor.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnChartColor.UseVisualStyleBackColor = false;
            this.btnChartColor.Click += new System.EventHandler(this.btnChartColor_Click);
            // 
            // btnToggleZoomPan
            // 
            this.btnToggleZoomPan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnToggleZoomPan.Dock = DockStyle.Fill;
            this.btnToggleZoomPan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnToggleZoomPan.FlatAppearance.BorderSize = 2;
            this.btnToggleZoomPan.FlatStyle = FlatStyle.Flat;
            this.btnToggleZoomPan.Font = new System.Drawing.Font("Arial", 8F);
            this.btnToggleZoomPan.ForeColor = System.Drawing.Color.White;
            this.btnToggleZoomPan.Image = ((System.Drawing.Image)(resources.GetObject("btnToggleZoomPan.Image")));
            this.btnToggleZoomPan.Location = new System.Drawing.Point(696, 3);
            this.btnToggleZoomPan.Name = "btnToggleZoomPan";
            this.btnToggleZoomPan.Size = new System.Drawing.Size(84, 57);
            this.btnToggleZoomPan.TabIndex = 19;
            this.btnToggleZoomPan.Text = "Zoom\r\nPan";
            this.btnToggleZoomPan.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnToggleZoomPan.UseVisualStyleBackColor = false;
            this.btnToggleZoomPan.Click += new System.EventHandler(this.btnToggleZoomPan_Click);
            // 
            // grpTimeAxis
            // 
            this.tableLayoutStartStopPause.SetColumnSpan(this.grpTimeAxis, 4);
            this.grpTimeAxis.Controls.Add(this.label7);
            this.grpTimeAxis.Controls.Add(this.rdTimeStamp);
            this.grpTimeAxis.Controls.Add(this.rdTestTime);
            this.grpTimeAxis.ForeColor = System.Drawing.Color.White;
            this.grpTimeAxis.Location = new System.Drawing.Point(246, 66);
            this.grpTimeAxis.Name = "grpTimeAxis";
            this.grpTimeAxis.Size = new System.Drawing.Size(243, 1);
            this.grpTimeAxis.TabIndex = 13;
            this.grpTimeAxis.TabStop = false;
            this.grpTimeAxis.Text = "Time Axis";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(124, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "(seconds)";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rdTimeStamp
            // 
            this.rdTimeStamp.AutoSize = true;
            this.rdTimeStamp.Checked = true;
            this.rdTimeStamp.Location = new System.Drawing.Point(17, 20);
            this.rdTimeStamp.Name = "rdTimeStamp";
            this.rdTimeStamp.Size = new System.Drawing.Size(72, 18);
            this.rdTimeStamp.TabIndex = 1;
            this.rdTimeStamp.TabStop = true;
            this.rdTimeStamp.Text = "Date/Time";
            this.rdTimeStamp.UseVisualStyleBackColor = true;
            this.rdTimeStamp.CheckedChanged += new System.EventHandler(this.rdTimeStamp_CheckedChanged);
            // 
            // rdTestTime
            // 
            this.rdTestTime.AutoSize = true;
            this.rdTestTime.Location = new System.Drawing.Point(111, 20);
            this.rdTestTime.Name = "rdTestTime";
            this.rdTestTime.Size = new System.Drawing.Size(70, 18);
            this.rdTestTime.TabIndex = 0;
            this.rdTestTime.Text = "Test Time";
            this.rdTestTime.UseVisualStyleBackColor = true;
            this.rdTestTime.CheckedChanged += new System.EventHandler(this.rdTimeStamp_CheckedChanged);
            // 
            // grpTestRemaining
            // 
            this.tableLayoutStartStopPause.SetColumnSpan(this.grpTestRemaining, 4);
            this.grpTestRemaining.Controls.Add(this.progressBar1);
            this.grpTestRemaining.Controls.Add(this.lblTimeRemaining);
            this.grpTestRemaining.ForeColor = System.Drawing.Color.White;
            this.grpTestRemaining.Location = new System.Drawing.Point(606, 66);
            this.grpTestRemaining.Name = "grpTestRemaining";
            this.grpTestRemaining.Size = new System.Drawing.Size(196, 1);
            this.grpTestRemaining.TabIndex = 14;
            this.grpTestRemaining.TabStop = false;
            this.grpTestRemaining.Text = "Test Time Remaining";
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.White;
            this.progressBar1.Location = new System.Drawing.Point(16, 20);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(193, 11);
            this.progressBar1.TabIndex = 0;
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.Location = new System.Drawing.Point(16, 34);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(193, 13);
            this.lblTimeRemaining.TabIndex = 1;
            this.lblTimeRemaining.Text = "0 secs";
            this.lblTimeRemaining.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnTrigger
            // 
            this.btnTrigger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnTrigger.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnTrigger.FlatAppearance.BorderSize = 2;
            this.btnTrigger.FlatStyle = FlatStyle.Flat;
            this.btnTrigger.Font = new System.Drawing.Font("Arial", 9F);
            this.btnTrigger.ForeColor = System.Drawing.Color.White;
            this.btnTrigger.Image = global::RenroZa.Properties.Resources.trigger32;
            this.btnTrigger.ImageAlign = ContentAlignment.TopCenter;
            this.btnTrigger.Location = new System.Drawing.Point(912, 3);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(1, 43);
            this.btnTrigger.TabIndex = 17;
            this.btnTrigger.Text = "Trigger";
            this.btnTrigger.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTrigger.UseVisualStyleBackColor = false;
            this.btnTrigger.Visible = false;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // btZoomReset
            // 
            this.btZoomReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btZoomReset.Dock = DockStyle.Fill;
            this.btZoomReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btZoomReset.FlatAppearance.BorderSize = 2;
            this.btZoomReset.FlatStyle = FlatStyle.Flat;
            this.btZoomReset.Font = new System.Drawing.Font("Arial", 8F);
            this.btZoomReset.ForeColor = System.Drawing.Color.White;
            this.btZoomReset.Image = global::RenroZa.Properties.Resources.reset2_32;
            this.btZoomReset.Location = new System.Drawing.Point(822, 3);
            this.btZoomReset.Name = "btZoomReset";
            this.btZoomReset.Size = new System.Drawing.Size(84, 57);
            this.btZoomReset.TabIndex = 15;
            this.btZoomReset.Text = "Reset view";
            this.btZoomReset.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btZoomReset.UseVisualStyleBackColor = false;
            this.btZoomReset.Click += new System.EventHandler(this.btZoomReset_Click);
            // 
            // btnSaveTest
            // 
            this.btnSaveTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnSaveTest.Dock = DockStyle.Fill;
            this.btnSaveTest.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSaveTest.FlatAppearance.BorderSize = 2;
            this.btnSaveTest.FlatStyle = FlatStyle.Flat;
            this.btnSaveTest.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSaveTest.ForeColor = System.Drawing.Color.White;
            this.btnSaveTest.Image = global::RenroZa.Properties.Resources.icon_save16;
            this.btnSaveTest.Location = new System.Drawing.Point(606, 3);
            this.btnSaveTest.Name = "btnSaveTest";
            this.btnSaveTest.Size = new System.Drawing.Size(1, 57);
            this.btnSaveTest.TabIndex = 16;
            this.btnSaveTest.Text = "Save";
            this.btnSaveTest.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSaveTest.UseVisualStyleBackColor = false;
            this.btnSaveTest.Visible = false;
            this.btnSaveTest.Click += new System.EventHandler(this.btnSaveTest_Click);
            // 
            // btnToggle
            // 
            this.btnToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnToggle.Dock = DockStyle.Fill;
            this.btnToggle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnToggle.FlatAppearance.BorderSize = 2;
            this.btnToggle.FlatStyle = FlatStyle.Flat;
            this.btnToggle.Font = new System.Drawing.Font("Arial", 8F);
            this.btnToggle.ForeColor = System.Drawing.Color.White;
            this.btnToggle.Image = global::RenroZa.Properties.Resources.singleChart16;
            this.btnToggle.Location = new System.Drawing.Point(606, 3);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(84, 57);
            this.btnToggle.TabIndex = 16;
            this.btnToggle.Text = "Individual graphs";
            this.btnToggle.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnToggle.UseVisualStyleBackColor = false;
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.pnlSplitter.Controls.Add(this.btnSplitRight);
            this.pnlSplitter.Dock = DockStyle.Right;
            this.pnlSplitter.Location = new System.Drawing.Point(1162, 0);
            this.pnlSplitter.Name = "pnlSplitter";
            this.pnlSplitter.Size = new System.Drawing.Size(17, 476);
            this.pnlSplitter.TabIndex = 1;
            this.pnlSplitter.Visible = false;
            // 
            // btnSplitRight
            // 
            this.btnSplitRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnSplitRight.BackgroundImage = global::RenroZa.Properties.Resources.arrowRight;
            this.btnSplitRight.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSplitRight.Dock = DockStyle.Fill;
            this.btnSplitRight.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSplitRight.FlatAppearance.BorderSize = 2;
            this.btnSplitRight.FlatStyle = FlatStyle.Flat;
            this.btnSplitRight.Font = new System.Drawing.Font("Arial", 10F);
            this.btnSplitRight.ForeColor = System.Drawing.Color.White;
            this.btnSplitRight.Location = new System.Drawing.Point(0, 0);
            this.btnSplitRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnSplitRight.Name = "btnSplitRight";
            this.btnSplitRight.Size = new System.Drawing.Size(17, 476);
            this.btnSplitRight.TabIndex = 9;
            this.btnSplitRight.UseVisualStyleBackColor = false;
            this.btnSplitRight.Visible = false;
            this.btnSplitRight.Click += new System.EventHandler(this.btnSplitRight_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = BorderStyle.Fixed3D;
            this.splitter1.Dock = DockStyle.Right;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(1179, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 476);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.ucGraphSelection);
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlRight.Location = new System.Drawing.Point(1180, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(4);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.pnlRight.Size = new System.Drawing.Size(0, 476);
            this.pnlRight.TabIndex = 2;
            // 
            // ucGraphSelection
            // 
            this.ucGraphSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.ucGraphSelection.Dock = DockStyle.Fill;
            this.ucGraphSelection.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ucGraphSelection.Location = new System.Drawing.Point(30, 0);
            this.ucGraphSelection.Margin = new System.Windows.Forms.Padding(4);
            this.ucGraphSelection.Name = "ucGraphSelection";
            this.ucGraphSelection.Size = new System.Drawing.Size(0, 476);
            this.ucGraphSelection.TabIndex = 0;
            // 
            // pnlControlsBottom
            // 
            this.pnlControlsBottom.Controls.Add(this.lblLowMemory);
            this.pnlControlsBottom.Dock = DockStyle.Bottom;
            this.pnlControlsBottom.Location = new System.Drawing.Point(0, 653);
            this.pnlControlsBottom.Name = "pnlControlsBottom";
            this.pnlControlsBottom.Size = new System.Drawing.Size(1190, 0);
            this.pnlControlsBottom.TabIndex = 2;
            this.pnlControlsBottom.Visible = false;
            // 
            // lblLowMemory
            // 
            this.lblLowMemory.Dock = DockStyle.Top;
            this.lblLowMemory.Font = new System.Drawing.Font("Arial", 10F);
            this.lblLowMemory.ForeColor = System.Drawing.Color.Red;
            this.lblLowMemory.Location = new System.Drawing.Point(0, 0);
            this.lblLowMemory.Name = "lblLowMemory";
            this.lblLowMemory.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.lblLowMemory.Size = new System.Drawing.Size(1190, 34);
            this.lblLowMemory.TabIndex = 6;
            this.lblLowMemory.Text = "Your computer is on low memory. To free up some memory, please stop current test.";
            this.lblLowMemory.TextAlign = ContentAlignment.MiddleLeft;
            this.lblLowMemory.Visible = false;
            // 
            // pnlControlsTop
            // 
            this.pnlControlsTop.Controls.Add(this.btnTesting);
            this.pnlControlsTop.Controls.Add(this.btnTemplates);
            this.pnlControlsTop.Controls.Add(this.btnConnectedSensors);
            this.pnlControlsTop.Controls.Add(this.btnTestHistory);
            this.pnlControlsTop.Controls.Add(this.btnRescan);
            this.pnlControlsTop.Controls.Add(this.btnChooseDate);
            this.pnlControlsTop.Controls.Add(this.btnYesterday);
            this.pnlControlsTop.Controls.Add(this.btnToday);
            this.pnlControlsTop.Controls.Add(this.pnlTitle);
            this.pnlControlsTop.Controls.Add(this.btnDashBoard);
            this.pnlControlsTop.Dock = DockStyle.Top;
            this.pnlControlsTop.Location = new System.Drawing.Point(0, 64);
            this.pnlControlsTop.Name = "pnlControlsTop";
            this.pnlControlsTop.Size = new System.Drawing.Size(1190, 93);
            this.pnlControlsTop.TabIndex = 1;
            this.pnlControlsTop.Visible = false;
            // 
            // btnTesting
            // 
            this.btnTesting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnTesting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnTesting.FlatAppearance.BorderSize = 2;
            this.btnTesting.FlatStyle = FlatStyle.Flat;
            this.btnTesting.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTesting.ForeColor = System.Drawing.Color.White;
            this.btnTesting.Image = global::RenroZa.Properties.Resources.icon_settings32;
            this.btnTesting.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTesting.Location = new System.Drawing.Point(752, 16);
            this.btnTesting.Name = "btnTesting";
            this.btnTesting.Size = new System.Drawing.Size(114, 60);
            this.btnTesting.TabIndex = 2;
            this.btnTesting.Text = "   Setup";
            this.btnTesting.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTesting.UseVisualStyleBackColor = false;
            this.btnTesting.Click += new System.EventHandler(this.btnTesting_Click);
            // 
            // btnTemplates
            // 
            this.btnTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnTemplates.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnTemplates.FlatAppearance.BorderSize = 2;
            this.btnTemplates.FlatStyle = FlatStyle.Flat;
            this.btnTemplates.Font = new System.Drawing.Font("Arial", 12F);
            this.btnTemplates.ForeColor = System.Drawing.Color.White;
            this.btnTemplates.Image = global::RenroZa.Properties.Resources.design32_2;
            this.btnTemplates.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTemplates.Location = new System.Drawing.Point(869, 16);
            this.btnTemplates.Name = "btnTemplates";
            this.btnTemplates.Size = new System.Drawing.Size(154, 60);
            this.btnTemplates.TabIndex = 13;
            this.btnTemplates.Text = "      Report      Templates";
            this.btnTemplates.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTemplates.UseVisualStyleBackColor = false;
            this.btnTemplates.Visible = false;
            this.btnTemplates.Click += new System.EventHandler(this.btnTemplates_Click);
            // 
            // btnConnectedSensors
            // 
            this.btnConnectedSensors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnConnectedSensors.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnConnectedSensors.FlatAppearance.BorderSize = 2;
            this.btnConnectedSensors.FlatStyle = FlatStyle.Flat;
            this.btnConnectedSensors.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnConnectedSensors.ForeColor = System.Drawing.Color.White;
            this.btnConnectedSensors.Image = global::RenroZa.Properties.Resources.icon_connected32;
            this.btnConnectedSensors.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConnectedSensors.Location = new System.Drawing.Point(217, 16);
            this.btnConnectedSensors.Name = "btnConnectedSensors";
            this.btnConnectedSensors.Size = new System.Drawing.Size(208, 60);
            this.btnConnectedSensors.TabIndex = 3;
            this.btnConnectedSensors.Text = "   Connected Sensors";
            this.btnConnectedSensors.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConnectedSensors.UseVisualStyleBackColor = false;
            this.btnConnectedSensors.Click += new System.EventHandler(this.btnConnectedSensors_Click);
            // 
            // btnTestHistory
            // 
            this.btnTestHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnTestHistory.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnTestHistory.FlatAppearance.BorderSize = 2;
            this.btnTestHistory.FlatStyle = FlatStyle.Flat;
            this.btnTestHistory.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTestHistory.ForeColor = System.Drawing.Color.White;
            this.btnTestHistory.Image = global::RenroZa.Properties.Resources.icon_files32;
            this.btnTestHistory.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTestHistory.Location = new System.Drawing.Point(428, 16);
            this.btnTestHistory.Name = "btnTestHistory";
            this.btnTestHistory.Size = new System.Drawing.Size(141, 60);
            this.btnTestHistory.TabIndex = 2;
            this.btnTestHistory.Text = "     Test Files";
            this.btnTestHistory.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnTestHistory.UseVisualStyleBackColor = false;
            this.btnTestHistory.Click += new System.EventHandler(this.btnPreviousTests_Click);
            // 
            // btnRescan
            // 
            this.btnRescan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnRescan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnRescan.FlatAppearance.BorderSize = 2;
            this.btnRescan.FlatStyle = FlatStyle.Flat;
            this.btnRescan.Font = new System.Drawing.Font("Arial", 12F);
            this.btnRescan.ForeColor = System.Drawing.Color.White;
            this.btnRescan.Image = global::RenroZa.Properties.Resources.icon_search32;
            this.btnRescan.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRescan.Location = new System.Drawing.Point(572, 16);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new System.Drawing.Size(178, 60);
            this.btnRescan.TabIndex = 12;
            this.btnRescan.Text = "   Search Sensors";
            this.btnRescan.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRescan.UseVisualStyleBackColor = false;
            this.btnRescan.Click += new System.EventHandler(this.btnRescan_Click);
            // 
            // btnChooseDate
            // 
            this.btnChooseDate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnChooseDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnChooseDate.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnChooseDate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnChooseDate.FlatAppearance.BorderSize = 2;
            this.btnChooseDate.FlatStyle = FlatStyle.Flat;
            this.btnChooseDate.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseDate.ForeColor = System.Drawing.Color.White;
            this.btnChooseDate.Image = global::RenroZa.Properties.Resources.download32;
            this.btnChooseDate.Location = new System.Drawing.Point(1130, 17);
            this.btnChooseDate.Name = "btnChooseDate";
            this.btnChooseDate.Size = new System.Drawing.Size(60, 60);
            this.btnChooseDate.TabIndex = 9;
            this.btnChooseDate.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnChooseDate.UseVisualStyleBackColor = false;
            this.btnChooseDate.Visible = false;
            this.btnChooseDate.Click += new System.EventHandler(this.btnChooseDate_Click);
            // 
            // btnYesterday
            // 
            this.btnYesterday.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnYesterday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnYesterday.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnYesterday.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnYesterday.FlatAppearance.BorderSize = 2;
            this.btnYesterday.FlatStyle = FlatStyle.Flat;
            this.btnYesterday.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYesterday.ForeColor = System.Drawing.Color.White;
            this.btnYesterday.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnYesterday.Location = new System.Drawing.Point(1133, 6);
            this.btnYesterday.Name = "btnYesterday";
            this.btnYesterday.Size = new System.Drawing.Size(45, 32);
            this.btnYesterday.TabIndex = 7;
            this.btnYesterday.Text = "Yesterday";
            this.btnYesterday.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnYesterday.UseVisualStyleBackColor = false;
            this.btnYesterday.Visible = false;
            this.btnYesterday.Click += new System.EventHandler(this.btnYesterday_Click);
            // 
            // btnToday
            // 
            this.btnToday.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnToday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.btnToday.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnToday.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnToday.FlatAppearance.BorderSize = 2;
            this.btnToday.FlatStyle = FlatStyle.Flat;
            this.btnToday.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnToday.ForeColor = System.Drawing.Color.White;
            this.btnToday.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnToday.Location = new System.Drawing.Point(1132, 57);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(55, 33);
            this.btnToday.TabIndex = 6;
            this.btnToday.Text = "Today";
            this.btnToday.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnToday.UseVisualStyleBackColor = false;
            this.btnToday.Visible = false;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitleDashBoard);
            this.pnlTitle.Location = new System.Drawing.Point(1136, 6);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(54, 66);
            this.pnlTitle.TabIndex = 5;
            this.pnlTitle.Visible = false;
            // 
            // lblTitleDashBoard
            // 
            this.lblTitleDashBoard.Font = new System.Drawing.Font("Arial", 22F);
            this.lblTitleDashBoard.ForeColor = System.Drawing.Color.White;
            this.lblTitleDashBoard.Image = global::RenroZa.Properties.Resources.meter32;
            this.lblTitleDashBoard.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblTitleDashBoard.Location = new System.Drawing.Point(0, 0);
            this.lblTitleDashBoard.Name = "lblTitleDashBoard";
            this.lblTitleDashBoard.Padding = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this.lblTitleDashBoard.Size = new System.Drawing.Size(56, 48);
            this.lblTitleDashBoard.TabIndex = 4;
            this.lblTitleDashBoard.Text = "DashBoard";
            this.lblTitleDashBoard.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitleDashBoard.Visible = false;
            // 
            // btnDashBoard
            // 
            this.btnDashBoard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnDashBoard.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnDashBoard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnDashBoard.FlatAppearance.BorderSize = 2;
            this.btnDashBoard.FlatStyle = FlatStyle.Flat;
            this.btnDashBoard.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDashBoard.ForeColor = System.Drawing.Color.White;
            this.btnDashBoard.Image = global::RenroZa.Properties.Resources.icon_home32;
            this.btnDashBoard.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDashBoard.Location = new System.Drawing.Point(60, 16);
            this.btnDashBoard.Name = "btnDashBoard";
            this.btnDashBoard.Size = new System.Drawing.Size(154, 60);
            this.btnDashBoard.TabIndex = 2;
            this.btnDashBoard.Text = "   DashBoard";
            this.btnDashBoard.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDashBoard.UseVisualStyleBackColor = false;
            this.btnDashBoard.Click += new System.EventHandler(this.btnDashBoard_Click);
            // 
            // pnlTableTests
            // 
            this.pnlTableTests.Controls.Add(this.ucTableTests1);
            this.pnlTableTests.Controls.Add(this.pnlFilters);
            this.pnlTableTests.Controls.Add(this.panel5);
            this.pnlTableTests.Dock = DockStyle.Fill;
            this.pnlTableTests.Location = new System.Drawing.Point(0, 64);
            this.pnlTableTests.Name = "pnlTableTests";
            this.pnlTableTests.Padding = new System.Windows.Forms.Padding(60, 0, 60, 0);
            this.pnlTableTests.Size = new System.Drawing.Size(1190, 589);
            this.pnlTableTests.TabIndex = 8;
            // 
            // ucTableTests1
            // 
            this.ucTableTests1.AutoSize = true;
            this.ucTableTests1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.ucTableTests1.Dock = DockStyle.Fill;
            this.ucTableTests1.Location = new System.Drawing.Point(60, 149);
            this.ucTableTests1.Margin = new System.Windows.Forms.Padding(14, 11, 14, 11);
            this.ucTableTests1.Name = "ucTableTests1";
            this.ucTableTests1.Size = new System.Drawing.Size(1070, 440);
            this.ucTableTests1.TabIndex = 9;
            // 
            // pnlFilters
            // 
            this.pnlFilters.Controls.Add(this.panel1);
            this.pnlFilters.Dock = DockStyle.Top;
            this.pnlFilters.Location = new System.Drawing.Point(60, 75);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(1070, 74);
            this.pnlFilters.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtTestComments);
            this.panel1.Controls.Add(this.btnSelectDateEnd);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnSelectDateInit);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.chkComments);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.btnFilters);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panel1.Size = new System.Drawing.Size(1070, 74);
            this.panel1.TabIndex = 9;
            // 
            // txtTestComments
            // 
            this.txtTestComments.BackColor = System.Drawing.Color.White;
            this.txtTestComments.BorderStyle = BorderStyle.FixedSingle;
            this.txtTestComments.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTestComments.ForeColor = System.Drawing.Color.Black;
            this.txtTestComments.Location = new System.Drawing.Point(796, 21);
            this.txtTestComments.Multiline = true;
            this.txtTestComments.Name = "txtTestComments";
            this.txtTestComments.Size = new System.Drawing.Size(254, 28);
            this.txtTestComments.TabIndex = 19;
            // 
            // btnSelectDateEnd
            // 
            this.btnSelectDateEnd.BackColor = System.Drawing.Color.White;
            this.btnSelectDateEnd.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSelectDateEnd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSelectDateEnd.FlatAppearance.BorderSize = 2;
            this.btnSelectDateEnd.FlatStyle = FlatStyle.Flat;
            this.btnSelectDateEnd.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDateEnd.ForeColor = System.Drawing.Color.Black;
            this.btnSelectDateEnd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectDateEnd.Location = new System.Drawing.Point(479, 20);
            this.btnSelectDateEnd.Name = "btnSelectDateEnd";
            this.btnSelectDateEnd.Size = new System.Drawing.Size(172, 29);
            this.btnSelectDateEnd.TabIndex = 13;
            this.btnSelectDateEnd.Text = "  February 26, 2019";
            this.btnSelectDateEnd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectDateEnd.UseVisualStyleBackColor = false;
            this.btnSelectDateEnd.Click += new System.EventHandler(this.btnChooseDateEnd_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.ImageAlign = ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(702, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 18);
            this.label5.TabIndex = 9;
            this.label5.Text = "Comments:";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.ImageAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(223, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 18);
            this.label3.TabIndex = 14;
            this.label3.Text = "From";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSelectDateInit
            // 
            this.btnSelectDateInit.BackColor = System.Drawing.Color.White;
            this.btnSelectDateInit.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSelectDateInit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSelectDateInit.FlatAppearance.BorderSize = 2;
            this.btnSelectDateInit.FlatStyle = FlatStyle.Flat;
            this.btnSelectDateInit.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDateInit.ForeColor = System.Drawing.Color.Black;
            this.btnSelectDateInit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectDateInit.Location = new System.Drawing.Point(275, 20);
            this.btnSelectDateInit.Name = "btnSelectDateInit";
            this.btnSelectDateInit.Size = new System.Drawing.Size(171, 29);
            this.btnSelectDateInit.TabIndex = 8;
            this.btnSelectDateInit.Text = "  February 26, 2019";
            this.btnSelectDateInit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectDateInit.UseVisualStyleBackColor = false;
            this.btnSelectDateInit.Click += new System.EventHandler(this.btnChooseDate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.ImageAlign = ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(452, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 18);
            this.label2.TabIndex = 11;
            this.label2.Text = "to";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarForeColor = System.Drawing.Color.White;
            this.dateTimePicker1.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.dateTimePicker1.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.dateTimePicker1.CalendarTitleForeColor = System.Drawing.Color.White;
            this.dateTimePicker1.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker1.Location = new System.Drawing.Point(346, 21);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(22, 26);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // chkComments
            // 
            this.chkComments.Appearance = Appearance.Button;
            this.chkComments.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.chkComments.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.chkComments.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.chkComments.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.chkComments.FlatStyle = FlatStyle.Flat;
            this.chkComments.ImageList = this.imageList2;
            this.chkComments.Location = new System.Drawing.Point(667, 23);
            this.chkComments.Name = "chkComments";
            this.chkComments.Size = new System.Drawing.Size(25, 23);
            this.chkComments.TabIndex = 10;
            this.chkComments.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkComments.UseVisualStyleBackColor = true;
            this.chkComments.CheckedChanged += new System.EventHandler(this.chkComments_CheckedChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "unchecked_light2.png");
            this.imageList2.Images.SetKeyName(1, "checked_light2.png");
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CalendarForeColor = System.Drawing.Color.White;
            this.dateTimePicker2.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.dateTimePicker2.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.dateTimePicker2.CalendarTitleForeColor = System.Drawing.Color.White;
            this.dateTimePicker2.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker2.Location = new System.Drawing.Point(552, 23);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(22, 26);
            this.dateTimePicker2.TabIndex = 12;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // btnFilters
            // 
            this.btnFilters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnFilters.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnFilters.FlatAppearance.BorderSize = 2;
            this.btnFilters.FlatStyle = FlatStyle.Flat;
            this.btnFilters.Font = new System.Drawing.Font("Arial", 12F);
            this.btnFilters.ForeColor = System.Drawing.Color.White;
            this.btnFilters.ImageAlign = ContentAlignment.TopCenter;
            this.btnFilters.Location = new System.Drawing.Point(13, 14);
            this.btnFilters.Name = "btnFilters";
            this.btnFilters.Size = new System.Drawing.Size(127, 42);
            this.btnFilters.TabIndex = 13;
            this.btnFilters.Text = "Apply Filters";
            this.btnFilters.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnFilters.UseVisualStyleBackColor = false;
            this.btnFilters.Click += new System.EventHandler(this.btnFilters_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(177, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 18);
            this.label1.TabIndex = 9;
            this.label1.Text = "Date:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkDate
            // 
            this.chkDate.Appearance = Appearance.Button;
            this.chkDate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.chkDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.chkDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.chkDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.chkDate.FlatStyle = FlatStyle.Flat;
            this.chkDate.ImageList = this.imageList2;
            this.chkDate.Location = new System.Drawing.Point(147, 23);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(25, 23);
            this.chkDate.TabIndex = 10;
            this.chkDate.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.panel5.Controls.Add(this.label6);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(60, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panel5.Size = new System.Drawing.Size(1070, 75);
            this.panel5.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Arial", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Image = global::RenroZa.Properties.Resources.icon_files32;
            this.label6.ImageAlign = ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(30, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1010, 75);
            this.label6.TabIndex = 0;
            this.label6.Text = "Tests";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlPlantView
            // 
            this.pnlPlantView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlPlantView.Controls.Add(this.ucVisualisation);
            this.pnlPlantView.Dock = DockStyle.Fill;
            this.pnlPlantView.Location = new System.Drawing.Point(0, 64);
            this.pnlPlantView.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPlantView.Name = "pnlPlantView";
            this.pnlPlantView.Padding = new System.Windows.Forms.Padding(10, 0, 10, 20);
            this.pnlPlantView.Size = new System.Drawing.Size(1190, 589);
            this.pnlPlantView.TabIndex = 8;
            // 
            // pnlTableAlarms
            // 
            this.pnlTableAlarms.Controls.Add(this.ucTableAlarms);
            this.pnlTableAlarms.Dock = DockStyle.Fill;
            this.pnlTableAlarms.Location = new System.Drawing.Point(0, 64);
            this.pnlTableAlarms.Name = "pnlTableAlarms";
            this.pnlTableAlarms.Padding = new System.Windows.Forms.Padding(60, 0, 60, 0);
            this.pnlTableAlarms.Size = new System.Drawing.Size(1190, 589);
            this.pnlTableAlarms.TabIndex = 9;
            // 
            // ucTableAlarms
            // 
            this.ucTableAlarms.AutoSize = true;
            this.ucTableAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.ucTableAlarms.Dock = DockStyle.Fill;
            this.ucTableAlarms.Location = new System.Drawing.Point(60, 0);
            this.ucTableAlarms.Margin = new System.Windows.Forms.Padding(14, 11, 14, 11);
            this.ucTableAlarms.Name = "ucTableAlarms";
            this.ucTableAlarms.Size = new System.Drawing.Size(1070, 589);
            this.ucTableAlarms.TabIndex = 10;
            // 
            // pnlTableReadings
            // 
            this.pnlTableReadings.Controls.Add(this.ucTableReadings1);
            this.pnlTableReadings.Dock = DockStyle.Fill;
            this.pnlTableReadings.Location = new System.Drawing.Point(0, 64);
            this.pnlTableReadings.Name = "pnlTableReadings";
            this.pnlTableReadings.Padding = new System.Windows.Forms.Padding(10, 0, 10, 20);
            this.pnlTableReadings.Size = new System.Drawing.Size(1190, 589);
            this.pnlTableReadings.TabIndex = 6;
            // 
            // ucTableReadings1
            // 
            this.ucTableReadings1.AutoSize = true;
            this.ucTableReadings1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.ucTableReadings1.Dock = DockStyle.Fill;
            this.ucTableReadings1.Location = new System.Drawing.Point(10, 0);
            this.ucTableReadings1.Name = "ucTableReadings1";
            this.ucTableReadings1.Size = new System.Drawing.Size(1170, 569);
            this.ucTableReadings1.TabIndex = 7;
            // 
            // pnlSensorsTable
            // 
            this.pnlSensorsTable.Controls.Add(this.ucTableSensors1);
            this.pnlSensorsTable.Dock = DockStyle.Fill;
            this.pnlSensorsTable.Location = new System.Drawing.Point(0, 64);
            this.pnlSensorsTable.Name = "pnlSensorsTable";
            this.pnlSensorsTable.Padding = new System.Windows.Forms.Padding(60, 0, 60, 0);
            this.pnlSensorsTable.Size = new System.Drawing.Size(1190, 589);
            this.pnlSensorsTable.TabIndex = 5;
            // 
            // ucTableSensors1
            // 
            this.ucTableSensors1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(36)))), ((int)(((byte)(46)))));
            this.ucTableSensors1.Dock = DockStyle.Fill;
            this.ucTableSensors1.Location = new System.Drawing.Point(60, 0);
            this.ucTableSensors1.Name = "ucTableSensors1";
            this.ucTableSensors1.Size = new System.Drawing.Size(1070, 589);
            this.ucTableSensors1.TabIndex = 0;
            // 
            // pnlAllControls
            // 
            this.pnlAllControls.AutoScroll = true;
            this.pnlAllControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.pnlAllControls.Controls.Add(this.pnlControlsStartStopPause);
            this.pnlAllControls.Controls.Add(this.pnlControlsLicense);
            this.pnlAllControls.Controls.Add(this.pnlControlsView);
            this.pnlAllControls.Controls.Add(this.pnlControlsFile);
            this.pnlAllControls.Dock = DockStyle.Top;
            this.pnlAllControls.Location = new System.Drawing.Point(0, 0);
            this.pnlAllControls.Name = "pnlAllControls";
            this.pnlAllControls.Size = new System.Drawing.Size(1190, 64);
            this.pnlAllControls.TabIndex = 10;
            // 
            // pnlControlsStartStopPause
            // 
            this.pnlControlsStartStopPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlControlsStartStopPause.Controls.Add(this.btnStart);
            this.pnlControlsStartStopPause.Controls.Add(this.btnPause);
            this.pnlControlsStartStopPause.Controls.Add(this.btnReset);
            this.pnlControlsStartStopPause.Controls.Add(this.btnStop);
            this.pnlControlsStartStopPause.Location = new System.Drawing.Point(534, 6);
            this.pnlControlsStartStopPause.Name = "pnlControlsStartStopPause";
            this.pnlControlsStartStopPause.Size = new System.Drawing.Size(149, 50);
            this.pnlControlsStartStopPause.TabIndex = 31;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnStart.FlatAppearance.BorderSize = 2;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Arial", 8F);
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Image = global::RenroZa.Properties.Resources.redCircle24;
            this.btnStart.Location = new System.Drawing.Point(10, 5);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(40, 40);
            this.btnStart.TabIndex = 8;
            this.btnStart.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnPause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnPause.FlatAppearance.BorderSize = 2;
            this.btnPause.FlatStyle = FlatStyle.Flat;
            this.btnPause.Font = new System.Drawing.Font("Arial", 8F);
            this.btnPause.ForeColor = System.Drawing.Color.White;
            this.btnPause.Image = global::RenroZa.Properties.Resources.pause24;
            this.btnPause.Location = new System.Drawing.Point(53, 5);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(40, 40);
            this.btnPause.TabIndex = 10;
            this.btnPause.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnReset.FlatAppearance.BorderSize = 2;
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("Arial", 8F);
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Image = global::RenroZa.Properties.Resources.refresh16;
            this.btnReset.Location = new System.Drawing.Point(139, 5);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(40, 40);
            this.btnReset.TabIndex = 18;
            this.btnReset.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnStop.FlatAppearance.BorderSize = 2;
            this.btnStop.FlatStyle = FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("Arial", 8F);
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.Location = new System.Drawing.Point(96, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(40, 40);
            this.btnStop.TabIndex = 9;
            this.btnStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStopTest_Click);
            // 
            // pnlControlsLicense
            // 
            this.pnlControlsLicense.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlControlsLicense.Controls.Add(this.btnSettings);
            this.pnlControlsLicense.Controls.Add(this.btnNewColorPallete);
            this.pnlControlsLicense.Location = new System.Drawing.Point(691, 6);
            this.pnlControlsLicense.Name = "pnlControlsLicense";
            this.pnlControlsLicense.Size = new System.Drawing.Size(100, 50);
            this.pnlControlsLicense.TabIndex = 33;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSettings.FlatAppearance.BorderSize = 2;
            this.btnSettings.FlatStyle = FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSettings.Location = new System.Drawing.Point(53, 5);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(40, 40);
            this.btnSettings.TabIndex = 20;
            this.btnSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnNewColorPallete
            // 
            this.btnNewColorPallete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewColorPallete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewColorPallete.BackgroundImage")));
            this.btnNewColorPallete.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewColorPallete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewColorPallete.FlatAppearance.BorderSize = 2;
            this.btnNewColorPallete.FlatStyle = FlatStyle.Flat;
            this.btnNewColorPallete.Font = new System.Drawing.Font("Arial", 8F);
            this.btnNewColorPallete.ForeColor = System.Drawing.Color.White;
            this.btnNewColorPallete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewColorPallete.Location = new System.Drawing.Point(10, 5);
            this.btnNewColorPallete.Name = "btnNewColorPallete";
            this.btnNewColorPallete.Size = new System.Drawing.Size(40, 40);
            this.btnNewColorPallete.TabIndex = 22;
            this.btnNewColorPallete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewColorPallete.UseVisualStyleBackColor = false;
            this.btnNewColorPallete.Click += new System.EventHandler(this.btnNewColorPallete_Click);
            // 
            // pnlControlsView
            // 
            this.pnlControlsView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlControlsView.Controls.Add(this.btnPlantView);
            this.pnlControlsView.Controls.Add(this.btnConnectedSens);
            this.pnlControlsView.Controls.Add(this.btnNumericalDisplay);
            this.pnlControlsView.Controls.Add(this.btnNewGraphReset);
            this.pnlControlsView.Controls.Add(this.btnNewZoomPan);
            this.pnlControlsView.Controls.Add(this.btnNewSplitGraph);
            this.pnlControlsView.Controls.Add(this.btnNewSingleAxis);
            this.pnlControlsView.Location = new System.Drawing.Point(209, 6);
            this.pnlControlsView.Name = "pnlControlsView";
            this.pnlControlsView.Size = new System.Drawing.Size(316, 50);
            this.pnlControlsView.TabIndex = 31;
            // 
            // btnPlantView
            // 
            this.btnPlantView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnPlantView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPlantView.BackgroundImage")));
            this.btnPlantView.BackgroundImageLayout = ImageLayout.Center;
            this.btnPlantView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnPlantView.FlatAppearance.BorderSize = 2;
            this.btnPlantView.FlatStyle = FlatStyle.Flat;
            this.btnPlantView.Font = new System.Drawing.Font("Arial", 7F);
            this.btnPlantView.ForeColor = System.Drawing.Color.White;
            this.btnPlantView.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPlantView.Location = new System.Drawing.Point(268, 5);
            this.btnPlantView.Name = "btnPlantView";
            this.btnPlantView.Size = new System.Drawing.Size(40, 40);
            this.btnPlantView.TabIndex = 36;
            this.btnPlantView.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPlantView.UseVisualStyleBackColor = false;
            this.btnPlantView.Click += new System.EventHandler(this.btnPlantView_Click);
            // 
            // btnConnectedSens
            // 
            this.btnConnectedSens.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnConnectedSens.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConnectedSens.BackgroundImage")));
            this.btnConnectedSens.BackgroundImageLayout = ImageLayout.Center;
            this.btnConnectedSens.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnConnectedSens.FlatAppearance.BorderSize = 2;
            this.btnConnectedSens.FlatStyle = FlatStyle.Flat;
            this.btnConnectedSens.Font = new System.Drawing.Font("Arial", 7F);
            this.btnConnectedSens.ForeColor = System.Drawing.Color.White;
            this.btnConnectedSens.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConnectedSens.Location = new System.Drawing.Point(182, 5);
            this.btnConnectedSens.Name = "btnConnectedSens";
            this.btnConnectedSens.Size = new System.Drawing.Size(40, 40);
            this.btnConnectedSens.TabIndex = 35;
            this.btnConnectedSens.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConnectedSens.UseVisualStyleBackColor = false;
            this.btnConnectedSens.Click += new System.EventHandler(this.btnConnectedSens_Click);
            // 
            // btnNumericalDisplay
            // 
            this.btnNumericalDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNumericalDisplay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNumericalDisplay.BackgroundImage")));
            this.btnNumericalDisplay.BackgroundImageLayout = ImageLayout.Center;
            this.btnNumericalDisplay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNumericalDisplay.FlatAppearance.BorderSize = 2;
            this.btnNumericalDisplay.FlatStyle = FlatStyle.Flat;
            this.btnNumericalDisplay.Font = new System.Drawing.Font("Arial", 7F);
            this.btnNumericalDisplay.ForeColor = System.Drawing.Color.White;
            this.btnNumericalDisplay.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNumericalDisplay.Location = new System.Drawing.Point(225, 5);
            this.btnNumericalDisplay.Name = "btnNumericalDisplay";
            this.btnNumericalDisplay.Size = new System.Drawing.Size(40, 40);
            this.btnNumericalDisplay.TabIndex = 34;
            this.btnNumericalDisplay.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNumericalDisplay.UseVisualStyleBackColor = false;
            this.btnNumericalDisplay.Click += new System.EventHandler(this.btnNumericalDisplay_Click);
            // 
            // btnNewGraphReset
            // 
            this.btnNewGraphReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewGraphReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewGraphReset.BackgroundImage")));
            this.btnNewGraphReset.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewGraphReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewGraphReset.FlatAppearance.BorderSize = 2;
            this.btnNewGraphReset.FlatStyle = FlatStyle.Flat;
            this.btnNewGraphReset.Font = new System.Drawing.Font("Arial", 7F);
            this.btnNewGraphReset.ForeColor = System.Drawing.Color.White;
            this.btnNewGraphReset.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewGraphReset.Location = new System.Drawing.Point(96, 5);
            this.btnNewGraphReset.Name = "btnNewGraphReset";
            this.btnNewGraphReset.Size = new System.Drawing.Size(40, 40);
            this.btnNewGraphReset.TabIndex = 30;
            this.btnNewGraphReset.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewGraphReset.UseVisualStyleBackColor = false;
            this.btnNewGraphReset.Click += new System.EventHandler(this.btnNewGraphReset_Click);
            // 
            // btnNewZoomPan
            // 
            this.btnNewZoomPan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewZoomPan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewZoomPan.BackgroundImage")));
            this.btnNewZoomPan.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewZoomPan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewZoomPan.FlatAppearance.BorderSize = 2;
            this.btnNewZoomPan.FlatStyle = FlatStyle.Flat;
            this.btnNewZoomPan.Font = new System.Drawing.Font("Arial", 7F);
            this.btnNewZoomPan.ForeColor = System.Drawing.Color.White;
            this.btnNewZoomPan.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewZoomPan.Location = new System.Drawing.Point(139, 5);
            this.btnNewZoomPan.Name = "btnNewZoomPan";
            this.btnNewZoomPan.Size = new System.Drawing.Size(40, 40);
            this.btnNewZoomPan.TabIndex = 29;
            this.btnNewZoomPan.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewZoomPan.UseVisualStyleBackColor = false;
            this.btnNewZoomPan.Click += new System.EventHandler(this.btnNewZoomPan_Click);
            // 
            // btnNewSplitGraph
            // 
            this.btnNewSplitGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewSplitGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewSplitGraph.BackgroundImage")));
            this.btnNewSplitGraph.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewSplitGraph.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewSplitGraph.FlatAppearance.BorderSize = 2;
            this.btnNewSplitGraph.FlatStyle = FlatStyle.Flat;
            this.btnNewSplitGraph.Font = new System.Drawing.Font("Arial", 7F);
            this.btnNewSplitGraph.ForeColor = System.Drawing.Color.White;
            this.btnNewSplitGraph.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewSplitGraph.Location = new System.Drawing.Point(53, 5);
            this.btnNewSplitGraph.Name = "btnNewSplitGraph";
            this.btnNewSplitGraph.Size = new System.Drawing.Size(40, 40);
            this.btnNewSplitGraph.TabIndex = 28;
            this.btnNewSplitGraph.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewSplitGraph.UseVisualStyleBackColor = false;
            this.btnNewSplitGraph.Click += new System.EventHandler(this.btnNewSplitGraph_Click);
            // 
            // btnNewSingleAxis
            // 
            this.btnNewSingleAxis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewSingleAxis.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewSingleAxis.BackgroundImage")));
            this.btnNewSingleAxis.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewSingleAxis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewSingleAxis.FlatAppearance.BorderSize = 2;
            this.btnNewSingleAxis.FlatStyle = FlatStyle.Flat;
            this.btnNewSingleAxis.Font = new System.Drawing.Font("Arial", 7F);
            this.btnNewSingleAxis.ForeColor = System.Drawing.Color.White;
            this.btnNewSingleAxis.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewSingleAxis.Location = new System.Drawing.Point(10, 5);
            this.btnNewSingleAxis.Name = "btnNewSingleAxis";
            this.btnNewSingleAxis.Size = new System.Drawing.Size(40, 40);
            this.btnNewSingleAxis.TabIndex = 23;
            this.btnNewSingleAxis.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewSingleAxis.UseVisualStyleBackColor = false;
            this.btnNewSingleAxis.Click += new System.EventHandler(this.btnNewSingleAxis_Click);
            // 
            // pnlControlsFile
            // 
            this.pnlControlsFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlControlsFile.Controls.Add(this.btnNewSavedFiles);
            this.pnlControlsFile.Controls.Add(this.btnSearchSensors);
            this.pnlControlsFile.Controls.Add(this.btnNewHome);
            this.pnlControlsFile.Controls.Add(this.btnNewShowHide);
            this.pnlControlsFile.Location = new System.Drawing.Point(12, 6);
            this.pnlControlsFile.Name = "pnlControlsFile";
            this.pnlControlsFile.Size = new System.Drawing.Size(189, 50);
            this.pnlControlsFile.TabIndex = 30;
            // 
            // btnNewSavedFiles
            // 
            this.btnNewSavedFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewSavedFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewSavedFiles.BackgroundImage")));
            this.btnNewSavedFiles.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewSavedFiles.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewSavedFiles.FlatAppearance.BorderSize = 2;
            this.btnNewSavedFiles.FlatStyle = FlatStyle.Flat;
            this.btnNewSavedFiles.Font = new System.Drawing.Font("Arial", 8F);
            this.btnNewSavedFiles.ForeColor = System.Drawing.Color.White;
            this.btnNewSavedFiles.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewSavedFiles.Location = new System.Drawing.Point(96, 5);
            this.btnNewSavedFiles.Name = "btnNewSavedFiles";
            this.btnNewSavedFiles.Size = new System.Drawing.Size(40, 40);
            this.btnNewSavedFiles.TabIndex = 20;
            this.btnNewSavedFiles.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewSavedFiles.UseVisualStyleBackColor = false;
            this.btnNewSavedFiles.Click += new System.EventHandler(this.btnNewSavedFiles_Click);
            // 
            // btnSearchSensors
            // 
            this.btnSearchSensors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnSearchSensors.BackgroundImage = global::RenroZa.Properties.Resources.icon_search24;
            this.btnSearchSensors.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSearchSensors.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSearchSensors.FlatAppearance.BorderSize = 2;
            this.btnSearchSensors.FlatStyle = FlatStyle.Flat;
            this.btnSearchSensors.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSearchSensors.ForeColor = System.Drawing.Color.White;
            this.btnSearchSensors.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSearchSensors.Location = new System.Drawing.Point(53, 5);
            this.btnSearchSensors.Name = "btnSearchSensors";
            this.btnSearchSensors.Size = new System.Drawing.Size(40, 40);
            this.btnSearchSensors.TabIndex = 12;
            this.btnSearchSensors.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSearchSensors.UseVisualStyleBackColor = false;
            this.btnSearchSensors.Click += new System.EventHandler(this.btnSearchSensors_Click);
            // 
            // btnNewHome
            // 
            this.btnNewHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewHome.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnNewHome.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewHome.FlatAppearance.BorderSize = 2;
            this.btnNewHome.FlatStyle = FlatStyle.Flat;
            this.btnNewHome.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewHome.ForeColor = System.Drawing.Color.White;
            this.btnNewHome.Image = ((System.Drawing.Image)(resources.GetObject("btnNewHome.Image")));
            this.btnNewHome.Location = new System.Drawing.Point(10, 5);
            this.btnNewHome.Name = "btnNewHome";
            this.btnNewHome.Size = new System.Drawing.Size(40, 40);
            this.btnNewHome.TabIndex = 2;
            this.btnNewHome.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewHome.UseVisualStyleBackColor = false;
            this.btnNewHome.Click += new System.EventHandler(this.btnNewHome_Click);
            // 
            // btnNewShowHide
            // 
            this.btnNewShowHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnNewShowHide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewShowHide.BackgroundImage")));
            this.btnNewShowHide.BackgroundImageLayout = ImageLayout.Center;
            this.btnNewShowHide.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnNewShowHide.FlatAppearance.BorderSize = 2;
            this.btnNewShowHide.FlatStyle = FlatStyle.Flat;
            this.btnNewShowHide.Font = new System.Drawing.Font("Arial", 8F);
            this.btnNewShowHide.ForeColor = System.Drawing.Color.White;
            this.btnNewShowHide.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewShowHide.Location = new System.Drawing.Point(139, 5);
            this.btnNewShowHide.Name = "btnNewShowHide";
            this.btnNewShowHide.Size = new System.Drawing.Size(40, 40);
            this.btnNewShowHide.TabIndex = 20;
            this.btnNewShowHide.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNewShowHide.UseVisualStyleBackColor = false;
            this.btnNewShowHide.Click += new System.EventHandler(this.btnNewShowHide_Click);
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "unchecked32_white.png");
            this.imageList3.Images.SetKeyName(1, "checked32_white.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked_light2.png");
            this.imageList1.Images.SetKeyName(1, "checked_light2.png");
            // 
            // timerAlarm
            // 
            this.timerAlarm.Interval = 1000;
            this.timerAlarm.Tick += new System.EventHandler(this.timerAlarm_Tick);
            // 
            // timerPeriodAlarm
            // 
            this.timerPeriodAlarm.Interval = 1000;
            this.timerPeriodAlarm.Tick += new System.EventHandler(this.timerPeriodAlarm_Tick);
            // 
            // contextMenuZoomPan
            // 
            this.contextMenuZoomPan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.contextMenuZoomPan.Font = new System.Drawing.Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuZoomPan.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuZoomPan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuZoom,
            this.toolStripSeparator3,
            this.toolStripMenuPan,
            this.toolStripSeparator4,
            this.toolStripMenuNone});
            this.contextMenuZoomPan.Name = "contextMenuStrip1";
            this.contextMenuZoomPan.RenderMode = ToolStripRenderMode.Professional;
            this.contextMenuZoomPan.ShowImageMargin = false;
            this.contextMenuZoomPan.ShowItemToolTips = false;
            this.contextMenuZoomPan.Size = new System.Drawing.Size(124, 82);
            this.contextMenuZoomPan.Opening += new CancelEventHandler(this.contextMenuZoomPan_Opening);
            // 
            // toolStripMenuZoom
            // 
            this.toolStripMenuZoom.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuZoom.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuZoom.Name = "toolStripMenuZoom";
            this.toolStripMenuZoom.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuZoom.Text = "   Zoom";
            this.toolStripMenuZoom.Click += new System.EventHandler(this.toolStripMenuZoom_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(120, 6);
            // 
            // toolStripMenuPan
            // 
            this.toolStripMenuPan.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuPan.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuPan.Name = "toolStripMenuPan";
            this.toolStripMenuPan.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuPan.Text = "   Pan";
            this.toolStripMenuPan.Click += new System.EventHandler(this.toolStripMenuPan_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(120, 6);
            // 
            // toolStripMenuNone
            // 
            this.toolStripMenuNone.Checked = true;
            this.toolStripMenuNone.CheckState = CheckState.Checked;
            this.toolStripMenuNone.Font = new System.Drawing.Font("Arial", 12F);
            this.toolStripMenuNone.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuNone.Name = "toolStripMenuNone";
            this.toolStripMenuNone.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuNone.Text = " [✓]   None";
            this.toolStripMenuNone.Click += new System.EventHandler(this.toolStripMenuNone_Click);
            // 
            // Form_Dashboard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 701);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.pnlTopMain);
            this.Controls.Add(this.panelLeft);
            this.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Dashboard";
            this.Text = "Form_Dashboard";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_Dashboard_Load);
            this.panelLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlTopMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.panelControls.ResumeLayout(false);
            this.pnlControlsDashBoard.ResumeLayout(false);
            this.pnlTestControls.ResumeLayout(false);
            this.pnlTestControlsCentral.ResumeLayout(false);
            this.tblTestControlsCentral.ResumeLayout(false);
            this.pnlTestControlsCentralOptions.ResumeLayout(false);
            this.pnlTestControlsCentralOptions.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlGraph.ResumeLayout(false);
            this.pnlStartStopPause.ResumeLayout(false);
            this.tableLayoutStartStopPause.ResumeLayout(false);
            this.grpTimeAxis.ResumeLayout(false);
            this.grpTimeAxis.PerformLayout();
            this.grpTestRemaining.ResumeLayout(false);
            this.pnlSplitter.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlControlsBottom.ResumeLayout(false);
            this.pnlControlsTop.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTableTests.ResumeLayout(false);
            this.pnlTableTests.PerformLayout();
            this.pnlFilters.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.pnlPlantView.ResumeLayout(false);
            this.pnlPlantView.PerformLayout();
            this.pnlTableAlarms.ResumeLayout(false);
            this.pnlTableAlarms.PerformLayout();
            this.pnlTableReadings.ResumeLayout(false);
            this.pnlTableReadings.PerformLayout();
            this.pnlSensorsTable.ResumeLayout(false);
            this.pnlAllControls.ResumeLayout(false);
            this.pnlControlsStartStopPause.ResumeLayout(false);
            this.pnlControlsLicense.ResumeLayout(false);
            this.pnlControlsView.ResumeLayout(false);
            this.pnlControlsFile.ResumeLayout(false);
            this.contextMenuZoomPan.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    
        private System.ComponentModel.IContainer components = null;
        private UCVisualisation ucVisualisation;
        private System.Windows.Forms.Panel panelLeft;
        private CustomControls.MyButtonNoRect btnAlarms;
        private CustomControls.MyButtonNoRect btnGraphs;
        private CustomControls.MyButtonNoRect btnReadings;
        private System.Windows.Forms.Panel panel3;
        private CustomControls.MyButtonNoRect btnMenu;
        private System.Windows.Forms.Panel pnlTopMain;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label lblMem;
        private System.Windows.Forms.Label lblVersion;
        private CustomControls.MyButtonNoRect btnMin;
        private CustomControls.MyButtonNoRect btnExit;
        private System.Windows.Forms.Label lblWatchlogUSB;
        private System.Windows.Forms.PictureBox pctLogo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerTime;
        private System.Windows.Forms.Panel panelControls;
        private System.Windows.Forms.Panel pnlControlsDashBoard;
        private System.Windows.Forms.Panel pnlTestControls;
        private System.Windows.Forms.Panel pnlTestControlsCentral;
        private System.Windows.Forms.TableLayoutPanel tblTestControlsCentral;
        private System.Windows.Forms.Panel pnlTestControlsCentralOptions;
        private UCOptions ucOptions1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblGraphs;
        private System.Windows.Forms.Panel pnlGraph;
        private CustomControls.MyButtonNoRect btnAllowScroll;
        private CustomControls.MyButtonNoRect btnExportZoomPDF;
        private UCGraph ucGraph1;
        private System.Windows.Forms.Panel pnlStartStopPause;
        private System.Windows.Forms.TableLayoutPanel tableLayoutStartStopPause;
        private CustomControls.MyButtonNoRect btnChartColor;
        private CustomControls.MyButtonNoRect btnToggleZoomPan;
        private System.Windows.Forms.GroupBox grpTimeAxis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rdTimeStamp;
        private System.Windows.Forms.RadioButton rdTestTime;
        private System.Windows.Forms.GroupBox grpTestRemaining;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblTimeRemaining;
        private CustomControls.MyButtonNoRect btnTrigger;
        private CustomControls.MyButtonNoRect btZoomReset;
        private CustomControls.MyButtonNoRect btnSaveTest;
        private CustomControls.MyButtonNoRect btnToggle;
        private System.Windows.Forms.Panel pnlSplitter;
        private CustomControls.MyButtonNoRect btnSplitRight;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlRight;
        private UCGraphSelection ucGraphSelection;
        private System.Windows.Forms.Panel pnlControlsBottom;
        private System.Windows.Forms.Label lblLowMemory;
        private System.Windows.Forms.Panel pnlControlsTop;
        private CustomControls.MyButtonNoRect btnTesting;
        private CustomControls.MyButtonNoRect btnTemplates;
        private CustomControls.MyButtonNoRect btnConnectedSensors;
        private CustomControls.MyButtonNoRect btnTestHistory;
        private CustomControls.MyButtonNoRect btnRescan;
        private CustomControls.MyButtonNoRect btnChooseDate;
        private CustomControls.MyButtonNoRect btnYesterday;
        private CustomControls.MyButtonNoRect btnToday;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitleDashBoard;
        private CustomControls.MyButtonNoRect btnDashBoard;
        private System.Windows.Forms.Panel pnlTableTests;
        private UCTableTests ucTableTests1;
        private System.Windows.Forms.Panel pnlFilters;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtTestComments;
        private CustomControls.MyButtonNoRect btnSelectDateEnd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private CustomControls.MyButtonNoRect btnSelectDateInit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox chkComments;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private CustomControls.MyButtonNoRect btnFilters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlPlantView;
        private System.Windows.Forms.Panel pnlTableAlarms;
        private UCTableAlarms ucTableAlarms;
        private System.Windows.Forms.Panel pnlTableReadings;
        private UCTableReadings ucTableReadings1;
        private System.Windows.Forms.Panel pnlSensorsTable;
        private UCTableSensors ucTableSensors1;
        private System.Windows.Forms.Panel pnlAllControls;
        private System.Windows.Forms.Panel pnlControlsStartStopPause;
        private CustomControls.MyButtonNoRect btnStart;
        private CustomControls.MyButtonNoRect btnPause;
        private CustomControls.MyButtonNoRect btnReset;
        private CustomControls.MyButtonNoRect btnStop;
        private System.Windows.Forms.Panel pnlControlsLicense;
        private CustomControls.MyButtonNoRect btnSettings;
        private CustomControls.MyButtonNoRect btnNewColorPallete;
        private System.Windows.Forms.Panel pnlControlsView;
        private CustomControls.MyButtonNoRect btnPlantView;
        private CustomControls.MyButtonNoRect btnConnectedSens;
        private CustomControls.MyButtonNoRect btnNumericalDisplay;
        private CustomControls.MyButtonNoRect btnNewGraphReset;
        private CustomControls.MyButtonNoRect btnNewZoomPan;
        private CustomControls.MyButtonNoRect btnNewSplitGraph;
        private CustomControls.MyButtonNoRect btnNewSingleAxis;
        private System.Windows.Forms.Panel pnlControlsFile;
        private CustomControls.MyButtonNoRect btnNewSavedFiles;
        private CustomControls.MyButtonNoRect btnSearchSensors;
        private CustomControls.MyButtonNoRect btnNewHome;
        private CustomControls.MyButtonNoRect btnNewShowHide;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timerAlarm;
        private System.Windows.Forms.Timer timerPeriodAlarm;
        private System.Windows.Forms.ContextMenuStrip contextMenuZoomPan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuPan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuNone;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
