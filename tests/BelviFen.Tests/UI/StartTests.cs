/*
 * StartTests copies the built program to a folder of its own and points its configuration at a
 * freshly created PostgreSQL database. It runs the program under mono and passes once sys_menu has
 * rows and the process is still alive a few seconds later. MainFormTests drive the main window
 * in-process: the menu list, opening a module into its host panel and returning to the shown row
 * after a dialog row. They also check that a single Real Time dashboard stops and restarts its
 * monitors as rows change without storing a punch twice.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelviFen.DAL.System;
using Npgsql;
using Xunit;
using Menu = BelviFen.Entities.System.Menu;

namespace BelviFen.Tests.UI
{
    /// <summary>The main program's start and its window.</summary>
    public class StartTests
    {
        /// <summary>
        /// Connection prefix without a database; each use appends Database=postgres or the test
        /// database.
        /// </summary>
        private const string Server = "Server=127.0.0.1;Port=54329;User Id=postgres;Password=postgres;";

        /// <summary>
        /// BelviFen.exe, started on an empty database, builds the schema, loads the seed rows and
        /// keeps running with its window.
        /// </summary>
        [Fact]
        public void ProgramBuildsItsSchemaInAnEmptyDatabaseAndRuns()
        {
            string db = "belvifen_start";
            // FORCE drops the database even while sessions from an earlier run are still open.
            Sql(Server + "Database=postgres", "DROP DATABASE IF EXISTS " + db + " WITH (FORCE)");
            Sql(Server + "Database=postgres", "CREATE DATABASE " + db);
            string dir = CopyProgram();
            string config = Path.Combine(dir, "BelviFen.exe.config");
            // Only a connection string containing exactly Database=belvifen; is redirected to the
            // new database.
            File.WriteAllText(config, File.ReadAllText(config).Replace("Database=belvifen;", "Database=" + db + ";"));
            var start = new ProcessStartInfo("mono", "BelviFen.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                try
                {
                    long menus = 0;
                    // Polls once a second for up to two minutes, stopping early once rows appear
                    // or the program exits.
                    for (int i = 0; i < 120 && menus == 0 && !program.HasExited; i++)
                    {
                        Thread.Sleep(1000);
                        // count(*) returns a bigint, hence the long cast; the query fails while
                        // the table does not yet exist, and that error is swallowed.
                        try { menus = (long)Sql(Server + "Database=" + db, "SELECT count(*) FROM sys_menu"); }
                        catch (PostgresException) { }
                    }
                    // On failure the message carries the program's output if the program exited.
                    Assert.True(menus > 0, program.HasExited ? program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd() : "running");
                    // The program must still be running three seconds after the seed rows appear.
                    Thread.Sleep(3000);
                    Assert.False(program.HasExited);
                }
                finally
                {
                    // Killed and waited for before the copy is deleted; a folder still in use is
                    // left behind.
                    if (!program.HasExited) program.Kill();
                    program.WaitForExit(5000);
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            }
        }

        private static object Sql(string connection, string sql)
        {
            using (var conn = new NpgsqlConnection(connection))
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row, or null for a command
                // that returns none.
                using (var cmd = new NpgsqlCommand(sql, conn)) return cmd.ExecuteScalar();
            }
        }

        /// <summary>Copies the built program (BelviFen/bin/Debug) to a folder of its own.</summary>
        private static string CopyProgram()
        {
            // Walks up from the test's base directory until a parent holds a BelviFen folder.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "BelviFen"))) root = root.Parent;
            string from = Path.Combine(root.FullName, "BelviFen", "bin", "Debug");
            string to = Path.Combine(Path.GetTempPath(), "belvifen-start-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // from.Length + 1 strips the source folder and its separator, keeping each file's
                // relative path under the new folder.
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return to;
        }
    }

    /// <summary>
    /// The main window lists the sys_menu rows; a menu row's module (here the Calculate row of the
    /// seed data) opens inside it the way choosing the row opens it.
    /// </summary>
    [Collection("Database")]
    public class MainFormTests
    {
        [Fact]
        public void MenuRowsAreListedAndARowsModuleOpens()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                ListBox list = Ui.Field<ListBox>(main, "listMenu");
                Assert.Equal(new MenuDAL().FindAll().Count, list.Items.Count);

                // A menu object not taken from the database: its type names the control to create,
                // and it must become Menu.CurrentMenu as the very same object.
                var menu = new Menu { id = -19, MenuFlag = "Calculate", type = "BelviFen.UI.AttAlgorithm.CalculateModule, BelviFen.UI.AttAlgorithm" };
                main.OpenModule(menu);

                Panel host = Ui.Field<Panel>(main, "panModule");
                // The host panel must hold exactly one control, and it must be of the menu's type.
                Assert.Equal(Type.GetType(menu.type), host.Controls.Cast<Control>().Single().GetType());
                Assert.Same(menu, Menu.CurrentMenu);
            }
        }

        /// <summary>
        /// After a dialog row the row of the module still shown is picked again; the Real Time
        /// dashboard is made once and shown again, so a punch made after two returns is stored once.
        /// </summary>
        [Fact]
        public void DialogRowsGiveBackTheRowAndTheDashboardLivesOn()
        {
            BelviFen.Tests.HR.HrUi.Seed();
            TerminalDevice.StandaloneTerminal device;
            var ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.79", "MF-79", out device);
            using (MainForm main = new MainForm())
            {
                main.Show();
                ListBox rows = Ui.Field<ListBox>(main, "listMenu");
                Menu employees = rows.Items.Cast<Menu>().First(r => r.MenuName == "Employees");
                rows.SelectedItem = employees;
                // Choosing Import Employees opens the wizard as a dialog; once it is closed, the
                // Employees row must be selected again.
                Ui.WhileOpen<LorriNo.ImportWizard, int>(() => { rows.SelectedItem = rows.Items.Cast<Menu>().First(r => r.MenuName == "Import Employees"); return 0; }, f => f.Close());
                Assert.Same(employees, rows.SelectedItem);
                Assert.Same(employees, Menu.CurrentMenu);

                Menu realTime = rows.Items.Cast<Menu>().First(r => r.MenuFlag == "RealTime");
                rows.SelectedItem = realTime;
                var dashboard = Ui.Field<LorriNo.TerminalCardList>(main, "current");
                Func<BelviFen.SDKFactory.TerminalMonitorThread> monitor = () => Ui.Field<System.Collections.Generic.List<BelviFen.SDKFactory.TerminalMonitorThread>>(dashboard, "monitorList").Single(m => m.Terminal_Device.Item1.id == ter.id);
                // Online comes before the terminal's punches are heard; the monitor's report of the
                // connection (a new Terminal_Device) comes after, once for each start.
                object reported = null;
                // A start counts only when the monitor is active and online and reports a
                // connection object that differs from the one recorded at the previous start.
                Func<bool> monitoring = () => monitor().Active && monitor().Terminal_Device.Item2 != null && monitor().Terminal_Device != reported && monitor().IsOnline;
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(Ui.WaitFor(monitoring), "monitoring");
                    reported = monitor().Terminal_Device;
                    rows.SelectedItem = employees;
                    // Switching to another row must stop the monitor before Real Time is chosen
                    // again.
                    Assert.True(Ui.WaitFor(() => !monitor().Active), "stopped");
                    rows.SelectedItem = realTime;
                }
                Assert.Same(dashboard, Ui.Field<Control>(main, "current"));
                Assert.True(Ui.WaitFor(monitoring), "monitoring");
                DateTime time = DateTime.Today.AddHours(7);
                device.Punch("7901", time);
                Assert.True(Ui.WaitFor(() => Events(ter, time) > 0));
                // A condition that is never true makes WaitFor simply wait out its limit of 2,
                // which gives a duplicate store time to show up.
                Ui.WaitFor(() => false, 2);
                Assert.Equal(1, Events(ter, time));

                // With "running background" ticked its monitors go on while another row is shown.
                var background = BelviFen.Tests.HR.HrUi.Get<DevExpress.XtraEditors.CheckEdit>(dashboard, "ckbRunningBackground");
                Assert.True(background.Visible);
                background.Checked = true;
                rows.SelectedItem = employees;
                device.Punch("7901", time.AddHours(1));
                // With the box ticked, the punch is stored exactly once while Employees is shown.
                Assert.True(Ui.WaitFor(() => Events(ter, time.AddHours(1)) == 1), "stored");
                // Shown again, its card reads the running monitor's state and the terminal's counts.
                rows.SelectedItem = realTime;
                var card = Ui.Field<System.Collections.Generic.List<LorriNo.TerminalCard>>(dashboard, "terminalCardControlList").Single(c => c.TerminalCardModel.terminal_id == ter.id);
                Assert.True(Ui.WaitFor(() => card.TerminalCardModel.status == Global.Core.TerminalStatus.Connected && card.TerminalCardModel.attLogs == device.Logs.Count), "shown again");
                // Unticked and stopped, so no monitor keeps running after the window is disposed.
                background.Checked = false;
                dashboard.ExitRealTimeMonitor();
            }
        }

        private static int Events(Entities.Terminals.Terminal ter, DateTime time)
        {
            // Counts stored events of this terminal at exactly that time; events with no terminal
            // are skipped.
            return new BelviFen.DAL.Terminal.TerminalEventDAL().FindAll().Count(e => e.terminal != null && e.terminal.id == ter.id && e.occurtime == time);
        }
    }
}
