using System;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.UI.Base;
using BelviFen.UI.Terminal;
using DevExpress.XtraEditors;
using TerminalDevice;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using static BelviFen.Tests.TerminalUI.TerminalUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The terminal editor as the main window's DeviceManagement row opens it.</summary>
    [Collection("Database")]
    public class TerminalModuleTests
    {
        static void Type(TerminalModule m, string name, string text)
        {
            Get<Control>(m, name).Text = text;
        }

        static Terminal Save(TerminalModule m, out bool isNew)
        {
            return (Terminal)m.SaveData(out isNew);
        }

        [Fact]
        public void AddTestEditAndDeleteATerminal()
        {
            StandaloneTerminal defaults = new StandaloneTerminal();  // what the program's terminal reports
            using (DeviceProgram("127.0.0.81", "TUI-81"))
            using (MainForm main = new MainForm())
            {
                TerminalModule m = OpenTerminals(main);
                ErrorProvider errors = Get<ErrorProvider>(m, "errorProvider1");
                Type(m, "txtTerminalName", "TUI-81 Door");
                Type(m, "txtTerminalIP", "127.0.0.81");

                // The test connection shows the parameters of the terminal running beside the program.
                string shown = Press(m, "btnTestConnect");
                Assert.Contains(Get<string>(m, "connect_succ"), shown);
                Assert.True(WaitFor(() => Get<TextEdit>(m, "txtTerminalSN").Text == "TUI-81"));
                Assert.Equal(defaults.ProductCode, Get<TextEdit>(m, "txtTerminalType").Text);
                Assert.Equal(defaults.FirmwareVersion, Get<TextEdit>(m, "edtTerminalFirmware").Text);

                Act(main, "btnSave");
                TerminalBLL bll = new TerminalBLL();
                Terminal saved = bll.GetAllTerminal().Find(t => t.terminal_sns == "TUI-81");
                Assert.True(saved != null, errors.GetError(Get<Control>(m, "txtTerminalName")));
                Terminal stored = bll.GetTerminalZoneByID(saved.id);
                Assert.Equal((int)TerminalCategory.Linux, stored.terminal_category);
                Assert.Equal("127.0.0.81", stored.terminal_tcpip);
                Assert.Equal(4370, stored.terminal_port);
                Assert.Equal(1, stored.terminal_status);

                // A new terminal may not take the name, serial number or address of a stored one.
                bool isNew;
                Act(main, "btnNew");
                Type(m, "txtTerminalName", "TUI-81 Door");
                Type(m, "txtTerminalSN", "TUI-81X");
                Type(m, "txtTerminalIP", "127.0.0.82");
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "dataRepeat"), errors.GetError(Get<Control>(m, "txtTerminalName")));
                Type(m, "txtTerminalName", "TUI-81 Gate");
                Type(m, "txtTerminalSN", "TUI-81");
                Assert.Null(Save(m, out isNew));
                Assert.NotEqual(string.Empty, errors.GetError(Get<Control>(m, "txtTerminalSN")));
                Type(m, "txtTerminalSN", "TUI-81X");
                Type(m, "txtTerminalIP", "127.0.0.81");
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "IPRepeat"), errors.GetError(Get<Control>(m, "txtTerminalIP")));

                // Reopened from the window's list and renamed.
                Pick(main, "TUI-81 Door");
                Assert.Equal("TUI-81 Door", Get<TextEdit>(m, "txtTerminalName").Text);
                Assert.Equal("4370", Get<TextEdit>(m, "txtTerminalPort").Text);
                bool valid;
                Assert.False(m.ChangedData(out valid));
                Type(m, "txtTerminalName", "TUI-81 Hall");
                Assert.True(m.ChangedData(out valid));
                Assert.NotNull(Save(m, out isNew));
                Assert.False(isNew);
                Assert.Equal("TUI-81 Hall", bll.GetTerminalZoneByID(saved.id).terminal_name);

                // Deleted from the window once confirmed: the editor clears and the window removes it.
                Answering(() => { Act(main, "btnDelete"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                Assert.Null(bll.GetTerminalZoneByID(saved.id));
                Assert.Equal(string.Empty, Get<TextEdit>(m, "txtTerminalName").Text);
            }
        }
    }
}
