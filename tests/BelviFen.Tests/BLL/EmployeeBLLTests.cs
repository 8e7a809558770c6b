/*
 * Runs an employee through create, lookup, update and delete via EmployeeBLL, with a zone and a
 * fingerprint template attached. A second employee with the same pin or the same card number is
 * refused. Deleting removes the employee's zone links and templates. A second delete reports
 * DataNotExist.
 */
using System.Collections.Generic;
using BelviFen.BLL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class EmployeeBLLTests
    {
        public EmployeeBLLTests()
        {
            BllTestData.Seed();
        }

        /// <summary>
        /// Every employee built here shares one name, so only the pin, card and zones tell them
        /// apart.
        /// </summary>
        private static Employee NewEmployee(string pin, string card, params Zone[] zones)
        {
            return new Employee
            {
                emp_pin = pin,
                emp_cardNumber = card,
                emp_Name = new EmployeeName { emp_firstname = "Eve", emp_lastname = "Moss" },
                zoneList = new List<Zone>(zones)
            };
        }

        [Fact]
        public void EmployeeWithZonesAndTemplatesIsCreatedFoundUpdatedAndDeleted()
        {
            var zone = new Zone { zoneName = "EmpZone" };
            new ZoneDAL().Create(zone);
            var bll = new EmployeeBLL();
            var emp = NewEmployee("E101", "C101", zone);
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateEmployee(emp, false));
            // A repeat pin is refused even with no card number.
            Assert.Equal(ErrorCode.REPEATPIN, bll.CreateEmployee(NewEmployee("E101", null), false));
            // The new pin E102 with the taken card C101 gives REPEATCARDNUMBER.
            Assert.Equal(ErrorCode.REPEATCARDNUMBER, bll.CreateEmployee(NewEmployee("E102", "C101"), false));
            Assert.True(bll.IsExistInZone("E101", zone));
            // The second argument 0 is passed as given; card C101 is reported as in use.
            Assert.True(bll.IsCardNoExist("C101", 0));
            Assert.Equal(ErrorCode.SAVESUCCEED, new TemplateBLL().CreateNewTemplate(
                new Template { employee = emp, flag = 1, template_index = 0, template_str = "1234" }, false));

            Employee found = bll.GetEmployeeByPin("E101");
            found.emp_Name.emp_lastname = "Ray";
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.UpdateEmployee(found, false));
            Assert.Equal("Ray", bll.GetEmployeeByID(emp.id).emp_Name.emp_lastname);
            Assert.Equal(new[] { zone.id }, new List<Zone>(bll.GetEmployeeZone(emp.id)).ConvertAll(z => z.id));

            // Deleting the employee found by pin also removes its zone links and the template
            // created above, as the next three lines check.
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.DeleteEmployee(found, false));
            Assert.Null(bll.GetEmployeeByPin("E101"));
            Assert.Empty(bll.GetZoneEmployeeIDs(zone.id));
            Assert.Empty(new TemplateBLL().GetEmployeeTemplate(emp.id));
            // The same object deleted again finds no row and returns DataNotExist.
            Assert.Equal(ErrorCode.DataNotExist, bll.DeleteEmployee(found, false));
        }
    }
}
