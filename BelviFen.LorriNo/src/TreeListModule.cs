/*
 * Shows companies, their department hierarchy and, optionally, their employees in a tri-state
 * tree, and lets the host read or set which employees and departments are checked, search
 * employees by PIN or name, and ask for department add, edit and delete. generateTreeList loads
 * employees and departments through the business-layer classes into allDBEmployeeList and
 * allDepartmentList. getChildNode then walks those lists recursively: companies first, then
 * top-level departments per company, sub-departments by parent code, and employees by department
 * id. The checkedEmployeeList and checkedDepartmentList fields are shared by the build, the Set*
 * methods and the Checked* getters, so a list set before a rebuild decides the initial check
 * marks. Department changes are not saved here; the buttons and label edits only raise events
 * carrying the selected node, a new name or a comma-separated id list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelviFen.Entities.HR;
using BelviFen.BLL.HR;
using BelviFen.UI.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelviFen.LorriNo.Properties;
using BelviFen.Entities.Terminals;

namespace BelviFen.LorriNo
{
    public class TreeListModule: ModuleBase
    {
        #region Private Variables
        /// <summary>
        /// Fallback text for HintHadEmployee when the resource lookup in the Load handler finds no
        /// entry.
        /// </summary>
        private const string Hint = "There are some employees in the department,are you sure remove these employee into default department?";
        /// <summary>
        /// Node painted with highlight colors by the AfterSelect handler, kept so its colors can be
        /// restored when another node is selected.
        /// </summary>
        private System.Windows.Forms.TreeNode lastSelectedNode;
        /// <summary>
        /// Placeholder shown in the search box while it is empty and unfocused; it is loaded in the
        /// Load handler, and the Enter handler compares against it to clear the box.
        /// </summary>
        private string SearchValue = string.Empty;
        private string HintHadEmployee = string.Empty;
        private string HintDefaultDepartment = string.Empty;
        private string HintNoDepartment = string.Empty;
        private string DepartmentNotNull = string.Empty;
        /// <summary>
        /// Employees whose nodes should be checked. EmployeeChecked reads it while the tree is
        /// built, SetSelectedEmployee applies it, and the CheckedEmps getter refills it from the
        /// tree, so the same instance may be cleared and refilled while a caller still holds it.
        /// </summary>
        private List<Employee> checkedEmployeeList = new List<Employee>();
        /// <summary>
        /// Employees loaded by the last generateTreeList call; employee nodes are built from it and
        /// EmployeesCount reports its size.
        /// </summary>
        private List<Employee> allDBEmployeeList = new List<Employee>();
        /// <summary>
        /// Every department, reloaded on each build; cases 2 and 3 of getChildNode find top-level
        /// and child departments in it.
        /// </summary>
        private List<Department> allDepartmentList = new List<Department>();
        /// <summary>
        /// Departments whose nodes should be checked, used like checkedEmployeeList by
        /// DepartmentChecked, SetSelectedDepartment and the CheckedDepartment getter.
        /// </summary>
        private List<Department> checkedDepartmentList = new List<Department>();
        /// <summary>
        /// Remembered from the last generateTreeList call so the parameterless GetChildNode builds
        /// with the same choice.
        /// </summary>
        private bool _showEmployee = true;
        #endregion
        #region Events
        /// <summary>
        /// Raised from the AfterSelect handler with the tree's selected node, after its highlight
        /// colors are applied.
        /// </summary>
        public event SelectedChangedEvent OnSelectedChanged;
        ///Occurs when click edit  button of department.
        ///newName: new department name.if null to display the tag of selected Node
        public event EditDepartmentButtonClickEvent EditDepartment;
        ///deparmentIDs: departments need to delete ,the ids devided by comma
        public event DeleteDepartmentButtonClickEvent DeleteDepartmentClick;

        public delegate void SelectedChangedEvent(TreeNode selectedNode);
        public delegate void EditDepartmentButtonClickEvent(TreeNode selectedNode, string newName);
        /// <summary>
        /// Receives the comma-separated list built by GetDepartmentIDs, which always starts with
        /// -1.
        /// </summary>
        public delegate void DeleteDepartmentButtonClickEvent(string departmentIDs);

        #endregion

        #region Method

        public TreeListModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the inner tree so hosts can work on nodes directly; every other member here
        /// works on the same instance.
        /// </summary>
        public TriStateTreeView TreeView
        {
            get { return this.treeView1; }
        }

        /// <summary>
        /// return the current node
        /// </summary>
        public TreeNode FocusedNode
        {
            get { return this.TreeView.SelectedNode; }
        }

        /// <summary>
        /// Null when nothing is selected or when the selected node carries a company, a department
        /// or no tag at all.
        /// </summary>
        public Employee FocusedEmployeeNode
        {
            get
            {
                Employee emp = null;
                TreeNode node = FocusedNode;
                if (node != null && node.Tag is Employee)
                {
                    emp = (Employee)node.Tag;
                }
                return emp;
            }
        }

        /// <summary>
        /// Null unless the selected node's tag is a Department; company and employee nodes give
        /// null.
        /// </summary>
        public Department FocusedDepartmentNode
        {
            get
            {
                Department dept = null;
                TreeNode node = FocusedNode;
                if (node != null && node.Tag is Department)
                {
                    dept = (Department)node.Tag;
                }
                return dept;
            }
        }

        /// <summary>
        /// Toggles the search bar panel, which the designer hides by default.
        /// </summary>
        public bool ShowSearchBox
        {
            get { return this.panelControl1.Visible; }
            set { this.panelControl1.Visible = value; }
        }

        /// <summary>
        /// Toggles the add, delete and edit button strip, which is hidden by default.
        /// </summary>
        public bool ShowDepartmentEditor
        {
            get { return pnlEditDept.Visible; }
            set { this.pnlEditDept.Visible = value; }
        }
        /// <summary>
        /// Show the checkbox of the TreeView Nodes 
        /// </summary>
        public bool ShowCheckBoxes
        {
            get { return this.TreeView.CheckBoxes; }
            set { this.TreeView.CheckBoxes = value; }
        }

        /// <summary>
        /// Size of the last loaded employee list; employees count here even when the tree was built
        /// without employee nodes, and the value is 0 before the first build.
        /// </summary>
        public int EmployeesCount
        {
            get
            {
                if (allDBEmployeeList != null && allDBEmployeeList.Count > 0)
                {
                    return allDBEmployeeList.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Setting true hides the one-pixel line panel on the right edge and setting false shows
        /// it; the getter returns that panel's visibility unchanged.
        /// </summary>
        public bool ShowBorder
        {
            get { return this.pnlLine.Visible; }
            set { this.pnlLine.Visible = !value; }
        }
        

        #region Public Functions

        /// <summary>
        /// The tag's type is recognized by its class name, compared case-insensitively; company
        /// tags and the untagged No Department node give null.
        /// </summary>
        public object GetSelectedObject()
        {
            TreeNode node = TreeView.SelectedNode;
            if (node != null && node.Tag != null)
            {
                string typeName = node.Tag.GetType().Name;
                if (typeName.ToUpper().Equals("Employee".ToUpper()))
                {
                    return node.Tag as Employee;
                }
                else if (typeName.ToUpper().Equals("Department".ToUpper()))
                {
                    return node.Tag as Department;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the selected node's name, text and tag together and leaves its children as they
        /// are; nothing happens when no node is selected.
        /// </summary>
        public void UpdateTreeNode(string nodeText, object value)
        {
            if (TreeView.SelectedNode != null)
            {
                this.TreeView.SelectedNode.Name = nodeText;
                this.TreeView.SelectedNode.Text = nodeText;
                this.TreeView.SelectedNode.Tag = value;
            }
        }

        /// <summary>
        /// Removes the selected node together with its subtree.
        /// </summary>
        public void RemoveTreeNode()
        {
            this.TreeView.Nodes.Remove(this.TreeView.SelectedNode);
        }

        /// <summary>
        /// On an empty tree, adds the company as the first root with image 0. Otherwise only root
        /// nodes are searched, matching by company id; untagged roots such as the No Department
        /// node are skipped, and an unmatched company leaves the tree unchanged.
        /// </summary>
        public void UpdateCompanyNode(BelviFen.Entities.HR.Company company)
        {
            if (this.TreeView.Nodes.Count == 0)
            {
                this.AddTreeNode(null, company.cmp_name, company.cmp_name, false, company, 0);
                return;
            }
            foreach (System.Windows.Forms.TreeNode node in this.TreeView.Nodes)
            {
                if (node.Tag == null)
                {
                    continue;
                }

                if ((node.Tag as BelviFen.Entities.HR.Company).id == (company as BelviFen.Entities.HR.Company).id)
                {
                    node.Tag = company;
                    node.Text = company.cmp_name;
                    node.Name = company.cmp_name;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the right-edge line panel directly, with the opposite sense to the ShowBorder
        /// setter.
        /// </summary>
        public void ShowSplitLine(bool visible = true)
        {
            pnlLine.Visible = visible;
        }

        /// <summary>
        /// Accumulator for GetDepartmentIDs. The -1 seed keeps the list non-empty and lets every id
        /// be appended with a leading comma; btnDelDept_Click resets it before and after use.
        /// </summary>
        private string departmentIDs = "-1";
        /// <summary>
        /// Appends the node's id and then its whole subtree's ids, depth-first; employee nodes are
        /// skipped. Example: 12 with child 15 gives "-1,12,15".
        /// </summary>
        private void GetDepartmentIDs(TreeNode node)
        {
            if (!(node.Tag is Department)) return;
            departmentIDs += "," + (node.Tag as Department).id;
            foreach (TreeNode item in node.Nodes)
            {
                GetDepartmentIDs(item);
            }
        }

        /// <summary>
        /// On an empty tree, adds the department as a root with the department image. Otherwise
        /// only the selected node is updated, and only when its department id equals dept.id; the
        /// rest of the tree is not searched.
        /// </summary>
        public void UpdatedeptNode(Department dept)
        {
            if (this.TreeView.Nodes.Count == 0)
            {
                this.AddTreeNode(null, dept.dept_name, dept.dept_name, false, dept, 0);                
            }
            else
            {
                TreeNode node = this.TreeView.SelectedNode;
                if (node.Tag != null && (node.Tag as Department).id == (dept as Department).id)
                {
                    node.Tag = dept;
                    node.Text = dept.dept_name;
                    node.Name = dept.dept_name;

                }
            }
        }

        /// <summary>
        /// Asks the employee layer for employees in any department listed in departmentIDs, so
        /// GetDepartmentIDs must fill it first; with only the seed, the list holds -1 alone.
        /// </summary>
        private bool HaveEmployee()
        {
            EmployeeBLL bll = new EmployeeBLL();
            List<Employee> employeelist = bll.GetMainFields(string.Format("where e.department.id in({0})", departmentIDs));
            if (employeelist.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every read rebuilds the list from the tree and returns the same instance. The setter
        /// clears the list it held before, which may be one a caller passed in, and then takes the
        /// new reference.
        /// </summary>
        public List<Employee> CheckedEmps
        {
            get
            {
                getCheckedEmps();
                return checkedEmployeeList;
            }
            set
            {
                checkedEmployeeList.Clear();
                checkedEmployeeList = value;
            }
        }

        /// <summary>
        /// With checkboxes shown, collects every checked employee node anywhere in the tree.
        /// Without them, the selected node's employee counts as checked whatever its Checked value.
        /// </summary>
        private void getCheckedEmps()
        {
            checkedEmployeeList.Clear();
            if (ShowCheckBoxes)
            {
                GetCheckedEmployees(this.TreeView.Nodes);
            }
            else
            {
                GetCheckedEmployees(this.TreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Depth-first over the whole collection; every node is descended into, so employees under
        /// departments at any depth are found.
        /// </summary>
        private void GetCheckedEmployees(TreeNodeCollection tnc)
        {
            foreach (System.Windows.Forms.TreeNode node in tnc)
            {
                if (node.Tag != null)
                {
                    string typeName = node.Tag.GetType().Name;
                    if (typeName.ToUpper().Equals("Employee".ToUpper()))
                    {
                        Employee emp = node.Tag as Employee;
                        if (node.Checked)
                        {
                            checkedEmployeeList.Add(emp);
                        }
                    }
                }
                if (node.Nodes.Count == 0)
                {
                    continue;
                }
                GetCheckedEmployees(node.Nodes);
            }
        }

        /// <summary>
        /// Adds the node's employee only when its tag's class name is Employee; a selected company
        /// or department adds nothing.
        /// </summary>
        private void GetCheckedEmployees(TreeNode tnc)
        {
            if (tnc == null || tnc.Tag == null)
                return;

            string typeName = tnc.Tag.GetType().Name;
            if (typeName.ToUpper().Equals("Employee".ToUpper()))
            {
                checkedEmployeeList.Add(tnc.Tag as Employee);
            }
        }

        /// <summary>
        /// Uses the caller's list itself as the checked set, then sets Checked on each existing
        /// employee node. The list is also kept for later builds, and the next CheckedEmps read
        /// will clear and refill it.
        /// </summary>
        public void SetCheckedEmployees(List<Employee> employeeList)
        {
            checkedEmployeeList = employeeList;
            SetSelectedEmployee(this.TreeView.Nodes);
        }

        /// <summary>
        /// Each employee node gets Checked true when its id is in checkedEmployeeList and false
        /// otherwise; department and company nodes are only walked through, and their own Checked
        /// value is not set here.
        /// </summary>
        private void SetSelectedEmployee(TreeNodeCollection tnc)
        {
            foreach (System.Windows.Forms.TreeNode node in tnc)
            {
                if (node.Tag != null)
                {
                    string typeName = node.Tag.GetType().Name;
                    if (typeName.ToUpper().Equals("Employee".ToUpper()))
                    {
                        Employee emp = node.Tag as Employee;
                        bool isChecked = EmployeeChecked(emp.id);
                        node.Checked = isChecked;
                        // A checked employee node is not descended into; employee nodes built by
                        // this control have no children, so nothing is skipped for them.
                        if (isChecked)
                        {
                            continue;
                        }
                    }
                }
                if (node.Nodes.Count == 0)
                {
                    continue;
                }
                SetSelectedEmployee(node.Nodes);

            }
        }

        /// <summary>
        /// Linear search by id, so a build over n employees with m checked ones makes about n*m
        /// comparisons.
        /// </summary>
        private bool EmployeeChecked(int emp_id)
        {
            return this.checkedEmployeeList.Find(delegate(Employee emp) { return ((Employee)emp).id.Equals((int)emp_id); }) != null;
        }

        /// <summary>
        /// Rebuilt from the tree's checked department nodes on every read; the setter behaves like
        /// the one on CheckedEmps and clears the old list before replacing it.
        /// </summary>
        public List<Department> CheckedDepartment
        {
            get
            {
                getCheckeDepts();
                return checkedDepartmentList;
            }
            set
            {
                checkedDepartmentList.Clear();
                checkedDepartmentList = value;
            }
        }

        private void getCheckeDepts()
        {
            checkedDepartmentList.Clear();
            GetCheckedDepartments(this.TreeView.Nodes);
        }

        /// <summary>
        /// Collects checked department nodes at any depth. Unlike the employee version, it ignores
        /// the checkbox setting, so with checkboxes hidden it reflects whatever Checked values the
        /// nodes hold.
        /// </summary>
        private void GetCheckedDepartments(TreeNodeCollection tnc)
        {
            foreach (System.Windows.Forms.TreeNode node in tnc)
            {
                if (node.Tag != null)
                {
                    string typeName = node.Tag.GetType().Name;
                    if (typeName.ToUpper().Equals("Department".ToUpper()))
                    {
                        Department dept = node.Tag as Department;
                        if (node.Checked)
                        {
                            checkedDepartmentList.Add(dept);
                        }
                    }
                }
                if (node.Nodes.Count == 0)
                {
                    continue;
                }
                GetCheckedDepartments(node.Nodes);
            }
        }

        /// <summary>
        /// An empty list does not replace checkedDepartmentList; it only sets the first root node's
        /// Checked to checkAll. A non-empty list becomes the checked set and is applied to the
        /// existing nodes.
        /// </summary>
        public void SetCheckedDepartments(List<Department> departmentList, bool checkAll = false)
        {
            if (departmentList.Count == 0)
            {
                if (TreeView.Nodes.Count > 0)
                    TreeView.Nodes[0].Checked = checkAll;
            }
            else
            {
                checkedDepartmentList = departmentList;
                SetSelectedDepartment(this.TreeView.Nodes);
            }
        }

        /// <summary>
        /// Department nodes are set to match the list. A matching department is not descended into,
        /// so its sub-departments and employees keep their current Checked values; a non-matching
        /// one is unchecked and its children are visited. Example: the list {12}, with department
        /// 12 above 15, checks 12 and leaves 15 as it was.
        /// </summary>
        private void SetSelectedDepartment(TreeNodeCollection tnc)
        {
            foreach (System.Windows.Forms.TreeNode node in tnc)
            {
                if (node.Tag != null)
                {
                    string typeName = node.Tag.GetType().Name;
                    if (typeName.ToUpper().Equals("Department".ToUpper()))
                    {
                        Department dept = node.Tag as Department;
                        bool isChecked = DepartmentChecked(dept.id);
                        node.Checked = isChecked;
                        if (isChecked)
                        {
                            continue;
                        }
                    }
                }
                if (node.Nodes.Count == 0)
                {
                    continue;
                }
                SetSelectedDepartment(node.Nodes);

            }
        }

        /// <summary>
        /// Linear search by id, like EmployeeChecked.
        /// </summary>
        private bool DepartmentChecked(int dept_id)
        {
            return this.checkedDepartmentList.Find(delegate(Department dept) { return ((Department)dept).id.Equals((int)dept_id); }) != null;
        }

        /// <summary>
        /// Moves the selection to the next employee after the selected node, in tree order, whose
        /// PIN equals the text exactly or whose full name contains it ignoring case, and wraps
        /// around to the first match. Example: matches A, B and C with B selected build group [A,
        /// B, C] and select C. With C selected, group is also [A, B, C]; i runs past the end and A
        /// is chosen.
        /// </summary>
        private void TrySelectNextEmployee(string nameOrPIN)
        {
            if (string.IsNullOrEmpty(nameOrPIN))
            {
                ClearSearchBoxSelection();
                return; //Ignore blank!
            }

            //OK, loop over the nodes now
            var selected = TreeView.SelectedNode;
            var group = new List<TreeNode>();
            // The selected node is tested before matching, so it is recorded as a position marker
            // and never counts as a match itself, even when it is a matching employee.
            FindNode(tn =>
            {
                if (tn == selected)
                {
                    group.Add(tn);
                    return false;
                }
                var item = tn.Tag as Employee;
                if (item != null)
                {
                    var fullName = item.emp_Name.Fullname;
                    if (string.Equals(nameOrPIN, item.emp_pin, StringComparison.Ordinal) ||
                        (fullName != null && fullName.IndexOf(nameOrPIN, StringComparison.OrdinalIgnoreCase) >= 0))
                    {
                        // True only for the first match after the selected node, or for the very
                        // first match when nothing is selected; returning true ends FindNode's
                        // walk.
                        var flag = selected == null || group.Count > 0 && group.Last() == selected;
                        group.Add(tn);
                        return flag;
                    }
                }
                return false;
            });

            if (group.Count > 0)
            {
                var i = 0;
                // i ends just past the selected node's position. When the selected node is absent
                // or last in group, the search wraps to the first match at index 0.
                while (i < group.Count)
                    if (group[i++] == selected) break;
                if (i >= group.Count)
                    i = 0;

                // Happens only when group holds the selected node alone, meaning there is no match
                // other than itself.
                if (selected == group[i])
                {
                    ClearSearchBoxSelection();
                }
                else
                {
                    // Selecting all of the text means the next typed query replaces it, while
                    // pressing Enter again keeps stepping through the matches.
                    edtSearch.SelectAll();
                    TreeView.SelectedNode = group[i];
                }
            }
            else
            {
                ClearSearchBoxSelection();
            }
        }

        /// <summary>
        /// Removes any highlighted text and puts the caret at the end.
        /// </summary>
        private void ClearSearchBoxSelection()
        {
            edtSearch.SelectionLength = 0;
            edtSearch.SelectionStart = edtSearch.Text.Length;
        }

        /// <summary>
        /// Recursive builder. Type 1 adds companies as roots, 2 adds a company's top-level
        /// departments, 3 adds departments whose parent code is parentNo, and 4 adds the employees
        /// of department id parentNo; any other type does nothing. parentNo is a company id for 2,
        /// a department code for 3 and a department id for 4.
        /// </summary>
        private void getChildNode(int Type, int parentNo, System.Windows.Forms.TreeNode pNode, bool showEmployee)
        {
            int parentid = parentNo;

            DepartmentBLL deptBll = new DepartmentBLL();
            switch (Type)
            {
                case 1:
                    // Companies come straight from the business layer, not from a field loaded by
                    // generateTreeList.
                    foreach (Company cmp in new CompanyBLL().GetMainFields())
                    {
                        TreeNode node = AddTreeNode(pNode, cmp.cmp_name, cmp.cmp_name, false, cmp, 0);
                        getChildNode(2, cmp.id, node, showEmployee);
                    }
                    if (showEmployee)
                    {
                        List<Employee> employeelist;
                        // Employees with no department go under a separate root node titled with
                        // HintNoDepartment, added only when such employees exist. That node uses
                        // the department image but has a null tag, so tag-type checks elsewhere
                        // pass it over.
                        employeelist = allDBEmployeeList.FindAll(delegate(Employee e) { return e.department == null; });
                        if (employeelist.Count > 0)
                        {
                            TreeNode empPNode = AddTreeNode(pNode, HintNoDepartment, HintNoDepartment, false, null, 1);

                            foreach (Employee item in employeelist)
                            {
                                bool isChecked = EmployeeChecked(item.id);
                                // Gender 0 takes image 3 and any other value takes image 2, the
                                // two employee images of imageList1.
                                int index = (item.emp_gender == 0) ? 3 : 2;
                                AddTreeNode(empPNode, item.emp_pin.ToString(), item.emp_Name.Fullname,
                                isChecked, item, index);
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        // A department is top-level when its parent code is 0, equals its own
                        // code, or matches no loaded department. Example: codes 10 (parent 0), 11
                        // (parent 10) and 12 (parent 99, which does not exist) put 10 and 12 under
                        // the company and 11 under 10. A department without a company (one imported
                        // into a database that has none) is under no company.
                        List<Department> depts = allDepartmentList.FindAll(delegate(Department d) { return d.company != null && d.company.id == parentid && (d.dept_parentcode == 0 || d.dept_parentcode == d.dept_code || allDepartmentList.Find(delegate(Department tm) { return d.dept_parentcode == tm.dept_code; }) == null); });
                        foreach (Department dept in depts)
                        {
                            bool flag = DepartmentChecked(dept.id);
                            TreeNode n = AddTreeNode(pNode, dept.dept_name, dept.dept_name, flag, dept, 1);
                            // Sub-departments are added before the department's own employees, so
                            // under each node the employees come after the child departments.
                            getChildNode(3, dept.dept_code, n, showEmployee);
                            if (showEmployee)
                                getChildNode(4, dept.id, n, showEmployee);
                        }
                    }
                    break;
                case 3:
                    {
                        // Children are matched by dept_code, not id, and this step does not filter
                        // by company. A department whose parent code is its own code is top-level, not its own child.
                        List<Department> depts = allDepartmentList.FindAll(delegate(Department d) { return d.dept_parentcode == parentNo && d.dept_code != parentNo; });
                        foreach (Department dept in depts)
                        {
                            bool flag = DepartmentChecked(dept.id);
                            TreeNode n = AddTreeNode(pNode, dept.dept_name, dept.dept_name, flag, dept, 1);
                            getChildNode(3, dept.dept_code, n, showEmployee);
                            if (showEmployee)
                                getChildNode(4, dept.id, n, showEmployee);
                        }
                    }
                    break;
                case 4:
                    {
                        // Matches on department id, unlike case 3, which matches on department
                        // code.
                        List<Employee> emps = allDBEmployeeList.FindAll(delegate(Employee e) { return e.department != null && e.department.id == parentNo; });

                        System.Windows.Forms.TreeNode[] nodes = new System.Windows.Forms.TreeNode[emps.Count];
                        int i = 0;
                        foreach (Employee item in emps)
                        {
                            // Points each employee at the same Department instance that tags the
                            // parent node, replacing the one it was loaded with.
                            if (pNode.Tag != null)
                            {
                                item.department = pNode.Tag as Department;
                            }
                            bool isChecked = EmployeeChecked(item.id);
                            int index = (item.emp_gender == 0) ? 3 : 2;
                            TreeNode node = CreateTreeNode(item.emp_pin.ToString(), item.emp_Name.Fullname,
                               isChecked, item, index);
                            nodes[i] = node;
                            i++;
                        }
                        // Employee nodes are created detached and then attached in one AddRange
                        // call instead of one Add per employee.
                        AddTreeNodes(pNode, nodes);
                    }
                    break;
                default:
                    return;
            }
        }

        #endregion 

        /// <summary>
        /// deptID 0 gives the first root node regardless of pNode. Otherwise searches pNode's
        /// descendants depth-first for a department node with that id, descending only through
        /// department nodes, and returns null when none matches.
        /// </summary>
        public System.Windows.Forms.TreeNode GetDeptNode(TreeNode pNode, int deptID)
        {
            if (deptID == 0)
                return TreeView.Nodes[0];
            foreach (TreeNode node in pNode.Nodes)
            {
                string typeName = node.Tag.GetType().Name;
                if (typeName.ToUpper().Equals("Department".ToUpper()))
                {
                    Department dept = node.Tag as Department;
                    if (dept.id == deptID)
                    {
                        return node;
                    }
                    TreeNode n = GetDeptNode(node, deptID);
                    if (n != null)
                        return n;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the node, sets Checked and the tri-state mark so they agree, and attaches it on
        /// the UI thread under parentNode, or as a root when parentNode is null. It returns the
        /// node so callers can add children to it.
        /// </summary>
        public TreeNode AddTreeNode(TreeNode parentNode, string nodeName, string nodeText, bool isChecked, object nodeValue,
           int imageIndex)
        {
            TreeNode node = new TreeNode(nodeText);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            node.Name = nodeName;
            node.Tag = nodeValue;
            node.Checked = isChecked;
            node.SetCheckedState(isChecked ? TriCheckedState.Checked : TriCheckedState.UnChecked);
            AddNode(parentNode, node);
            return node;
        }

        private void AddTreeNodes(TreeNode parentNode, TreeNode[] nodes)
        {
            AddNodes(parentNode, nodes);
        }

        /// <summary>
        /// Same setup as AddTreeNode but without attaching the node; used for batches passed to
        /// AddTreeNodes.
        /// </summary>
        private TreeNode CreateTreeNode(string nodeName, string nodeText, bool isChecked, object nodeValue,
          int imageIndex)
        {
            TreeNode node = new TreeNode(nodeText);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            node.Name = nodeName;
            node.Tag = nodeValue;
            node.Checked = isChecked;
            node.SetCheckedState(isChecked ? TriCheckedState.Checked : TriCheckedState.UnChecked);
            return node;
        }

        private delegate void AddTreeViewNode(TreeNode parentNode, TreeNode aNode);
        private delegate void AddTreeViewNodes(TreeNode parentNode, TreeNode[] nodes);

        /// <summary>
        /// When called off the UI thread, re-enters itself through a blocking Invoke, so the node
        /// is attached before the caller continues.
        /// </summary>
        private void AddNode(TreeNode parentNode, TreeNode aNode)
        {
            if (TreeView.InvokeRequired)
            {
                AddTreeViewNode d = new AddTreeViewNode(AddNode);
                this.Invoke(d, new object[] { parentNode, aNode });
            }
            else
            {
                if (parentNode == null)
                    TreeView.Nodes.Add(aNode);
                else
                    parentNode.Nodes.Add(aNode);
            }
        }

        /// <summary>
        /// Batch form of AddNode, with the same blocking marshal to the UI thread.
        /// </summary>
        private void AddNodes(TreeNode parentNode, TreeNode[] nodes)
        {
            if (TreeView.InvokeRequired)
            {
                AddTreeViewNodes d = new AddTreeViewNodes(AddNodes);
                this.Invoke(d, new object[] { parentNode, nodes });
            }
            else
            {
                if (parentNode == null)
                    TreeView.Nodes.AddRange(nodes);
                else
                    parentNode.Nodes.AddRange(nodes);
            }
        }

        /// <summary>
        /// Reloads the employees (all of them, or one zone's) and every department, then rebuilds
        /// between BeginUpdate and EndUpdate so the tree repaints once. With nodesClear false, the
        /// new companies are appended after the existing roots instead of replacing them. Check
        /// marks come from checkedEmployeeList and checkedDepartmentList as they stand.
        /// </summary>
        public void generateTreeList(bool showEmployee = true, bool nodesClear = true, Zone zone = null)
        {
            _showEmployee = showEmployee;
            EmployeeBLL empBLL = new EmployeeBLL();
            if (zone == null)
            {
                allDBEmployeeList = empBLL.GetEmployeeForTree("");
            }
            else
            {
                allDBEmployeeList = empBLL.GetEmpMainFieldByZone(zone.id);
            }
            DepartmentBLL deptBLL = new DepartmentBLL();
            allDepartmentList = deptBLL.GetAllDepartment();

            TreeView.BeginUpdate();
            if (nodesClear)
                TreeView.Nodes.Clear();

            GetChildNode();

            ExpandTreeView();
            TreeView.EndUpdate();
        }

        /// <summary>
        /// Always clears the tree. An empty zone list loads all employees; otherwise each zone's
        /// employees are concatenated and then reduced so each PIN appears once.
        /// </summary>
        public void generateTreeList(List<Zone> zonelist, bool showEmployee = true)
        {
            _showEmployee = showEmployee;

            EmployeeBLL empBLL = new EmployeeBLL();
            List<Employee> empList;
            if (zonelist.Count == 0)
            {
                allDBEmployeeList = empBLL.GetEmployeeForTree("");
            }
            else
            {
                allDBEmployeeList = new List<Employee>();
                foreach (Zone zone in zonelist)
                {
                    empList = empBLL.GetEmpMainFieldByZone(zone.id);
                    allDBEmployeeList.AddRange(empList);
                }
            }

            //exclude the duplicated
            for (int i = 0; i < allDBEmployeeList.Count; i++)
            {
                // Keeps the first occurrence of each PIN. j runs downward, so RemoveAt only shifts
                // entries that were already compared. Example: PINs 5, 7, 5, 9, 7 become 5, 7, 9.
                for (int j = allDBEmployeeList.Count - 1; j > i; j--)
                {
                    if (allDBEmployeeList[i].emp_pin == allDBEmployeeList[j].emp_pin)
                    {
                        allDBEmployeeList.RemoveAt(j);
                    }
                
                }
            }


            DepartmentBLL deptBLL = new DepartmentBLL();
            allDepartmentList = deptBLL.GetAllDepartment();

            TreeView.BeginUpdate();
            TreeView.Nodes.Clear();

            GetChildNode();

            ExpandTreeView();
            TreeView.EndUpdate();
        }

        /// <summary>
        /// Starts the recursive build at type 1 with no parent, so companies become roots.
        /// </summary>
        private void GetChildNode()
        {
            getChildNode(1, 0, null, _showEmployee);
        }

        /// <summary>
        /// Callback shaped for an asynchronous build; when given a result, it only expands the
        /// tree.
        /// </summary>
        private void GenerateTreeListCompleted(IAsyncResult asyncResult)
        {
            if (asyncResult == null)
                return;

            ExpandTreeView();
        }

        /// <summary>
        /// Marshals to the UI thread if needed, expands every node, scrolls the selected node into
        /// view (or the first root when nothing is selected) and focuses the tree.
        /// </summary>
        public void ExpandTreeView()
        {
            if (TreeView.InvokeRequired)
            {
                TreeView.Invoke(new MethodInvoker(ExpandTreeView));
            }
            else
            {
                TreeView.ExpandAll();
                if (TreeView.Nodes.Count > 0)
                {
                    TreeNode node = TreeView.SelectedNode != null ? TreeView.SelectedNode : TreeView.Nodes[0];
                    node.EnsureVisible();
                }
                TreeView.Focus();
            }
        }

        /// <summary>
        /// Only the first root node's Checked is set; other roots, such as further companies or the
        /// No Department node, are not set here.
        /// </summary>
        public void CheckAll()
        {
            if (TreeView.Nodes.Count > 0)
                TreeView.Nodes[0].Checked = true;
        }

        public void UnCheckAll()
        {
            if (TreeView.Nodes.Count > 0)
                TreeView.Nodes[0].Checked = false;
        }

        #endregion

        #region Event

        private void picSearch_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TrySelectNextEmployee(this.edtSearch.Text);
            }
        }

        private void edtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                TrySelectNextEmployee(this.edtSearch.Text);
            }
        }

        /// <summary>
        /// Clears the placeholder on focus and switches to the normal text color. With an empty
        /// SearchValue, any blank or whitespace-only text is cleared too.
        /// </summary>
        private void edtSearch_Enter(object sender, EventArgs e)
        {
            if (this.edtSearch.Text.Trim() == SearchValue)
            {
                this.edtSearch.Text = string.Empty;
            }
            this.edtSearch.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Puts back the grey placeholder when the box is left blank.
        /// </summary>
        private void edtSearch_Leave(object sender, EventArgs e)
        {
            if (this.edtSearch.Text.Trim() == string.Empty)
            {
                this.edtSearch.Text = SearchValue;
                this.edtSearch.ForeColor = System.Drawing.Color.Silver;
            }
            else
            {
                this.edtSearch.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Loads the localized messages, each with an English fallback, and replaces the designer's
        /// initial search text with the SearchValue placeholder in grey.
        /// </summary>
        private void TreeListModule_Load(object sender, EventArgs e)
        {
            HintNoDepartment = crm.GetString("HintNoDepartment", "No Department");
            HintDefaultDepartment = crm.GetString("HintDefaultDepartment", "System department can not be deleted");

            DepartmentNotNull = crm.GetString("DepartmentNotNull", "The department is being used and cannot be deleted.");
            HintHadEmployee = crm.GetString("HintHadEmployee", Hint);
            SearchValue = crm.GetString("SearchValue", "");

            this.edtSearch.Text = this.SearchValue;
            this.edtSearch.ForeColor = System.Drawing.Color.Silver;
            this.TreeView.Focus();
        }

        ///single Department delete
        private void btnDelDept_Click(object sender, EventArgs e)
        {
            // Resets the shared id accumulator so ids from an earlier call cannot carry into this
            // one.
            departmentIDs = "-1";
            TreeNode node = TreeView.SelectedNode;
            if (node != null && node.Tag != null)
            {
                string typeName = node.Tag.GetType().Name;
                if (typeName.ToUpper().Equals("Department".ToUpper()))
                {
                    Department dept = node.Tag as Department;
                    // Departments flagged as default are refused with a message.
                    if (dept.defaultDepartment == 1)
                    {
                        XtraMessageBoxHelper.Error(HintDefaultDepartment);
                        return;
                    }

                    // Only employees directly in this department are counted; those in its
                    // sub-departments are not checked here, although the deletion list covers the
                    // whole subtree.
                    int companyId = dept.id;
                    if (new EmployeeBLL().CountEmpByDepartID(companyId) > 0)
                    {
                        XtraMessageBoxHelper.Error(this.DepartmentNotNull);
                        return;
                    }

                    // Builds the id list for this node and every department node beneath it.
                    GetDepartmentIDs(node);

                    // The confirmation is shown even when no handler is attached; the event fires
                    // only on Yes and only when a handler exists.
                    if (XtraMessageBoxHelper.ConfirmYesNo(this.crm.GetString("MsgSureToDeleteDepartment")) == DialogResult.Yes && this.DeleteDepartmentClick != null)
                    {
                        this.DeleteDepartmentClick(departmentIDs);
                    }

                    departmentIDs = "-1";

                }
            }
        }

        
        /// <summary>
        /// Restores the previous node's colors, then paints the new one with the system highlight
        /// colors so the selection stays visible by color. ForeColor is reset to the tree's own
        /// ForeColor, not to a stored value.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (lastSelectedNode != null)
            {
                lastSelectedNode.ForeColor = TreeView.ForeColor;
                lastSelectedNode.BackColor = System.Drawing.Color.Empty;
            }
            
            lastSelectedNode = e.Node;
            lastSelectedNode.ForeColor = SystemColors.HighlightText;
            lastSelectedNode.BackColor = SystemColors.Highlight;
            

            if (this.OnSelectedChanged != null)
            {
                this.OnSelectedChanged(TreeView.SelectedNode);
            }
        }
        
        ///Add new department
        private void btnNewDept_Click(object sender, EventArgs e)
        {
            // Passes the selected node, which may be null, so the handler decides where the new
            // department goes.
            if (AddDepartmentClick != null)
            {
                AddDepartmentClick(TreeView.SelectedNode);
            }
        }

        public event AddDepartmentButtonClickEvent AddDepartmentClick;
        public delegate void AddDepartmentButtonClickEvent(TreeNode selectedNode);     

        /// <summary>
        /// Cancels by default so the label reverts. The new label is kept only when it is non-null,
        /// differs from the current text, the user confirms and an EditDepartment handler exists,
        /// which receives the new name.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = true;
            if (e.Label != null && !e.Label.Equals(TreeView.SelectedNode.Text))
            {
                if (XtraMessageBoxHelper.Confirm(crm.GetString("bDeleteDept")) == DialogResult.Yes)
                {
                    if (this.EditDepartment != null)
                    {
                        EditDepartment(TreeView.SelectedNode, e.Label);
                        e.CancelEdit = false;
                    }

                }
            }
        }

        /// <summary>
        /// A double-click starts label editing only when the tree allows it.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TreeView.LabelEdit)
            {
                e.Node.BeginEdit();
            }
        }

        /// <summary>
        /// Company nodes cannot be renamed.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (TreeView.SelectedNode.Tag.GetType().Name.Equals("Company"))
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Hover and leave swap the button image and the panel border to show a hover state.
        /// </summary>
        private void btnNewDept_MouseLeave(object sender, EventArgs e)
        {
            this.btnNewDept.Appearance.Image = Resources.barbtnAdd_1;
            pnlNewDept.BorderStyle = BorderStyles.NoBorder;
        }

        private void btnNewDept_MouseHover(object sender, EventArgs e)
        {
            this.btnNewDept.Appearance.Image = Resources.barbtnAdd_2;
            pnlNewDept.BorderStyle = BorderStyles.Default;
        }

        /// <summary>
        /// Unsubscribing MouseLeave keeps the pressed image while the button is held, and MouseUp
        /// subscribes it again. The panel shifts down one pixel to look pressed.
        /// </summary>
        private void btnNewDept_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnNewDept.MouseLeave -= new EventHandler(btnNewDept_MouseLeave);
            this.btnNewDept.Appearance.Image = Resources.barbtnAdd_2;
            pnlNewDept.Top += 1;
        }

        /// <summary>
        /// Undoes MouseDown: subscribes MouseLeave again, restores the normal image and moves the
        /// panel back up.
        /// </summary>
        private void btnNewDept_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnNewDept.MouseLeave += new EventHandler(btnNewDept_MouseLeave);
            this.btnNewDept.Appearance.Image = Resources.barbtnAdd_1;
            pnlNewDept.Top -= 1;
            pnlNewDept.BorderStyle = BorderStyles.NoBorder;
        }

        private void btnDelDept_MouseHover(object sender, EventArgs e)
        {
            this.btnDelDept.Appearance.Image = Resources.barbtnDelete_2;
            pnlDeleteDept.BorderStyle = BorderStyles.Default;
        }

        private void btnDelDept_MouseLeave(object sender, EventArgs e)
        {
            this.btnDelDept.Appearance.Image = Resources.barbtnDelete_1;
            pnlDeleteDept.BorderStyle = BorderStyles.NoBorder;
        }

        /// <summary>
        /// Shows the pressed image and shifts the panel down one pixel; unlike on the add button,
        /// MouseLeave stays subscribed.
        /// </summary>
        private void btnDelDept_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnDelDept.Appearance.Image = Resources.barbtnDelete_2;
            pnlDeleteDept.Top += 1;
        }

        /// <summary>
        /// Only moves the panel back; MouseLeave restores the image.
        /// </summary>
        private void btnDelDept_MouseUp(object sender, MouseEventArgs e)
        {
            pnlDeleteDept.Top -= 1;
        }

        /// <summary>
        /// Raises EditDepartment with a null name; this is the button path, as opposed to inline
        /// label editing.
        /// </summary>
        private void btnEditDept_Click(object sender, EventArgs e)
        {
            if (EditDepartment != null)
            {
                EditDepartment(TreeView.SelectedNode, null);
            }
        }

        /// <summary>
        /// Same pressed-state image and one-pixel shift as the delete button.
        /// </summary>
        private void btnEditDept_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnEditDept.Appearance.Image = Resources.barbtnBatchUpdate_2;
            panEdit.Top += 1;
        }

        private void btnEditDept_MouseHover(object sender, EventArgs e)
        {
            this.btnEditDept.Appearance.Image = Resources.barbtnBatchUpdate_2;
            panEdit.BorderStyle = BorderStyles.Default;
        }

        private void btnEditDept_MouseLeave(object sender, EventArgs e)
        {
            this.btnEditDept.Appearance.Image = Resources.barbtnBatchUpdate_1;
            panEdit.BorderStyle = BorderStyles.NoBorder;
        }

        private void btnEditDept_MouseUp(object sender, MouseEventArgs e)
        {
            this.panEdit.Top -= 1;

        }

        /// <summary>
        /// Prefind a node.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public TreeNode FindNode(System.Predicate<TreeNode> predicate)
        {
            // Pre-order depth-first walk over all roots. The predicate runs on each node in tree
            // order until one returns true, so a predicate with side effects, as in
            // TrySelectNextEmployee, sees only the nodes up to that point. Returns null for a null
            // predicate or an empty tree.
            if (predicate != null && TreeView.Nodes.Count > 0)
            {
                foreach (TreeNode item in TreeView.Nodes)
                {
                    if (predicate.Invoke(item))
                    {
                        return item;
                    }
                    var obj = FindChild(item, predicate);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Recursive part of FindNode over tn's descendants.
        /// </summary>
        private TreeNode FindChild(TreeNode tn, System.Predicate<TreeNode> predicate)
        {
            if (tn.Nodes != null && tn.Nodes.Count > 0)
            {
                foreach (TreeNode item in tn.Nodes)
                {
                    if (predicate.Invoke(item))
                    {
                        return item;
                    }
                    var obj = FindChild(item, predicate);
                    if (obj != null)
                    {
                        return obj;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit edtSearch;
        private DevExpress.XtraEditors.PictureEdit picCancelFind;
        private DevExpress.XtraEditors.PictureEdit picSearch;
        private System.Windows.Forms.Panel panel2;
        private TriStateTreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlEditDept;
        private DevExpress.XtraEditors.PanelControl pnlLine;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.LabelControl btnNewDept;
        private DevExpress.XtraEditors.LabelControl btnDelDept;
        private DevExpress.XtraEditors.PanelControl pnlDeleteDept;
        private DevExpress.XtraEditors.PanelControl pnlNewDept;
        private DevExpress.XtraEditors.PanelControl panEdit;
        private DevExpress.XtraEditors.LabelControl btnEditDept;

        /// <summary>
        /// Disposes the designer-owned components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The imageList1 indexes 0 to 3 are the ones the builder passes as
        /// imageIndex: 0 for companies, 1 for departments and the No Department node, and 2 and 3
        /// for employees. The search panel and the button strip start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeListModule));
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView1 = new TriStateTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlEditDept = new System.Windows.Forms.Panel();
            this.panEdit = new DevExpress.XtraEditors.PanelControl();
            this.btnEditDept = new DevExpress.XtraEditors.LabelControl();
            this.pnlDeleteDept = new DevExpress.XtraEditors.PanelControl();
            this.btnDelDept = new DevExpress.XtraEditors.LabelControl();
            this.pnlNewDept = new DevExpress.XtraEditors.PanelControl();
            this.btnNewDept = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.edtSearch = new DevExpress.XtraEditors.TextEdit();
            this.picCancelFind = new DevExpress.XtraEditors.PictureEdit();
            this.picSearch = new DevExpress.XtraEditors.PictureEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlLine = new DevExpress.XtraEditors.PanelControl();
            this.panel1.SuspendLayout();
            this.pnlEditDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panEdit)).BeginInit();
            this.panEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeleteDept)).BeginInit();
            this.pnlDeleteDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewDept)).BeginInit();
            this.pnlNewDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.pnlEditDept);
            this.panel1.Controls.Add(this.panelControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 370);
            this.panel1.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.ItemHeight = 20;
            this.treeView1.Location = new System.Drawing.Point(0, 75);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(197, 295);
            this.treeView1.TabIndex = 1;
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Companies.png");
            this.imageList1.Images.SetKeyName(1, "Department.png");
            this.imageList1.Images.SetKeyName(2, "EmployeeM.png");
            this.imageList1.Images.SetKeyName(3, "EmployeeF.png");
            this.imageList1.Images.SetKeyName(4, "New_16x16.png");
            this.imageList1.Images.SetKeyName(5, "Edit_16x16.png");
            this.imageList1.Images.SetKeyName(6, "Remove_16x16.png");
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 70);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(197, 5);
            this.panel3.TabIndex = 3;
            // 
            // pnlEditDept
            // 
            this.pnlEditDept.BackColor = System.Drawing.Color.FromArgb(219, 224, 229);
            this.pnlEditDept.Controls.Add(this.panEdit);
            this.pnlEditDept.Controls.Add(this.pnlDeleteDept);
            this.pnlEditDept.Controls.Add(this.pnlNewDept);
            this.pnlEditDept.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditDept.Location = new System.Drawing.Point(0, 38);
            this.pnlEditDept.Name = "pnlEditDept";
            this.pnlEditDept.Size = new System.Drawing.Size(197, 32);
            this.pnlEditDept.TabIndex = 2;
            this.pnlEditDept.Visible = false;
            // 
            // panEdit
            // 
            this.panEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEdit.Controls.Add(this.btnEditDept);
            this.panEdit.Location = new System.Drawing.Point(75, 3);
            this.panEdit.Name = "panEdit";
            this.panEdit.Size = new System.Drawing.Size(30, 26);
            this.panEdit.TabIndex = 5;
            // 
            // btnEditDept
            // 
            this.btnEditDept.Appearance.Image = Resources.barbtnBatchUpdate_1;
            this.btnEditDept.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnEditDept.Location = new System.Drawing.Point(0, 1);
            this.btnEditDept.Name = "btnEditDept";
            this.btnEditDept.Size = new System.Drawing.Size(30, 24);
            this.btnEditDept.TabIndex = 3;
            this.btnEditDept.Click += new System.EventHandler(this.btnEditDept_Click);
            this.btnEditDept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnEditDept_MouseDown);
            this.btnEditDept.MouseLeave += new System.EventHandler(this.btnEditDept_MouseLeave);
            this.btnEditDept.MouseHover += new System.EventHandler(this.btnEditDept_MouseHover);
            this.btnEditDept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnEditDept_MouseUp);
            // 
            // pnlDeleteDept
            // 
            this.pnlDeleteDept.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDeleteDept.Controls.Add(this.btnDelDept);
            this.pnlDeleteDept.Location = new System.Drawing.Point(42, 3);
            this.pnlDeleteDept.Name = "pnlDeleteDept";
            this.pnlDeleteDept.Size = new System.Drawing.Size(30, 26);
            this.pnlDeleteDept.TabIndex = 4;
            // 
            // btnDelDept
            // 
            this.btnDelDept.Appearance.Image = Resources.barbtnDelete_1;
            this.btnDelDept.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnDelDept.Location = new System.Drawing.Point(0, 1);
            this.btnDelDept.Name = "btnDelDept";
            this.btnDelDept.Size = new System.Drawing.Size(30, 24);
            this.btnDelDept.TabIndex = 3;
            this.btnDelDept.Click += new System.EventHandler(this.btnDelDept_Click);
            this.btnDelDept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDelDept_MouseDown);
            this.btnDelDept.MouseLeave += new System.EventHandler(this.btnDelDept_MouseLeave);
            this.btnDelDept.MouseHover += new System.EventHandler(this.btnDelDept_MouseHover);
            this.btnDelDept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDelDept_MouseUp);
            // 
            // pnlNewDept
            // 
            this.pnlNewDept.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNewDept.Controls.Add(this.btnNewDept);
            this.pnlNewDept.Location = new System.Drawing.Point(9, 3);
            this.pnlNewDept.Name = "pnlNewDept";
            this.pnlNewDept.Size = new System.Drawing.Size(30, 26);
            this.pnlNewDept.TabIndex = 4;
            // 
            // btnNewDept
            // 
            this.btnNewDept.Appearance.Image = Resources.barbtnAdd_1;
            this.btnNewDept.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnNewDept.Location = new System.Drawing.Point(0, 1);
            this.btnNewDept.Name = "btnNewDept";
            this.btnNewDept.Size = new System.Drawing.Size(30, 24);
            this.btnNewDept.TabIndex = 3;
            this.btnNewDept.Click += new System.EventHandler(this.btnNewDept_Click);
            this.btnNewDept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNewDept_MouseDown);
            this.btnNewDept.MouseLeave += new System.EventHandler(this.btnNewDept_MouseLeave);
            this.btnNewDept.MouseHover += new System.EventHandler(this.btnNewDept_MouseHover);
            this.btnNewDept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNewDept_MouseUp);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(219, 224, 229);
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.panel2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(197, 38);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Visible = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.edtSearch);
            this.panelControl2.Controls.Add(this.picCancelFind);
            this.panelControl2.Controls.Add(this.picSearch);
            this.panelControl2.Location = new System.Drawing.Point(9, 5);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(179, 28);
            this.panelControl2.TabIndex = 6;
            // 
            // edtSearch
            // 
            this.edtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtSearch.EditValue = "Search by ID/Name";
            this.edtSearch.Location = new System.Drawing.Point(27, 2);
            this.edtSearch.Name = "edtSearch";
            this.edtSearch.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.edtSearch.Properties.Appearance.Options.UseBackColor = true;
            this.edtSearch.Properties.AutoHeight = false;
            this.edtSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtSearch.Size = new System.Drawing.Size(150, 24);
            this.edtSearch.TabIndex = 4;
            this.edtSearch.Enter += new System.EventHandler(this.edtSearch_Enter);
            this.edtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtSearch_KeyPress);
            this.edtSearch.Leave += new System.EventHandler(this.edtSearch_Leave);
            // 
            // picCancelFind
            // 
            this.picCancelFind.Location = new System.Drawing.Point(160, 1);
            this.picCancelFind.Name = "picCancelFind";
            this.picCancelFind.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picCancelFind.Properties.Appearance.Options.UseBackColor = true;
            this.picCancelFind.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picCancelFind.Properties.ShowMenu = false;
            this.picCancelFind.Size = new System.Drawing.Size(16, 16);
            this.picCancelFind.TabIndex = 1;
            this.picCancelFind.Visible = false;
            // 
            // picSearch
            // 
            this.picSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSearch.EditValue = Resources.Find;
            this.picSearch.Location = new System.Drawing.Point(2, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picSearch.Properties.Appearance.Options.UseBackColor = true;
            this.picSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSearch.Properties.ShowMenu = false;
            this.picSearch.Size = new System.Drawing.Size(25, 24);
            this.picSearch.TabIndex = 0;
            this.picSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSearch_MouseClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(197, 1);
            this.panel2.TabIndex = 0;
            // 
            // pnlLine
            // 
            this.pnlLine.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.pnlLine.Appearance.Options.UseBackColor = true;
            this.pnlLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLine.Location = new System.Drawing.Point(197, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 370);
            this.pnlLine.TabIndex = 3;
            // 
            // TreeListModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlLine);
            this.DoubleBuffered = true;
            this.Name = "TreeListModule";
            this.Size = new System.Drawing.Size(198, 370);
            this.Load += new System.EventHandler(this.TreeListModule_Load);
            this.panel1.ResumeLayout(false);
            this.pnlEditDept.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panEdit)).EndInit();
            this.panEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeleteDept)).EndInit();
            this.pnlDeleteDept.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewDept)).EndInit();
            this.pnlNewDept.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
