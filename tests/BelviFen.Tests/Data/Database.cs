using BelviFen.DAL.Base;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Utilities;
using Npgsql;
using Xunit;

namespace BelviFen.Tests.Data
{
    /// <summary>
    /// Rebuilds the test database of App.config from the mappings once, the way the program
    /// recreates its tables; the tests that use it run one after another. A test run on this
    /// machine waits here while another one holds the database (its lock ends with its process).
    /// </summary>
    public class DatabaseFixture
    {
        private static NpgsqlConnection runLock;

        public DatabaseFixture()
        {
            runLock = new NpgsqlConnection(DBConfig.ConnectionStringWithDecryptedPassword(DBConfig.ConnectionString()));
            runLock.Open();
            using (var wait = new NpgsqlCommand("select pg_advisory_lock(3)", runLock) { CommandTimeout = 0 })
                wait.ExecuteNonQuery();
            NHibernateDaoHelper.StartRecreateTable();
            NHibernateDaoHelper.TryConnect();
            NHibernateDaoHelper.FinishRecreateTable();
        }

        public static Employee NewEmployee(string pin)
        {
            var e = new Employee { emp_pin = pin, emp_Name = new EmployeeName { emp_firstname = "Ann", emp_lastname = "Lee" } };
            new EmployeeDAL().Create(e);
            return e;
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
