/*
 * Checks CompanyBLL's lookups for a new company and for the first company. GetFirstCompany is
 * expected to return the lowest id. Its holiday, pay class and rule lists must match what the
 * BLL's own per-company queries return. A new company's rows are counted through those same
 * queries: two holidays, one pay class and one attendance rule.
 */
using System.Linq;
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
        public CompanyBLLTests()
        {
            BllTestData.Seed();
        }

        [Fact]
        public void FirstCompanyComesWithHolidaysPayClassesAndRules()
        {
            var bll = new CompanyBLL();
            var company = new Company { cmp_code = "CMP-T1", cmp_name = "Acme" };
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateCompany(company));
            // Holidays, the pay class and the rule are stored through BaseDAL, so the BLL queries
            // below only read them.
            new BaseDAL<HolidayDetails>().Create(new HolidayDetails { hor_name = "New Year", company = company });
            new BaseDAL<HolidayDetails>().Create(new HolidayDetails { hor_name = "Labour Day", company = company });
            new BaseDAL<Payclass>().Create(new Payclass { company = company });
            new BaseDAL<AttendanceRule>().Create(new AttendanceRule { company = company });

            Company first = bll.GetFirstCompany();
            // The first company is the one with the smallest id among all companies, whichever
            // test created it.
            Assert.Equal(bll.GetAllCompany().Min(c => c.id), first.id);
            Assert.Equal(bll.GetCompanyHolidayByCompanyID(first.id).Count, first.holidayList.Count);
            Assert.Equal(bll.GetCompanyOTSetting(first.id).Count, first.payclassList.Count);
            Assert.Equal(bll.GetCompanyAttendanceRule(first.id).Count, first.attendanceRuleList.Count);
            // Only the one Payclass row created above belongs to this company, so
            // GetCompanyOTSetting finds one item.
            Assert.Single(bll.GetCompanyOTSetting(company.id));
            Assert.Single(bll.GetCompanyAttendanceRule(company.id));
            Assert.Equal("Acme", bll.GetCompanyByCode("CMP-T1").cmp_name);
            Assert.Equal(2, bll.GetCompanyHolidayByCompanyID(company.id).Count);
        }
    }
}
