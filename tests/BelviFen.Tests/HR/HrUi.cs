using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.DAL.System;
using BelviFen.UI.HR;

namespace BelviFen.Tests.HR
{
    /// <summary>Opens the employee editor from the main window's Employees row and drives its dialogs.</summary>
    static class HrUi
    {
        /// <summary>The seed rows (menus, default department, position and zone) of an empty database.</summary>
        public static void Seed()
        {
            SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
        }

        public static EmployeeModule OpenEmployees(MainForm main)
        {
            main.Show();
            var module = (EmployeeModule)main.OpenModule(new MenuDAL().FindAll().Single(m => m.type != null && m.type.StartsWith("BelviFen.UI.HR.EmployeeModule,")));
            Application.DoEvents();
            return module;
        }

        /// <summary>A click on one of the main window's action buttons, which the user sees.</summary>
        public static void Act(MainForm main, string button)
        {
            ToolStripItem item = Get<ToolStrip>(main, "toolActions").Items[button];
            if (!item.Visible) throw new InvalidOperationException(button + " is not shown");
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Picks the record whose line in the main window's list starts with the text.</summary>
        public static void Pick(MainForm main, string text)
        {
            Get<ListView>(main, "listRecords").Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith(text)).Selected = true;
            Application.DoEvents();
        }

        /// <summary>Checks the records whose lines in the main window's list start with the texts.</summary>
        public static void Check(MainForm main, params string[] texts)
        {
            foreach (ListViewItem i in Get<ListView>(main, "listRecords").Items)
                i.Checked = texts.Any(t => i.Text.StartsWith(t));
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>A user's click on a control (labels and editors included).</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static void Click(object owner, string name)
        {
            Click(Get<Control>(owner, name));
        }

        /// <summary>
        /// Runs show (which opens modal dialogs) while a timer answers each dialog that appears with
        /// the handler of its type, once per dialog.
        /// </summary>
        public static R Answering<R>(Func<R> show, params KeyValuePair<Type, Action<Form>>[] handlers)
        {
            var done = new HashSet<Form>();
            Exception failure = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !done.Contains(f)).ToList())
                {
                    foreach (var h in handlers.Where(h => h.Key.IsInstanceOfType(f)))
                    {
                        done.Add(f);
                        // A failing step closes its dialog, so the test fails instead of waiting.
                        try { h.Value(f); }
                        catch (Exception ex) { failure = ex; f.Close(); }
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                R result = show();
                if (failure != null) throw new Exception(failure.Message, failure);
                return result;
            }
            finally { timer.Dispose(); }
        }

        public static KeyValuePair<Type, Action<Form>> On<T>(Action<T> act) where T : Form
        {
            return new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f));
        }

        public static void Press(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>The errors the editor marks, for a failed save's message.</summary>
        public static string Errors(Control module, ErrorProvider errors)
        {
            var all = new List<string>();
            var stack = new Stack<Control>(new[] { module });
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                if (!(c is TabControl) && !(c.Parent is TabControl) && c != module && !string.IsNullOrEmpty(errors.GetError(c))) all.Add(c.Name + ": " + errors.GetError(c));
                foreach (Control k in c.Controls) stack.Push(k);
            }
            return string.Join("; ", all);
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            return UI.Ui.WaitFor(condition, seconds);
        }
    }
}
