using BelviFen.DAL.Base;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using Xunit;

namespace BelviFen.Tests.Data
{
    /// <summary>
    /// Rebuilds the test database (App.config) from the mappings once, the way the program
    /// recreates its tables; the tests that use it run one after another.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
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
