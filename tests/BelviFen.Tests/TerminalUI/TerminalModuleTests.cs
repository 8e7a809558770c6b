using System;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.Access;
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
using Menu = BelviFen.Entities.System.Menu;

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
            Seed();
            // The licence holds one terminal: none is left from other tests.
            new TerminalBLL().GetAllTerminal().ForEach(t => new TerminalBLL().DeleteTerminal(t, false));
            StandaloneTerminal defaults = new StandaloneTerminal();  // what the program's terminal reports
            using (DeviceProgram("127.0.0.81", "TUI-81"))
            using (MainForm main = new MainForm())
            {
                TerminalModule m = OpenTerminals(main);
                ErrorProvider errors = Get<ErrorProvider>(m, "errorProvider1");
                // MT100 picked on the blank editor stays picked (USB); then back to a standalone terminal.
                Get<ComboBoxEdit>(m, "cmbTerminalCategory").SelectedIndex = 1;
                Assert.Equal(1, Get<RadioGroup>(m, "rdgConnectionModel").SelectedIndex);
                Get<ComboBoxEdit>(m, "cmbTerminalCategory").SelectedIndex = 0;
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
                // Its default access groups and unlock combinations are stored with it.
                Assert.Equal(5, new ACGroupBLL().GetAllACGroup().Count(g => g.terminal.id == saved.id));
                var combs = new ACUnlockCombBLL().GetAllACUnlockComb().FindAll(u => u.terminal.id == saved.id);
                Assert.Equal(10, combs.Count);
                Assert.Equal(1, combs[0].unlockComb_group1.acgroup_id);

                // At the licence's limit New refuses, as the LAN search does; Cancel clears the form.
                string refused = null;
                Answering(() => { Act(main, "btnNew"); return 0; }, On<FrmInformation>(f => { refused = f.Controls.Find("labMessage", true)[0].Text; Press(f, "btnOK"); }));
                Assert.Equal("because the license limit,can not search more device!", refused);
                Assert.Equal("TUI-81 Door", Get<TextEdit>(m, "txtTerminalName").Text);
                Act(main, "btnCancel");

                // A new terminal may not take the name, serial number or address of a stored one.
                bool isNew;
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
                // Nor does a valid one pass the licence.
                Type(m, "txtTerminalIP", "127.0.0.82");
                refused = null;
                Assert.Null(Answering(() => Save(m, out isNew), On<FrmInformation>(f => { refused = f.Controls.Find("labMessage", true)[0].Text; Press(f, "btnOK"); })));
                Assert.Equal("because the license limit,can not search more device!", refused);

                // Saving the refused one on Yes fails, and it stays in place.
                Answering(() => { Pick(main, "TUI-81 Door"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")), On<FrmInformation>(f => Press(f, "btnOK")));
                Assert.Equal("TUI-81 Gate", Get<TextEdit>(m, "txtTerminalName").Text);
                // Reopened from the window's list and renamed; the window first asks whether to save the refused one (No).
                bool asked = false;
                Answering(() => { Pick(main, "TUI-81 Door"); return 0; }, On<FrmConfirm>(f => { asked = true; Press(f, "btnNo"); }));
                Assert.True(asked);
                Assert.Equal("TUI-81 Door", Get<TextEdit>(m, "txtTerminalName").Text);
                Assert.Equal("4370", Get<TextEdit>(m, "txtTerminalPort").Text);
                bool valid;
                Assert.False(m.ChangedData(out valid));
                Type(m, "txtTerminalName", "TUI-81 Hall");
                Assert.True(m.ChangedData(out valid));
                // Another menu row asks first and saves on Yes.
                ListBox rows = Get<ListBox>(main, "listMenu");
                Answering(() => { rows.SelectedItem = rows.Items.Cast<Menu>().First(r => r.MenuFlag == "PayFormula"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                Assert.Equal("TUI-81 Hall", bll.GetTerminalZoneByID(saved.id).terminal_name);
                rows.SelectedItem = rows.Items.Cast<Menu>().First(r => r.MenuFlag == "DeviceManagement");
                m = Get<TerminalModule>(main, "current");
                Pick(main, "TUI-81 Hall");

                // Deleted from the window once confirmed: the editor clears and the window removes it.
                Answering(() => { Act(main, "btnDelete"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                Assert.Null(bll.GetTerminalZoneByID(saved.id));
                Assert.Equal(string.Empty, Get<TextEdit>(m, "txtTerminalName").Text);
                Assert.False(m.ChangedData(out valid));
            }
        }
    }
}
