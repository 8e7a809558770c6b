using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelviFen.Tests.UI
{
    /// <summary>Drives modal dialogs from the test: a timer on the UI thread acts on the dialog once it shows.</summary>
    static class Ui
    {
        public static R WhileOpen<T, R>(Func<R> show, Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            Exception error = null;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    // A failing check must not leave the dialog open: it closes and the error is
                    // thrown once the dialog has returned.
                    try { act(form); }
                    catch (Exception ex) { error = ex; form.Close(); }
                }
            };
            timer.Start();
            R result;
            try { result = show(); }
            finally { timer.Dispose(); }
            if (error != null) throw error;
            return result;
        }

        public static string Text(Control form, string name)
        {
            return form.Controls.Find(name, true).Single().Text;
        }

        public static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
