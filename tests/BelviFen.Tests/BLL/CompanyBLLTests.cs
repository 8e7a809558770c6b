using BelviFen.BLL.HR;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class CompanyBLLTests
    {
        [Fact]
        public void FirstCompanyComesWithHolidaysPayClassesAndRules()
        {
            var bll = new CompanyBLL();
            var company = new Company { cmp_code = "C1", cmp_name = "Acme" };
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateCompany(company));
            new BaseDAL<HolidayDetails>().Create(new HolidayDetails { hor_name = "New Year", company = company });
            new BaseDAL<HolidayDetails>().Create(new HolidayDetails { hor_name = "Labour Day", company = company });
            new BaseDAL<Payclass>().Create(new Payclass { company = company });
            new BaseDAL<AttendanceRule>().Create(new AttendanceRule { company = company });

            Company first = bll.GetFirstCompany();
            Assert.Equal(company.id, first.id);
            Assert.Equal(2, first.holidayList.Count);
            Assert.Single(first.payclassList);
            Assert.Single(first.attendanceRuleList);
            Assert.Equal("Acme", bll.GetCompanyByCode("C1").cmp_name);
            Assert.Equal(2, bll.GetCompanyHolidayByCompanyID(company.id).Count);
        }
    }
}
