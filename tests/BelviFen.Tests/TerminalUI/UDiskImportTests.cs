/*
 * Builds a U-disk folder by hand and runs the main window's import screen over it: a user file
 * with two records and a fingerprint template file. The Real Time dashboard is opened first, so
 * the test can check that it learns the new employees. An employee whose second pin is not a
 * number is stored beforehand, and the import must get past it. Afterwards the database must hold
 * both employees and one template for the first, with the number and data from the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.UI.Terminal.UDisk_Manager;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using static BelviFen.Tests.TerminalUI.TerminalUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The U-disk import from the main window's ImportExport row, with files made for the test.</summary>
    [Collection("Database")]
    public class UDiskImportTests
    {
        static byte[] Ascii(string s, int size)
        {
            // Fixed-width field padded with zero bytes; a string longer than size makes CopyTo
            // throw.
            var b = new byte[size];
            Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
            return b;
        }

        [Fact]
        public void UserAndTemplateFilesBecomeEmployeesAndTemplates()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tui-udisk");
            Directory.CreateDirectory(folder);
            // A TFT terminal's user file (72-byte records) and a fingerprint 10 template file.
            using (FileStream users = File.Create(Path.Combine(folder, "1_user.dat")))
            {
                foreach (var u in new[] { new { Pin = 9101, Code = "TU91", Name = "Tu.One" }, new { Pin = 9102, Code = "TU92", Name = "Tu.Two" } })
                {
                    // The code goes into PIN2, and that is what the import stores as the employee
                    // pin, as the later lookups of TU91 and TU92 show.
                    byte[] record = Raw.RawSerialize(new SSR_User { PIN = (ushort)u.Pin, Name = Ascii(u.Name, 24), PIN2 = Ascii(u.Code, 24), Group = 1 });
                    users.Write(record, 0, record.Length);
                }
            }
            byte[] body = Enumerable.Range(1, 10).Select(i => (byte)i).ToArray();
            // Two header bytes, pin 9101 in the machine's byte order, two more bytes and the
            // ten-byte body; the assertions expect the 6 to become the template number and the
            // body its data.
            byte[] template = new byte[] { 16, 0 }.Concat(BitConverter.GetBytes((ushort)9101)).Concat(new byte[] { 6, 1 }).Concat(body).ToArray();
            File.WriteAllBytes(Path.Combine(folder, "1_template.fp10"), template);
            // A stored employee whose second pin is not a number.
            new BelviFen.DAL.HR.EmployeeDAL().Create(new Employee { emp_pin = "TU90", emp_pin2 = "TU90", emp_Name = new EmployeeName { emp_firstname = "Tu", emp_lastname = "Zero" } });

            using (MainForm main = new MainForm())
            {
                Seed();
                main.Show();
                // Real Time, shown before, learns the imported employees.
                var dashboard = main.OpenModule(new MenuDAL().FindAll().Single(r => r.MenuFlag == "RealTime"));
                var m = (ImportEmployeeModule)main.OpenModule(new MenuDAL().FindAll().Single(r => r.MenuFlag == "ImportExport" && r.type.Contains("ImportEmployeeModule")));
                // Refresh finds no removable drive here: no files.
                GridView files = Get<GridView>(m, "gvDiskFile");
                Click(m, "btnRefresh");
                Assert.Equal(0, files.RowCount);
                // What the screen's Refresh/ImportLocale answer does with the chosen folder.
                m.LoadDiskFiles(folder);
                // The folder's files show as a single row.
                Assert.Equal(1, files.RowCount);
                files.SelectRow(0);
                Press(m, "btnImportEmployee");
                // Pumps pending window messages before the dashboard's employee list is read.
                System.Windows.Forms.Application.DoEvents();
                Assert.Contains(Get<System.Collections.Generic.List<Employee>>(dashboard, "employeeList"), e => e.emp_pin == "TU91");
            }

            Employee one = new EmployeeBLL().GetEmployeeByPin("TU91");
            Assert.NotNull(one);
            Assert.NotNull(new EmployeeBLL().GetEmployeeByPin("TU92"));
            BioTemplate fp = Assert.Single(new BioTemplateBLL().GetEmployeeTemplate(one.id));
            Assert.Equal(6, fp.template_no);
            Assert.Equal(Convert.ToBase64String(body), fp.template_data);
        }
    }
}
