using System.Collections.Generic;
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
            var zoneA = new Zone { zoneName = "MwA", clientID = 501 };
            var zoneB = new Zone { zoneName = "MwB", clientID = 502 };
            new ZoneDAL().Create(zoneA);
            new ZoneDAL().Create(zoneB);
            var ope = new ExecuteOpe(zoneA);
            ope.Init(new ZKTOperation { tableName = "employee", info = "add", value = new Dictionary<string, string> { { "_id", "9001" }, { "pin", "MW1" }, { "first_name", "Mia" } } });
            ope.Insert();
            var emps = new EmployeeBLL();
            var emp = emps.GetEmpByMiddlewareID(9001);
            emps.AddEmployeeZone(emp.id, zoneB.id);
            var punches = new PunchesBLL();
            punches.BatchCreatePunhces(new List<Punches> { new Punches { employee = emp, punch_time = new System.DateTime(2024, 1, 2, 8, 0, 0) } });

            ope.Init(new ZKTOperation { tableName = "employee", info = "rename", value = new Dictionary<string, string> { { "_id", "9001" }, { "first_name", "Max" } } });
            ope.Update();
            ope.Init(new ZKTOperation { tableName = "attendance_log", info = "punches", value = new Dictionary<string, string> { { "id_employee", "9001" }, { "date", "1893456000" } } });
            ope.Delete();
            // A message the middleware never sent here deletes nothing.
            ope.Init(new ZKTOperation { tableName = "personal_message", info = "drop", value = new Dictionary<string, string> { { "_id", "9002" } } });
            ope.Delete();

            Assert.Equal("Max", emps.GetEmpByMiddlewareID(9001).emp_Name.emp_firstname);
            Assert.Empty(punches.GetPunchesByEmp(emp.id));
            var queue = new ZenlaLorSyncQueueBLL();
            var queued = Assert.Single(queue.GetSyncQueuesByZone(502));
            Assert.Equal("rename", queued.info);
            Assert.Empty(queue.GetSyncQueuesByZone(501));
            queue.SetErrorQueue(queued.op_id);
            Assert.Empty(queue.GetSyncQueuesByZone(502));
        }
    }
}
