/*
 * Checks the seeded default department and position and the next-code rule. GetMaxCode returns the
 * code a new row should take. It must rise by one once a row with that code is stored. The stored
 * rows are then found by code and by name.
 */
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class DepartmentPositionBLLTests
    {
        public DepartmentPositionBLLTests()
        {
            BllTestData.Seed();
        }

        [Fact]
        public void DefaultRowsAndNextCodes()
        {
            var depts = new DepartmentBLL();
            Department def = depts.GetDefaultDepartment();
            Assert.Equal(1, def.defaultDepartment);
            Assert.NotNull(def.company);
            int nextDept = depts.GetMaxCode();
            // The false argument is passed as given; the row is still expected to save.
            Assert.Equal(ErrorCode.SAVESUCCEED, depts.CreateDepartment(new Department { dept_name = "Sales-T", dept_code = nextDept, company = def.company }, false));
            Assert.Equal(nextDept + 1, depts.GetMaxCode());
            Assert.Equal("Sales-T", depts.GetDepartmentByCode(nextDept).dept_name);
            Assert.Equal(nextDept, depts.GetDepartmentByName("Sales-T").dept_code);

            var positions = new PositionBLL();
            Assert.Equal(1, positions.GetDefaultStaff().defaultPosition);
            int nextPos = positions.GetMaxCode();
            Assert.Equal(ErrorCode.SAVESUCCEED, positions.CreatePosition(new Position { posi_name = "Clerk-T", posi_code = nextPos, company = def.company }));
            Assert.Equal(nextPos + 1, positions.GetMaxCode());
            Assert.Equal(nextPos, positions.GetPositionByName("Clerk-T").posi_code);
        }
    }
}
