/*
 * Verifies the rebuilt schema: the table of every mapped class, plus the listed link tables, can
 * be queried, and native SQL returns the columns it selects.
 */
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.DAL.HR;
using NHibernate.Persister.Entity;
using Xunit;

namespace BelviFen.Tests.Data
{
    [Collection("Database")]
    public class SchemaTests
    {
        [Fact]
        public void EveryMappedEntityHasItsTable()
        {
            var tables = SessionManager.GetInstance().GetAllClassMetadata().Values.Select(m => ((AbstractEntityPersister)m).TableName).ToList();
            Assert.Contains("att_punches", tables);
            Assert.Contains("pay_salaryRecord", tables);
            foreach (string table in tables.Concat(new[] { "att_employee_zone", "att_terminal_zone", "sys_user_role", "sys_role_rights", "sys_role_datafilter", "att_break_timetable" }))
                Assert.Equal(0, new EmployeeDAL().CreateResultSQLQuery("select count(*) from " + table + " where 1=0", null));
        }

        [Fact]
        public void RawSqlReturnsTheSelectedColumns()
        {
            var emp = DatabaseFixture.NewEmployee("RAW1");
            // This call takes @-prefixed parameters, unlike the :name form used with
            // CreateSQLQuery.
            var table = new EmployeeDAL().ExecuteDataTable("select id, emp_pin, emp_firstname from hr_employee where id=@id", new System.Collections.Hashtable { { "@id", emp.id } });
            Assert.Equal(new[] { "id", "emp_pin", "emp_firstname" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("RAW1", table.Rows[0]["emp_pin"]);
            Assert.Equal("Ann", table.Rows[0]["emp_firstname"]);
        }
    }
}
