namespace MyWallpapersDirectory
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem navigateIntoRegistryEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripButton addGroupTSB;
        private System.Windows.Forms.ToolStripButton editGroupTSB;
        private System.Windows.Forms.ToolStripButton removeGroupTSB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton addFolderTSB;
        private System.Windows.Forms.ToolStripButton removeFolderTSB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton showInRegistryTSB;
        private System.Windows.Forms.ToolStripButton elevateTSB;
        private TaskbarThumbsTuner.TrackbarEx trackbarEx1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnRestoreDefaults;
        private System.Windows.Forms.Button btnClearLocationsCache;
        private System.Windows.Forms.Label lblNote;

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


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addGroupTSB = new System.Windows.Forms.ToolStripButton();
            this.editGroupTSB = new System.Windows.Forms.ToolStripButton();
            this.removeGroupTSB = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addFolderTSB = new System.Windows.Forms.ToolStripButton();
            this.removeFolderTSB = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showInRegistryTSB = new System.Windows.Forms.ToolStripButton();
            this.elevateTSB = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.addFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.navigateIntoRegistryEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClearLocationsCache = new System.Windows.Forms.Button();
            this.btnRestoreDefaults = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.trackbarEx1 = new TaskbarThumbsTuner.TrackbarEx();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupTSB,
            this.editGroupTSB,
            this.removeGroupTSB,
            this.toolStripSeparator1,
            this.addFolderTSB,
            this.removeFolderTSB,
            this.toolStripSeparator2,
            this.showInRegistryTSB,
            this.elevateTSB});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(369, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // addGroupTSB
            // 
            this.addGroupTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addGroupTSB.Image = global::MyWallpapersDirectory.Properties.Resources.addgroup;
            this.addGroupTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addGroupTSB.Name = "addGroupTSB";
            this.addGroupTSB.Size = new System.Drawing.Size(28, 28);
            this.addGroupTSB.Text = "Add Group";
            this.addGroupTSB.Click += new System.EventHandler(this.addGroupToolStripMenuItem_Click);
            // 
            // editGroupTSB
            // 
            this.editGroupTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editGroupTSB.Image = global::MyWallpapersDirectory.Properties.Resources.editgroup;
            this.editGroupTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editGroupTSB.Name = "editGroupTSB";
            this.editGroupTSB.Size = new System.Drawing.Size(28, 28);
            this.editGroupTSB.Text = "Edit Group";
            this.editGroupTSB.Click += new System.EventHandler(this.editGroupToolStripMenuItem_Click);
            // 
            // removeGroupTSB
            // 
            this.removeGroupTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeGroupTSB.Image = global::MyWallpapersDirectory.Properties.Resources.removegroup;
            this.removeGroupTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeGroupTSB.Name = "removeGroupTSB";
            this.removeGroupTSB.Size = new System.Drawing.Size(28, 28);
            this.removeGroupTSB.Text = "Remove Group";
            this.removeGroupTSB.Click += new System.EventHandler(this.removeGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // addFolderTSB
            // 
            this.addFolderTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addFolderTSB.Image = global::MyWallpapersDirectory.Properties.Resources.addfolder;
            this.addFolderTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addFolderTSB.Name = "addFolderTSB";
            this.addFolderTSB.Size = new System.Drawing.Size(28, 28);
            this.addFolderTSB.Text = "Add Folder";
            this.addFolderTSB.Click += new System.EventHandler(this.addFolderToolStripMenuItem_Click);
            // 
            // removeFolderTSB
            // 
            this.removeFolderTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeFolderTSB.Image = global::MyWallpapersDirectory.Properties.Resources.removefolder;
            this.removeFolderTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeFolderTSB.Name = "removeFolderTSB";
            this.removeFolderTSB.Size = new System.Drawing.Size(28, 28);
            this.removeFolderTSB.Text = "Remove Folder";
            this.removeFolderTSB.Click += new System.EventHandler(this.removeFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // showInRegistryTSB
            // 
            this.showInRegistryTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showInRegistryTSB.Image = global::MyWallpapersDirectory.Properties.Resources.regedit;
            this.showInRegistryTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showInRegistryTSB.Name = "showInRegistryTSB";
            this.showInRegistryTSB.Size = new System.Drawing.Size(28, 28);
            this.showInRegistryTSB.Text = "Show in Registry Editor";
            this.showInRegistryTSB.Click += new System.EventHandler(this.navigateIntoRegistryEditorToolStripMenuItem_Click);
            // 
            // elevateTSB
            // 
            this.elevateTSB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.elevateTSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.elevateTSB.Image = ((System.Drawing.Image)(resources.GetObject("elevateTSB.Image")));
            this.elevateTSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.elevateTSB.Name = "elevateTSB";
            this.elevateTSB.Size = new System.Drawing.Size(28, 28);
            this.elevateTSB.Text = "Restart Elevated";
            this.elevateTSB.Click += new System.EventHandler(this.elevateTSB_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 415);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(369, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(243, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Get more applications at";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(111, 17);
            this.toolStripStatusLabel2.Text = "http://tuner-apps.example";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.treeView1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.trackbarEx1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 384);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.LineColor = System.Drawing.Color.Silver;
            this.treeView1.Location = new System.Drawing.Point(10, 10);
            this.treeView1.Margin = new System.Windows.Forms.Padding(10);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(349, 226);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupToolStripMenuItem,
            this.editGroupToolStripMenuItem,
            this.removeGroupToolStripMenuItem,
            this.toolStripMenuItem1,
            this.addFolderToolStripMenuItem,
            this.removeFolderToolStripMenuItem,
            this.toolStripMenuItem2,
            this.navigateIntoRegistryEditorToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 148);
            // 
            // addGroupToolStripMenuItem
            // 
            this.addGroupToolStripMenuItem.Image = global::MyWallpapersDirectory.Properties.Resources.addgroup;
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.addGroupToolStripMenuItem.Text = "Add Group";
            this.addGroupToolStripMenuItem.Click += new System.EventHandler(this.addGroupToolStripMenuItem_Click);
            // 
            // editGroupToolStripMenuItem
            // 
            this.editGroupToolStripMenuItem.Image = global::MyWallpapersDirectory.Properties.Resources.editgroup;
            this.editGroupToolStripMenuItem.Name = "editGroupToolStripMenuItem";
            this.editGroupToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.editGroupToolStripMenuItem.Text = "Edit Group";
            this.editGroupToolStripMenuItem.Click += new System.EventHandler(this.editGroupToolStripMenuItem_Click);
            // 
            // removeGroupToolStripMenuItem
            // 
            this.removeGroupToolStripMenuItem.Image = global::MyWallpapersDirectory.Properties.Resources.removegroup;
            this.removeGroupToolStripMenuItem.Name = "removeGroupToolStripMenuItem";
            this.removeGroupToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.removeGroupToolStripMenuItem.Text = "Remove Group";
            this.removeGroupToolStripMenuItem.Click += new System.EventHandler(this.removeGroupToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 6);
            // 
            // addFolderToolStripMenuItem
            // 
            this.addFolderToolStripMenuItem.Image = global::MyWallpapersDirectory.Properties.Resources.addfolder;
            this.addFolderToolStripMenuItem.Name = "addFolderToolStripMenuItem";
            this.addFolderToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.addFolderToolStripMenuItem.Text = "Add Folder";
            this.addFolderToolStripMenuItem.Click += new System.EventHandler(this.addFolderToolStripMenuItem_Click);
            // 
            // removeFolderToolStripMenuItem
            // 
            this.removeFolderToolStripMenuItem.Image = global::MyWallpapersDirectory.Properties.Resources.removefolder;
            this.removeFolderToolStripMenuItem.Name = "removeFolderToolStripMenuItem";
            this.removeFolderToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.removeFolderToolStripMenuItem.Text = "Remove Folder";
            this.removeFolderToolStripMenuItem.Click += new System.EventHandler(this.removeFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(192, 6);
            // 
            // navigateIntoRegistryEditorToolStripMenuItem
            // 
            this.navigateIntoRegistryEditorToolStripMenuItem.Image = global::MyWallpapersDirectory.Properties.Resources.regedit;
            this.navigateIntoRegistryEditorToolStripMenuItem.Name = "navigateIntoRegistryEditorToolStripMenuItem";
            this.navigateIntoRegistryEditorToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.navigateIntoRegistryEditorToolStripMenuItem.Text = "Show in Registry Editor";
            this.navigateIntoRegistryEditorToolStripMenuItem.Click += new System.EventHandler(this.navigateIntoRegistryEditorToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder");
            this.imageList1.Images.SetKeyName(1, "folder_uac");
            this.imageList1.Images.SetKeyName(2, "group");
            this.imageList1.Images.SetKeyName(3, "group_uac");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnClearLocationsCache, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRestoreDefaults, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 316);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(363, 35);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnClearLocationsCache
            // 
            this.btnClearLocationsCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearLocationsCache.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClearLocationsCache.Location = new System.Drawing.Point(42, 3);
            this.btnClearLocationsCache.Name = "btnClearLocationsCache";
            this.btnClearLocationsCache.Size = new System.Drawing.Size(124, 29);
            this.btnClearLocationsCache.TabIndex = 4;
            this.btnClearLocationsCache.Text = "Delete Locations Cache";
            this.btnClearLocationsCache.UseVisualStyleBackColor = true;
            this.btnClearLocationsCache.Click += new System.EventHandler(this.btnClearLocationsCache_Click);
            // 
            // btnRestoreDefaults
            // 
            this.btnRestoreDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestoreDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRestoreDefaults.Location = new System.Drawing.Point(202, 3);
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.Size = new System.Drawing.Size(119, 29);
            this.btnRestoreDefaults.TabIndex = 3;
            this.btnRestoreDefaults.Text = "Restore Defaults";
            this.btnRestoreDefaults.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
            // 
            // lblNote
            // 
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNote.Location = new System.Drawing.Point(3, 354);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(363, 30);
            this.lblNote.TabIndex = 3;
            this.lblNote.Text = "You must close the \"Personalization\" window before you make any changes. ";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackbarEx1
            // 
            this.trackbarEx1.BackColor = System.Drawing.SystemColors.Control;
            this.trackbarEx1.BigStep = 10;
            this.trackbarEx1.Caption = "Desktop Slideshow Animation Duration";
            this.trackbarEx1.Location = new System.Drawing.Point(10, 246);
            this.trackbarEx1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.trackbarEx1.MaxCaption = "Long ";
            this.trackbarEx1.MaxValue = 10000;
            this.trackbarEx1.MinCaption = "Short";
            this.trackbarEx1.MinValue = 100;
            this.trackbarEx1.Name = "trackbarEx1";
            this.trackbarEx1.Size = new System.Drawing.Size(344, 67);
            this.trackbarEx1.SmallStep = 1;
            this.trackbarEx1.TabIndex = 1;
            this.trackbarEx1.TickFrequency = 250;
            this.trackbarEx1.Value = 100;
            this.trackbarEx1.OnValueChanged += new TaskbarThumbsTuner.ValueChangedDlg(this.trackbarEx1_OnValueChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 437);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Desktop Background Tuner";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
