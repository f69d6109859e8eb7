/*
 * Drives main's private start handler by reflection, with WhenOpen acting on the modal watch or
 * warning box from inside its loop, because the handler returns only after that window closes. The
 * first test builds a temporary folder holding two pictures and a text file, types the stop code
 * into the slideshow, and checks that the slideshow filled the screen, that the pictures loaded in
 * order and that main is enabled again. The others check the missing-folder warning and the
 * warning box on its own.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreLix;
using Xunit;
using static JalbeVia.Tests.Forms;

namespace JalbeVia.Tests
{
    public class MainTests
    {
        [Fact]
        public void Start_loads_the_folders_pictures_and_the_stop_code_closes_the_slideshow()
        {
            // A random folder name keeps runs from colliding.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            new Bitmap(40, 30).Save(Path.Combine(dir, "a.png"), ImageFormat.Png);
            // The upper-case extension checks the case-insensitive filter.
            new Bitmap(30, 40).Save(Path.Combine(dir, "b.JPG"), ImageFormat.Jpeg);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a picture");
            using (main frm = new main())
            {
                frm.Show();
                // Controls[name] finds these because InitializeComponent sets each Name and adds
                // each control directly to the form.
                frm.Controls["tbx_folder"].Text = dir;
                frm.Controls["tbx_stopcode"].Text = "end";
                watch shown = null;
                Rectangle bounds = Rectangle.Empty;
                bool stopped = false;
                // Set up before the click, since the click blocks in ShowDialog.
                WhenOpen<watch>(w =>
                {
                    shown = w;
                    bounds = w.Bounds;
                    foreach (char c in "end")
                    {
                        Call(w, "watch_KeyPress", w, new KeyPressEventArgs(c));
                    }
                    // If the code did not close the slideshow, it is closed here so the test can
                    // end and the assertion below fails.
                    stopped = !w.Visible;
                    if (!stopped)
                    {
                        w.Close();
                    }
                });
                Call(frm, "btn_start_Click", frm, EventArgs.Empty);

                Assert.NotNull(shown);
                Assert.True(stopped);
                // The slideshow covers the whole screen that main is on.
                Assert.Equal(Screen.FromControl(frm).Bounds, bounds);
                Assert.Equal(2, frm.li_images.Count);
                // The second picture is b.JPG, saved at 30 by 40, which proves the sort order.
                Assert.Equal(new Size(30, 40), frm.li_images[1].Size);
                Assert.True(frm.Enabled);
            }
        }

        [Fact]
        public void Start_with_a_missing_folder_warns_and_shows_no_slideshow()
        {
            using (main frm = new main())
            {
                frm.Show();
                frm.Controls["tbx_folder"].Text = "/no/such/folder";
                string message = null;
                bool watch_open = true;
                WhenOpen<mboxwarn_ok>(m =>
                {
                    message = m.Controls["lbl_message"].Text;
                    // Read while the warning is open: no slideshow form exists.
                    watch_open = Application.OpenForms.OfType<watch>().Any();
                    ((Button)m.Controls["btn_ok"]).PerformClick();
                });
                Call(frm, "btn_start_Click", frm, EventArgs.Empty);

                Assert.Equal("The folder /no/such/folder does not exist.", message);
                Assert.False(watch_open);
                // The early return happens before the picture list is touched.
                Assert.Empty(frm.li_images);
                Assert.True(frm.Enabled);
            }
        }

        [Fact]
        public void Warning_box_shows_text_and_title_and_ok_answers_yes()
        {
            string message = null, title = null;
            WhenOpen<mboxwarn_ok>(m =>
            {
                message = m.Controls["lbl_message"].Text;
                title = m.Text;
                ((Button)m.Controls["btn_ok"]).PerformClick();
            });

            // OK answers "YES"; the title appears with a leading space.
            Assert.Equal("YES", mboxwarn_ok.ShowBox("Look out", "Warning"));
            Assert.Equal("Look out", message);
            Assert.Equal(" Warning", title);
        }
    }
}
