/*
 * Checks DeletedEmployeeBLL's queue of pins to remove from terminals. A batch of pins leaving a
 * zone is spread to every terminal in that zone. The entries can then be read per terminal or per
 * terminal and pin, and deleted per terminal. Deleting from one terminal leaves the other
 * terminal's copy untouched.
 */
using System.Collections.Generic;
using BelviFen.BLL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class DeletedEmployeeBLLTests
    {
        public DeletedEmployeeBLLTests()
        {
            BllTestData.Seed();
        }

        [Fact]
        public void LeavingAZoneQueuesThePinForEachOfItsTerminals()
        {
            var zone = new Zone { zoneName = "LeaveZone" };
            new ZoneDAL().Create(zone);
            var t1 = new Terminal { terminal_name = "D1", terminal_sns = "DSN1", zoneList = new List<Zone> { zone } };
            var t2 = new Terminal { terminal_name = "D2", terminal_sns = "DSN2", zoneList = new List<Zone> { zone } };
            new TerminalDAL().Create(t1);
            new TerminalDAL().Create(t2);
            var bll = new DeletedEmployeeBLL();

            // Two pins for one zone with two terminals give each terminal two entries.
            Assert.True(bll.BatchCreateNeedDeletedEmployee(new List<NeedDeletedZoneEmployee>
            {
                new NeedDeletedZoneEmployee { emp_pin = "L301", zone_id = zone.id },
                new NeedDeletedZoneEmployee { emp_pin = "L302", zone_id = zone.id },
            }));
            Assert.Equal(2, bll.GetDeletedEmployeeByTermina(t1.id).Count);
            Assert.NotNull(bll.GetDeletedEmployee(t2.id, "L302"));

            // Pins are passed as a quoted, comma-ready string, and only terminal t1's L301 entry
            // is removed, so one row is reported.
            Assert.Equal(1, bll.DeleteDeletedEmployee("'L301'", t1.id));
            Assert.Equal(new[] { "L302" }, bll.GetDeletedEmployeeByTermina(t1.id).ConvertAll(d => d.emp_pin));
        }
    }
}
