namespace WelreLix
{
    partial class folderdialog
    {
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
            if (disposing)
            {
                foreach (System.IO.FileSystemWatcher fsw in li_filesystemwatchers)
                {
                    fsw.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(folderdialog));
            this.btn_no = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.trv_folders = new System.Windows.Forms.TreeView();
            this.tbx_path = new System.Windows.Forms.TextBox();
            this.pbx_HDCDRom = new System.Windows.Forms.PictureBox();
            this.pbx_HDFixed = new System.Windows.Forms.PictureBox();
            this.pbx_HDNetwork = new System.Windows.Forms.PictureBox();
            this.pbx_HDNoRootDirectory = new System.Windows.Forms.PictureBox();
            this.pbx_HDRam = new System.Windows.Forms.PictureBox();
            this.pbx_HDRemovable = new System.Windows.Forms.PictureBox();
            this.pbx_HDUnknown = new System.Windows.Forms.PictureBox();
            this.pbx_foldericon = new System.Windows.Forms.PictureBox();
            this.tmr_checkdrives = new System.Windows.Forms.Timer(this.components);
            this.tmr_fsw = new System.Windows.Forms.Timer(this.components);
            this.pbx_ok_disabled = new System.Windows.Forms.PictureBox();
            this.pbx_ok_enabled = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDCDRom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDNoRootDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDRam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDRemovable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDUnknown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_foldericon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_ok_disabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_ok_enabled)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_no
            // 
            this.btn_no.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_no.Image = ((System.Drawing.Image)(resources.GetObject("btn_no.Image")));
            this.btn_no.Location = new System.Drawing.Point(12, 303);
            this.btn_no.Name = "btn_no";
            this.btn_no.Size = new System.Drawing.Size(100, 23);
            this.btn_no.TabIndex = 3;
            this.btn_no.UseVisualStyleBackColor = true;
            this.btn_no.Click += new System.EventHandler(this.btn_no_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ok.Enabled = false;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(118, 303);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 23);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            this.btn_ok.EnabledChanged += new System.EventHandler(this.btn_ok_EnabledChanged);
            // 
            // trv_folders
            // 
            this.trv_folders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trv_folders.HideSelection = false;
            this.trv_folders.Location = new System.Drawing.Point(12, 38);
            this.trv_folders.Name = "trv_folders";
            this.trv_folders.Size = new System.Drawing.Size(325, 259);
            this.trv_folders.TabIndex = 2;
            this.trv_folders.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trv_folders_BeforeExpand);
            this.trv_folders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_folders_AfterSelect);
            this.trv_folders.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trv_folders_BeforeSelect);
            // 
            // tbx_path
            // 
            this.tbx_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_path.Location = new System.Drawing.Point(12, 12);
            this.tbx_path.Name = "tbx_path";
            this.tbx_path.Size = new System.Drawing.Size(325, 20);
            this.tbx_path.TabIndex = 1;
            this.tbx_path.TextChanged += new System.EventHandler(this.tbx_path_TextChanged);
            this.tbx_path.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_path_KeyPress);
            // 
            // pbx_HDCDRom
            // 
            this.pbx_HDCDRom.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDCDRom.Image")));
            this.pbx_HDCDRom.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDCDRom.Name = "pbx_HDCDRom";
            this.pbx_HDCDRom.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDCDRom.TabIndex = 6;
            this.pbx_HDCDRom.TabStop = false;
            this.pbx_HDCDRom.Visible = false;
            // 
            // pbx_HDFixed
            // 
            this.pbx_HDFixed.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDFixed.Image")));
            this.pbx_HDFixed.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDFixed.Name = "pbx_HDFixed";
            this.pbx_HDFixed.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDFixed.TabIndex = 7;
            this.pbx_HDFixed.TabStop = false;
            this.pbx_HDFixed.Visible = false;
            // 
            // pbx_HDNetwork
            // 
            this.pbx_HDNetwork.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDNetwork.Image")));
            this.pbx_HDNetwork.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDNetwork.Name = "pbx_HDNetwork";
            this.pbx_HDNetwork.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDNetwork.TabIndex = 8;
            this.pbx_HDNetwork.TabStop = false;
            this.pbx_HDNetwork.Visible = false;
            // 
            // pbx_HDNoRootDirectory
            // 
            this.pbx_HDNoRootDirectory.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDNoRootDirectory.Image")));
            this.pbx_HDNoRootDirectory.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDNoRootDirectory.Name = "pbx_HDNoRootDirectory";
            this.pbx_HDNoRootDirectory.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDNoRootDirectory.TabIndex = 9;
            this.pbx_HDNoRootDirectory.TabStop = false;
            this.pbx_HDNoRootDirectory.Visible = false;
            // 
            // pbx_HDRam
            // 
            this.pbx_HDRam.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDRam.Image")));
            this.pbx_HDRam.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDRam.Name = "pbx_HDRam";
            this.pbx_HDRam.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDRam.TabIndex = 10;
            this.pbx_HDRam.TabStop = false;
            this.pbx_HDRam.Visible = false;
            // 
            // pbx_HDRemovable
            // 
            this.pbx_HDRemovable.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDRemovable.Image")));
            this.pbx_HDRemovable.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDRemovable.Name = "pbx_HDRemovable";
            this.pbx_HDRemovable.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDRemovable.TabIndex = 11;
            this.pbx_HDRemovable.TabStop = false;
            this.pbx_HDRemovable.Visible = false;
            // 
            // pbx_HDUnknown
            // 
            this.pbx_HDUnknown.Image = ((System.Drawing.Image)(resources.GetObject("pbx_HDUnknown.Image")));
            this.pbx_HDUnknown.Location = new System.Drawing.Point(20, 20);
            this.pbx_HDUnknown.Name = "pbx_HDUnknown";
            this.pbx_HDUnknown.Size = new System.Drawing.Size(1, 1);
            this.pbx_HDUnknown.TabIndex = 12;
            this.pbx_HDUnknown.TabStop = false;
            this.pbx_HDUnknown.Visible = false;
            // 
            // pbx_foldericon
            // 
            this.pbx_foldericon.Image = ((System.Drawing.Image)(resources.GetObject("pbx_foldericon.Image")));
            this.pbx_foldericon.Location = new System.Drawing.Point(20, 20);
            this.pbx_foldericon.Name = "pbx_foldericon";
            this.pbx_foldericon.Size = new System.Drawing.Size(1, 1);
            this.pbx_foldericon.TabIndex = 13;
            this.pbx_foldericon.TabStop = false;
            this.pbx_foldericon.Visible = false;
            // 
            // tmr_checkdrives
            // 
            this.tmr_checkdrives.Enabled = true;
            this.tmr_checkdrives.Interval = 1500;
            this.tmr_checkdrives.Tick += new System.EventHandler(this.tmr_checkdrives_Tick);
            // 
            // tmr_fsw
            // 
            this.tmr_fsw.Enabled = true;
            this.tmr_fsw.Interval = 200;
            this.tmr_fsw.Tick += new System.EventHandler(this.tmr_fsw_Tick);
            // 
            // pbx_ok_disabled
            // 
            this.pbx_ok_disabled.Image = ((System.Drawing.Image)(resources.GetObject("pbx_ok_disabled.Image")));
            this.pbx_ok_disabled.Location = new System.Drawing.Point(20, 20);
            this.pbx_ok_disabled.Name = "pbx_ok_disabled";
            this.pbx_ok_disabled.Size = new System.Drawing.Size(1, 1);
            this.pbx_ok_disabled.TabIndex = 21;
            this.pbx_ok_disabled.TabStop = false;
            this.pbx_ok_disabled.Visible = false;
            // 
            // pbx_ok_enabled
            // 
            this.pbx_ok_enabled.Image = ((System.Drawing.Image)(resources.GetObject("pbx_ok_enabled.Image")));
            this.pbx_ok_enabled.Location = new System.Drawing.Point(20, 20);
            this.pbx_ok_enabled.Name = "pbx_ok_enabled";
            this.pbx_ok_enabled.Size = new System.Drawing.Size(1, 1);
            this.pbx_ok_enabled.TabIndex = 22;
            this.pbx_ok_enabled.TabStop = false;
            this.pbx_ok_enabled.Visible = false;
            // 
            // folderdialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 338);
            this.ControlBox = false;
            this.Controls.Add(this.tbx_path);
            this.Controls.Add(this.pbx_ok_enabled);
            this.Controls.Add(this.pbx_ok_disabled);
            this.Controls.Add(this.trv_folders);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_no);
            this.Controls.Add(this.pbx_HDUnknown);
            this.Controls.Add(this.pbx_HDRemovable);
            this.Controls.Add(this.pbx_HDRam);
            this.Controls.Add(this.pbx_HDNoRootDirectory);
            this.Controls.Add(this.pbx_HDNetwork);
            this.Controls.Add(this.pbx_HDFixed);
            this.Controls.Add(this.pbx_HDCDRom);
            this.Controls.Add(this.pbx_foldericon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "folderdialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "t";
            this.Shown += new System.EventHandler(this.folderdialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDCDRom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDNoRootDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDRam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDRemovable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_HDUnknown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_foldericon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_ok_disabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_ok_enabled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_no;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TreeView trv_folders;
        private System.Windows.Forms.TextBox tbx_path;
        private System.Windows.Forms.PictureBox pbx_HDCDRom;
        private System.Windows.Forms.PictureBox pbx_HDFixed;
        private System.Windows.Forms.PictureBox pbx_HDNetwork;
        private System.Windows.Forms.PictureBox pbx_HDNoRootDirectory;
        private System.Windows.Forms.PictureBox pbx_HDRam;
        private System.Windows.Forms.PictureBox pbx_HDRemovable;
        private System.Windows.Forms.PictureBox pbx_HDUnknown;
        private System.Windows.Forms.PictureBox pbx_foldericon;
        private System.Windows.Forms.Timer tmr_checkdrives;
        private System.Windows.Forms.Timer tmr_fsw;
        private System.Windows.Forms.PictureBox pbx_ok_disabled;
        private System.Windows.Forms.PictureBox pbx_ok_enabled;
    }
}
