/*
 * Modal warning box with one button, reporting whether it was confirmed. ShowBox builds a new box
 * in a static field, presets the result to CANCEL, shows it modally and returns the static result
 * once ShowDialog ends. The button handler sets YES and closes the box, which ends that call.
 */
namespace WelreLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class mboxwarn_ok : Form
    {
        /// <summary>
        /// Static fields hold the box on show and its result, shared by ShowBox and the button
        /// handler.
        /// </summary>
        private static mboxwarn_ok mb_work;
        private static string st_button;
        private IContainer components;
        private PictureBox pbx_warning;
        private Button btn_ok;
        private Label lbl_message;

        public mboxwarn_ok()
        {
            this.InitializeComponent();
        }

        public static string ShowBox(string par_text, string par_title)
        {
            mboxwarn_ok.mb_work = new mboxwarn_ok();
            // Button - CANCEL
            mboxwarn_ok.st_button = "CANCEL";
            // Form - Title
            mboxwarn_ok.mb_work.Text = " " + par_title;
            // Label - Message
            mboxwarn_ok.mb_work.lbl_message.Text = par_text;
            // Form - Show
            mboxwarn_ok.mb_work.ShowDialog();
            // CANCEL is returned if the box closes any way other than through the button.
            return mboxwarn_ok.st_button;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Button - YES
            mboxwarn_ok.st_button = "YES";
            // Closing ends ShowDialog in ShowBox and gives the other windows back their input;
            // disposing alone leaves them disabled under Mono.
            mboxwarn_ok.mb_work.Close();
            mboxwarn_ok.mb_work.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mboxwarn_ok));
            this.pbx_warning = new System.Windows.Forms.PictureBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_message = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_warning)).BeginInit();
            base.SuspendLayout();
            this.pbx_warning.Image = (Image)resources.GetObject("pbx_warning.Image");
            this.pbx_warning.Location = new System.Drawing.Point(12, 20);
            this.pbx_warning.Name = "pbx_warning";
            this.pbx_warning.Size = new System.Drawing.Size(53, 53);
            this.pbx_warning.TabIndex = 4;
            this.pbx_warning.TabStop = false;
            this.btn_ok.Image = (Image)resources.GetObject("btn_ok.Image");
            this.btn_ok.Location = new System.Drawing.Point(124, 97);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            this.lbl_message.BackColor = System.Drawing.Color.FromArgb(186, 210, 223);
            this.lbl_message.Location = new System.Drawing.Point(81, 12);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(256, 69);
            this.lbl_message.TabIndex = 6;
            this.lbl_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(349, 132);
            base.ControlBox = false;
            base.Controls.Add(this.lbl_message);
            base.Controls.Add(this.btn_ok);
            base.Controls.Add(this.pbx_warning);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "mboxwarn_ok";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mboxwarn_ok";
            ((System.ComponentModel.ISupportInitialize)(this.pbx_warning)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
