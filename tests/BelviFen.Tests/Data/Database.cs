using BelviFen.DAL.Base;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using Xunit;

namespace BelviFen.Tests.Data
{
    /// <summary>
    /// Opens the test database of App.config once; its hbm2ddl.auto (update) builds the missing
    /// tables from the mappings. The tests that use it run one after another; each makes its own rows.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            NHibernateDaoHelper.TryConnect();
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
