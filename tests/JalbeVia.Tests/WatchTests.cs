/*
 * Tests the slideshow window's behaviour on forms built by NewMain, reaching private handlers and
 * fields by reflection and calling the timer handlers directly instead of waiting for them. They
 * cover picture stepping with wraparound and disposal, when the rotation timer runs, how a picture
 * is fitted, clock and date text, stop codes, night blanking and a key postponing it. The pure
 * sizing and text tests share one unshown watch, and each of them first sets the shared values it
 * depends on.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Xunit;
using static JalbeVia.Tests.Forms;

namespace JalbeVia.Tests
{
    public class WatchTests
    {
        /// <summary>
        /// The last tick before midnight, so a blank-to-resume range from 0 to this covers the
        /// whole day.
        /// </summary>
        const long DayEnd = TimeSpan.TicksPerDay - 1;

        // fn_size, fn_time and fn_date only read the main form, so one slideshow serves them all.
        static readonly main Shared = NewMain(0);
        /// <summary>
        /// Built without Show; the fitting tests set its picture box bounds directly.
        /// </summary>
        static readonly watch SharedWatch = new watch(Shared);

        [Fact]
        public void Arrow_keys_step_the_pictures_and_wrap_at_both_ends()
        {
            main frm = NewMain(3);
            using (watch w = Show(frm))
            {
                Assert.Equal(0, w.in_image_nummer);
                Keys[] keys = { Keys.Left, Keys.Right, Keys.Down, Keys.Down, Keys.Up };
                // From 0: Left wraps to 2, Right wraps to 0, Down goes to 1 and then 2, and Up
                // goes back to 1, so Left and Up step back while Right and Down step forward.
                int[] shown = { 2, 0, 1, 2, 1 };
                for (int i = 0; i < keys.Length; i++)
                {
                    Image before = Field<PictureBox>(w, "pbx_gallery").Image;
                    Call(w, "watch_KeyDown", w, new KeyEventArgs(keys[i]));
                    Assert.Equal(shown[i], w.in_image_nummer);
                    // The gallery is resized to the fitted size of the picture now shown.
                    Assert.Equal(w.fn_size(frm.li_images[shown[i]]), Field<PictureBox>(w, "pbx_gallery").Size);
                    // The picture shown before is released: a disposed bitmap has no width.
                    Assert.Throws<ArgumentException>(() => before.Width);
                }
            }
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(1, false)]
        [InlineData(2, true)]
        public void Pictures_rotate_only_when_there_is_more_than_one(int pictures, bool rotates)
        {
            using (watch w = Show(NewMain(pictures)))
            {
                // With no pictures the index is -1 rather than 0.
                Assert.Equal(pictures == 0 ? -1 : 0, w.in_image_nummer);
                Assert.Equal(rotates, Field<Timer>(w, "tmr_change_image").Enabled);
                Assert.Equal(60000, Field<Timer>(w, "tmr_change_image").Interval);
            }
        }

        [Theory]
        [InlineData(4000, 3000, 1066, 800)]
        [InlineData(4000, 1000, 1638, 409)]
        public void Fitting_keeps_the_aspect_ratio_bounded_by_the_tighter_side(int width, int height, int fit_width, int fit_height)
        {
            // Worked: for 4000×3000, the width scale is 1638/4000 ≈ 0.41 and the height scale is
            // 800/3000 ≈ 0.27, so height binds and 4000×0.2667 ≈ 1066.7 truncates to 1066; for
            // 4000×1000, width binds and 409.5 truncates to 409.
            SharedWatch.in_pic_width = 1638;
            SharedWatch.in_pic_height = 800;
            using (Bitmap picture = new Bitmap(width, height))
            {
                Assert.Equal(new Size(fit_width, fit_height), SharedWatch.fn_size(picture));
            }
        }

        [Theory]
        [InlineData(1, false, "1:05 PM")]
        [InlineData(1, true, "1:05:09 PM")]
        [InlineData(2, false, "13:05")]
        [InlineData(2, true, "13:05:09")]
        [InlineData(0, false, "13.05")]
        [InlineData(0, true, "13.05.09")]
        public void Clock_follows_the_12_24_setting_and_the_seconds(int system_12_24, bool seconds, string expected)
        {
            // Dotted patterns make mode 0 clearly follow the current culture rather than the 12-
            // or 24-hour ones.
            CultureInfo ci_dotted = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            ci_dotted.DateTimeFormat.ShortTimePattern = "HH.mm";
            ci_dotted.DateTimeFormat.LongTimePattern = "HH.mm.ss";
            Shared.ci_current = ci_dotted;
            Shared._control.system_12_24 = system_12_24;
            Shared._control.seconds = seconds;

            // The short pattern is used without seconds and the long pattern with them.
            Assert.Equal(expected, SharedWatch.fn_time(new DateTime(2000, 1, 1, 13, 5, 9)));
        }

        [Theory]
        [InlineData("d MMMM yyyy", "Saturday, 1 January 2000")]
        [InlineData("dddd d MMMM yyyy", "Saturday 1 January 2000")]
        public void Date_puts_the_weekday_in_front_only_where_the_long_date_has_none(string pattern, string expected)
        {
            CultureInfo ci_work = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            ci_work.DateTimeFormat.LongDatePattern = pattern;
            Shared.ci_current = ci_work;

            // A long-date pattern without a weekday gets the weekday name and a comma in front;
            // one that already has dddd is left as it is.
            Assert.Equal(expected, SharedWatch.fn_date(new DateTime(2000, 1, 1)));
        }

        [Theory]
        [InlineData("Stop", "xxsTOP", true)]
        [InlineData("Stop", "xDranoLix", true)]
        [InlineData("Stop", "dranolix", false)]
        [InlineData("", "a", true)]
        public void Stop_codes_close_the_slideshow(string stopcode, string typed, bool closes)
        {
            main frm = NewMain(1);
            frm._control.stopcode = stopcode;
            using (watch w = Show(frm))
            {
                foreach (char c in typed)
                {
                    Call(w, "watch_KeyPress", w, new KeyPressEventArgs(c));
                }
                // Closing a form opened with Show disposes it, so IsDisposed tells whether the
                // code closed it.
                Assert.Equal(closes, w.IsDisposed);
            }
        }

        [Theory]
        [InlineData(0, DayEnd, true, true)]
        [InlineData(1, 0, true, true)]
        [InlineData(DayEnd, 1, true, false)]
        [InlineData(0, DayEnd, false, false)]
        public void Night_blanking_hides_the_pictures_and_the_bar_inside_the_window(long blank, long resume, bool blanknight, bool hidden)
        {
            main frm = NewMain(1);
            frm._control.blanknight = blanknight;
            frm._control.time_blank = DateTime.Today.AddTicks(blank);
            frm._control.time_resume = DateTime.Today.AddTicks(resume);
            using (watch w = Show(frm))
            {
                Call(w, "tmr_clock_Tick", w, EventArgs.Empty);
                Assert.Equal(!hidden, Field<PictureBox>(w, "pbx_gallery").Visible);
                Assert.Equal(!hidden, Field<Label>(w, "lbl_date").Visible);
                // The date label and lbl_bckcolor hide along with the gallery.
                Assert.Equal(!hidden, Field<Label>(w, "lbl_bckcolor").Visible);
            }
        }

        [Fact]
        public void A_key_postpones_the_blanking_only_with_resumekey()
        {
            main frm = NewMain(1);
            frm._control.blanknight = true;
            frm._control.time_blank = DateTime.Today;
            frm._control.time_resume = DateTime.Today.AddTicks(DayEnd);
            frm._control.resumesec = 60;
            using (watch w = Show(frm))
            {
                PictureBox pbx_gallery = Field<PictureBox>(w, "pbx_gallery");
                // Without resumekey a key has no effect, so the whole-day blanking holds.
                Call(w, "watch_KeyDown", w, new KeyEventArgs(Keys.A));
                Call(w, "tmr_clock_Tick", w, EventArgs.Empty);
                Assert.False(pbx_gallery.Visible);

                // Changed on the live settings: the slideshow reads resumekey when the key
                // arrives, and resumesec of 60 keeps it visible on the next tick.
                frm._control.resumekey = true;
                Call(w, "watch_KeyDown", w, new KeyEventArgs(Keys.A));
                Call(w, "tmr_clock_Tick", w, EventArgs.Empty);
                Assert.True(pbx_gallery.Visible);
            }
        }
    }
}
