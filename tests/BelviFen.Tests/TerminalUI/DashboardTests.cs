using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.LorriNo;
using BelviFen.UI.Base;
using DevExpress.XtraBars;
using TerminalDevice;
using Xunit;
using static BelviFen.Tests.HR.HrUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The dashboard (BelviFen.LorriNo TerminalCardList) as the main window's RealTime row opens it.</summary>
    [Collection("Database")]
    public class DashboardTests
    {
        /// <summary>A user's choice in the menu (or its submenu) of a terminal card's tool button.</summary>
        internal static void Choose(TerminalCard card, string item)
        {
            // The tool picture's click shows popupMenu1, whose ContextMenuStrip is read from the
            // PopupMenu's "menu" member, and the item is matched by the BarItem's caption, not by
            // its name.
            Click(card, "picTool");
            ContextMenuStrip menu = Get<ContextMenuStrip>(Get<PopupMenu>(card, "popupMenu1"), "menu");
            Find(menu.Items, Get<BarItem>(card, item).Caption).PerformClick();
            // The menu is closed and queued window messages are processed before returning, so no
            // menu stays open for the next Choose.
            menu.Close();
            Application.DoEvents();
        }

        static ToolStripItem Find(ToolStripItemCollection items, string text)
        {
            // Searches depth-first: an item is returned when its Text matches, otherwise its
            // submenu is searched; Select is lazy, so the search stops at the first match and
            // yields null when nothing matches.
            return items.Cast<ToolStripItem>().Select(i => i.Text == text ? i : i is ToolStripMenuItem m ? Find(m.DropDownItems, text) : null).FirstOrDefault(i => i != null);
        }

        [Fact]
        public void CardCommandsReachTheTerminalAndTheMonitorStoresAPunch()
        {
            Seed();
            StandaloneTerminal device;
            var zone = new Zone { zoneName = "Dash89" };
            new BelviFen.DAL.Terminal.ZoneDAL().Create(zone);
            Terminal ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.89", "TUI-89", out device, zone);
            // The device clock starts two hours off, so that Sync Time later has something to
            // correct.
            device.ClockOffset = TimeSpan.FromHours(-2);
            var emp = new Employee
            {
                emp_pin = "8901", emp_Name = new EmployeeName { emp_firstname = "Dash" }, emp_active = 1, emp_privilege = "0",
                department = new DepartmentBLL().GetDefaultDepartment(), position = new PositionBLL().GetDefaultStaff(),
                zoneList = new List<Zone> { zone }
            };
            // The employee is stored in the same zone as the terminal.
            Assert.Equal(ErrorCode.SAVESUCCEED, new EmployeeBLL().CreateEmployee(emp, false));
            using (MainForm main = new MainForm())
            {
                main.Show();
                // Single fails unless exactly one menu row has the RealTime flag.
                var dashboard = (TerminalCardList)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == EnumSecondMenu.RealTime.ToString()));
                // This terminal's card is picked by terminal_id from among all the dashboard's
                // cards.
                TerminalCard card = Get<List<TerminalCard>>(dashboard, "terminalCardControlList").Single(c => c.TerminalCardModel.terminal_id == ter.id);
                Assert.True(WaitFor(() => card.TerminalCardModel.status == TerminalStatus.Connected), "connected " + card.TerminalCardModel.status);
                // The window hands the dashboard's messages to the pop-up log.
                string connected = string.Format(Language.Language.GetLanguageRes().GetString("connectedsuccess"), "127.0.0.89");
                // SubItems[1] of a log row holds the message text being compared.
                ListView log = Get<ListView>(FormPopupNotify.Instance(), "listView1");
                Assert.True(WaitFor(() => log.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == connected)), "logged");

                // The live monitor lists a punch made on the terminal (an identification on that
                // terminal), counts it on the card and stores it.
                DateTime live = DateTime.Today.AddHours(8);
                // The count is read before the punch so the check below can expect exactly one
                // more.
                int logs = card.TerminalCardModel.attLogs;
                device.Punch("8901", live);
                Assert.True(WaitFor(() => Get<List<MonitorDetail>>(dashboard, "monitorDetailList").Any(d => d.pin == "8901")), "listed");
                MonitorDetail row = Get<List<MonitorDetail>>(dashboard, "monitorDetailList").Single(d => d.pin == "8901");
                Assert.Equal(TerminalAction.Identify, row.actionname);
                Assert.Equal("TUI-89", row.device.terminal_name);
                Assert.True(WaitFor(() => card.TerminalCardModel.attLogs == logs + 1), "counted " + card.TerminalCardModel.attLogs);
                Assert.True(WaitFor(() => new PunchesBLL().IsPunchesExist(emp.id, live)));
                // The next punch's pin stays on the Pin/Name panel.
                device.Punch("8902", live.AddMinutes(1));
                Assert.True(WaitFor(() => Get<List<MonitorDetail>>(dashboard, "monitorDetailList").Any(d => d.pin == "8902")), "listed 8902");
                // Pending messages are processed before lblPinData is read.
                Application.DoEvents();
                Assert.Equal("8902", Get<Control>(dashboard, "lblPinData").Text);
                // A click on a punch's row shows its pin (the focus was on the first punch's).
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(dashboard, "gridViewMonitorDetails");
                // The click goes to the DataGridView inside the GridView's GridControl.
                DataGridView grid = view.GridControl.Controls.OfType<DataGridView>().Single();
                foreach (string pin in new[] { "8902", "8901" })
                {
                    // The row holding this pin's MonitorDetail gives the rectangle; Single fails
                    // if the pin is missing or listed twice.
                    var r = grid.GetRowDisplayRectangle(Enumerable.Range(0, view.RowCount).Single(i => ((MonitorDetail)view.GetRow(i)).pin == pin), false);
                    // OnMouseDown is protected, so it is called through reflection with a left
                    // click at the row's centre; clicking 8902 and then 8901 makes each click move
                    // the focus away from the row chosen before it.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
                    Assert.Equal(pin, Get<Control>(dashboard, "lblPinData").Text);
                }

                Choose(card, "barBtnSyncTime");
                // The clock that started two hours off must now be within one minute.
                Assert.True(WaitFor(() => Math.Abs(device.ClockOffset.TotalMinutes) < 1));
                Choose(card, "barBtnSyncData");
                Assert.True(WaitFor(() => device.FindUser("8901") != null), "synced");
                Choose(card, "barBtnOpenDoor");
                Assert.True(WaitFor(() => device.DoorOpenCount == 1));

                // A punch kept while the dashboard was away comes with the log download.
                DateTime kept = DateTime.Today.AddHours(9);
                // The log is added while holding the lock on device, so it cannot overlap other
                // code that locks the same object.
                lock (device) device.Logs.Add(new LogRecord { Pin = "8901", Time = kept, Verify = 1 });
                Choose(card, "barBtnDownloadLog");
                // The wait also requires IsDownloading to be cleared, so the download has finished
                // before Disable is chosen.
                Assert.True(WaitFor(() => new PunchesBLL().IsPunchesExist(emp.id, kept) && !GlobaVaribles.IsDownloading, 20));

                Choose(card, "barBtnDisable");
                // Disable shows in both the stored row (status 0) and the card; after Enable sets
                // the row back to 1, Connect is chosen and Connected is awaited again.
                Assert.Equal(0, new TerminalBLL().GetTerminalZoneByID(ter.id).terminal_status);
                Assert.Equal(TerminalStatus.Disabled, card.TerminalCardModel.status);
                Choose(card, "barBtnEnable");
                Assert.Equal(1, new TerminalBLL().GetTerminalZoneByID(ter.id).terminal_status);
                Choose(card, "barBtnConnect");
                Assert.True(WaitFor(() => card.TerminalCardModel.status == TerminalStatus.Connected), "connected " + card.TerminalCardModel.status);

                Choose(card, "barBtnReboot");
                Assert.True(WaitFor(() => device.RebootCount == 1));
                // Monitoring is stopped before the employee module is opened.
                dashboard.ExitRealTimeMonitor();
                // The employee the unknown pin became, opened and left untouched, counts as unchanged.
                var employees = OpenEmployees(main);
                Pick(main, "8902 ");
                // An employee that was only opened, not edited, must report no change.
                Assert.False(employees.ChangedData(out bool valid));
            }
        }

        /// <summary>
        /// An employee saved in the editor after Real Time was first shown is known to its monitor:
        /// back on Real Time, a punch of that employee on the terminal is stored.
        /// </summary>
        [Fact]
        public void APunchOfAnEmployeeSavedAfterRealTimeWasShownIsStored()
        {
            Seed();
            StandaloneTerminal device;
            // This terminal is registered with no zone.
            Terminal ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.90", "TUI-90", out device);
            using (MainForm main = new MainForm())
            {
                main.Show();
                var realTime = new MenuDAL().FindAll().Single(m => m.MenuFlag == EnumSecondMenu.RealTime.ToString());
                var dashboard = (TerminalCardList)main.OpenModule(realTime);
                TerminalCard card = Get<List<TerminalCard>>(dashboard, "terminalCardControlList").Single(c => c.TerminalCardModel.terminal_id == ter.id);
                Assert.True(WaitFor(() => card.TerminalCardModel.status == TerminalStatus.Connected), "connected");

                var editor = OpenEmployees(main);
                // A new employee with pin 9001 is filled in and saved through the main window's
                // buttons, and GetEmployeeByPin confirms the save reached the database.
                Act(main, "btnNew");
                Get<Control>(editor, "txtEmpNumber").Text = "9001";
                Get<Control>(editor, "txtEmpFirstName").Text = "Ann";
                Get<DevExpress.XtraEditors.ComboBoxEdit>(editor, "cmbEmpPrivilege").SelectedIndex = 0;
                Get<DevExpress.XtraEditors.DateEdit>(editor, "dateHireDate").DateTime = DateTime.Today;
                Act(main, "btnSave");
                Employee emp = new EmployeeBLL().GetEmployeeByPin("9001");
                Assert.NotNull(emp);

                // The value returned by this second OpenModule is not used; the monitor is read
                // from the dashboard obtained first.
                main.OpenModule(realTime);
                var monitor = Get<List<BelviFen.SDKFactory.TerminalMonitorThread>>(dashboard, "monitorList").Single(m => m.Terminal_Device.Item1.id == ter.id);
                // The punch is made only once the monitor is active and online and holds its
                // device in Item2.
                Assert.True(WaitFor(() => monitor.Active && monitor.IsOnline && monitor.Terminal_Device.Item2 != null), "monitoring");
                DateTime time = DateTime.Today.AddHours(10);
                device.Punch("9001", time);
                Assert.True(WaitFor(() => new PunchesBLL().IsPunchesExist(emp.id, time)), "stored");
                dashboard.ExitRealTimeMonitor();
            }
        }
    }
}
