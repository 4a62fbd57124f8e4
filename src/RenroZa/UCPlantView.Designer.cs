using CustomControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenroZa
{
    partial class UCPlantView
    {
        private enum Mode { None, Paint, Edit }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlantView));
            this.pnlEditControls = new System.Windows.Forms.Panel();
            this.pnlMenuSettings = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuEditArrow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDeleteArrow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnArrowSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEditMode = new CustomControls.MyButtonNoRect();
            this.btnSavePlantView = new CustomControls.MyButtonNoRect();
            this.btnHideMenu = new CustomControls.MyButtonNoRect();
            this.btnSelection = new CustomControls.MyButtonNoRect();
            this.btnOpenPlantView = new CustomControls.MyButtonNoRect();
            this.btnInsertArrow = new CustomControls.MyButtonNoRect();
            this.btnLoadBackgroundImg = new CustomControls.MyButtonNoRect();
            this.pnlEditControls.SuspendLayout();
            this.pnlMenuSettings.SuspendLayout();
            this.contextMenuEditArrow.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditControls
            // 
            this.pnlEditControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlEditControls.Controls.Add(this.btnSavePlantView);
            this.pnlEditControls.Controls.Add(this.btnHideMenu);
            this.pnlEditControls.Controls.Add(this.btnSelection);
            this.pnlEditControls.Controls.Add(this.btnOpenPlantView);
            this.pnlEditControls.Controls.Add(this.btnInsertArrow);
            this.pnlEditControls.Controls.Add(this.btnLoadBackgroundImg);
            this.pnlEditControls.Location = new System.Drawing.Point(0, 0);
            this.pnlEditControls.Name = "pnlEditControls";
            this.pnlEditControls.Size = new System.Drawing.Size(274, 50);
            this.pnlEditControls.TabIndex = 32;
            this.pnlEditControls.Visible = false;
            // 
            // pnlMenuSettings
            // 
            this.pnlMenuSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(60)))), ((int)(((byte)(77)))));
            this.pnlMenuSettings.Controls.Add(this.btnEditMode);
            this.pnlMenuSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlMenuSettings.Name = "pnlMenuSettings";
            this.pnlMenuSettings.Size = new System.Drawing.Size(59, 50);
            this.pnlMenuSettings.TabIndex = 33;
            // 
            // contextMenuEditArrow
            // 
            this.contextMenuEditArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.contextMenuEditArrow.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuEditArrow.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuEditArrow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteArrow,
            this.toolStripSeparator3,
            this.btnArrowSettings,
            this.toolStripSeparator4});
            this.contextMenuEditArrow.Name = "contextMenuStrip1";
            this.contextMenuEditArrow.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuEditArrow.ShowImageMargin = false;
            this.contextMenuEditArrow.ShowItemToolTips = false;
            this.contextMenuEditArrow.Size = new System.Drawing.Size(155, 60);
            // 
            // btnDeleteArrow
            // 
            this.btnDeleteArrow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteArrow.ForeColor = System.Drawing.Color.White;
            this.btnDeleteArrow.Name = "btnDeleteArrow";
            this.btnDeleteArrow.Size = new System.Drawing.Size(154, 22);
            this.btnDeleteArrow.Text = "   Delete Arrow";
            this.btnDeleteArrow.Click += new System.EventHandler(this.btnDeleteArrow_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(151, 6);
            // 
            // btnArrowSettings
            // 
            this.btnArrowSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArrowSettings.ForeColor = System.Drawing.Color.White;
            this.btnArrowSettings.Name = "btnArrowSettings";
            this.btnArrowSettings.Size = new System.Drawing.Size(154, 22);
            this.btnArrowSettings.Text = "   Settings";
            this.btnArrowSettings.Click += new System.EventHandler(this.btnArrowSettings_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(151, 6);
            // 
            // btnEditMode
            // 
            this.btnEditMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnEditMode.BackgroundImage = global::RenroZa.Properties.Resources.btnNewAddNote_BackgroundImage;
            this.btnEditMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEditMode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnEditMode.FlatAppearance.BorderSize = 2;
            this.btnEditMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditMode.Font = new System.Drawing.Font("Arial", 7F);
            this.btnEditMode.ForeColor = System.Drawing.Color.White;
            this.btnEditMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditMode.Location = new System.Drawing.Point(10, 5);
            this.btnEditMode.Name = "btnEditMode";
            this.btnEditMode.Size = new System.Drawing.Size(40, 40);
            this.btnEditMode.TabIndex = 23;
            this.btnEditMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditMode.UseVisualStyleBackColor = false;
            this.btnEditMode.Click += new System.EventHandler(this.btnEditMode_Click);
            // 
            // btnSavePlantView
            // 
            this.btnSavePlantView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnSavePlantView.BackgroundImage = global::RenroZa.Properties.Resources.btnNewSaveTest_BackgroundImage;
            this.btnSavePlantView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSavePlantView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSavePlantView.FlatAppearance.BorderSize = 2;
            this.btnSavePlantView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSavePlantView.Font = new System.Drawing.Font("Arial", 7F);
            this.btnSavePlantView.ForeColor = System.Drawing.Color.White;
            this.btnSavePlantView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSavePlantView.Location = new System.Drawing.Point(182, 5);
            this.btnSavePlantView.Name = "btnSavePlantView";
            this.btnSavePlantView.Size = new System.Drawing.Size(40, 40);
            this.btnSavePlantView.TabIndex = 35;
            this.btnSavePlantView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSavePlantView.UseVisualStyleBackColor = false;
            this.btnSavePlantView.Click += new System.EventHandler(this.btnSavePlantView_Click);
            // 
            // btnHideMenu
            // 
            this.btnHideMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnHideMenu.BackgroundImage = global::RenroZa.Properties.Resources.arrowLeft;
            this.btnHideMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHideMenu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnHideMenu.FlatAppearance.BorderSize = 2;
            this.btnHideMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHideMenu.Font = new System.Drawing.Font("Arial", 7F);
            this.btnHideMenu.ForeColor = System.Drawing.Color.White;
            this.btnHideMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHideMenu.Location = new System.Drawing.Point(225, 5);
            this.btnHideMenu.Name = "btnHideMenu";
            this.btnHideMenu.Size = new System.Drawing.Size(40, 40);
            this.btnHideMenu.TabIndex = 34;
            this.btnHideMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHideMenu.UseVisualStyleBackColor = false;
            this.btnHideMenu.Click += new System.EventHandler(this.btnHideMenu_Click);
            // 
            // btnSelection
            // 
            this.btnSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelection.BackgroundImage")));
            this.btnSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnSelection.FlatAppearance.BorderSize = 2;
            this.btnSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelection.Font = new System.Drawing.Font("Arial", 7F);
            this.btnSelection.ForeColor = System.Drawing.Color.White;
            this.btnSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelection.Location = new System.Drawing.Point(96, 5);
            this.btnSelection.Name = "btnSelection";
            this.btnSelection.Size = new System.Drawing.Size(40, 40);
            this.btnSelection.TabIndex = 30;
            this.btnSelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelection.UseVisualStyleBackColor = false;
            this.btnSelection.Click += new System.EventHandler(this.btnSelection_Click);
            // 
            // btnOpenPlantView
            // 
            this.btnOpenPlantView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnOpenPlantView.BackgroundImage = global::RenroZa.Properties.Resources.btnNewSavedFiles_BackgroundImage;
            this.btnOpenPlantView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOpenPlantView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnOpenPlantView.FlatAppearance.BorderSize = 2;
            this.btnOpenPlantView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenPlantView.Font = new System.Drawing.Font("Arial", 7F);
            this.btnOpenPlantView.ForeColor = System.Drawing.Color.White;
            this.btnOpenPlantView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenPlantView.Location = new System.Drawing.Point(139, 5);
            this.btnOpenPlantView.Name = "btnOpenPlantView";
            this.btnOpenPlantView.Size = new System.Drawing.Size(40, 40);
            this.btnOpenPlantView.TabIndex = 29;
            this.btnOpenPlantView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenPlantView.UseVisualStyleBackColor = false;
            this.btnOpenPlantView.Click += new System.EventHandler(this.btnOpenPlantView_Click);
            // 
            // btnInsertArrow
            // 
            this.btnInsertArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnInsertArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInsertArrow.BackgroundImage")));
            this.btnInsertArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInsertArrow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnInsertArrow.FlatAppearance.BorderSize = 2;
            this.btnInsertArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertArrow.Font = new System.Drawing.Font("Arial", 7F);
            this.btnInsertArrow.ForeColor = System.Drawing.Color.White;
            this.btnInsertArrow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInsertArrow.Location = new System.Drawing.Point(53, 5);
            this.btnInsertArrow.Name = "btnInsertArrow";
            this.btnInsertArrow.Size = new System.Drawing.Size(40, 40);
            this.btnInsertArrow.TabIndex = 28;
            this.btnInsertArrow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInsertArrow.UseVisualStyleBackColor = false;
            this.btnInsertArrow.Click += new System.EventHandler(this.btnInsertArrow_Click);
            // 
            // btnLoadBackgroundImg
            // 
            this.btnLoadBackgroundImg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(43)))), ((int)(((byte)(56)))));
            this.btnLoadBackgroundImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoadBackgroundImg.BackgroundImage")));
            this.btnLoadBackgroundImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLoadBackgroundImg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(53)))), ((int)(((byte)(61)))));
            this.btnLoadBackgroundImg.FlatAppearance.BorderSize = 2;
            this.btnLoadBackgroundImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadBackgroundImg.Font = new System.Drawing.Font("Arial", 7F);
            this.btnLoadBackgroundImg.ForeColor = System.Drawing.Color.White;
            this.btnLoadBackgroundImg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadBackgroundImg.Location = new System.Drawing.Point(10, 5);
            this.btnLoadBackgroundImg.Name = "btnLoadBackgroundImg";
            this.btnLoadBackgroundImg.Size = new System.Drawing.Size(40, 40);
            this.btnLoadBackgroundImg.TabIndex = 23;
            this.btnLoadBackgroundImg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoadBackgroundImg.UseVisualStyleBackColor = false;
            this.btnLoadBackgroundImg.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // UCPlantView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMenuSettings);
            this.Controls.Add(this.pnlEditControls);
            this.Name = "UCPlantView";
            this.Size = new System.Drawing.Size(905, 595);
            this.pnlEditControls.ResumeLayout(false);
            this.pnlMenuSettings.ResumeLayout(false);
            this.contextMenuEditArrow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlEditControls;
        private MyButtonNoRect btnSavePlantView;
        private MyButtonNoRect btnHideMenu;
        private MyButtonNoRect btnSelection;
        private MyButtonNoRect btnOpenPlantView;
        private MyButtonNoRect btnInsertArrow;
        private MyButtonNoRect btnLoadBackgroundImg;
        private Panel pnlMenuSettings;
        private MyButtonNoRect btnEditMode;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuEditArrow;
        private ToolStripMenuItem btnDeleteArrow;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem btnArrowSettings;
        private ToolStripSeparator toolStripSeparator4;
    }
}
