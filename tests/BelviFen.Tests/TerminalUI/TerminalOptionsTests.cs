using System;
using BelviFen.Entities.Terminals;
using BelviFen.UI.Terminal;
using DevExpress.XtraEditors;
using TerminalDevice;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using static BelviFen.Tests.TerminalUI.TerminalUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The terminal editor's device commands and option pages against the stand-in terminal.</summary>
    [Collection("Database")]
    public class TerminalOptionsTests
    {
        [Fact]
        public void DeviceCommandsReachTheTerminal()
        {
            Device("127.0.0.83", "TUI-83");
            StandaloneTerminal device;
            Terminal ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.83", "TUI-83", out device);
            // The device clock runs two hours behind, so a working sync shows up as the clock
            // coming within five seconds of now.
            device.ClockOffset = TimeSpan.FromHours(-2);
            // A punch is stored first so that clearing all punches has something to remove.
            device.Punch("8301", DateTime.Now);
            using (MainForm main = new MainForm())
            {
                TerminalModule m = OpenTerminals(main);
                Assert.True(m.LoadData(ter));

                Assert.Contains(Get<string>(m, "successfully_str"), Press(m, "btnSyncTime"));
                Assert.True(Math.Abs((device.Clock - DateTime.Now).TotalSeconds) < 5);
                Assert.Contains(Get<string>(m, "successfully_str"), Press(m, "btnClearAllPunches"));
                Assert.Empty(device.Logs);

                // An unreachable terminal is reported.
                device.Online = false;
                // The failure message names the terminal, here TUI-83, so the name is looked for
                // in the texts shown.
                Assert.Contains("TUI-83", Press(m, "btnSyncTime"));
            }
        }

        [Fact]
        public void DoorWiegandAndCommunicationOptionsAreWrittenAndRead()
        {
            Device("127.0.0.84", "TUI-84");
            StandaloneTerminal device;
            Terminal ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.84", "TUI-84", out device);
            using (MainForm main = new MainForm())
            {
                TerminalModule m = OpenTerminals(main);
                Assert.True(m.LoadData(ter));
                TextEdit lockDelay = Get<TextEdit>(m, "txtDoorRelay");

                // A door setting that is not a number is refused before anything is sent.
                lockDelay.Text = "x";
                Get<ComboBoxEdit>(m, "cmbMasterStatus").SelectedIndex = 2;
                // LockOn must stay absent afterwards, which shows the bad relay text stopped the
                // door write even with a master state chosen.
                Click(m, "btnSetDoor");
                Assert.False(device.Options.ContainsKey("LockOn"));

                foreach (string name in new[] { "txtDoorRelay", "txtSensorRelay", "txtAlarmRelay", "txtRetryTimes" })
                {
                    Get<TextEdit>(m, name).Text = "5";
                }
                Press(m, "btnSetDoor");
                Assert.Equal("5", device.Options["LockOn"]);
                // The combo index 2 chosen earlier is written as "1"; the read back below turns it
                // into index 2 again.
                Assert.Equal("1", device.Options["MasterState"]);

                Get<RadioGroup>(m, "rdgWiegandInFormat").SelectedIndex = 1;
                Get<CheckEdit>(m, "ckbSiteCode").Checked = true;
                Get<TextEdit>(m, "txtSiteCode").Text = "12";
                Press(m, "btnSetWiegand");
                Assert.Equal("WIEGAND34", device.Options["ExtWiegandInFmt"]);
                Assert.Equal("12", device.Options["WGSiteCode"]);
                // WGFailedID is written as -1 although the test sets no failed-ID field.
                Assert.Equal("-1", device.Options["WGFailedID"]);

                // Read back into the form.
                lockDelay.Text = string.Empty;
                Get<ComboBoxEdit>(m, "cmbMasterStatus").SelectedIndex = 0;
                // The lock delay and combo were cleared just before, so the values seen after Get
                // Door can only come from the device.
                Click(m, "btnGetDoor");
                Assert.Equal("5", lockDelay.Text);
                Assert.Equal(2, Get<ComboBoxEdit>(m, "cmbMasterStatus").SelectedIndex);

                // The device number goes to the terminal; the stored record follows what it took.
                Click(m, "btnGetCommunication");
                Assert.Equal(device.DeviceID.ToString(), Get<TextEdit>(m, "txtDeviceNum").Text);
                Get<TextEdit>(m, "txtDeviceNum").Text = "7";
                Press(m, "btnSetCommunication");
                Assert.Equal(7, device.DeviceID);
            }
        }
    }
}
