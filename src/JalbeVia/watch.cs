/*
 * Shows a full-screen, always-on-top slideshow with the date and time along the bottom, driven by
 * the image list, settings and cultures of the owning main form. The constructor sizes everything
 * from the screen. Margins scale a 1084 by 784 layout. fn_set_font then picks the largest Arial
 * size at which the date and time fit the usable width, and returns the text height. What is left
 * above becomes the picture area that fn_size fits each image into. pr_change_image steps through
 * the images on a timer or on arrow keys, while a second timer refreshes the clock and blanks the
 * display during the night window, and typing the stop code closes the form.
 */
namespace JalbeVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using WelreLix;
    using JalbeVia.Properties;

    public class watch : Form
    {
        private Label lbl_date;
        private PictureBox pbx_gallery;
        private Label lbl_bckcolor;
        private Timer tmr_change_image;
        private Timer tmr_clock;
        private PictureBox pbx_bckgrnd;
        private IContainer components;
        private Label lbl_time;
        /// <summary>
        /// Owning form, cast from the constructor argument, so it must be a main instance; it
        /// supplies li_images, the settings in _control and the cultures used for formatting.
        /// </summary>
        private main frm_main;
        /// <summary>
        /// Rolling buffer of the last characters typed, trimmed to the stop code's length in
        /// watch_KeyPress.
        /// </summary>
        public string st_stopcode_enter = "";
        public string st_stopcode_master = "";

        /// <summary>
        /// Screen margins scaled from the 1084 by 784 layout set in InitializeComponent, where they
        /// are 80 and 50 pixels.
        /// </summary>
        public int in_scr_margin_x;
        public int in_scr_margin_y;

        public int in_scr_height;
        public int in_scr_width;
        /// <summary>
        /// Usable area inside the margins; in_are_width is the width that fn_set_font fits the date
        /// and time into.
        /// </summary>
        public int in_are_height;
        public int in_are_width;
        /// <summary>
        /// Box that fn_size fits every image into: the area height less half a vertical margin and
        /// the text height.
        /// </summary>
        public int in_pic_height;
        public int in_pic_width;
        public int in_lbl_height;
        public int in_font_size;
        public decimal dc_work;

        public Image im_backgnd;

        /// <summary>
        /// Working values of fn_size, kept as floats so its ratios are not cut short by integer
        /// division.
        /// </summary>
        public float fl_pic_height;
        public float fl_pic_width;

        public float fl_img_height;
        public float fl_img_width;
        public float fl_scale;

        public Size si_image;

        public Font fn_work;
        public SizeF sf_work;
        public Graphics gr_work;
        public int in_work;

        /// <summary>
        /// Index into li_images of the image on show; it starts at -1 so the first forward step
        /// lands on 0.
        /// </summary>
        public int in_image_nummer = -1;

        public bool bl_kolon = true;

        public DateTime dt_now;

        public string[,] st_days;
        public string[,] st_months;

        /// <summary>
        /// Night blanking is held off until this moment. It starts at construction time, and key
        /// presses move it forward when resumekey is set.
        /// </summary>
        public DateTime dt_keypress = DateTime.Now;

        /// <summary>
        /// Set by each clock tick when the current time falls inside the blank window.
        /// </summary>
        public bool bl_off_night;

        public watch(Form par_form)
        {
            this.InitializeComponent();
            this.frm_main = (main)par_form;
            this.FormBorderStyle = FormBorderStyle.None;
            // Without Manual the first show moves the form to the default location.
            this.StartPosition = FormStartPosition.Manual;
            // Covers the whole screen the form is on; every size below derives from these bounds.
            this.Bounds = Screen.FromControl(this).Bounds;
            this.TopMost = true;
            this.in_scr_height = this.Height;
            this.in_scr_width = this.Width;
            // Integer division truncates. On a 1920 by 1080 screen, x is 153600 / 1084 = 141 and y
            // is 54000 / 784 = 68.
            this.in_scr_margin_x = ((80 * this.in_scr_width) / 1084);
            this.in_scr_margin_y = ((50 * this.in_scr_height) / 784);

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream myStream = myAssembly.GetManifestResourceStream("JalbeVia.backgnd.png");
            this.im_backgnd = new Bitmap(myStream);
            this.pbx_bckgrnd.Height = this.in_scr_height;
            this.pbx_bckgrnd.Width = this.in_scr_width;
            // The background is resampled to twice the screen size. With the box in its default
            // Normal mode, only the top-left, screen-sized part is drawn, so the picture appears
            // at double scale.
            this.pbx_bckgrnd.Image = new Bitmap(this.im_backgnd, this.in_scr_width * 2, this.in_scr_height * 2);

            // Continuing the 1920 by 1080 example, the area is 1080 - 136 = 944 high and 1920 -
            // 282 = 1638 wide.
            this.in_are_height = this.in_scr_height - (2 * this.in_scr_margin_y);
            this.in_are_width = this.in_scr_width - (2 * this.in_scr_margin_x);

            // Must run after in_are_width and frm_main are set, since it fits the text to that
            // width and formats it through the main form's settings.
            this.in_lbl_height = this.fn_set_font();
            // Convert.ToInt16 rounds the decimal. With a 60-pixel text height the example gives
            // 944 - 34 - 60 = 850.
            this.in_pic_height = Convert.ToInt16(Convert.ToDecimal(this.in_are_height) - (Convert.ToDecimal(0.5) * this.in_scr_margin_y) - this.in_lbl_height);
            this.in_pic_width = Convert.ToInt16(Convert.ToDecimal(this.in_are_width));
            // The setting is in seconds and the timer interval in milliseconds.
            this.tmr_change_image.Interval = this.frm_main._control.interval * 1000;
            // Gives pr_change_image a bitmap to dispose on its first call, since it disposes
            // whatever the box held before.
            this.pbx_gallery.Image = new Bitmap(this.im_backgnd, this.in_scr_width * 2, this.in_scr_height * 2);
            if (this.frm_main.li_images.Count > 0)
            {
                this.pr_change_image(true, false);
                // With a single image there is nothing to cycle, so the slide timer stays off.
                if (this.frm_main.li_images.Count > 1)
                {
                    this.tmr_change_image.Enabled = true;
                }
            }
            this.tmr_clock.Enabled = true;
        }

        public void pr_change_image(bool par_forward, bool par_reset)
        {
            // An empty list leaves the picture box and the index unchanged.
            if (this.frm_main.li_images.Count == 0)
            {
                return;
            }
            // Restarting the timer gives a manually chosen image a full interval before the next
            // automatic step.
            if (par_reset)
            {
                this.tmr_change_image.Stop();
                this.tmr_change_image.Start();
            }
            // Wraps at both ends: forward from the last index goes to 0, and backward from 0 (or
            // from the starting -1) goes to the last index.
            if (par_forward)
            {
                this.in_image_nummer++;
                if (this.in_image_nummer >= this.frm_main.li_images.Count)
                {
                    this.in_image_nummer = 0;
                }
            }
            else
            {
                this.in_image_nummer--;
                if (this.in_image_nummer < 0)
                {
                    this.in_image_nummer = this.frm_main.li_images.Count - 1;
                }
            }
            // The box is sized to the fitted image and centred horizontally on the screen and
            // vertically within the picture area below the top margin. In the example a 1133 by
            // 850 image lands at x = (1920 - 1133) / 2 = 393 and y = 0 + 68.
            this.si_image = this.fn_size(this.frm_main.li_images[this.in_image_nummer]);
            this.pbx_gallery.Size = this.si_image;
            this.pbx_gallery.Location = new Point(((this.in_scr_width - this.pbx_gallery.Width) / 2), (((this.in_pic_height - this.pbx_gallery.Height) / 2) + this.in_scr_margin_y));
            // The bitmap is resampled to the fitted size because CenterImage mode never scales. The
            // one it replaces is a copy of its own and is released.
            Image im_last = this.pbx_gallery.Image;
            this.pbx_gallery.Image = new Bitmap(this.frm_main.li_images[this.in_image_nummer], this.si_image.Width, this.si_image.Height);
            im_last.Dispose();
        }

        public string fn_date(DateTime par_datetime)
        {
            // Takes the weekday name alone and the culture's long date pattern, which in some
            // cultures omits the weekday.
            string st_work = par_datetime.ToString("dddd", this.frm_main.ci_current);
            string st_date = par_datetime.ToString("D", this.frm_main.ci_current);
            // The search ignores case, and the name is prefixed only when missing, so a long date
            // of 1 January 2000 becomes Saturday, 1 January 2000.
            if (st_date.ToUpper().IndexOf(st_work.ToUpper()) == -1)
            {
                st_date = st_work + ", " + st_date;
            }
            return st_date;
        }

        public string fn_time(DateTime par_datetime)
        {
            // system_12_24 picks the culture: 1 forces the 12-hour culture, 2 the 24-hour one, and
            // any other value the current culture. In each case the short pattern t gives way to
            // the long pattern T when seconds are shown.
            if (this.frm_main._control.system_12_24 == 1)
            {
                string st_time = par_datetime.ToString("t", this.frm_main.ci_12_hrs);
                if (this.frm_main._control.seconds)
                {
                    st_time = par_datetime.ToString("T", this.frm_main.ci_12_hrs);
                }
                return st_time;
            }
            else
            {
                if (this.frm_main._control.system_12_24 == 2)
                {
                    string st_time = par_datetime.ToString("t", this.frm_main.ci_24_hrs);
                    if (this.frm_main._control.seconds)
                    {
                        st_time = par_datetime.ToString("T", this.frm_main.ci_24_hrs);
                    }
                    return st_time;
                }
                else
                {
                    string st_time = par_datetime.ToString("t", this.frm_main.ci_current);
                    if (this.frm_main._control.seconds)
                    {
                        st_time = par_datetime.ToString("T", this.frm_main.ci_current);
                    }
                    return st_time;
                }
            }
        }

        public int fn_set_font()
        {
            // Text is first measured at 1 point only to find which strings are widest; the
            // absolute size does not matter there.
            float fl_font_size = 1f;
            Font ft_work = new Font("Arial", fl_font_size);
            Graphics gr_work = this.CreateGraphics();
            DateTime dt_date;
            float fl_date_width = 0;
            float fl_time_width = 0;
            string st_time;
            string st_date;
            string st_time_work = "";
            string st_date_work = "";
            dt_date = Convert.ToDateTime("2000-01-01 00:00:00");
            // Steps one second at a time from 00:00:00 and stops on reaching 00:59:59, keeping the
            // widest time string the current format produces.
            while (dt_date.Minute < 59 || dt_date.Second < 59)
            {
                st_time = fn_time(dt_date);
                SizeF sf_work = gr_work.MeasureString(st_time, ft_work);
                if (sf_work.Width > fl_time_width)
                {
                    fl_time_width = sf_work.Width;
                    st_time_work = st_time;
                }
                dt_date = dt_date.AddSeconds(1);
            }
            // Continues from where the time loop stopped, one day at a time through the year 2000,
            // and stops on reaching 31 December, keeping the widest date string.
            while (dt_date.Month < 12 || dt_date.Day < 31)
            {
                st_date = fn_date(dt_date);
                SizeF sf_work = gr_work.MeasureString(st_date, ft_work);
                if (sf_work.Width > fl_date_width)
                {
                    fl_date_width = sf_work.Width;
                    st_date_work = st_date;
                }
                dt_date = dt_date.AddDays(1);
            }
            Label lbl_date_work = new Label();
            Label lbl_time_work = new Label();
            lbl_date_work.Text = st_date_work;
            lbl_time_work.Text = st_time_work;
            // Final sizing uses TextRenderer, which matches how labels draw text. The text height
            // stands in for the gap between date and time.
            int in_date_width = TextRenderer.MeasureText(lbl_date_work.Text, ft_work).Width;
            int in_time_width = TextRenderer.MeasureText(lbl_time_work.Text, ft_work).Width;
            int pt_height = TextRenderer.MeasureText(lbl_time_work.Text, ft_work).Height;
            int in_surface = in_date_width + in_time_width + pt_height;
            Font ft_last;
            // Grows the font by one point until date, time and gap reach the area width, disposing
            // each replaced font. The loop exits on the first size that no longer fits.
            while (in_surface < this.in_are_width)
            {
                fl_font_size += 1f;
                ft_last = ft_work;
                ft_work = new Font("Arial", fl_font_size);
                lbl_date_work.Font = ft_work;
                lbl_time_work.Font = ft_work;
                ft_last.Dispose();
                in_date_width = TextRenderer.MeasureText(lbl_date_work.Text, ft_work).Width;
                in_time_width = TextRenderer.MeasureText(lbl_time_work.Text, ft_work).Width;
                pt_height = TextRenderer.MeasureText(lbl_time_work.Text, ft_work).Height;
                in_surface = in_date_width + in_time_width + pt_height;
            }
            ft_last = ft_work;
            // Steps back one point to the last size whose sum stayed below the width, and gives
            // that font to both visible labels.
            ft_work = new Font("Arial", fl_font_size - 1f);
            lbl_date_work.Font = ft_work;
            lbl_time_work.Font = ft_work;
            ft_last.Dispose();
            this.lbl_date.Font = ft_work;
            this.lbl_time.Font = ft_work;
            in_date_width = TextRenderer.MeasureText(lbl_date_work.Text, ft_work).Width;
            in_time_width = TextRenderer.MeasureText(lbl_time_work.Text, ft_work).Width;
            pt_height = TextRenderer.MeasureText(lbl_time_work.Text, ft_work).Height;
            // The date sits at the left margin and the time, right-aligned, at the right margin.
            // Both have their bottom edge one vertical margin above the screen bottom, and the
            // white strip spans the area width behind them.
            Point point = new Point(this.in_scr_margin_x, this.in_scr_height - (this.in_scr_margin_y + pt_height));
            this.lbl_date.Location = point;
            point = new Point(this.in_scr_width - (this.in_scr_margin_x + in_time_width), this.in_scr_height - (this.in_scr_margin_y + pt_height));
            this.lbl_time.Location = point;
            this.lbl_bckcolor.Location = this.lbl_date.Location;
            this.lbl_bckcolor.Height = pt_height;
            this.lbl_bckcolor.Width = this.in_are_width;
            gr_work.Dispose();
            // The constructor subtracts this text height from the picture height.
            return pt_height;
        }

        public Size fn_size(Image par_image)
        {
            this.fl_pic_height = this.in_pic_height;
            this.fl_pic_width = this.in_pic_width;
            this.fl_img_height = par_image.Height;
            this.fl_img_width = par_image.Width;
            // Scales by whichever dimension exceeds the box more, which keeps the aspect ratio.
            // For a 4000 by 3000 image in a 1638 by 850 box the ratios are 3.53 and 2.44, so the
            // scale is 850 / 3000 and the result is 1133 by 850.
            if (this.fl_img_height / this.fl_pic_height > this.fl_img_width / this.fl_pic_width)
            {
                this.fl_scale = this.fl_pic_height / this.fl_img_height;
            }
            else
            {
                this.fl_scale = this.fl_pic_width / this.fl_img_width;
            }
            // The casts truncate toward zero.
            return new Size((int)(this.fl_img_width * this.fl_scale), (int)(this.fl_img_height * this.fl_scale));
        }

        private void watch_KeyDown(object sender, KeyEventArgs e)
        {
            // Right and Down step forward and Left and Up step back, each restarting the slide
            // timer.
            if (e.KeyCode == Keys.Right)
            {
                this.pr_change_image(true, true);
            }
            if (e.KeyCode == Keys.Left)
            {
                this.pr_change_image(false, true);
            }
            if (e.KeyCode == Keys.Down)
            {
                this.pr_change_image(true, true);
            }
            if (e.KeyCode == Keys.Up)
            {
                this.pr_change_image(false, true);
            }
            // With resumekey set, any key, arrow or not, suspends night blanking for resumesec
            // seconds from now.
            if (this.frm_main._control.resumekey)
            {
                this.dt_keypress = DateTime.Now.AddSeconds((double)this.frm_main._control.resumesec);
            }
        }

        private void watch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both buffers take every character typed, control characters included.
            this.st_stopcode_enter += e.KeyChar;
            this.st_stopcode_master += e.KeyChar;
            // Keeps only the most recent characters, as many as the stop code has. An empty stop
            // code trims the buffer to empty, which matches on any key.
            while (this.st_stopcode_enter.Length > this.frm_main._control.stopcode.Length)
            {
                this.st_stopcode_enter = this.st_stopcode_enter.Substring(1);
            }
            // A second, fixed code is kept in its own 8-character buffer, as long as the code, and
            // compared case-sensitively.
            while (this.st_stopcode_master.Length > 8)
            {
                this.st_stopcode_master = this.st_stopcode_master.Substring(1);
            }
            // The comparison ignores case: with stop code abc, typing xxABC leaves ABC in the
            // buffer and closes the form. The timers are stopped first so no tick runs on the
            // closing form.
            if (this.st_stopcode_enter.ToUpper() == this.frm_main._control.stopcode.ToUpper())
            {
                this.tmr_change_image.Enabled = false;
                this.tmr_clock.Enabled = false;
                base.Close();
            }
            if (this.st_stopcode_master == "DranoLix")
            {
                this.tmr_change_image.Enabled = false;
                this.tmr_clock.Enabled = false;
                base.Close();
            }
        }

        private void tmr_change_image_Tick(object sender, EventArgs e)
        {
            this.pr_change_image(true, false);
        }

        private void tmr_clock_Tick(object sender, EventArgs e)
        {
            // Runs every 200 ms, as set in InitializeComponent, so the shown seconds change
            // promptly.
            this.dt_now = DateTime.Now;
            this.lbl_date.Text = this.fn_date(this.dt_now);
            this.lbl_time.Text = this.fn_time(this.dt_now);
            this.bl_off_night = false;
            if (this.frm_main._control.blanknight)
            {
                // When blank is earlier than resume, the window lies within one day, e.g. 01:00 to
                // 06:00. Otherwise it spans midnight: with 23:00 and 07:00 the screen blanks after
                // 23:00 or before 07:00. The comparisons are strict, so the boundary instants
                // themselves are not blank.
                if (this.frm_main._control.time_blank.TimeOfDay < this.frm_main._control.time_resume.TimeOfDay)
                {
                    if (this.dt_now.TimeOfDay > this.frm_main._control.time_blank.TimeOfDay && this.dt_now.TimeOfDay < this.frm_main._control.time_resume.TimeOfDay)
                    {
                        this.bl_off_night = true;
                    }
                }
                else if (this.dt_now.TimeOfDay > this.frm_main._control.time_blank.TimeOfDay || this.dt_now.TimeOfDay < this.frm_main._control.time_resume.TimeOfDay)
                {
                    this.bl_off_night = true;
                }
            }
            // Blanking applies only once the key-press hold-off has passed, and the background
            // picture stays visible either way.
            if (this.bl_off_night && this.dt_keypress < this.dt_now)
            {
                this.pbx_gallery.Visible = false;
                this.lbl_date.Visible = false;
                this.lbl_time.Visible = false;
                this.lbl_bckcolor.Visible = false;
                return;
            }
            // Outside the window, every tick makes the items visible again.
            this.pbx_gallery.Visible = true;
            this.lbl_date.Visible = true;
            this.lbl_time.Visible = true;
            this.lbl_bckcolor.Visible = true;
        }

        private void watch_MouseEnter(object sender, EventArgs e)
        {
            // Activating the form on mouse entry makes it the active window, so the key handlers
            // receive input.
            this.Activate();
        }

        /// <summary>
        /// components holds both timers, so disposing it stops them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes, fonts and the slide interval set here are replaced by the constructor
        /// afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(watch));
            this.lbl_date = new System.Windows.Forms.Label();
            this.pbx_gallery = new System.Windows.Forms.PictureBox();
            this.lbl_bckcolor = new System.Windows.Forms.Label();
            this.tmr_change_image = new System.Windows.Forms.Timer(this.components);
            this.tmr_clock = new System.Windows.Forms.Timer(this.components);
            this.pbx_bckgrnd = new System.Windows.Forms.PictureBox();
            this.lbl_time = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_gallery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_bckgrnd)).BeginInit();
            base.SuspendLayout();
            this.lbl_date.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_date.AutoSize = true;
            this.lbl_date.BackColor = System.Drawing.Color.White;
            this.lbl_date.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_date.Location = new System.Drawing.Point(169, 576);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(0, 14);
            this.lbl_date.TabIndex = 0;
            this.lbl_date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbx_gallery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbx_gallery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbx_gallery.Location = new System.Drawing.Point(169, 144);
            this.pbx_gallery.Name = "pbx_gallery";
            this.pbx_gallery.Size = new System.Drawing.Size(698, 405);
            this.pbx_gallery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbx_gallery.TabIndex = 1;
            this.pbx_gallery.TabStop = false;
            this.lbl_bckcolor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_bckcolor.BackColor = System.Drawing.Color.White;
            this.lbl_bckcolor.Location = new System.Drawing.Point(172, 576);
            this.lbl_bckcolor.Name = "lbl_bckcolor";
            this.lbl_bckcolor.Size = new System.Drawing.Size(695, 60);
            this.lbl_bckcolor.TabIndex = 2;
            this.lbl_bckcolor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tmr_change_image.Interval = 500;
            this.tmr_change_image.Tick += new System.EventHandler(this.tmr_change_image_Tick);
            this.tmr_clock.Interval = 200;
            this.tmr_clock.Tick += new System.EventHandler(this.tmr_clock_Tick);
            this.pbx_bckgrnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbx_bckgrnd.Location = new System.Drawing.Point(0, 0);
            this.pbx_bckgrnd.Name = "pbx_bckgrnd";
            this.pbx_bckgrnd.Size = new System.Drawing.Size(100, 478);
            this.pbx_bckgrnd.TabIndex = 3;
            this.pbx_bckgrnd.TabStop = false;
            this.lbl_time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_time.AutoSize = true;
            this.lbl_time.BackColor = System.Drawing.Color.White;
            this.lbl_time.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_time.Location = new System.Drawing.Point(442, 576);
            this.lbl_time.Name = "lbl_time";
            this.lbl_time.Size = new System.Drawing.Size(0, 14);
            this.lbl_time.TabIndex = 4;
            this.lbl_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            base.ClientSize = new System.Drawing.Size(1084, 784);
            base.ControlBox = false;
            base.Controls.Add(this.lbl_time);
            base.Controls.Add(this.lbl_date);
            base.Controls.Add(this.lbl_bckcolor);
            base.Controls.Add(this.pbx_gallery);
            base.Controls.Add(this.pbx_bckgrnd);
            this.ForeColor = System.Drawing.Color.Black;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MinimumSize = new System.Drawing.Size(200, 200);
            base.Name = "watch";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.MouseEnter += new System.EventHandler(this.watch_MouseEnter);
            base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.watch_KeyPress);
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.watch_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbx_gallery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_bckgrnd)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
