using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class DepartmentPositionBLLTests
    {
        [Fact]
        public void DefaultRowsAndNextCodes()
        {
            var depts = new DepartmentBLL();
            var positions = new PositionBLL();
            int nextDept = depts.GetMaxCode();
            Assert.Equal(ErrorCode.SAVESUCCEED, depts.CreateDepartment(new Department { dept_name = "DefDept", dept_code = nextDept, defaultDepartment = 1 }, false));
            Assert.Equal(ErrorCode.SAVESUCCEED, depts.CreateDepartment(new Department { dept_name = "Sales", dept_code = nextDept + 1 }, false));
            Assert.Equal(nextDept + 2, depts.GetMaxCode());
            Assert.Equal("DefDept", depts.GetDefaultDepartment().dept_name);
            Assert.Equal("Sales", depts.GetDepartmentByCode(nextDept + 1).dept_name);

            int nextPos = positions.GetMaxCode();
            Assert.Equal(ErrorCode.SAVESUCCEED, positions.CreatePosition(new Position { posi_name = "Staff", posi_code = nextPos, defaultPosition = 1 }));
            Assert.Equal(nextPos + 1, positions.GetMaxCode());
            Assert.Equal("Staff", positions.GetDefaultStaff().posi_name);
            Assert.Equal(nextPos, positions.GetPositionByName("Staff").posi_code);
        }
    }
}
