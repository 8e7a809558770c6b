/*
 * Drives the department tree control through real forms: the department picker dialog, a tree
 * built with a department that names itself as its own parent, and the tree's search box inside
 * the main window. Each test creates departments with its own codes under the default company.
 * Dialogs are answered by the timer in HrUi.Answering while ShowDialog blocks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.LorriNo;
using BelviFen.UI.HR;
using Xunit;
using static BelviFen.Tests.HR.HrUi;

namespace BelviFen.Tests.HR
{
    /// <summary>The department picker and the search of the company / department / employee tree.</summary>
    [Collection("Database")]
    public class DepartmentTreeTests
    {
        public DepartmentTreeTests()
        {
            // Loads the seed rows that GetDefaultCompany and the menu lookup below rely on.
            Seed();
        }

        private static Department NewDepartment(int code, string name)
        {
            // Each new department is placed under the default company.
            var d = new Department { dept_code = code, dept_name = name, company = new CompanyBLL().GetDefaultCompany() };
            new DepartmentDAL().Create(d);
            return d;
        }

        [Fact]
        public void PickedDepartmentsComeBackChecked()
        {
            Department first = NewDepartment(81, "Dept81"), second = NewDepartment(82, "Dept82");
            List<int> before = null;
            using (var form = new DepartmentSelectForm())
            {
                // ShowDialog blocks, so the handler runs from the timer once the picker is
                // visible: it records the ids checked at opening, checks the second department and
                // confirms.
                DialogResult result = Answering(() => form.ShowDialog(new List<int> { first.id }), On<DepartmentSelectForm>(f =>
                {
                    TreeListModule tree = f.treelistModel1;
                    before = tree.CheckedDepartment.Select(d => d.id).ToList();
                    tree.FindNode(n => n.Tag is Department && ((Department)n.Tag).id == second.id).Checked = true;
                    Press(f, "btnConfirm");
                }));
                Assert.Equal(DialogResult.OK, result);
                // When the dialog opened, only the id passed to ShowDialog was checked.
                Assert.Equal(new[] { first.id }, before);
                Assert.Equal(new[] { first.id, second.id }, form.GetSelectedDepartmentsID().OrderBy(i => i));
            }
        }

        [Fact]
        public void ADepartmentThatNamesItselfAsParentIsListedOnce()
        {
            var self = NewDepartment(84, "Dept84");
            // Parent code 84 on code 84 makes the department its own parent; the tree must still
            // list it once.
            self.dept_parentcode = 84;
            new DepartmentDAL().Update(self);
            using (var form = new Form())
            {
                var tree = new TreeListModule { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                form.Show();
                tree.generateTreeList();
                int count = 0;
                // The predicate counts matches and returns false, so no node is taken as found and
                // the count covers every node FindNode visits.
                tree.FindNode(n => { if (n.Tag is Department && ((Department)n.Tag).id == self.id) count++; return false; });
                Assert.Equal(1, count);
            }
        }

        [Fact]
        public void SearchSelectsTheNextMatchingEmployee()
        {
            Department dept = NewDepartment(83, "Dept83");
            foreach (string pin in new[] { "8301", "8302" })
            {
                Assert.Equal(ErrorCode.SAVESUCCEED, new EmployeeBLL().CreateEmployee(new Employee
                {
                    emp_pin = pin, emp_Name = new EmployeeName { emp_firstname = "Quill", emp_lastname = pin }, emp_active = 1, department = dept
                }, false));
            }
            using (MainForm main = new MainForm())
            {
                // The tree with its search box, as the Payroll Settings row shows it.
                main.Show();
                // The menu row is found by its MenuFlag, which holds the name of the
                // PayrollSettings value.
                Control module = main.OpenModule(new BelviFen.DAL.System.MenuDAL().FindAll().First(m => m.MenuFlag == EnumSecondMenu.PayrollSettings.ToString()));
                Application.DoEvents();
                TreeListModule tree = Get<TreeListModule>(module, "treelistModel1");
                Control search = Get<Control>(tree, "edtSearch");
                // OnKeyPress is protected, so it is invoked through reflection to feed the search
                // box an Enter key as if typed.
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);

                // The lowercase text matches both employees named Quill; each Enter moves the
                // focus to the next match, first 8301 and then 8302.
                search.Text = "quill";
                keyPress.Invoke(search, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal("8301", tree.FocusedEmployeeNode.emp_pin);
                keyPress.Invoke(search, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal("8302", tree.FocusedEmployeeNode.emp_pin);
                // The pin text matches only 8301, so the focus goes back to it.
                search.Text = "8301";
                keyPress.Invoke(search, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal("8301", tree.FocusedEmployeeNode.emp_pin);
            }
        }
    }
}
