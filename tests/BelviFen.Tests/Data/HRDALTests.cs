/*
 * Checks HR, terminal, device-queue and report data-access queries: selected employees with their
 * full name, the templates of employees, face templates paged apart from the other templates,
 * biometric template numbers per zone, the device command push queue, and report cards filtered by
 * data-source type.
 */
using System.Collections.Generic;
using BelviFen.DAL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.DAL.WDMS;
using BelviFen.DAL.Report;
using BelviFen.Entities.HR;
using BelviFen.Entities.Report;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.WDMS;
using BelviFen.Global.Core;
using Xunit;

namespace BelviFen.Tests.Data
{
    [Collection("Database")]
    public class HRDALTests
    {
        [Fact]
        public void SelectedEmployeesAndTheirTemplates()
        {
            var emp = DatabaseFixture.NewEmployee("H1");
            DatabaseFixture.NewEmployee("H2");
            // The test expects the template_type 99 row in the face pages and not in the general
            // template pages, while both rows count among the employee's templates.
            var face = new Template { employee = emp, template_type = 99, template_str = "FACE" };
            var finger = new Template { employee = emp, template_type = 10, template_str = "FP" };
            new TemplateDAL().Create(face);
            new TemplateDAL().Create(finger);

            var selected = new EmployeeDAL().GetSelectedEmployees(new List<int> { emp.id });
            Assert.Single(selected);
            Assert.Equal("Ann Lee", selected[0].emp_Name.Fullname);
            Assert.Equal(2, new TemplateDAL().GetEmployeesTemplate(new List<Employee> { emp }).Count);
            int faces = new TemplateDAL().GetFaceCount();
            // Page 1 with a page size equal to the whole face count covers every face row, so the
            // new face must be in it.
            Assert.Contains(new TemplateDAL().GetFaceByPage(1, faces), t => t.id == face.id);
            Assert.DoesNotContain(new TemplateDAL().GetTemplateByPage(1, new TemplateDAL().GetTemplateCount()), t => t.id == face.id);
        }

        [Fact]
        public void BioTemplateNumbersOfAZone()
        {
            var zone = new Zone { zoneName = "Z1" };
            new ZoneDAL().Create(zone);
            var emp = new Employee { emp_pin = "B1", emp_Name = new EmployeeName { emp_firstname = "Bea" }, zoneList = new List<Zone> { zone } };
            new EmployeeDAL().Create(emp);
            new BioTemplateDAL().Create(new BioTemplate { employee = emp, bio_type = 1, version = "10.0", template_no = 3, template_data = "x" });

            var detail = new BioTemplateDAL().GetTempNumDetailByZone(BiometricTypes.Fingerprint, zone.id);
            // Each entry lists numbers as pin and template_no joined by an underscore, B1 and 3
            // giving B1_3, and the version text 10.0 comes back as 10.
            Assert.Equal(new[] { "B1_3" }, detail[BiometricTypes.Fingerprint][0].Nos);
            Assert.Equal(10, detail[BiometricTypes.Fingerprint][0].Version);
        }

        [Fact]
        public void PushqueueSavesAndDeletesCommands()
        {
            var dal = new PushqueueDAL();
            var emp = new Employee { emp_pin = "W1", emp_Name = new EmployeeName { emp_firstname = "Bo" } };
            // The employee is not saved; the command is built from its pin and name, and 1 means
            // one command was queued.
            Assert.Equal(1, dal.SavePushqueue(new List<Employee> { emp }, "update"));
            // The pattern requires the content to start with userinfo update, then PIN=W1 and
            // Name=Bo separated by tabs, and then anything.
            var queued = dal.GetEntities("from Pushqueue p where p.Content like :c", new System.Collections.Hashtable { { "c", "userinfo update PIN=W1\tName=Bo\t%" } });
            Assert.Single(queued);
            Assert.True(dal.DeletePushqueues(queued[0].id.ToString()));
            Assert.Empty(dal.GetEntities("from Pushqueue p where p.id=" + queued[0].id, null));
            // A non-numeric id list makes the delete return false.
            Assert.False(dal.DeletePushqueues("x"));
        }

        [Fact]
        public void CardsBySourceTypeRange()
        {
            var card = new CardEntity { Title = "C1", DataSourceType = (ReportDataSource)2 };
            new CardEntityDAL().Create(card);
            // A card of type 2 is found in the range 2 to 3 but not in 0 to 2, so the lower bound
            // is inclusive and the upper bound exclusive.
            Assert.Contains(new CardEntityDAL().GetListBySourceType(2, 3), c => c.ID == card.ID);
            Assert.DoesNotContain(new CardEntityDAL().GetListBySourceType(0, 2), c => c.ID == card.ID);
        }
    }
}
