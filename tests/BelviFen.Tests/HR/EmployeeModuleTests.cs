/*
 * Drives the employee editor through the main window the way a user would, against the test
 * database shared by the "Database" collection, so these tests run one after another on the same
 * rows. Each test creates its own zones, departments, terminals and employees with their own codes
 * and pins, because rows from earlier tests in the run stay in the database. The editor is opened
 * with OpenEmployees. The test then sets fields, presses toolbar actions, picks or checks list
 * rows, and answers modal dialogs through the HrUi helpers, which reach private fields and
 * protected handlers by reflection. Each outcome is checked both on screen and by reading the
 * stored rows back through the BLL classes. The terminal and fingerprint tests register a
 * StandaloneTerminal and a FingerSensor in this process and feed them finger presses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.DAL.System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.SDKFactory;
using BelviFen.UI.Base;
using BelviFen.UI.HR;
using TerminalDevice;
using DevExpress.XtraEditors;
using Xunit;
using static BelviFen.Tests.HR.HrUi;

namespace BelviFen.Tests.HR
{
    /// <summary>The employee editor as the main window's Employees row opens it.</summary>
    [Collection("Database")]
    public class EmployeeModuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. The seed rows
        /// it loads supply the default department and staff position that NewEmployee and the
        /// editor use.
        /// </summary>
        public EmployeeModuleTests()
        {
            Seed();
        }

        /// <summary>
        /// Finds the control by its field name through Get, which also searches base classes, and
        /// sets Text directly. No key events are raised, so only handlers of the text change see
        /// the edit.
        /// </summary>
        private static void Type(EmployeeModule m, string name, string text)
        {
            Get<Control>(m, name).Text = text;
        }

        /// <summary>
        /// For controls that are not fields of the module, such as the bank name box found by name
        /// inside the pay details module.
        /// </summary>
        private static void Type(Control c, string text)
        {
            c.Text = text;
        }

        /// <summary>
        /// Calls the editor's SaveData rather than the toolbar action. A refused save comes back as
        /// null, as the first test checks, and isNew tells an insert from an update of a shown
        /// record.
        /// </summary>
        private static Employee Save(EmployeeModule m, out bool isNew)
        {
            return (Employee)m.SaveData(out isNew);
        }

        /// <summary>
        /// Stores an employee through EmployeeBLL with the fields the editor insists on: privilege,
        /// hire date, default department and default staff position. The last name is the pin, so
        /// list lines stay distinct. The Assert makes a refused insert fail here instead of in a
        /// later step. The returned object is the one later tests read e.id from.
        /// </summary>
        private static Employee NewEmployee(string pin, Zone zone = null)
        {
            var e = new Employee
            {
                emp_pin = pin, emp_Name = new EmployeeName { emp_firstname = "Emp", emp_lastname = pin }, emp_active = 1, emp_privilege = "0",
                emp_hiredate = new DateTime(2026, 1, 5), department = new DepartmentBLL().GetDefaultDepartment(), position = new PositionBLL().GetDefaultStaff(),
                zoneList = zone == null ? new List<Zone>() : new List<Zone> { zone }
            };
            Assert.Equal(ErrorCode.SAVESUCCEED, new EmployeeBLL().CreateEmployee(e, false));
            return e;
        }

        /// <summary>A zone with a terminal stand-in at 127.0.0.1 (category 1, TCP/IP) that knows the employee's pin.</summary>
        private static BelviFen.Entities.Terminals.Terminal NewTerminal(int code, string pin, out StandaloneTerminal device, out Zone zone, bool panelFirst = false)
        {
            // The code is reused as the suffix of the zone name, terminal name and serial number,
            // which keeps each test's devices apart from the others'.
            zone = new Zone { zone_code = code, zoneName = "HR" + code };
            new ZoneDAL().Create(zone);
            // Only the test that clears fingerprints and passwords sets this. It checks that the
            // zone's work still reaches the terminal when a panel of category 2 shares the zone.
            if (panelFirst)
            {
                // An access panel (category 2) in the same zone, listed before the terminal.
                new TerminalDAL().Create(new BelviFen.Entities.Terminals.Terminal
                {
                    terminal_name = "Panel" + code, terminal_sns = "PNSN" + code, terminal_tcpip = "127.0.0.1", terminal_port = 4370,
                    terminal_category = 2, connection_model = 0, terminal_status = 1, terminal_connectpwd = "", zoneList = new List<Zone> { zone }
                });
            }
            // The device is added under the same serial, "HRSN" plus the code, that the terminal
            // row below carries. It already holds a user with the employee's pin and password
            // "123", which the clearing test later expects to be emptied.
            device = StandaloneTerminal.Add("127.0.0.1", "HRSN" + code);
            device.SetUser(new UserRecord { Pin = pin, Name = "Emp." + pin, Password = "123" });
            var t = new BelviFen.Entities.Terminals.Terminal
            {
                terminal_name = "HR" + code, terminal_sns = "HRSN" + code, terminal_tcpip = "127.0.0.1", terminal_port = 4370,
                terminal_category = 1, connection_model = 0, terminal_status = 1, terminal_connectpwd = "", zoneList = new List<Zone> { zone }
            };
            new TerminalDAL().Create(t);
            return t;
        }

        /// <summary>
        /// Reads the stored templates back from the database and keeps only those of type
        /// BioType.FP. Assertions therefore see what was saved, not what the screen shows.
        /// </summary>
        private static List<BioTemplate> Fingerprints(Employee e)
        {
            return new BioTemplateBLL().GetEmployeeTemplate(e.id).FindAll(t => t.bio_type == (int)BioType.FP);
        }

        /// <summary>
        /// One employee goes through the full cycle. The first two saves are refused, the third is
        /// made from the toolbar, and the record is reopened from the list and edited with pay
        /// details. A duplicate pin is then refused and cancelled, and the record is deleted after
        /// confirmation.
        /// </summary>
        [Fact]
        public void AddReopenChangeAndDeleteAnEmployee()
        {
            // Created before the main window is built, so the editor's zone box can offer it.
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
                // Only the first name is set, so the save is refused. The number box is marked
                // with the editor's own shouldInput text, read by reflection, so the check follows
                // whatever text the editor uses.
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "shouldInput"), errors.GetError(pin));

                Type(m, "txtEmpNumber", "7101");
                Type(m, "txtEmpLastName", "Lee");
                Get<ComboBoxEdit>(m, "cmbEmpPrivilege").SelectedIndex = 0;
                // No hire date is refused; the user's tick in the box (a mouse press there) takes the date shown.
                DateEdit hire = Get<DateEdit>(m, "dateHireDate");
                // Number, names and privilege are now set, so the missing hire date alone causes
                // this refusal.
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "shouldInput"), errors.GetError(hire));
                // The hire date editor is expected to hold a DateTimePicker as its first child
                // control. Setting its Value alone does not tick it.
                DateTimePicker picker = (DateTimePicker)hire.Controls[0];
                picker.Value = new DateTime(2026, 1, 5);
                // OnMouseDown is protected on Control, hence the reflection. The left press at x 8
                // and half the height stands for the tick described above, and no real mouse
                // message is sent.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 8, picker.Height / 2, 0) });
                CheckedComboBoxEdit zones = Get<CheckedComboBoxEdit>(m, "cmblTerminalZone");
                // Items hold Zone objects, so the zone is matched by id. Single throws if the zone
                // is absent or listed twice.
                zones.Properties.Items.Single(i => ((Zone)i.Value).id == zone.id).CheckState = CheckState.Checked;
                Type(m, "txtEmpPhone", "555-0101");
                Type(m, "txtEmpEmail", "ann@example.com");
                Type(m, "txtEmpCity", "Porto");
                // Act throws if the Save button is hidden. If nothing was stored, Errors lists
                // every field the editor marked, so the failure message says why.
                Act(main, "btnSave");
                Employee saved = new EmployeeBLL().GetEmployeeByPin("7101");
                Assert.True(saved != null, Errors(m, errors));

                // Reopened from the window's list.
                Act(main, "btnNew");
                // After New, picking the list line loads the saved record. The disabled number box
                // shows that an existing employee's pin cannot be edited.
                Pick(main, "7101");
                Assert.Equal("7101", pin.Text);
                Assert.False(pin.Enabled);
                Assert.Equal("Lee", Get<TextEdit>(m, "txtEmpLastName").Text);
                Assert.Equal("Porto", Get<TextEdit>(m, "txtEmpCity").Text);
                Assert.Equal(new DateTime(2026, 1, 5), Get<DateEdit>(m, "dateHireDate").DateTime);
                // GetCheckedValues().Single() requires exactly the one zone ticked before the
                // save, no more.
                Assert.Equal(zone.id, ((Zone)zones.Properties.Items.GetCheckedValues().Single()).id);
                Assert.NotNull(Get<ComboBoxEdit>(m, "cmbEmpDepartment").SelectedItem);

                Type(m, "txtEmpLastName", "Smith");
                var tabs = Get<DevExpress.XtraTab.XtraTabControl>(m, "tabEmployee");
                // The pay details page is selected as a user would do it. Its bank box is then
                // looked up among the direct children of payDetailModule1 only, since
                // searchAllChildren is false.
                tabs.SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(m, "tabPayDetails");
                Type(Get<Control>(m, "payDetailModule1").Controls.Find("txtBankName", false).Single(), "Bank71");
                // Saving the shown record is an update, so isNew is false. The stored pin must
                // still be 7101 even though the box is disabled.
                Assert.NotNull(Save(m, out isNew));
                Assert.False(isNew);
                Employee stored = new EmployeeBLL().GetEmployeeByID(saved.id);
                Assert.Equal("Smith", stored.emp_Name.emp_lastname);
                Assert.Equal("555-0101", stored.emp_phone);
                Assert.Equal("7101", stored.emp_pin);
                // Single() also checks that the save left exactly one pay detail row for the
                // employee.
                Assert.Equal("Bank71", new BelviFen.BLL.Payroll.PayDetailBLL().GetPayDetailByEmp(saved.id).Single().bank_name);
                // Returns to the general page so the later steps act on the fields shown there.
                tabs.SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(m, "tabGeneral");

                // A new employee may not take the number of the one shown before; cancel shows that one again.
                Act(main, "btnNew");
                // New empties the form. The number box is enabled again and the hire date has no
                // value.
                Assert.True(pin.Enabled);
                Assert.Null(hire.EditValue);
                // The unticked box shows today, not the date shown before, and the user's tick takes it.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 8, picker.Height / 2, 0) });
                // The same reflective press now ticks today's date.
                Assert.Equal(DateTime.Today, hire.EditValue);
                Type(m, "txtEmpNumber", "7101");
                Type(m, "txtEmpFirstName", "Bob");
                Get<ComboBoxEdit>(m, "cmbEmpPrivilege").SelectedIndex = 0;
                // Here the date is set through DateTime directly, without the tick press.
                Get<DateEdit>(m, "dateHireDate").DateTime = new DateTime(2026, 1, 5);
                // The pin is already used by the saved employee, so the number box is marked with
                // the editor's codeRepeat text.
                Assert.Null(Save(m, out isNew));
                Assert.Equal(Get<string>(m, "codeRepeat"), errors.GetError(pin));
                // Cancel drops the unsaved new record and shows the employee shown before, whose
                // last name is now Smith.
                Act(main, "btnCancel");
                Assert.Equal("Smith", Get<TextEdit>(m, "txtEmpLastName").Text);

                // Deleted from the window once confirmed: the editor clears and the list drops it.
                Pick(main, "7101");
                // Answering needs a result type, so the delete is wrapped in a lambda returning 0.
                // Meanwhile the timer presses Yes on the confirmation.
                Answering(() => { Act(main, "btnDelete"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                Assert.Null(new EmployeeBLL().GetEmployeeByID(saved.id));
                Assert.Equal(string.Empty, pin.Text);
                Assert.DoesNotContain(Get<ListView>(main, "listRecords").Items.Cast<ListViewItem>(), i => i.Text.StartsWith("7101 "));
                // After the delete the cleared editor reports no unsaved change, so leaving it
                // would not ask to save. The valid output is not checked.
                Assert.False(m.ChangedData(out bool valid));
            }
        }
    
        /// <summary>
        /// The employee is stored with pin "A7801" and first name "Gina;Semi". One pick is enough
        /// to show the number as 7801 and to store the name as GinaSemi. The editor must still
        /// count no unsaved change afterwards.
        /// </summary>
        [Fact]
        public void AnEmployeeWhosePinAndNameAreCorrectedOpensAtTheFirstPick()
        {
            Zone zone = new Zone { zone_code = 78, zoneName = "HR78" };
            new ZoneDAL().Create(zone);
            Employee e = NewEmployee("A7801", zone);
            e.emp_Name.emp_firstname = "Gina;Semi";
            new EmployeeBLL().UpdateEmployee(e, false);
            // One stored template of bio_type 1, which the editor's fingerprint count label is
            // expected to show as 1.
            new BioTemplateBLL().CreateNewTemplate(new BioTemplate { employee = e, template_no = 2, bio_type = 1, template_data = "T2", version = "10.0", valid_flag = 1 }, false);
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                Pick(main, "A7801");
                Assert.Equal("7801", Get<TextEdit>(m, "txtEmpNumber").Text);
                // Read from the database, so the corrected name was saved, not only displayed.
                Assert.Equal("GinaSemi", new EmployeeBLL().GetEmployeeByID(e.id).emp_Name.emp_firstname);
                Assert.Equal(zone.id, ((Zone)Get<CheckedComboBoxEdit>(m, "cmblTerminalZone").Properties.Items.GetCheckedValues().Single()).id);
                Assert.Equal("1", Get<LabelControl>(m, "valFPNum").Text);
                Assert.False(m.ChangedData(out bool valid));
            }
        }

        [Fact]
        public void BatchUpdateMovesTheSelectedEmployees()
        {
            // Department code 72 is used only by this test, so the move can be told apart from the
            // default department.
            var sales = new Department { dept_code = 72, dept_name = "Sales72", company = new CompanyBLL().GetDefaultCompany() };
            new BelviFen.DAL.HR.DepartmentDAL().Create(sales);
            Employee a = NewEmployee("7201"), b = NewEmployee("7202");
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                // Check sets Checked on every list line, so only these two remain checked.
                Check(main, "7201", "7202");
                // Inside the dialog, the department box is matched by id among its Department
                // items. FindIndex gives -1 if the department is absent, and the test then fails
                // further on.
                Answering(() => { Act(main, "btnBatchUpdate"); return 0; },
                    On<FrmBatchUpdateEmpInfo>(f =>
                    {
                        Get<CheckEdit>(f, "chkDepartment").Checked = true;
                        ComboBoxEdit depts = Get<ComboBoxEdit>(f, "cmbDepartment");
                        depts.SelectedIndex = depts.Properties.Items.Cast<Department>().ToList().FindIndex(d => d.id == sales.id);
                        Press(f, "btnOK");
                    }));
                // The record shown (the first checked one) is loaded again.
                Assert.Equal(sales.id, ((Department)Get<ComboBoxEdit>(m, "cmbEmpDepartment").SelectedItem).id);
                // A change saved on Yes as another record is picked shows in the list, and that record stays picked.
                Type(m, "txtEmpLastName", "Renamed");
                // Picking another line while the editor holds an unsaved change raises FrmConfirm.
                // Yes saves the change and the pick goes on to 7202.
                Answering(() => { Pick(main, "7202"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                ListView list = Get<ListView>(main, "listRecords");
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text.StartsWith("7201 ") && i.Text.Contains("Renamed"));
                Assert.StartsWith("7202 ", list.SelectedItems[0].Text);
                Assert.Equal("7202", Get<TextEdit>(m, "txtEmpNumber").Text);
            }
            // Read back after the window is disposed, so both employees' stored department is
            // checked, not only the one shown.
            Assert.Equal(sales.id, new EmployeeBLL().GetEmployeeByID(a.id).department.id);
            Assert.Equal(sales.id, new EmployeeBLL().GetEmployeeByID(b.id).department.id);
        }

        [Fact]
        public void FingerprintsAndPasswordAreClearedOnTheZonesTerminals()
        {
            StandaloneTerminal device;
            Zone zone;
            // panelFirst is true, so a category 2 panel sits in the same zone ahead of the
            // terminal.
            BelviFen.Entities.Terminals.Terminal terminal = NewTerminal(73, "7301", out device, out zone, true);
            Employee e = NewEmployee("7301", zone);
            // The same finger 0 is placed on the device and in the database, so clearing must
            // remove it from both.
            device.SetTemplate(new TemplateRecord { Pin = "7301", BioType = 1, No = 0, Data = "T0" });
            new BioTemplateBLL().CreateNewTemplate(new BioTemplate { employee = e, template_no = 0, bio_type = 1, template_data = "T0", version = "10.0", valid_flag = 1 }, false);
            // The notification popup is a shared instance outside the main window. The background
            // work writes its lines to listView1, so a growing line count signals that the work
            // has finished.
            FormPopupNotify popup = FormPopupNotify.Instance();
            ListView log = Get<ListView>(popup, "listView1");
            using (MainForm main = new MainForm())
            {
                // A row without the shell's actions shown first hides them all; Employees shows its own again.
                main.Show();
                // The menu row is matched by MenuFlag. Single throws if the seed rows lack it.
                main.OpenModule(new MenuDAL().FindAll().Single(r => r.MenuFlag == "PayrollSettings"));
                OpenEmployees(main);
                Check(main, "7301");
                // The button name is "btn" plus the enum value's name. Act throws if the button is
                // hidden, which is how this checks that the Employees actions came back.
                Act(main, "btn" + OperateType.DeleteFingerprint);
                // WaitFor polls for up to 10 seconds by default. Both a log line and the templates
                // gone from the device are required, because either one alone could appear first.
                Assert.True(WaitFor(() => log.Items.Count > 0 && !device.Templates.Any(t => t.Pin == "7301")));
                Assert.Empty(Fingerprints(e));

                // The count is taken here so the next wait looks for a new line, not the one the
                // fingerprint work left.
                int lines = log.Items.Count;
                Act(main, "btn" + OperateType.ClearPassword);
                Assert.True(WaitFor(() => log.Items.Count > lines));
                Assert.Equal(string.Empty, device.FindUser("7301").Password);
                // The terminal's connection is closed once the work is done.
                Assert.False(GetSDK.CreatSDK(terminal).IsConnected);
            }
            // The popup outlives the main window, so it is closed separately to leave nothing open
            // for later tests.
            popup.Close();
        }

        [Fact]
        public void FingerprintEnrolledAndDeletedOnATerminalAndOnTheSensor()
        {
            StandaloneTerminal device;
            Zone zone;
            BelviFen.Entities.Terminals.Terminal terminal = NewTerminal(74, "7401", out device, out zone);
            Employee e = NewEmployee("7401", zone);
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                Pick(main, e.emp_pin);

                // On the terminal: connect, pick a finger, the employee presses it three times there.
                ComboBoxEdit machines = Get<ComboBoxEdit>(m, "cmbMachines");
                // The terminal is chosen by id among the box's Terminal items. The private
                // Connected field then shows whether the editor's connect click succeeded.
                machines.SelectedIndex = machines.Properties.Items.Cast<BelviFen.Entities.Terminals.Terminal>().ToList().FindIndex(t => t.id == terminal.id);
                Click(m, "btnConnect1");
                Assert.True(Get<bool>(m, "Connected"));
                Click(m, "picEdtFinger3");
                // Three presses make one enrolment. DoEvents lets the editor handle what the
                // device raised before the database is read.
                for (int i = 0; i < 3; i++) device.PressFinger("FP-TERMINAL");
                Application.DoEvents();
                Assert.Equal("FP-TERMINAL", Fingerprints(e).Single(t => t.template_no == 3).template_data);
                // Reloading makes FingersStatus follow the stored templates, so finger 3 shows as
                // enrolled and the next click asks to delete it.
                m.LoadData(e);  // reopened, the stored finger shows as enrolled, so a click deletes it
                Answering(() => { Click(m, "picEdtFinger3"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                Assert.Empty(Fingerprints(e));
                // Deletion reaches the terminal too, not only the database.
                Assert.Empty(device.Templates.FindAll(t => t.Pin == "7401"));

                // On the USB sensor, plugged into this process.
                ZKFPEngXControl.FingerSensor.Add();
                // Index 1 of the equipment group selects the sensor. The test expects the sensor
                // to be ready and the terminal connection dropped.
                Get<RadioGroup>(m, "rdgEquipmentType").SelectedIndex = 1;
                Assert.True(Get<bool>(m, "SensorOK"));
                Assert.False(Get<bool>(m, "Connected"));
                Click(m, "picEdtFinger5");
                for (int i = 0; i < 3; i++) ZKFPEngXControl.ZKFPEngX.PlaceFinger("FP-SENSOR");
                Application.DoEvents();
                Assert.Equal("FP-SENSOR", Fingerprints(e).Single(t => t.template_no == 5).template_data);
                Answering(() => { Click(m, "picEdtFinger5"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                Assert.Empty(Fingerprints(e));

                // A finger stored meanwhile (the screen still shows it free) is refused by the save:
                // the enrolment fails instead of showing the finger as enrolled.
                new BioTemplateBLL().CreateNewTemplate(new BioTemplate { employee = e, template_no = 6, bio_type = 1, template_data = "FP-OTHER", version = "10.0", valid_flag = 1 }, false);
                Click(m, "picEdtFinger6");
                for (int i = 0; i < 3; i++) ZKFPEngXControl.ZKFPEngX.PlaceFinger("FP-AGAIN");
                Application.DoEvents();
                // FingersStatus is indexed by finger number. 0 at index 6 means finger 6 is shown
                // as not enrolled, and the database still holds only FP-OTHER.
                Assert.Equal(0, Get<byte[]>(m, "FingersStatus")[6]);
                Assert.Equal("FP-OTHER", Fingerprints(e).Single().template_data);
                // The same on the terminal.
                Get<RadioGroup>(m, "rdgEquipmentType").SelectedIndex = 0;
                // Switching back to the terminal needs a new connect before the finger click.
                Click(m, "btnConnect1");
                Click(m, "picEdtFinger6");
                for (int i = 0; i < 3; i++) device.PressFinger("FP-AGAIN");
                Application.DoEvents();
                Assert.Equal(0, Get<byte[]>(m, "FingersStatus")[6]);
            }
        }

        [Fact]
        public void EnrolmentPicturesCanBeSeen()
        {
            Employee e = NewEmployee("7702");
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                Pick(main, e.emp_pin);
                LabelControl connect = Get<LabelControl>(m, "btnConnect1");
                // Shown at once, not only once the mouse has passed over it.
                Assert.Equal(new Size(28, 28), connect.Image?.Size);
                // Press finds the button by name among all of the main window's controls. The
                // dialog that opens is handled as a FrmBase hosting exactly one FPEnroll.
                Answering(() => { Press(main, "btnFPEnroll"); return 0; }, On<FrmBase>(f =>
                {
                    Assert.NotNull(Get<LabelControl>(f.Controls.OfType<FPEnroll>().Single(), "btnConnect1").Image);
                    LabelControl finger = Get<LabelControl>(f.Controls.OfType<FPEnroll>().Single(), "picEdtFinger3");
                    Bitmap image = (Bitmap)finger.Image;
                    Assert.Equal(finger.Size, image.Size);
                    // The centre pixel's alpha of 255 shows the finger picture is drawn opaque at
                    // the label's own size.
                    Assert.Equal(255, image.GetPixel(image.Width / 2, image.Height / 2).A);
                    f.Close();
                }));
            }
        }

        [Fact]
        public void EnrolDialogEnrolsOnTheSensor()
        {
            StandaloneTerminal device;
            Zone zone;
            BelviFen.Entities.Terminals.Terminal terminal = NewTerminal(77, "7701", out device, out zone);
            // The employee has no zone, yet the dialog's terminal list is expected to offer
            // terminal 77 below.
            Employee e = NewEmployee("7701");
            ZKFPEngXControl.FingerSensor.Add();
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                Pick(main, e.emp_pin);
                Answering(() => { Press(main, "btnFPEnroll"); return 0; }, On<FrmBase>(f =>
                {
                    FPEnroll enroll = f.Controls.OfType<FPEnroll>().Single();
                    Get<RadioGroup>(enroll, "rdgEquipmentType").SelectedIndex = 1;
                    Click(enroll, "picEdtFinger2");
                    for (int i = 0; i < 3; i++) ZKFPEngXControl.ZKFPEngX.PlaceFinger("FP-DIALOG");
                    // A finger stored meanwhile is refused by the save, so the enrolment fails.
                    new BioTemplateBLL().CreateNewTemplate(new BioTemplate { employee = e, template_no = 4, bio_type = 1, template_data = "FP-OTHER", version = "10.0", valid_flag = 1 }, false);
                    Click(enroll, "picEdtFinger4");
                    for (int i = 0; i < 3; i++) ZKFPEngXControl.ZKFPEngX.PlaceFinger("FP-AGAIN");
                    // Index 4 stays 0 because the template stored meanwhile makes the save refuse
                    // the new finger.
                    Assert.Equal(0, Get<byte[]>(enroll, "FingersStatus")[4]);
                    // The same on the terminal.
                    Get<RadioGroup>(enroll, "rdgEquipmentType").SelectedIndex = 0;
                    ComboBoxEdit machines = Get<ComboBoxEdit>(enroll, "cmbMachines");
                    machines.SelectedIndex = machines.Properties.Items.Cast<BelviFen.Entities.Terminals.Terminal>().ToList().FindIndex(t => t.id == terminal.id);
                    Click(enroll, "btnConnect1");
                    Click(enroll, "picEdtFinger4");
                    for (int i = 0; i < 3; i++) device.PressFinger("FP-AGAIN");
                    Application.DoEvents();
                    Assert.Equal(0, Get<byte[]>(enroll, "FingersStatus")[4]);
                    f.Close();
                }));
            }
            // Checked after the dialog is closed: finger 2, enrolled on the sensor in the dialog,
            // stays stored with its data.
            Assert.Equal("FP-DIALOG", Fingerprints(e).Single(t => t.template_no == 2).template_data);
        }

        [Fact]
        public void PasswordAndCardTemplatesInAndroidMode()
        {
            Employee e = NewEmployee("7501");
            // IsAndroid is a static global. The finally block resets it so later tests in the
            // collection run in the usual mode.
            GlobaVaribles.IsAndroid = true;
            try
            {
                using (MainForm main = new MainForm())
                {
                    EmployeeModule m = OpenEmployees(main);
                    Pick(main, e.emp_pin);
                    // Clicking the password box opens ModifyVerification, which takes the value
                    // twice. FrmInformation then confirms the result. The card box needs the value
                    // only once.
                    Answering(() => { Click(m, "txtEmpPwd1"); return 0; },
                        On<ModifyVerification>(f => { Get<TextEdit>(f, "txtInput").Text = "1234"; Get<TextEdit>(f, "txtConfirm").Text = "1234"; Press(f, "btnOK"); }),
                        On<FrmInformation>(f => Press(f, "btnOK")));
                    Answering(() => { Click(m, "txtEmpCardNo1"); return 0; },
                        On<ModifyVerification>(f => { Get<TextEdit>(f, "txtInput").Text = "5566"; Press(f, "btnOK"); }),
                        On<FrmInformation>(f => Press(f, "btnOK")));
                    List<Template> templates = new TemplateBLL().GetEmployeeTemplate(e.id);
                    // The first password and the first card are stored as template index 0, with
                    // the typed value in template_str.
                    Assert.Equal("1234", templates.Single(t => t.flag == (int)TemplateType.Password && t.template_index == 0).template_str);
                    Assert.Equal("5566", templates.Single(t => t.flag == (int)TemplateType.Card && t.template_index == 0).template_str);
                    // The password shows as six asterisks, not as its four digits. The card number
                    // shows as typed.
                    Assert.Equal("******", Get<TextEdit>(m, "txtEmpPwd1").Text);
                    Assert.Equal("5566", Get<TextEdit>(m, "txtEmpCardNo1").Text);

                    // After Yes, every password template is gone from the database and the box is
                    // empty.
                    Answering(() => { Click(m, "btnDeletePwd1"); return 0; }, On<FrmConfirm>(f => Press(f, "btnYes")));
                    Assert.DoesNotContain(new TemplateBLL().GetEmployeeTemplate(e.id), t => t.flag == (int)TemplateType.Password);
                    Assert.Equal(string.Empty, Get<TextEdit>(m, "txtEmpPwd1").Text);
                }
            }
            finally
            {
                GlobaVaribles.IsAndroid = false;
            }
        }

        [Fact]
        public void PhotoFromTheCameraIsSavedAndCleared()
        {
            Employee e = NewEmployee("7601");
            using (MainForm main = new MainForm())
            {
                EmployeeModule m = OpenEmployees(main);
                Pick(main, e.emp_pin);
                PictureEdit photo = Get<PictureEdit>(m, "picEmpPhoto");
                Assert.Null(photo.Image);
                // The photo's buttons lie within what the window scrolls over.
                ScrollableControl pan = Get<ScrollableControl>(main, "panModule");
                Control camera = Get<Control>(m, "btnCamera");
                // The camera button's rectangle is taken to screen coordinates, then into
                // panModule's client coordinates. It must lie within DisplayRectangle, the area
                // panModule scrolls over.
                Assert.True(pan.DisplayRectangle.Contains(pan.RectangleToClient(camera.RectangleToScreen(camera.ClientRectangle))));
                // Capture takes a picture and OK hands it to the editor. Nothing is stored until
                // SaveData below.
                Answering(() => { Click(m, "btnCamera"); return 0; }, On<FormCapture>(f => { Press(f, "btnCapture"); Press(f, "btnOK"); }));
                Assert.NotNull(photo.Image);
                bool isNew;
                Assert.NotNull(m.SaveData(out isNew));
                Assert.NotEmpty(new EmployeeBLL().GetEmployeeByID(e.id).emp_photo);

                // Clearing only empties the picture. The following save stores null instead of the
                // old photo.
                Click(m, "btnEmpClearPhoto");
                Assert.Null(photo.Image);
                Assert.NotNull(m.SaveData(out isNew));
                Assert.Null(new EmployeeBLL().GetEmployeeByID(e.id).emp_photo);
            }
        }
    }
}
