/*
 * Drives the import and export wizards through their own controls and checks the rows or files
 * they produce. The constructor gives each test an empty temp folder holding a copy of
 * CustomField.xml and makes it the working directory, and Dispose restores the previous one.
 * Import tests write a source file with WriteFile, then run the wizard from the main window's menu
 * row through Import and look up what it stored through the BLL classes. Export tests build an
 * ExportWizard from an employee id or a punch list, answer its dialogs from timers, and parse the
 * written file with ReadBack. Press waits until a wizard button is enabled and selectable before
 * each click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.HR;
using BelviFen.DAL.System;
using BelviFen.Entities.HR;
using BelviFen.LorriNo;
using BelviFen.Tests.Data;
using BelviFen.Tests.UI;
using BelviFen.UI.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;
using Menu = BelviFen.Entities.System.Menu;

namespace BelviFen.Tests.ImportExport
{
    /// <summary>
    /// The import wizard, opened from the main window's menu rows, and the export wizard, handed
    /// the employees or punches the way a screen hands them; the files are read back.
    /// </summary>
    [Collection("Database")]
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// One folder shared by every test; the constructor deletes and recreates it, so no file
        /// from an earlier test is still there.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "belvifen-importexport");
        /// <summary>
        /// Captured before the constructor changes CurrentDirectory, so that Dispose can put it
        /// back.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;

        public ImportExportTests()
        {
            // Loads the seed rows, such as the menu rows Import looks up, only when the database
            // is still empty.
            SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            // Departments the import creates belong to the default company (other tests may have
            // filled sys_menu before the seed rows came in).
            if (new CompanyBLL().GetDefaultCompany() == null)
            {
                // Added only when GetDefaultCompany returns null, so repeated runs never create a
                // second company.
                new CompanyDAL().Create(new Company { cmp_code = "1", cmp_name = "Company" });
            }
            // The recursive delete must come first: File.Copy below has no overwrite flag and
            // would throw on a CustomField.xml left by the previous test.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // The wizards read and rewrite CustomField.xml in the working directory.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomField.xml"), Path.Combine(dir, "CustomField.xml"));
            // Changed only after the copy is in place. xUnit builds a new instance for each test,
            // so this runs before every test and Dispose undoes it afterwards.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>
        /// The index is what rgFileType is set to. The PINs embed it, so fileType 2 yields 521 and
        /// 522, and the three cases never collide.
        /// </summary>
        [Theory]
        [InlineData(1, "txt")]
        [InlineData(2, "csv")]
        [InlineData(0, "xlsx")]
        public void ImportEmployeesCreatesTheirDepartmentsAndPositions(int fileType, string ext)
        {
            // A header row and two employees that name the same department and position, which
            // only the import can create.
            string[][] rows =
            {
                new[] { "PIN", "First", "Last", "Department", "Position" },
                new[] { "5" + fileType + "1", "Ann", "Lee", "Dept " + ext, "Pos " + ext },
                new[] { "5" + fileType + "2", "Bob", "Kim", "Dept " + ext, "Pos " + ext },
            };
            string file = Path.Combine(dir, "employees." + ext);
            WriteFile(file, rows);

            Employee emp = null;
            // The callback runs on the still-open main window after the wizard has closed.
            string error = Import("Employees", fileType, file, main =>
            {
                emp = new EmployeeBLL().GetEmployeeByPin("5" + fileType + "2");
                // The Employees list, shown before the import, lists it once the wizard closes;
                // opened in the editor and left untouched, it counts as unchanged.
                BelviFen.Tests.HR.HrUi.Pick(main, emp.emp_pin + " ");
                // A false result from ChangedData means that loading the imported employee into
                // the editor registers no edit.
                Assert.False(((BelviFen.UI.HR.EmployeeModule)Ui.Field<Control>(main, "current")).ChangedData(out bool valid));
            });

            // Null means that no information box appeared on the wizard's final step.
            Assert.Null(error);
            Assert.Equal("Bob", emp.emp_Name.emp_firstname);
            Assert.Equal("Dept " + ext, emp.department.dept_name);
            Assert.Equal("Pos " + ext, emp.position.posi_name);
            // Looked up by name on its own, so the department must exist as a stored row and not
            // only on the employee.
            Assert.NotNull(new DepartmentBLL().GetDepartmentByName("Dept " + ext));
        }

        [Fact]
        public void ImportPastTheLicenceUserLimitIsRefused()
        {
            EmployeeBLL bll = new EmployeeBLL();
            List<Employee> fillers = new List<Employee>();
            // Adds filler employees until the count reaches limitUsers. If the database already
            // holds that many or more, none are added.
            for (int i = bll.GetEmployeeCount(); i < VelleRo.GalneLix.limitUsers; i++)
            {
                fillers.Add(DatabaseFixture.NewEmployee("F" + i));
            }
            // The fillers are deleted even when an assertion fails, so later tests do not start at
            // the limit.
            try
            {
                string file = Path.Combine(dir, "over.csv");
                WriteFile(file, new[] { new[] { "PIN", "First" }, new[] { "OVER1", "Eve" } });

                string error = Import("Employees", 2, file);

                // The expected text is the localized LicenseUsersLimit resource formatted with
                // 100. It is compared with the message of the box the wizard showed.
                Assert.Equal(string.Format(BelviFen.Language.Language.GetLanguageRes().GetString("LicenseUsersLimit", ""), 100), error);
                // The refused row must not have been stored at all.
                Assert.Null(bll.GetEmployeeByPin("OVER1"));
            }
            finally
            {
                fillers.ForEach(e => new EmployeeDAL().Delete(e));
            }
        }

        [Fact]
        public void ImportPunchesFromCsv()
        {
            // A random four-character suffix keeps the PIN unique across runs, because the punch
            // count below is checked per employee.
            Employee emp = DatabaseFixture.NewEmployee("P77" + Guid.NewGuid().ToString().Substring(0, 4));
            string file = Path.Combine(dir, "punches.csv");
            WriteFile(file, new[] { new[] { "PIN", "Time" }, new[] { emp.emp_pin, "2026-12-01 08:01:00" }, new[] { emp.emp_pin, "2026-12-01 17:02:00" } });

            string error = Import("Punches", 2, file);

            Assert.Null(error);
            // Sorted so that the check ignores the order in which the BLL returns the punches.
            List<DateTime> times = new PunchesBLL().GetPunchesByEmp(emp.id).Select(p => p.punch_time).OrderBy(t => t).ToList();
            Assert.Equal(new[] { new DateTime(2026, 12, 1, 8, 1, 0), new DateTime(2026, 12, 1, 17, 2, 0) }, times);
            // With the skip-line box emptied the header row is read too (no such pin), and the stored punches are not doubled.
            Assert.Null(Import("Punches", 2, file, skipLine: ""));
            // Still exactly the two punches from the first run.
            Assert.Equal(2, new PunchesBLL().GetPunchesByEmp(emp.id).Count);
        }

        [Theory]
        [InlineData("Employees", 1, "txt", "")]
        [InlineData("Employees", 2, "csv", "")]
        [InlineData("Employees", 0, "xls", "")]
        [InlineData("Employees", 0, "xlsx", "")]
        [InlineData("Employees", 0, "xlsx", "secret")]
        [InlineData("Employees", 3, "pdf", "")]
        [InlineData("Punches", 1, "txt", "")]
        [InlineData("Punches", 2, "csv", "")]
        [InlineData("Punches", 0, "xls", "")]
        [InlineData("Punches", 0, "xlsx", "")]
        [InlineData("Punches", 0, "xlsx", "secret")]
        [InlineData("Punches", 3, "pdf", "")]
        public void ExportWritesAFileThatReadsBack(string menuFlag, int fileType, string ext, string password)
        {
            // The PIN differs for each case. For example, "Employees", "xlsx" and "secret" give
            // "XExlsx6".
            Employee emp = DatabaseFixture.NewEmployee("X" + menuFlag.Substring(0, 1) + ext + password.Length);
            ExportWizard wizard;
            // Set before the wizard is built, as a screen would leave it. The flag is also written
            // into seen for the failure message.
            Menu.CurrentMenu = new Menu { MenuFlag = menuFlag };
            if (menuFlag == "Employees")
            {
                // Employees are handed over as an id string. Punches are handed over as the list
                // the BLL returns for a one-day range around the single punch.
                wizard = new ExportWizard(emp.id.ToString());
            }
            else
            {
                new PunchesBLL().CreatePunch(new BelviFen.Entities.Terminals.Punches { employee = emp, punch_time = new DateTime(2026, 12, 2, 9, 30, 0), punch_type = "0" });
                wizard = new ExportWizard(new PunchesBLL().GetEmployeesPunches(emp.id.ToString(), new DateTime(2026, 12, 2), new DateTime(2026, 12, 3)));
            }
            string file = Path.Combine(dir, "export." + ext);
            string done = null, seen = "";
            using (wizard)
            {
                // The callback runs while ShowDialog holds the wizard modal.
                Ui.WhileOpen<ExportWizard, DialogResult>(() => wizard.ShowDialog(), w =>
                {
                    // Load (which hides the department page for these menus) may come after the form shows.
                    Assert.True(Ui.WaitFor(() => !Ui.Field<WizardPage>(w, "wizardPage2").Visible, 5));
                    // The index follows the inline data: 0 for xls and xlsx, 1 for txt, 2 for csv,
                    // 3 for pdf.
                    Ui.Field<RadioGroup>(w, "rgFileType").SelectedIndex = fileType;
                    // The file button's save dialog (its filter asks whether Excel is installed), closed unused.
                    using (Timer close = new Timer { Interval = 100 })
                    {
                        // Closes every visible form other than the wizard, which here is the save
                        // dialog.
                        close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != w).ToList().ForEach(f => f.Close());
                        close.Start();
                        // OnClick is protected, so it is invoked by reflection to raise the
                        // button's click. The call blocks on the save dialog until the timer
                        // closes it, and the timer is disposed once the call returns.
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Field<Control>(w, "btnSelectFile"), new object[] { EventArgs.Empty });
                    }
                    // The path is typed in because the dialog was closed without a choice.
                    Ui.Field<TextEdit>(w, "edtSourceFile").Text = file;
                    Button next = Ui.Field<Button>(Ui.Field<WizardControl>(w, "wizardControl1"), "btnNext");
                    Press(next);
                    // Finish: the format's option dialog (open password) and then the message.
                    Timer timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // Only the Excel and PDF option dialogs are looked for. For txt and csv no
                        // such form is matched and the tick goes straight to the information box.
                        Form option = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is FormExportOptionXlsBase || f is FormExportOptionPdf));
                        if (option != null)
                        {
                            seen += option.GetType().Name + ";";
                            // An empty string leaves the file without an open password.
                            option.Controls.Find("txtBoxOpenPassword", true).Single().Text = password;
                            Ui.Click(option, "btnOK");
                        }
                        FrmInformation info = Application.OpenForms.OfType<FrmInformation>().FirstOrDefault(f => f.Visible);
                        if (info != null)
                        {
                            // Kept only for the failure message of the File.Exists check.
                            done = Ui.Text(info, "labMessage");
                            Ui.Click(info, "btnOK");
                        }
                    };
                    timer.Start();
                    // Records the page index and the menu flag, so a failed run shows where the
                    // wizard stood.
                    seen += Ui.Field<WizardControl>(w, "wizardControl1").SelectedPageIndex + " " + Menu.CurrentMenu.MenuFlag + ";";
                    // The timer is disposed even if Press fails, so it stops closing forms
                    // afterwards.
                    try { Press(next); }
                    finally { timer.Dispose(); }
                    // Closing the wizard if Finish left it open lets ShowDialog return.
                    if (w.Visible) w.Close();
                });
            }

            Assert.True(File.Exists(file), done + " / " + seen);
            // The employee's PIN must appear in the text read back from the file.
            Assert.Contains(emp.emp_pin, ReadBack(file, password));
        }

        /// <summary>
        /// Opens the import wizard from the main window's menu row, with Employees shown, and imports
        /// the file; then runs after on the window. Returns the error shown, if any.
        /// </summary>
        private string Import(string menuFlag, int fileType, string file, Action<MainForm> after = null, string skipLine = null)
        {
            string error = null;
            using (MainForm main = new MainForm())
            {
                // The Employees screen is opened first so that the after callback can pick the
                // imported employee from its list.
                BelviFen.Tests.HR.HrUi.OpenEmployees(main);
                // Takes the first menu row that has the given flag and whose type is the import
                // wizard. First throws if the seed holds no such row.
                Menu menu = new MenuDAL().FindAll().First(m => m.MenuFlag == menuFlag && m.type.StartsWith("BelviFen.LorriNo.ImportWizard"));
                Ui.WhileOpen<ImportWizard, Control>(() => main.OpenModule(menu), w =>
                {
                    // Waits up to five seconds for the wizard to fill importFields before its
                    // controls are set.
                    Assert.True(Ui.WaitFor(() => Ui.Field<List<ImportFields>>(w, "importFields").Count > 0, 5));
                    Ui.Field<RadioGroup>(w, "rgFileType").SelectedIndex = fileType;
                    Ui.Field<TextEdit>(w, "edtSourceFile").Text = file;
                    Button next = Ui.Field<Button>(Ui.Field<WizardControl>(w, "ImportWizardControl"), "btnNext");
                    // Moves from the file page to the mapping page, where the checks below look.
                    Press(next);
                    // The file's frame shows no caption, and the mapping grid's columns read the wizard's texts.
                    Assert.Equal("", Ui.Field<GroupControl>(w, "groupControl2").Text);
                    DataGridView mapping = Ui.Field<Control>(w, "gridControl2").Controls.OfType<DataGridView>().Single();
                    Assert.Equal(new[] { "FieldName", "ExcelCol" }.Select(k => BelviFen.Language.Language.GetLanguageRes().GetString(k)), mapping.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    Ui.Field<Button>(w, "btnAutoFill").PerformClick();
                    // Null keeps the wizard's own skip-line value, while an empty string clears
                    // it.
                    if (skipLine != null) Ui.Field<TextEdit>(w, "edtSkipLine").Text = skipLine;
                    // The final Next imports. If an information box shows, its message is kept as
                    // the error and the box is dismissed.
                    Ui.WhileOpen<FrmInformation, bool>(() => { Press(next); return true; },
                        f => { error = Ui.Text(f, "labMessage"); Ui.Click(f, "btnOK"); });
                    if (w.Visible) w.Close();
                });
                // Runs after the wizard has closed but before the main window is disposed.
                after?.Invoke(main);
            }
            return error;
        }

        /// <summary>Clicks a wizard button once the form is shown and the button enabled.</summary>
        private static void Press(Button button)
        {
            // The assertion fails with the button's caption if the button is not enabled and
            // selectable within five seconds.
            Assert.True(Ui.WaitFor(() => button.Enabled && button.CanSelect, 5), button.Text + " not enabled");
            button.PerformClick();
        }

        private static void WriteFile(string file, string[][] rows)
        {
            // .xlsx files are built with NPOI on a sheet named Sheet1, with every cell written as
            // a string.
            if (file.EndsWith(".xlsx"))
            {
                var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
                var sheet = book.CreateSheet("Sheet1");
                for (int r = 0; r < rows.Length; r++)
                {
                    var row = sheet.CreateRow(r);
                    for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
                }
                using (var fs = File.Create(file)) book.Write(fs);
                return;
            }
            // Tab-separated for .txt and comma-separated for anything else. Values are joined
            // without quoting.
            string sep = file.EndsWith(".txt") ? "\t" : ",";
            File.WriteAllLines(file, rows.Select(r => string.Join(sep, r)));
        }

        private static string ReadBack(string file, string password)
        {
            if (file.EndsWith(".txt") || file.EndsWith(".csv"))
            {
                return File.ReadAllText(file);
            }
            if (file.EndsWith(".pdf"))
            {
                // Decoded as ASCII only to check the %PDF header, then returned whole for the PIN
                // search.
                string text = Encoding.ASCII.GetString(File.ReadAllBytes(file));
                Assert.StartsWith("%PDF", text);
                return text;
            }
            // The Excel formats are read with ExcelDataReader, and every cell of every row is
            // appended with a '|' after it.
            StringBuilder cells = new StringBuilder();
            using (FileStream fs = File.OpenRead(file))
            using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(fs, new ExcelDataReader.ExcelReaderConfiguration { Password = password == "" ? null : password }))
            {
                while (reader.Read())
                {
                    for (int i = 0; i < reader.FieldCount; i++) cells.Append(reader.GetValue(i)).Append('|');
                }
            }
            // For a protected file, opening it again without the password must throw, which shows
            // the password was really applied.
            if (password != "")
            {
                using (FileStream fs = File.OpenRead(file))
                {
                    Assert.ThrowsAny<Exception>(() => ExcelDataReader.ExcelReaderFactory.CreateReader(fs).Read());
                }
            }
            return cells.ToString();
        }
    }
}
