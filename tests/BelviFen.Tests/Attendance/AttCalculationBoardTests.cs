/*
 * Drives the attendance board through the main window, as a user would, against the shared test
 * database. It seeds a department with two employees, only one of whom has punched, opens the
 * AttCalculation module and reads its private per-department counts. It then exports twice through
 * the ExportWizard, as .csv and as .pdf with the phone field unticked, opens a print preview, and
 * checks both files. Last, it adds a punch for the second employee and reopens the module to see
 * the count of arrivals rise. The Ui helpers reach private fields by name and handle forms that a
 * click opens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.DAL.HR;
using BelviFen.DAL.System;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Entities.Terminals;
using BelviFen.LorriNo;
using BelviFen.Tests.UI;
using BelviFen.UI.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraWizard;
using Xunit;

namespace BelviFen.Tests.Attendance
{
    /// <summary>The "who is in today" board, opened from the main window's AttCalculation row, exported as
    /// .csv and .pdf without the phone, and opened again after a punch.</summary>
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
                var e = new Employee { emp_pin = pin, emp_Name = new EmployeeName { emp_firstname = "Board", emp_lastname = pin }, emp_active = 1, emp_operationmode = 0, emp_phone = "5550123", department = dept };
                new EmployeeDAL().Create(e);
                // The ?? operator keeps the first employee created (39101). Only that employee is
                // given a punch, so the board should show Quantity 2, Come 1 and Absent 1.
                came = came ?? e;
            }
            // The time is kept so the .csv can later be searched for it, formatted as MM/dd/yyyy
            // HH:mm.
            DateTime punched = DateTime.Now.AddSeconds(-30);
            new PunchesDAL().Create(new Punches { employee = came, punch_time = punched, punch_type = "0", workstate = 0, verifycode = "1" });
            // Both exports go to the temp folder under one base name, which gives board391.csv and
            // board391.pdf.
            string file = Path.Combine(Path.GetTempPath(), "board391.csv"), pdf = Path.ChangeExtension(file, ".pdf");

            using (MainForm main = new MainForm())
            {
                main.Show();
                var board = (AttCalculation)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == "AttCalculation"));
                Button export = Ui.Field<Button>(board, "btnExport"), print = Ui.Field<Button>(board, "btnPrint");
                // An enabled export button is taken as the sign that the board has finished
                // loading its counts.
                Assert.True(Ui.WaitFor(() => export.Enabled, 30));
                var entity = Ui.Field<Dictionary<string, AttCalculationTemplateEntity>>(board, "deptAndAttCalculateList")[dept.id.ToString()];
                Assert.Equal(2, entity.Quantity);
                Assert.Equal(1, entity.Come);
                Assert.Equal(1, entity.Absent);

                bool printed = false;
                int offered = 0;
                // Exported as .csv, then as .pdf (which goes through the wizard's grid).
                foreach (var to in new[] { Tuple.Create(2, file), Tuple.Create(3, pdf) })
                Ui.WhileOpen<ExportWizard, bool>(() => { export.PerformClick(); return true; }, w =>
                {
                    // The wizard fills its field list itself, so the test waits for items to
                    // appear before it touches them.
                    var fields = Ui.Field<CheckedListBoxControl>(w, "checkedListBoxControl2");
                    Assert.True(Ui.WaitFor(() => fields.Items.Count > 0, 5));
                    // The file-type index comes from the loop's tuple: 2 is paired with the .csv
                    // path and 3 with the .pdf path.
                    Ui.Field<RadioGroup>(w, "rgFileType").SelectedIndex = to.Item1;
                    Ui.Field<TextEdit>(w, "edtSourceFile").Text = to.Item2;
                    Button next = Ui.Field<Button>(Ui.Field<WizardControl>(w, "wizardControl1"), "btnNext");
                    // Two Next clicks move the wizard on to the field page before any field is
                    // unticked.
                    next.PerformClick();
                    next.PerformClick();
                    fields.Items.Single(i => ((ComboxData)i.Value).Value == "emp_phone").CheckState = CheckState.Unchecked;
                    // The ticked fields are counted after the phone is unticked, so the count
                    // matches the columns the export should write.
                    offered = fields.Items.Count(i => i.CheckState == CheckState.Checked);
                    // The nested waits confirm each form that the final Next click may raise: the
                    // inner one the FrmInformation notice, the outer one the PDF options form,
                    // each closed with btnOK.
                    Ui.WhileOpen<FormExportOptionPdf, bool>(() => Ui.WhileOpen<FrmInformation, bool>(() => { next.PerformClick(); return true; }, f => Ui.Click(f, "btnOK")), f => Ui.Click(f, "btnOK"));
                    // The wizard is closed if it is still open, so the next pass of the loop opens
                    // a fresh one.
                    if (w.Visible) w.Close();
                });
                // Seeing the preview form is all that marks the print as done; the form is closed
                // straight away.
                Ui.WhileOpen<PrintPreviewFormEx, bool>(() => { print.PerformClick(); return true; }, f => { printed = true; f.Close(); });
                string csv = File.ReadAllText(file);
                // The invariant culture fixes the separators, so the expected text does not depend
                // on the machine's culture settings.
                Assert.Contains(punched.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), csv);
                Assert.DoesNotContain("5550123", csv);
                // Each field ticked in the list is a column of the file.
                Assert.Equal(offered, csv.Split('\n')[0].Split(',').Length);
                // The .pdf heads its columns with their captions and takes no title from the grid's name.
                string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
                // The PDF bytes are read as ASCII, so a caption written as a parenthesised PDF
                // string can be matched as plain text.
                Assert.Contains("(" + BelviFen.Language.Language.GetLanguageRes().GetString("Employee_Department") + ")", text);
                Assert.DoesNotContain("(gv1)", text);
                Assert.True(printed);

                // A punch made since: the board shown again counts it.
                new PunchesDAL().Create(new Punches { employee = new EmployeeBLL().GetEmployeeByPin("39102"), punch_time = DateTime.Now.AddSeconds(-5), punch_type = "0", workstate = 0, verifycode = "1" });
                // Opening the module again makes it read the punches afresh, so 39102's new punch
                // raises Come from 1 to 2.
                board = (AttCalculation)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == "AttCalculation"));
                Assert.True(Ui.WaitFor(() => Ui.Field<Button>(board, "btnExport").Enabled, 30));
                Assert.Equal(2, Ui.Field<Dictionary<string, AttCalculationTemplateEntity>>(board, "deptAndAttCalculateList")[dept.id.ToString()].Come);
            }
        }
    }
}
