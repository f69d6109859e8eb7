using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalbeVia;
using Xunit;

// The forms share one screen and Application.OpenForms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalbeVia.Tests
{
    /// <summary>Builds the forms as main hands them on, and reaches their private handlers.</summary>
    static class Forms
    {
        public static main NewMain(int pictures)
        {
            main frm = new main();
            frm._control = new main.control { interval = 60, stopcode = "Stop" };
            for (int i = 0; i < pictures; i++)
            {
                frm.li_images.Add(new Bitmap(40 + (10 * i), 30));
            }
            return frm;
        }

        public static watch Show(main frm)
        {
            watch w = new watch(frm);
            w.Show();
            return w;
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Runs act on the first open form of type T, from inside its modal loop.</summary>
        public static void WhenOpen<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }
    }
}
