using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.DAL.HR;
using BelviFen.DAL.System;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.LorriNo;
using BelviFen.Tests.UI;
using DevExpress.XtraPrinting.Preview;
using Xunit;

namespace BelviFen.Tests.Attendance
{
    /// <summary>The "who is in today" board, opened from the main window's AttCalculation row.</summary>
    [Collection("Database")]
    public class AttCalculationBoardTests
    {
        [Fact]
        public void BoardCountsWhoCameAndWhoIsAbsentThenExportsAndPrints()
        {
            SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            var dept = new Department { dept_code = 391, dept_name = "Board391", company = new CompanyBLL().GetDefaultCompany() };
            new DepartmentDAL().Create(dept);
            Employee came = null;
            foreach (string pin in new[] { "39101", "39102" })
            {
                var e = new Employee { emp_pin = pin, emp_Name = new EmployeeName { emp_firstname = "Board", emp_lastname = pin }, emp_active = 1, emp_operationmode = 0, department = dept };
                new EmployeeDAL().Create(e);
                came = came ?? e;
            }
            new PunchesDAL().Create(new Punches { employee = came, punch_time = DateTime.Now.AddSeconds(-30), punch_type = "0", workstate = 0, verifycode = "1" });

            using (MainForm main = new MainForm())
            {
                main.Show();
                var board = (AttCalculation)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == "AttCalculation"));
                Button export = Ui.Field<Button>(board, "btnExport"), print = Ui.Field<Button>(board, "btnPrint");
                Assert.True(Ui.WaitFor(() => export.Enabled, 30));
                var entity = Ui.Field<Dictionary<string, AttCalculationTemplateEntity>>(board, "deptAndAttCalculateList")[dept.id.ToString()];
                Assert.Equal(2, entity.Quantity);
                Assert.Equal(1, entity.Come);
                Assert.Equal(1, entity.Absent);

                bool exported = false, printed = false;
                Ui.WhileOpen<ExportWizard, bool>(() => { export.PerformClick(); return true; }, w => { exported = true; w.Close(); });
                Ui.WhileOpen<PrintPreviewFormEx, bool>(() => { print.PerformClick(); return true; }, f => { printed = true; f.Close(); });
                Assert.True(exported);
                Assert.True(printed);
            }
        }
    }
}
