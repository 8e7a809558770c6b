/*
 * Drives `ExecuteOpe`, which applies middleware operations to the database for one zone and queues
 * each change for the other zones the employee belongs to. Every operation is loaded with `Init`
 * before `Insert`, `Update` or `Delete` runs it, so one instance serves the whole sequence. The
 * test checks the stored employee, punches and templates, and the per-zone sync queue.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.Terminal;
using BelviFen.DataSync;
using BelviFen.Entities.Terminals;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class ExecuteOpeTests
    {
        [Fact]
        public void MiddlewareOperationsChangeTheDatabaseAndQueueForOtherZones()
        {
            // The client IDs 501 and 502 are the values the queue is later queried by.
            var zoneA = new Zone { zoneName = "MwA", clientID = 501 };
            var zoneB = new Zone { zoneName = "MwB", clientID = 502 };
            new ZoneDAL().Create(zoneA);
            new ZoneDAL().Create(zoneB);
            var ope = new ExecuteOpe(zoneA);
            // The `_id` value is the middleware ID the employee is found by at the next lookups.
            ope.Init(new ZKTOperation { tableName = "employee", info = "add", value = new Dictionary<string, string> { { "_id", "9001" }, { "pin", "MW1" }, { "first_name", "Mia" } } });
            ope.Insert();
            var emps = new EmployeeBLL();
            var emp = emps.GetEmpByMiddlewareID(9001);
            // Zone B is added after the insert, so only the later rename has another zone to be
            // queued for.
            emps.AddEmployeeZone(emp.id, zoneB.id);
            var punches = new PunchesBLL();
            // One punch before the delete's cutoff and one after it.
            punches.BatchCreatePunhces(new List<Punches> { new Punches { employee = emp, punch_time = new System.DateTime(2024, 1, 2, 8, 0, 0) }, new Punches { employee = emp, punch_time = new System.DateTime(2031, 1, 2, 8, 0, 0) } });

            ope.Init(new ZKTOperation { tableName = "employee", info = "rename", value = new Dictionary<string, string> { { "_id", "9001" }, { "first_name", "Max" } } });
            ope.Update();
            ope.Init(new ZKTOperation { tableName = "attendance_log", info = "punches", value = new Dictionary<string, string> { { "id_employee", "9001" }, { "date", "1893456000" } } });
            // Punches before 2030 go, whatever calendar the machine's culture counts years in.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Thai culture counts years in the Buddhist calendar, 543 ahead of the Gregorian, so
            // 2024 reads as 2567 there.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            // The old culture is restored in `finally` so later tests on this thread keep their
            // culture.
            try { ope.Delete(); } finally { Thread.CurrentThread.CurrentCulture = culture; }
            // A message the middleware never sent here deletes nothing.
            ope.Init(new ZKTOperation { tableName = "personal_message", info = "drop", value = new Dictionary<string, string> { { "_id", "9002" } } });
            ope.Delete();

            Assert.Equal("Max", emps.GetEmpByMiddlewareID(9001).emp_Name.emp_firstname);
            // Only the 2031 punch is left.
            Assert.Equal(2031, Assert.Single(punches.GetPunchesByEmp(emp.id)).punch_time.Year);
            var queue = new ZenlaLorSyncQueueBLL();
            var queued = Assert.Single(queue.GetSyncQueuesByZone(502));
            Assert.Equal("rename", queued.info);
            // Zone A sent the rename itself, so nothing is queued back to it.
            Assert.Empty(queue.GetSyncQueuesByZone(501));
            // Marking the item as failed takes it out of zone B's pending list.
            queue.SetErrorQueue(queued.op_id);
            Assert.Empty(queue.GetSyncQueuesByZone(502));

            // A face template sent again with a new value is stored anew at its index.
            ope.Init(new ZKTOperation { tableName = "employee_login", info = "face", value = new Dictionary<string, string> { { "id_employee", "9001" }, { "id_login", "2" }, { "id_multi_value", "1" }, { "value", "FACE1" } } });
            ope.Insert();
            ope.Init(new ZKTOperation { tableName = "employee_login", info = "face", value = new Dictionary<string, string> { { "id_employee", "9001" }, { "id_login", "2" }, { "id_multi_value", "1" }, { "value", "FACE2" } } });
            // Updating the same employee, login type and multi-value index replaces the stored
            // template.
            ope.Update();
            Assert.Equal("FACE2", new TemplateBLL().GetTemplateByIndex(emp.id, 2, 0).template_str);
        }
    }
}
