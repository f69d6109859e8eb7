/*
 * Collects the slideshow settings, checks and reads the picture folder, and opens the slideshow
 * window modally with itself as owner. The folder button fills the path box from folderdialog.
 * Start trims the path, warns and returns if the folder is missing, copies every setting into
 * _control, disposes the previous pictures, and loads the folder's pictures in sorted order. watch
 * is built only after _control and li_images are filled, because it reads them, and the cultures,
 * through the reference to this form.
 */
namespace JalbeVia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using WelreLix;

    /// <summary>
    /// The owning main form. It holds the settings, the pictures and the cultures that watch reads,
    /// and starts the slideshow.
    /// </summary>
    public class main : Form
    {
        private Label lbl_folder;
        private TextBox tbx_folder;
        private Button btn_folder;
        private Label lbl_interval;
        private NumericUpDown nud_interval;
        private Label lbl_system_12_24;
        private ComboBox cbx_system_12_24;
        private CheckBox chk_seconds;
        private Label lbl_stopcode;
        private TextBox tbx_stopcode;
        private CheckBox chk_blanknight;
        private Label lbl_time_blank;
        private DateTimePicker dtp_time_blank;
        private Label lbl_time_resume;
        private DateTimePicker dtp_time_resume;
        private CheckBox chk_resumekey;
        private NumericUpDown nud_resumesec;
        private Button btn_start;

        /// <summary>
        /// One instance is kept for the form's life; each Start overwrites its fields rather than
        /// making a new one, and the tests set its fields directly before building a watch.
        /// </summary>
        public control _control = new control();
        /// <summary>
        /// This form owns these images: Start disposes them before it refills the list.
        /// </summary>
        public List<Image> li_images = new List<Image>();

        /// <summary>
        /// Read once, when the form is built; the tests replace it with a cloned culture to control
        /// the clock and date text.
        /// </summary>
        public CultureInfo ci_current = CultureInfo.CurrentCulture;
        // en-US prints an AM/PM hour and the invariant culture a 00-23 hour.
        public CultureInfo ci_12_hrs = new CultureInfo("en-US");
        public CultureInfo ci_24_hrs = CultureInfo.InvariantCulture;

        // The folder texts: 0 is the title, 1 is a missing drive, 2 is a missing folder and 3 is a
        // missing subfolder. "¤" marks where the name is inserted.
        public string[] st_text = new string[] { "Picture folder", "The drive ¤ does not exist.", "The folder ¤ does not exist.", "The subfolder ¤ does not exist." };
        /// <summary>
        /// Compared against ToLowerInvariant of each file's extension, so entries must be lower
        /// case with the dot: "b.JPG" gives ".jpg" and matches, "notes.txt" gives ".txt" and is
        /// skipped.
        /// </summary>
        public string[] st_extensions = new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>
        /// The settings that watch reads, filled from the window when the slideshow starts.
        /// </summary>
        public class control
        {
            /// <summary>
            /// Seconds each picture stays, 1 to 3600 from its picker; the tests show 60 gives a
            /// 60000 ms picture timer.
            /// </summary>
            public int interval;
            public int system_12_24;
            public bool seconds;
            /// <summary>
            /// Typed characters are matched against it; the tests show case is ignored and an empty
            /// code closes on the first key.
            /// </summary>
            public string stopcode;
            public bool blanknight;
            public DateTime time_blank;
            public DateTime time_resume;
            public bool resumekey;
            public decimal resumesec;
        }

        public main()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Windows Forms and its common dialogs need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new main());
        }

        private void btn_folder_Click(object sender, EventArgs e)
        {
            // The whole text array is passed so the dialog can fill the drive, folder and
            // subfolder messages; the string "CANCEL" means no choice, and the box keeps its old
            // path.
            string st_path = folderdialog.ShowBox(this.tbx_folder.Text, this.st_text[0], this.st_text);
            if (st_path != "CANCEL")
            {
                this.tbx_folder.Text = st_path;
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            // Trimmed so stray spaces around a pasted path don't fail the existence check.
            string st_folder = this.tbx_folder.Text.Trim();
            if (!Directory.Exists(st_folder))
            {
                // Returns before any setting or picture changes, so a failed start leaves the last
                // run's state as it was.
                mboxwarn_ok.ShowBox(this.st_text[2].Replace("¤", st_folder), this.st_text[0]);
                return;
            }
            this._control.interval = (int)this.nud_interval.Value;
            // The list order is the code: 0 is the current culture, 1 is 12 hours, 2 is 24 hours.
            this._control.system_12_24 = this.cbx_system_12_24.SelectedIndex;
            this._control.seconds = this.chk_seconds.Checked;
            this._control.stopcode = this.tbx_stopcode.Text;
            this._control.blanknight = this.chk_blanknight.Checked;
            this._control.time_blank = this.dtp_time_blank.Value;
            this._control.time_resume = this.dtp_time_resume.Value;
            this._control.resumekey = this.chk_resumekey.Checked;
            this._control.resumesec = this.nud_resumesec.Value;
            // The pictures of an earlier start are released before the folder is read again.
            foreach (Image im_old in this.li_images)
            {
                im_old.Dispose();
            }
            this.li_images = new List<Image>();
            // Only the folder's own files are read, not subfolders.
            string[] st_files = Directory.GetFiles(st_folder);
            // Sorted by full path, which sets the show order: in the tests a.png comes first and
            // b.JPG second.
            Array.Sort(st_files);
            foreach (string st_file in st_files)
            {
                if (Array.IndexOf(this.st_extensions, Path.GetExtension(st_file).ToLowerInvariant()) != -1)
                {
                    // Image.FromFile keeps the file open until the image is disposed, which is why
                    // the old list is released first; a file with a listed extension that is not a
                    // picture throws here, and the slideshow does not open.
                    this.li_images.Add(Image.FromFile(st_file));
                }
            }
            // The slideshow is modal, so this window is back when the stop code closes it.
            using (watch frm_watch = new watch(this))
            {
                // Blocks until the slideshow closes; the using then disposes it, and this form is
                // active again.
                frm_watch.ShowDialog(this);
            }
        }

        /// <summary>
        /// The control Names set here are the keys the tests use in Controls[...]; the clock list
        /// starts at index 0, and the resume seconds may be 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_folder = new System.Windows.Forms.Label();
            this.tbx_folder = new System.Windows.Forms.TextBox();
            this.btn_folder = new System.Windows.Forms.Button();
            this.lbl_interval = new System.Windows.Forms.Label();
            this.nud_interval = new System.Windows.Forms.NumericUpDown();
            this.lbl_system_12_24 = new System.Windows.Forms.Label();
            this.cbx_system_12_24 = new System.Windows.Forms.ComboBox();
            this.chk_seconds = new System.Windows.Forms.CheckBox();
            this.lbl_stopcode = new System.Windows.Forms.Label();
            this.tbx_stopcode = new System.Windows.Forms.TextBox();
            this.chk_blanknight = new System.Windows.Forms.CheckBox();
            this.lbl_time_blank = new System.Windows.Forms.Label();
            this.dtp_time_blank = new System.Windows.Forms.DateTimePicker();
            this.lbl_time_resume = new System.Windows.Forms.Label();
            this.dtp_time_resume = new System.Windows.Forms.DateTimePicker();
            this.chk_resumekey = new System.Windows.Forms.CheckBox();
            this.nud_resumesec = new System.Windows.Forms.NumericUpDown();
            this.btn_start = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_resumesec)).BeginInit();
            base.SuspendLayout();
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(12, 15);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Text = "Picture folder";
            this.tbx_folder.Location = new System.Drawing.Point(130, 12);
            this.tbx_folder.Name = "tbx_folder";
            this.tbx_folder.Size = new System.Drawing.Size(180, 20);
            this.tbx_folder.TabIndex = 0;
            this.btn_folder.Location = new System.Drawing.Point(316, 11);
            this.btn_folder.Name = "btn_folder";
            this.btn_folder.Size = new System.Drawing.Size(30, 22);
            this.btn_folder.TabIndex = 1;
            this.btn_folder.Text = "...";
            this.btn_folder.Click += new System.EventHandler(this.btn_folder_Click);
            this.lbl_interval.AutoSize = true;
            this.lbl_interval.Location = new System.Drawing.Point(12, 45);
            this.lbl_interval.Name = "lbl_interval";
            this.lbl_interval.Text = "Seconds a picture";
            this.nud_interval.Location = new System.Drawing.Point(230, 42);
            this.nud_interval.Maximum = new decimal(3600);
            this.nud_interval.Minimum = new decimal(1);
            this.nud_interval.Name = "nud_interval";
            this.nud_interval.Size = new System.Drawing.Size(80, 20);
            this.nud_interval.TabIndex = 2;
            this.nud_interval.Value = new decimal(10);
            this.lbl_system_12_24.AutoSize = true;
            this.lbl_system_12_24.Location = new System.Drawing.Point(12, 75);
            this.lbl_system_12_24.Name = "lbl_system_12_24";
            this.lbl_system_12_24.Text = "Clock";
            this.cbx_system_12_24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_system_12_24.Items.AddRange(new object[] { "System", "12 hours", "24 hours" });
            this.cbx_system_12_24.Location = new System.Drawing.Point(130, 72);
            this.cbx_system_12_24.Name = "cbx_system_12_24";
            this.cbx_system_12_24.Size = new System.Drawing.Size(180, 21);
            this.cbx_system_12_24.TabIndex = 3;
            this.cbx_system_12_24.SelectedIndex = 0;
            this.chk_seconds.AutoSize = true;
            this.chk_seconds.Location = new System.Drawing.Point(12, 102);
            this.chk_seconds.Name = "chk_seconds";
            this.chk_seconds.TabIndex = 4;
            this.chk_seconds.Text = "Show seconds";
            this.lbl_stopcode.AutoSize = true;
            this.lbl_stopcode.Location = new System.Drawing.Point(12, 135);
            this.lbl_stopcode.Name = "lbl_stopcode";
            this.lbl_stopcode.Text = "Stop code";
            this.tbx_stopcode.Location = new System.Drawing.Point(130, 132);
            this.tbx_stopcode.Name = "tbx_stopcode";
            this.tbx_stopcode.Size = new System.Drawing.Size(180, 20);
            this.tbx_stopcode.TabIndex = 5;
            this.chk_blanknight.AutoSize = true;
            this.chk_blanknight.Location = new System.Drawing.Point(12, 162);
            this.chk_blanknight.Name = "chk_blanknight";
            this.chk_blanknight.TabIndex = 6;
            this.chk_blanknight.Text = "Blank the screen at night";
            this.lbl_time_blank.AutoSize = true;
            this.lbl_time_blank.Location = new System.Drawing.Point(12, 195);
            this.lbl_time_blank.Name = "lbl_time_blank";
            this.lbl_time_blank.Text = "Blank at";
            this.dtp_time_blank.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_time_blank.Location = new System.Drawing.Point(130, 192);
            this.dtp_time_blank.Name = "dtp_time_blank";
            this.dtp_time_blank.ShowUpDown = true;
            this.dtp_time_blank.Size = new System.Drawing.Size(180, 20);
            this.dtp_time_blank.TabIndex = 7;
            this.dtp_time_blank.Value = new System.DateTime(2000, 1, 1, 23, 0, 0, 0);
            this.lbl_time_resume.AutoSize = true;
            this.lbl_time_resume.Location = new System.Drawing.Point(12, 225);
            this.lbl_time_resume.Name = "lbl_time_resume";
            this.lbl_time_resume.Text = "Resume at";
            this.dtp_time_resume.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_time_resume.Location = new System.Drawing.Point(130, 222);
            this.dtp_time_resume.Name = "dtp_time_resume";
            this.dtp_time_resume.ShowUpDown = true;
            this.dtp_time_resume.Size = new System.Drawing.Size(180, 20);
            this.dtp_time_resume.TabIndex = 8;
            this.dtp_time_resume.Value = new System.DateTime(2000, 1, 1, 6, 0, 0, 0);
            this.chk_resumekey.AutoSize = true;
            this.chk_resumekey.Location = new System.Drawing.Point(12, 252);
            this.chk_resumekey.Name = "chk_resumekey";
            this.chk_resumekey.TabIndex = 9;
            this.chk_resumekey.Text = "A key shows it for seconds";
            this.nud_resumesec.Location = new System.Drawing.Point(230, 252);
            this.nud_resumesec.Maximum = new decimal(3600);
            this.nud_resumesec.Name = "nud_resumesec";
            this.nud_resumesec.Size = new System.Drawing.Size(80, 20);
            this.nud_resumesec.TabIndex = 10;
            this.nud_resumesec.Value = new decimal(60);
            this.btn_start.Location = new System.Drawing.Point(130, 290);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(100, 23);
            this.btn_start.TabIndex = 11;
            this.btn_start.Text = "Start";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(360, 325);
            base.Controls.Add(this.lbl_folder);
            base.Controls.Add(this.tbx_folder);
            base.Controls.Add(this.btn_folder);
            base.Controls.Add(this.lbl_interval);
            base.Controls.Add(this.nud_interval);
            base.Controls.Add(this.lbl_system_12_24);
            base.Controls.Add(this.cbx_system_12_24);
            base.Controls.Add(this.chk_seconds);
            base.Controls.Add(this.lbl_stopcode);
            base.Controls.Add(this.tbx_stopcode);
            base.Controls.Add(this.chk_blanknight);
            base.Controls.Add(this.lbl_time_blank);
            base.Controls.Add(this.dtp_time_blank);
            base.Controls.Add(this.lbl_time_resume);
            base.Controls.Add(this.dtp_time_resume);
            base.Controls.Add(this.chk_resumekey);
            base.Controls.Add(this.nud_resumesec);
            base.Controls.Add(this.btn_start);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "main";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Slideshow";
            ((System.ComponentModel.ISupportInitialize)(this.nud_interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_resumesec)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
