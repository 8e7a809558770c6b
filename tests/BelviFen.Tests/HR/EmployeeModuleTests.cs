using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.UI.Base;
using BelviFen.UI.HR;
using DevExpress.XtraEditors;
using Xunit;
using static BelviFen.Tests.HR.HrUi;

namespace BelviFen.Tests.HR
{
    /// <summary>The employee editor as the main window's Employees row opens it.</summary>
    [Collection("Database")]
    public class EmployeeModuleTests
    {
        public EmployeeModuleTests()
        {
            Seed();
        }

        private static void Type(EmployeeModule m, string name, string text)
        {
            Get<Control>(m, name).Text = text;
        }

        private static Employee Save(EmployeeModule m, out bool isNew)
        {
            return (Employee)m.SaveData(out isNew);
        }

        [Fact]
        public void AddReopenChangeAndDeleteAnEmployee()
        {
            Zone zone = new Zone { zone_code = 71, zoneName = "HR71" };
            new ZoneDAL().Create(zone);
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                ErrorProvider errors = Get<ErrorProvider>(m, "errorProvider");
                TextEdit pin = Get<TextEdit>(m, "txtEmpNumber");

                // An empty number is refused.
                Type(m, "txtEmpFirstName", "Ann");
                bool isNew;
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "shouldInput"), errors.GetError(pin));

                Type(m, "txtEmpNumber", "7101");
                Type(m, "txtEmpLastName", "Lee");
                Get<ComboBoxEdit>(m, "cmbEmpPrivilege").SelectedIndex = 0;
                Get<DateEdit>(m, "dateHireDate").DateTime = new DateTime(2026, 1, 5);
                CheckedComboBoxEdit zones = Get<CheckedComboBoxEdit>(m, "cmblTerminalZone");
                zones.Properties.Items.Single(i => ((Zone)i.Value).id == zone.id).CheckState = CheckState.Checked;
                Type(m, "txtEmpPhone", "555-0101");
                Type(m, "txtEmpEmail", "ann@example.com");
                Type(m, "txtEmpCity", "Porto");
                Employee saved = Save(m, out isNew);
                Assert.True(saved != null, Errors(m, errors));
                Assert.True(isNew);

                // Reopened from the database.
                Assert.True(m.LoadData(new Employee { id = saved.id }));
                Assert.Equal("7101", pin.Text);
                Assert.False(pin.Enabled);
                Assert.Equal("Lee", Get<TextEdit>(m, "txtEmpLastName").Text);
                Assert.Equal("Porto", Get<TextEdit>(m, "txtEmpCity").Text);
                Assert.Equal(new DateTime(2026, 1, 5), Get<DateEdit>(m, "dateHireDate").DateTime);
                Assert.Equal(zone.id, ((Zone)zones.Properties.Items.GetCheckedValues().Single()).id);
                Assert.NotNull(Get<ComboBoxEdit>(m, "cmbEmpDepartment").SelectedItem);

                Type(m, "txtEmpLastName", "Smith");
                Assert.NotNull(Save(m, out isNew));
                Assert.False(isNew);
                Employee stored = new EmployeeBLL().GetEmployeeByID(saved.id);
                Assert.Equal("Smith", stored.emp_Name.emp_lastname);
                Assert.Equal("555-0101", stored.emp_phone);
                Assert.Equal("7101", stored.emp_pin);

                // A new employee may not take the number of the one shown before.
                m.DeleteData(true);
                Type(m, "txtEmpNumber", "7101");
                Type(m, "txtEmpFirstName", "Bob");
                Get<ComboBoxEdit>(m, "cmbEmpPrivilege").SelectedIndex = 0;
                Get<DateEdit>(m, "dateHireDate").DateTime = new DateTime(2026, 1, 5);
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "codeRepeat"), errors.GetError(pin));

                // Delete: the window clears the record and the host removes it.
                m.LoadData(stored);
                m.DeleteData();
                Assert.Equal(ErrorCode.SAVESUCCEED, new EmployeeBLL().DeleteEmployee(stored));
                Assert.Null(new EmployeeBLL().GetEmployeeByID(saved.id));
                Assert.Equal(string.Empty, pin.Text);
            }
        }
    }
}
