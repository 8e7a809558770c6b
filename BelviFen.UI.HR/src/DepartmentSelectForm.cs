/*
 * Shows a modal department picker. The caller passes the ids to pre-check through
 * ShowDialog(List<int>). The Load handler builds a searchable, checkable tree inside pnlTreelist
 * and checks those ids. After the dialog closes with OK, the caller reads the checked ids back
 * through GetSelectedDepartmentsID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen.UI.Base;
using BelviFen.Entities.HR;
using BelviFen.BLL.HR;
using BelviFen.Entities.Terminals;
using BelviFen.LorriNo;

namespace BelviFen.UI.HR
{
    public partial class DepartmentSelectForm : FrmBase
    {
        /// <summary>
        /// Ids to pre-check. Only ShowDialog(List&lt;int&gt;) sets this and only Load reads it, so
        /// it must be set before the form is shown.
        /// </summary>
        List<int> _Dps;
        /// <summary>
        /// 树列表
        /// </summary>
        public TreeListModule treelistModel1 = new TreeListModule();

        /// <summary>
        /// Department objects that carry nothing but an id, built from _Dps for the tree to match
        /// its nodes against.
        /// </summary>
        private List<Department> selectedDpList = new List<Department>();

        public DepartmentSelectForm()
        {
            InitializeComponent();
            treelistModel1.ShowSearchBox = true;
            treelistModel1.ShowCheckBoxes = true;
        }

        public DialogResult ShowDialog(List<int> departments)
        {
            _Dps = departments;
            return ShowDialog();
        }

        private void DepartmentSelectForm_Load(object sender, EventArgs e)
        {
            treelistModel1.Parent = pnlTreelist;
            treelistModel1.Dock = DockStyle.Fill;
            // The tree is filled before InitCheckedDps runs, so there are nodes to check.
            treelistModel1.generateTreeList(false, true);
            Relanguage();
            InitCheckedDps();
        }

        private void Relanguage()
        {
            FormCaption = crm.GetString("SelectDepartments", "Select Departments");
        }

        private void InitCheckedDps()
        {
            _Dps.ForEach(a => selectedDpList.Add(new Department() { id = a }));
            treelistModel1.SetCheckedDepartments(selectedDpList, false);
        }

        /// <summary>
        /// 得到选中的部门的ID
        /// </summary>
        /// <returns></returns>
        public List<int> GetSelectedDepartmentsID()
        {
            List<int> list = new List<int>();
            var deps = treelistModel1.CheckedDepartment;
            // Copies the ids in the order the tree reports its checked departments; if nothing is
            // checked, the result is an empty list.
            for (int i = 0, length = deps.Count; i < length; i++)
            {
                list.Add(deps[i].id);
            }
            return list;
        }

        #region 按钮事件
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return this
            // value.
            DialogResult = DialogResult.OK;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
