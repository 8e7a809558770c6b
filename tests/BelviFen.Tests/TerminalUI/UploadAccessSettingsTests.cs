using System;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.Access;
using BelviFen.DAL.System;
using BelviFen.Entities.Access;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Tests.Data;
using BelviFen.UI.Access;
using TerminalDevice;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using static BelviFen.Tests.TerminalUI.TerminalUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The upload of access settings from the main window's UploadACPrivilege row.</summary>
    [Collection("Database")]
    public class UploadAccessSettingsTests
    {
        [Fact]
        public void AccessSettingsReachTheTerminal()
        {
            Seed();
            Device("127.0.0.85", "TUI-85");
            StandaloneTerminal device;
            Terminal ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.85", "TUI-85", out device, new ZoneBLL().GetDefaultZone());
            DateTime day = new DateTime(2026, 1, 1);
            // timezone_id 2 is why the option below is keyed TZ2 and why the group and holiday
            // entries carry a 2.
            ACTimezone tz = new ACTimezone { timezone_id = 2, timezone_name = "TUI-85", timezone_MonStart = day.AddHours(8), timezone_MonEnd = day.AddHours(17) };
            new ACTimezoneDAL().Create(tz);
            ACGroup group = new ACGroup { acgroup_id = 1, acgroup_name = "TUI-85", acgroup_timezone1 = tz, terminal = ter };
            new ACGroupDAL().Create(group);
            new ACUnlockCombDAL().Create(new ACUnlockComb { unlockComb_id = 1, unlockComb_name = "TUI-85", unlockComb_group1 = group, terminal = ter });
            Employee emp = DatabaseFixture.NewEmployee("8501");
            UserACPrivilege privilege = new UserACPrivilege { employee = emp, terminal = ter, acTimezone1 = tz, verifystytle = 1 };
            new UserACPrivilegeDAL().Create(privilege);
            new ACHolidaySettingDAL().Create(new ACHolidaySetting { holiday_id = 1, holiday_name = "TUI-85", holidayStart = new DateTime(2026, 12, 24), holidayEnd = new DateTime(2026, 12, 26), acTimezoneId = tz });
            device.SetUser(new UserRecord { Pin = "8501", Name = "Ann.Lee" });

            using (MainForm main = new MainForm())
            {
                main.Show();
                Control m = main.OpenModule(new MenuDAL().FindAll().Single(r => r.MenuFlag == "UploadACPrivilege"));
                Assert.IsType<UploadSettingsModule>(m);
                CheckedListBox terminals = Get<CheckedListBox>(m, "lstTerminals");
                // The terminal is found by id among the list's items, since the list holds the
                // module's own Terminal objects.
                terminals.SetItemChecked(terminals.Items.Cast<Terminal>().ToList().FindIndex(t => t.id == ter.id), true);
                CheckedListBox settings = Get<CheckedListBox>(m, "lstSettings");
                for (int i = 2; i < settings.Items.Count; i++)
                {
                    settings.SetItemChecked(i, true);
                }
                string shown = Press(m, "btnUpload");
                Assert.Contains(ter.ToString(), shown);
            }

            Assert.Equal(tz.ToAccString(), device.Options["TZ2"]);
            Assert.StartsWith("2,", device.Options["GroupTZ1"]);
            // Either key name is accepted for the unlock combination.
            Assert.True(device.Options.ContainsKey("UnlockGroup1") || device.Options.ContainsKey("UnlockGroups"));
            // Month and day of the holiday's start and end, then the timezone id: 12,24 and 12,26
            // from the dates above, and 2.
            Assert.Equal("12,24,12,26,2", device.Options["Holiday1"]);
            UserRecord user = device.FindUser("8501");
            Assert.Equal(privilege.ToAccString(), user.TimeZones);
            // verifystytle 1 in the privilege is expected to arrive on the device as 0x80.
            Assert.Equal(0x80, user.VerifyMode);
        }
    }
}
