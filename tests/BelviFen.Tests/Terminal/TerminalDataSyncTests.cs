/*
 * Runs `TerminalDataSync` over zones of simulated standalone terminals and checks that users,
 * templates and messages go both ways between the database and the devices. `Sync` loads all
 * employees and bio templates into the sync object first, fills every writable string property
 * with its own name plus `{0}`, collects each raised message, and runs `SyncBioTemplate`. Because
 * each message begins with its property name, a test can match a message such as the licence-limit
 * one exactly.
 */
using System.Collections.Generic;
using System.Linq;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using TerminalDevice;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class TerminalDataSyncTests
    {
        static List<string> Sync(params Zone[] zones)
        {
            // The database lists are loaded here, so only rows stored before `Sync` is called are
            // compared with the devices.
            var sync = new TerminalDataSync(zones.ToList())
            {
                DBEmployeeList = new EmployeeBLL().GetAllEmployee(),
                DBBioTemplateList = new BioTemplateBLL().GetAllBioTemplate()
            };
            // The screen fills every message format before a sync (BelviFen.LorriNo TerminalCardList.SyncData).
            foreach (var p in typeof(TerminalDataSync).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
                p.SetValue(sync, p.Name + " {0}");
            var messages = new List<string>();
            // Only the message text is kept; the step value is ignored.
            sync.onMessage += (m, step) => messages.Add(m);
            sync.SyncBioTemplate();
            return messages;
        }

        static Zone NewZone(string name)
        {
            var zone = new Zone { zoneName = name };
            new ZoneDAL().Create(zone);
            return zone;
        }

        [Fact]
        public void UsersAndTemplatesGoBothWays()
        {
            var zone = NewZone("SyncZone");
            StandaloneTerminal device;
            // Registering the device with a zone makes it one of the terminals the sync visits for
            // that zone.
            Devices.Register("127.0.0.21", "SN-SYNC-1", out device, zone);
            var s1 = new Employee { emp_pin = "S1", emp_Name = new EmployeeName { emp_firstname = "Al", emp_lastname = "Bo" }, zoneList = new List<Zone> { zone } };
            new EmployeeBLL().CreateEmployee(s1, false);
            // This employee and fingerprint exist only in the database and must be pushed to the
            // device.
            new BioTemplateBLL().CreateNewTemplate(new BioTemplate { employee = s1, bio_type = 1, version = "10.0", valid_flag = 1, template_data = "FPDATA1", size = 7 }, false);
            // This user exists only on the device. Its name `Cy.Dee` is stored with first name
            // `Cy`, and the database name `Al` `Bo` goes to the device as `Al.Bo`.
            device.SetUser(new UserRecord { Pin = "S2", Name = "Cy.Dee", Card = "123" });
            // Major version `7` is stored as `7.0`.
            device.SetTemplate(new TemplateRecord { Pin = "S2", BioType = 2, No = 0, MajorVer = "7", Data = "FACE2" });

            Sync(zone);

            var s2 = new EmployeeBLL().GetEmployeeByPin("S2");
            Assert.Equal("Cy", s2.emp_Name.emp_firstname);
            Assert.Contains(s2.id, new EmployeeBLL().GetZoneEmployeeIDs(zone.id));
            var face = Assert.Single(new BioTemplateBLL().GetEmployeeTemplate(s2.id));
            Assert.Equal("FACE2", face.template_data);
            Assert.Equal("7.0", face.version);
            Assert.Equal("Al.Bo", device.FindUser("S1").Name);
            Assert.Equal("FPDATA1", device.Templates.Single(t => t.Pin == "S1" && t.BioType == 1).Data);
        }

        [Fact]
        public void EachZonesTerminalsGetTheReceiversOfThatZonesMessagesOnly()
        {
            // The message is created for zone A only, while both zones are synced.
            Zone a = NewZone("MsgZoneA"), b = NewZone("MsgZoneB");
            StandaloneTerminal deviceA, deviceB;
            Devices.Register("127.0.0.23", "SN-SYNC-3", out deviceA, a);
            Devices.Register("127.0.0.24", "SN-SYNC-4", out deviceB, b);
            var m1 = new Employee { emp_pin = "MZ1", emp_Name = new EmployeeName { emp_firstname = "Mo", emp_lastname = "Ra" }, zoneList = new List<Zone> { a } };
            Assert.Equal(BelviFen.Global.Core.ErrorCode.SAVESUCCEED, new EmployeeBLL().CreateEmployee(m1, false));
            var msg = new Message { code = 7, title = "Hi", content = "Hello", start_time = new System.DateTime(2026, 1, 1), end_time = new System.DateTime(2026, 12, 31), zoneList = new List<Zone> { a } };
            new MessageBLL().CreateMessage(msg);
            new Message2EntityBLL().CreateMessage2Entity(new Message2Entity { message = msg, employee = m1 });

            Sync(a, b);

            // Device A holds the message code 7 for user MZ1.
            Assert.Equal(7, deviceA.UserMessages["MZ1"]);
            Assert.False(deviceB.UserMessages.ContainsKey("MZ1"));
        }

        [Fact]
        public void UsersPastTheLicenceLimitAreNotSaved()
        {
            var zone = NewZone("LimitZone");
            StandaloneTerminal device;
            Devices.Register("127.0.0.22", "SN-SYNC-2", out device, zone);
            // `<=` puts `limitUsers` + 1 users on the device, one more than the limit.
            for (int i = 0; i <= VelleRo.GalneLix.limitUsers; i++)
                device.SetUser(new UserRecord { Pin = "L" + i, Name = "U" + i });

            var messages = Sync(zone);

            Assert.Contains("licenseUsersLimit " + VelleRo.GalneLix.limitUsers, messages);
            // None of the device's users is saved, not even the first one.
            Assert.Null(new EmployeeBLL().GetEmployeeByPin("L0"));
        }
    }
}
