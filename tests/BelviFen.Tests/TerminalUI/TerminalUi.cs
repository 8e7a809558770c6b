using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.System;
using BelviFen.DAL.Terminal;
using BelviFen.UI.Base;
using BelviFen.UI.Terminal;
using TerminalDevice;
using static BelviFen.Tests.HR.HrUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>Opens the terminal screens from the main window and answers their message boxes.</summary>
    static class TerminalUi
    {
        public static TerminalModule OpenTerminals(MainForm main)
        {
            Seed();
            main.Show();
            var module = (TerminalModule)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == "DeviceManagement"));
            Application.DoEvents();
            return module;
        }

        /// <summary>A stand-in terminal at the address, with no terminal row left from an earlier run.</summary>
        public static StandaloneTerminal Device(string ip, string sn)
        {
            Forget(ip, sn);
            return StandaloneTerminal.Add(ip, sn);
        }

        /// <summary>The stand-in program (TerminalDevice.exe) started with a terminal at the address, serving once this returns; it ends when the process is disposed (its input closes).</summary>
        public static Process DeviceProgram(string ip, string sn)
        {
            Forget(ip, sn);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TerminalDevice.exe");
            Process program = Process.Start(new ProcessStartInfo("mono", exe + " " + ip + " " + sn) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            program.StandardOutput.ReadLine();
            return program;
        }

        static void Forget(string ip, string sn)
        {
            TerminalBLL bll = new TerminalBLL();
            foreach (var t in bll.GetAllTerminal().Where(t => t.terminal_tcpip == ip || t.terminal_sns == sn || (t.terminal_name ?? "").StartsWith(sn)))
            {
                bll.DeleteTerminal(t, false);
            }
        }

        /// <summary>Clicks the control and answers each message box (yes to questions); returns the texts shown.</summary>
        public static string Press(Control owner, string name, Func<bool> done = null)
        {
            string shown = string.Empty;
            Answering(() =>
            {
                Click(owner, name);
                return WaitFor(done ?? (() => shown.Length > 0), 15);
            },
            On<FrmConfirm>(f => BelviFen.Tests.HR.HrUi.Press(f, "btnYes")),
            On<FrmInformation>(f =>
            {
                shown += f.Controls.Find("labMessage", true).Single().Text + "\n";
                BelviFen.Tests.HR.HrUi.Press(f, "btnOK");
            }));
            return shown;
        }
    }
}
