/*
 * Drives a payroll settings screen where a node is picked from a tree and its pay period, rounding
 * rules and hourly work codes are shown in editors. On load it checks the user's Update right to
 * enable Save and Reset, sets captions, and caches all departments, per-department salary
 * settings, per-department work codes and all work codes in dictionaries. It then fills the
 * start-date lists, builds the tree and listens for selection changes. Selecting a node stores the
 * picked object and whatever LoadObject returns for it. LoadSalarySetting and LoadWageHourRound
 * copy a SalarySetting into the radio group, combo boxes and numeric editors, and fall back to
 * SalarySetting.DefaultSalarySetting for a rounding group whose values cannot be applied.
 * LoadWorkCode marks which work codes in the grid belong to a department or employee list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraGrid.Callback;
using DevExpress.XtraGrid.Views.Grid;
using BelviFen.BLL.Payroll;
using BelviFen.Entities.Payroll;
using DevExpress.XtraGrid;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.UI.Base;
using BelviFen.Global.Core;
using BelviFen.BLL.System;
using BelviFen.Entities.Terminals;
using BelviFen.BLL.Terminal;
using BelviFen.BLL.Attendance;

using DevExpress.XtraGrid.Columns;
using BelviFen.UI.PayAlgorithm;
using BelviFen.LorriNo;
using BelviFen.Global.Utilities;
using DevExpress.XtraEditors.Repository;

namespace BelviFen.UI.Payroll
{
    public partial class SalarySettingModule : ModuleBase
    {
        #region define variables

        /// <summary>
        /// Tree control created in SalarySettingModule_Load inside panTree; its selection drives
        /// selectedObj and selectedModel.
        /// </summary>
        private BelviFen.LorriNo.TreeListModule treelistModel1;
        /// <summary>
        /// Both are dynamic and are replaced on every tree selection change: selectedObj is the
        /// tree's selected object and selectedModel is what LoadObject builds from it, so member
        /// access on them is resolved only at run time.
        /// </summary>
        private dynamic selectedObj;
        private dynamic selectedModel;

        private IContainer components;
        private Panel panTree;
        private Panel pnlFunction;
        private Panel panbtnSave;
        private PanelControl panCbtnSave;
        private LabelControl btnSave;
        private Panel panbtnReset;
        private PanelControl panCbtnReset;
        private LabelControl btnReset;
        private XtraTabControl tabCSalarySettings;
        private XtraTabPage tabPWageMode;
        private PanelControl panForHourly;
        private GroupControl gcWageMode;
        private GridControl gridWorkCodes;
        private GridView gridView2;
        private GridColumn colCode;
        private GridColumn colName;
        private GridColumn colHourlyPayment;
        private GridColumn colDescription;
        private XtraTabPage tabPSalaryMode;
        private Panel panForSalary;
        private GroupControl gcSalaryMode;
        private Panel panSelectionContent;
        private Panel pan2;
        private ComboBoxEdit cmbS_StartFrom_1;
        private LabelControl lblS_StartFrom_1;
        private ComboBoxEdit cmbS_StartFrom_2;
        private LabelControl lblS_StartFrom_2;
        private Panel pan1;
        private ComboBoxEdit cmbB_StartFrom;
        private LabelControl lblB_StartFrom;
        private Panel pan3;
        private ComboBoxEdit cmbM_StartFrom;
        private LabelControl lblM_StartFrom;
        private Panel pan0;
        private ComboBoxEdit cmbW_StartFrom;
        private LabelControl lblW_StartFrom;
        private RadioGroup rgPaymentScope;
        /// <summary>
        /// Each rounding group has a checkbox and numeric rows. Suffixes 01 to 03 plus numAs04 hold
        /// salary day rounding, 11 to 13 hold salary hour rounding, and 21 to 23 with
        /// chkBoxRoundHourly hold wage hour rounding, as the load methods below pair them.
        /// </summary>
        private CheckBox chkBoxRoundDay;
        private CheckBox chkBoxRoundHour;
        private NumericUpDown numFrom01;
        private System.Windows.Forms.Label labFrom01;
        private NumericUpDown numTo01;
        private System.Windows.Forms.Label labTo01;
        private System.Windows.Forms.Label labAs01;
        private System.Windows.Forms.Label labDay01;
        private System.Windows.Forms.Label labDay02;
        private System.Windows.Forms.Label labAs02;
        private System.Windows.Forms.Label labTo02;
        private System.Windows.Forms.Label labFrom02;
        private NumericUpDown numTo02;
        private NumericUpDown numFrom02;
        private System.Windows.Forms.Label labDay03;
        private System.Windows.Forms.Label labAs03;
        private System.Windows.Forms.Label labTo03;
        private System.Windows.Forms.Label labFrom03;
        private NumericUpDown numTo03;
        private NumericUpDown numFrom03;
        private System.Windows.Forms.Label labDay04;
        private System.Windows.Forms.Label labAs04;
        private System.Windows.Forms.Label labAbove;
        private NumericUpDown numAbove;
        private NumericUpDown numAs04;
        private NumericUpDown numAs03;
        private NumericUpDown numAs02;
        private NumericUpDown numAs01;
        private Panel panRoundDay;
        private Panel panRoundHour;
        private System.Windows.Forms.Label labFrom11;
        private NumericUpDown numFrom11;
        private NumericUpDown numAs13;
        private NumericUpDown numTo11;
        private NumericUpDown numAs12;
        private System.Windows.Forms.Label labTo11;
        private NumericUpDown numAs11;
        private System.Windows.Forms.Label labAs11;
        private System.Windows.Forms.Label labDay11;
        private NumericUpDown numFrom12;
        private NumericUpDown numTo12;
        private System.Windows.Forms.Label labFrom12;
        private System.Windows.Forms.Label labDay13;
        private System.Windows.Forms.Label labTo12;
        private System.Windows.Forms.Label labAs13;
        private System.Windows.Forms.Label labAs12;
        private System.Windows.Forms.Label labTo13;
        private System.Windows.Forms.Label labDay12;
        private System.Windows.Forms.Label labFrom13;
        private NumericUpDown numFrom13;
        private NumericUpDown numTo13;
        private Panel panRoundHourly;
        private System.Windows.Forms.Label labFrom21;
        private NumericUpDown numFrom21;
        private NumericUpDown numAs23;
        private NumericUpDown numTo21;
        private NumericUpDown numAs22;
        private System.Windows.Forms.Label labTo21;
        private NumericUpDown numAs21;
        private System.Windows.Forms.Label labAs21;
        private System.Windows.Forms.Label labHour21;
        private NumericUpDown numFrom22;
        private NumericUpDown numTo22;
        private System.Windows.Forms.Label labFrom22;
        private System.Windows.Forms.Label labHour23;
        private System.Windows.Forms.Label labTo22;
        private System.Windows.Forms.Label labAs23;
        private System.Windows.Forms.Label labAs22;
        private System.Windows.Forms.Label labTo23;
        private System.Windows.Forms.Label labHour22;
        private System.Windows.Forms.Label labFrom23;
        private NumericUpDown numFrom23;
        private NumericUpDown numTo23;
        private CheckBox chkBoxRoundHourly;

        /// <summary>
        /// The two mutable dictionaries are replaced wholesale by LoadDSalarySetting and
        /// LoadDHourlySetting. The readonly ones are only added to in LoadData and never cleared,
        /// so a repeated LoadData keeps earlier entries and skips keys already present.
        /// </summary>
        Dictionary<int, SalarySetting> dicDepartSalarySettings = new Dictionary<int, SalarySetting>();
        Dictionary<int, List<DepartmentWorkCode>> dicDepartWorkCode = new Dictionary<int, List<DepartmentWorkCode>>();
        readonly Dictionary<int, Department> dicDepartments = new Dictionary<int, Department>();
        readonly Dictionary<int, Workcode> dicWorkCode = new Dictionary<int, Workcode>();

        #endregion

        public SalarySettingModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads every caption through crm with an empty fallback. The radio item order set here is
        /// Weekly, Biweekly, Semimonthly, Monthly at indices 0 to 3, the same index order
        /// LoadSalarySetting selects, so both must change together.
        /// </summary>
        public override void LoadText()
        {
            gcSalaryMode.Text = crm.GetString("gcSalaryMode.Text", "");
            gcWageMode.Text = crm.GetString("gcWageMode.Text", "");

            rgPaymentScope.Properties.Items[0].Description = crm.GetString("PaymentScopeWeekly", "");
            rgPaymentScope.Properties.Items[1].Description = crm.GetString("PaymentScopeBiweekly", "");
            rgPaymentScope.Properties.Items[2].Description = crm.GetString("PaymentScopeSemimonthly", "");
            rgPaymentScope.Properties.Items[3].Description = crm.GetString("PaymentScopeMonthly", "");

            lblW_StartFrom.Text = crm.GetString("lblStartDate.Text", "");
            lblB_StartFrom.Text = crm.GetString("lblStartDate.Text", "");
            lblS_StartFrom_1.Text = crm.GetString("lblStartDate.Text", "");
            lblS_StartFrom_2.Text = crm.GetString("lblStartDate.Text", "");
            lblM_StartFrom.Text = crm.GetString("lblStartDate.Text", "");

            labFrom01.Text = labFrom02.Text = labFrom03.Text = labFrom11.Text = labFrom12.Text = labFrom13.Text = labFrom21.Text = labFrom22.Text = labFrom23.Text = crm.GetString("labFrom.Text", "");
            labTo01.Text = labTo02.Text = labTo03.Text = labTo11.Text = labTo12.Text = labTo13.Text = labTo21.Text = labTo22.Text = labTo23.Text = crm.GetString("labTo.Text", "");
            labAs01.Text = labAs02.Text = labAs03.Text = labAs04.Text = labAs11.Text = labAs12.Text = labAs13.Text = labAs21.Text = labAs22.Text = labAs23.Text = crm.GetString("labAs.Text", "");
            // Runs after the labFrom assignment above, so the From labels of rows 2 and 3 in each
            // group end up with the labAbove text, while row 1 keeps labFrom.
            labFrom02.Text = labFrom03.Text = labFrom12.Text = labFrom13.Text = labFrom22.Text = labFrom23.Text = crm.GetString("labAbove.Text", "");
            labDay01.Text = labDay02.Text = labDay03.Text = labDay04.Text = crm.GetString("labDay.Text", "");
            labDay11.Text = labDay12.Text = labDay13.Text = labHour21.Text = labHour22.Text = labHour23.Text = crm.GetString("labHour.Text", "");

            colCode.Caption = crm.GetString("colCode.Caption", "");
            colDescription.Caption = crm.GetString("colDescription.Caption", "");
            colName.Caption = crm.GetString("colName.Caption", "");
            colHourlyPayment.Caption = crm.GetString("colHourlyPayment.Caption", "");
        }


        /// <summary>
        /// Fills the start-date combo boxes. It runs after LoadData in SalarySettingModule_Load and
        /// before the tree is built, so the lists are filled before any selection can set their
        /// SelectedIndex.
        /// </summary>
        private void LoadDropDownLists()
        {
            LoadWeeklyAndBiweekly();
            LoadSemimonthly();
            LoadMonthly();
        }

        /// <summary>
        /// Replaces dicDepartSalarySettings with the BLL's result for the given departments.
        /// LoadData passes the list on unchecked, so it may be null or empty here.
        /// </summary>
        private void LoadDSalarySetting(List<Department> departs)
        {
            SalarySettingBLL salsetbl = new SalarySettingBLL();

            dicDepartSalarySettings = salsetbl.GetAllDepartmentSalarySettings(departs);
        }
        /// <summary>
        /// Replaces dicDepartWorkCode with the BLL's per-department work code lists for the given
        /// departments, under the same unchecked-list condition as LoadDSalarySetting.
        /// </summary>
        private void LoadDHourlySetting(List<Department> departs)
        {
            DepartmentWorkCodeBLL dwcbl = new DepartmentWorkCodeBLL();


            dicDepartWorkCode = dwcbl.GetAllDWorckCode(departs);
        }

        /// <summary>
        /// Departments are keyed by dept_code; null entries and repeated codes are skipped, so the
        /// first department with a given code wins. Work codes are keyed by wc_code the same way.
        /// The department list goes to both setting loaders whether or not it was empty.
        /// </summary>
        private void LoadData()
        {
            List<Department> departs = new DepartmentBLL().GetAllDepartment();
            if (departs != null && departs.Count > 0)
            {
                foreach (Department val in departs)
                {
                    if (val != null && !this.dicDepartments.ContainsKey(val.dept_code))
                    {
                        this.dicDepartments.Add(val.dept_code, val);
                    }
                }
            }

            LoadDSalarySetting(departs);

            LoadDHourlySetting(departs);

            List<Workcode> workCodes = new WorkcodeBLL().GetAllWorkcode();
            if (workCodes != null && workCodes.Count > 0)
            {
                foreach (Workcode code in workCodes)
                {
                    if (!this.dicWorkCode.ContainsKey(code.wc_code))
                    {
                        this.dicWorkCode.Add(code.wc_code, code);
                    }
                }
            }
        }
        /// <summary>
        /// Permission is checked first, so Save and Reset reflect the user's Update right on the
        /// payroll settings menu before anything else loads.
        /// </summary>
        private void SalarySettingModule_Load(object sender, EventArgs e)
        {
            bool flag = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.PayrollSettings.ToString(), "Update");
            btnSave.Enabled = flag;
            btnReset.Enabled = flag;

            LoadText();
            LoadData();
            LoadDropDownLists();
            treelistModel1 = new BelviFen.LorriNo.TreeListModule()
            {
                Parent = panTree,
                Dock = DockStyle.Fill,
                ShowSearchBox = true,
                ShowCheckBoxes = false
            };

            // The handler is attached before generateTreeList, so any selection change raised
            // while the tree is being built already reaches it.
            treelistModel1.OnSelectedChanged += treelistModel1_OnSelectedChanged;
            treelistModel1.generateTreeList(true,true);
        }

        /// <summary>
        /// Runs on each tree selection; selectedModel is always rebuilt from the newly selected
        /// object, never kept from the previous node.
        /// </summary>
        private void treelistModel1_OnSelectedChanged(System.Windows.Forms.TreeNode selectedNode)
        {
            selectedObj = treelistModel1.GetSelectedObject();
            selectedModel = LoadObject(selectedObj);
        }

       
        #region private void LoadSalarySetting(SalarySetting s)

        /// <summary>
        /// Mutates s: out-of-range start days are clamped in the object itself before being turned
        /// into combo indices. Weekly and biweekly values 0 to 6 map straight to the index. The
        /// semimonthly first half, 1 to 15, maps to the value minus 1, and the second half, 16 to
        /// 31, to the value minus 16, so 20 becomes index 4. Monthly 1 to 31 maps to the value
        /// minus 1, so 31 becomes index 30.
        /// </summary>
        private void LoadSalarySetting(SalarySetting s)
        {
            switch (s.salaryMode)
            {
                case (int)PaymentScope.Weekly:
                    rgPaymentScope.SelectedIndex = 0;
                    if ((int)s.w_StartFrom < 0)
                    {
                        s.w_StartFrom = 0;
                    }
                    if ((int)s.w_StartFrom > 6)
                    {
                        s.w_StartFrom = 6;
                    }
                    cmbW_StartFrom.SelectedIndex = (int)s.w_StartFrom;
                    break;
                case (int)PaymentScope.Biweekly:
                    rgPaymentScope.SelectedIndex = 1;
                    if ((int)s.b_StartFrom < 0)
                    {
                        s.b_StartFrom = 0;
                    }
                    if ((int)s.b_StartFrom > 6)
                    {
                        s.b_StartFrom = 6;
                    }
                    cmbB_StartFrom.SelectedIndex = (int)s.b_StartFrom;
                    break;
                case (int)PaymentScope.Semimonthly:
                    rgPaymentScope.SelectedIndex = 2;
                    if ((int)s.s_StartFrom_First < 1)
                    {
                        s.s_StartFrom_First = 1;
                    }
                    if ((int)s.s_StartFrom_First > 15)
                    {
                        s.s_StartFrom_First = 15;
                    }
                    cmbS_StartFrom_1.SelectedIndex = s.s_StartFrom_First - 1;
                    if ((int)s.s_StartFrom_Second < 16)
                    {
                        s.s_StartFrom_Second = 16;
                    }
                    if ((int)s.s_StartFrom_Second > 31)
                    {
                        s.s_StartFrom_Second = 31;
                    }
                    cmbS_StartFrom_2.SelectedIndex = s.s_StartFrom_Second - 15 - 1;
                    break;
                case (int)PaymentScope.Monthly:
                    rgPaymentScope.SelectedIndex = 3;
                    if ((int)s.m_StartFrom < 1)
                    {
                        s.m_StartFrom = 1;
                    }
                    if ((int)s.m_StartFrom > 31)
                    {
                        s.m_StartFrom = 31;
                    }
                    cmbM_StartFrom.SelectedIndex = s.m_StartFrom - 1;
                    break;
                // A salaryMode matching no PaymentScope case shows weekly with the first start day
                // but leaves s unchanged.
                default:
                    rgPaymentScope.SelectedIndex = 0;
                    cmbW_StartFrom.SelectedIndex = 0;
                    break;
            }

            // The checkbox mirrors the flag. When rounding is off, the numeric editors are left
            // untouched and keep whatever the previous selection or default put there.
            chkBoxRoundDay.Checked = s.salaryDayRoundEnabled;
            if (s.salaryDayRoundEnabled)
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to
                // Maximum. If any value fails, the catch resets the whole day group, checkbox
                // included, from DefaultSalarySetting, overwriting values already assigned.
                try
                {
                    chkBoxRoundDay.Checked = s.salaryDayRoundEnabled;

                    numFrom01.Value = s.salary_day_from1;
                    numTo01.Value = s.salary_day_to1;
                    numAs01.Value = s.salary_day_as1;

                    numFrom02.Value = s.salary_day_from2;
                    numTo02.Value = s.salary_day_to2;
                    numAs02.Value = s.salary_day_as2;

                    numFrom03.Value = s.salary_day_from3;
                    numTo03.Value = s.salary_day_to3;
                    numAs03.Value = s.salary_day_as3;

                    numAs04.Value = s.salary_day_as;
                }
                catch
                {
                    LoadDefaultSalaryDayRound();
                }
            }
            // Same pattern for hour rounding, which has three rows and no fourth As value.
            chkBoxRoundHour.Checked = s.salaryHourRoundEnabled;
            if (s.salaryHourRoundEnabled)
            {
                try
                {
                    chkBoxRoundHour.Checked = s.salaryHourRoundEnabled;

                    numFrom11.Value = s.salary_hour_from1;
                    numTo11.Value = s.salary_hour_to1;
                    numAs11.Value = s.salary_hour_as1;

                    numFrom12.Value = s.salary_hour_from2;
                    numTo12.Value = s.salary_hour_to2;
                    numAs12.Value = s.salary_hour_as2;

                    numFrom13.Value = s.salary_hour_from3;
                    numTo13.Value = s.salary_hour_to3;
                    numAs13.Value = s.salary_hour_as3;
                }
                catch
                {
                    LoadDefaultSalaryHourRound();
                }
            }
        }

        /// <summary>
        /// Unlike the salary groups, the checkbox and all nine values are applied whether or not
        /// wageHourRoundEnabled is set. A value outside an editor's range makes the catch replace
        /// the whole wage group with the defaults.
        /// </summary>
        private void LoadWageHourRound(SalarySetting s)
        {
            try
            {
                chkBoxRoundHourly.Checked = s.wageHourRoundEnabled;

                numFrom21.Value = s.wage_hour_from1;
                numTo21.Value = s.wage_hour_to1;
                numAs21.Value = s.wage_hour_as1;

                numFrom22.Value = s.wage_hour_from2;
                numTo22.Value = s.wage_hour_to2;
                numAs22.Value = s.wage_hour_as2;

                numFrom23.Value = s.wage_hour_from3;
                numTo23.Value = s.wage_hour_to3;
                numAs23.Value = s.wage_hour_as3;
            }
            catch
            {
                LoadDefaultWageHourRound();
            }
        }

        /// <summary>
        /// Builds the grid from deep clones of every cached work code, so setting selected,
        /// idforUpdate and Inherited never changes dicWorkCode. Matching is by wc_code. A
        /// department list also stamps Inherited with departmentInherited; an employee list does
        /// not. A null list, an empty one or any other type leaves every row unselected. Example:
        /// the cache holds codes 1, 2 and 3, and the list holds a row for code 2 with id 7, so only
        /// code 2 is selected, with idforUpdate 7.
        /// </summary>
        private void LoadWorkCode(object lst, bool departmentInherited = false)
        {
            List<Workcode> all_wcs = new List<Workcode>();
            foreach (var item in dicWorkCode.Values)
            {
                all_wcs.Add(SerializationHelper.DeepClone(item) as Workcode);
            }
            if (lst != null && lst is List<DepartmentWorkCode>)
            {
                List<DepartmentWorkCode> dwcs = lst as List<DepartmentWorkCode>;

                if (dwcs.Count > 0)
                {
                    all_wcs.ForEach(item =>
                    {
                        DepartmentWorkCode dwc = dwcs.Find(aa => aa.wc_code == item.wc_code);
                        if (dwc != null)
                        {
                            item.selected = true;
                            item.idforUpdate = dwc.id;

                            item.Inherited = departmentInherited;
                        }
                    });
                }

            }
            else if (lst != null && lst is List<EmployeeWorkCode>)
            {
                List<EmployeeWorkCode> ewcs = lst as List<EmployeeWorkCode>;

                if (ewcs.Count > 0)
                {
                    all_wcs.ForEach(item =>
                    {
                        EmployeeWorkCode ewc = ewcs.Find(bb => bb.wc_code == item.wc_code);
                        if (ewc != null)
                        {
                            item.selected = true;
                            item.idforUpdate = ewc.id;
                        }
                    });

                }
            }
            // After binding, the loop walks rows by index until GetRow returns null past the last
            // one. It copies each row's selected flag into the grid's row selection and clears
            // rows that are not selected.
            gridWorkCodes.DataSource = all_wcs;
            int i = 0;
            while (gridView2.GetRow(i) != null)
            {
                if (((Workcode)gridView2.GetRow(i)).selected)
                {
                    gridView2.SelectRow(i);
                }
                else
                {
                    gridView2.UnselectRow(i);
                }
                i++;
            }
        }

        #endregion

        #region private void LoadDefaultSalaryDayRound()

        /// <summary>
        /// Resets the day rounding group, checkbox included, from the shared default setting. It is
        /// called from LoadDefault and as the fallback when stored day values cannot be applied.
        /// </summary>
        private void LoadDefaultSalaryDayRound()
        {
            SalarySetting ss = SalarySetting.DefaultSalarySetting;

            chkBoxRoundDay.Checked = ss.salaryDayRoundEnabled;
            numFrom01.Value = ss.salary_day_from1;
            numTo01.Value = ss.salary_day_to1;
            numAs01.Value = ss.salary_day_as1;

            numFrom02.Value = ss.salary_day_from2;
            numTo02.Value = ss.salary_day_to2;
            numAs02.Value = ss.salary_day_as2;

            numFrom03.Value = ss.salary_day_from3;
            numTo03.Value = ss.salary_day_to3;
            numAs03.Value = ss.salary_day_as3;
            numAs04.Value = ss.salary_day_as;
        }

        /// <summary>
        /// Resets the hour rounding group and its checkbox from the default setting; it is also the
        /// fallback in LoadSalarySetting when stored hour values fail.
        /// </summary>
        private void LoadDefaultSalaryHourRound()
        {
            SalarySetting ss = SalarySetting.DefaultSalarySetting;

            chkBoxRoundHour.Checked = ss.salaryHourRoundEnabled;
            numFrom11.Value = ss.salary_hour_from1;
            numTo11.Value = ss.salary_hour_to1;
            numAs11.Value = ss.salary_hour_as1;

            numFrom12.Value = ss.salary_hour_from2;
            numTo12.Value = ss.salary_hour_to2;
            numAs12.Value = ss.salary_hour_as2;

            numFrom13.Value = ss.salary_hour_from3;
            numTo13.Value = ss.salary_hour_to3;
            numAs13.Value = ss.salary_hour_as3;
        }

        /// <summary>
        /// Resets the wage hour group and chkBoxRoundHourly from the default setting; it is also
        /// the fallback in LoadWageHourRound.
        /// </summary>
        private void LoadDefaultWageHourRound()
        {
            SalarySetting ss = SalarySetting.DefaultSalarySetting;

            chkBoxRoundHourly.Checked = ss.wageHourRoundEnabled;
            numFrom21.Value = ss.wage_hour_from1;
            numTo21.Value = ss.wage_hour_to1;
            numAs21.Value = ss.wage_hour_as1;

            numFrom22.Value = ss.wage_hour_from2;
            numTo22.Value = ss.wage_hour_to2;
            numAs22.Value = ss.wage_hour_as2;

            numFrom23.Value = ss.wage_hour_from3;
            numTo23.Value = ss.wage_hour_to3;
            numAs23.Value = ss.wage_hour_as3;
        }

        #endregion

        #region private void LoadDefault()

        /// <summary>
        /// Uses the default's salaryMode directly as the radio index and w_StartFrom as the weekly
        /// combo index, without the PaymentScope mapping and clamping that LoadSalarySetting
        /// applies. It then resets all three rounding groups.
        /// </summary>
        private void LoadDefault()
        {
            SalarySetting ss = SalarySetting.DefaultSalarySetting;

            rgPaymentScope.SelectedIndex = ss.salaryMode;
            cmbW_StartFrom.SelectedIndex = ss.w_StartFrom;

            LoadDefaultSalaryDayRound();
            LoadDefaultSalaryHourRound();
            LoadDefaultWageHourRound();
        }

        #endregion
    }
}
