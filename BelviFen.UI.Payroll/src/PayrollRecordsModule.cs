/*
 * Shows payroll records for employees picked from a pay-group list, and lets the user calculate,
 * edit and delete them. On load it reads the user's rights, the departments, the salary settings
 * and the formulas, then fills the period pickers. Choosing a group shows that group's period
 * panel and reloads the employee list. Calculate runs the calculator for the checked employees and
 * rebinds the grid. ToLoadPayRecords turns each PayrollRecord into a DataTable row, with one extra
 * column per formula, and keeps the same list in bindData. The modify and delete handlers map
 * selected grid rows back to that table and list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using BelviFen.BLL.Attendance;
using BelviFen.BLL.HR;
using BelviFen.BLL.Payroll;
using BelviFen.BLL.System;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Language;
using BelviFen.Log;
using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;

using BelviFen.Utils;
using BelviFen.UI.PayAlgorithm.Algorithm;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using BelviFen.Global.Core;
using Algorithm = BelviFen.UI.PayAlgorithm.Algorithm;

namespace BelviFen.UI.Payroll
{
    public partial class PayrollRecordsModule : ModuleBase
    {
        FormulaBLL formulaBLL;
        EmployeeBLL empBLL;
        PayrollRecordBLL prBLL;

        /// <summary>
        /// Filled in Load and read in three places: ToLoadPayRecords adds a grid column per enabled
        /// formula and copies its "f_" value, and gvPayperiod_CustomDrawCell colours formula cells
        /// by PaymentType. Until Load runs the list is empty, so no formula columns appear.
        /// </summary>
        private List<Formula> _formulas = new List<Formula>();

        /// <summary>
        /// Created anew on every click of btnDelete_Click and only used there, so these are null
        /// until the first delete.
        /// </summary>
        private LoanDetailBLL loanBLL;
        private LoanRepaymentBLL loanRBLL;

        private OtherComponentsBLL ocBll;
        private OtherComponentsDetailBLL ocdBll;

        /// <summary>
        /// Loaded once in Load. Used to swap each salaried employee's department for the matching
        /// loaded object and to resolve inherited salary settings.
        /// </summary>
        private List<Department> departs;
        /// <summary>
        /// Department salary settings built from departs. GetInheritedSalarySetting receives them
        /// when an employee has no setting of their own.
        /// </summary>
        private Dictionary<int, SalarySetting> dicDSalarySetting;

        /// <summary>
        /// The records bound last. modifyPayrollRecord finds the edited record here by Id, so this
        /// list must match the grid's DataTable; ToLoadPayRecords assigns both at the same time.
        /// </summary>
        private List<PayrollRecord> bindData = new List<PayrollRecord>(); 

        #region 초기

        /// <summary>
        /// Builds the controls, then the three BLL objects that several handlers share. The data
        /// lists stay empty until Load fills them.
        /// </summary>
        public PayrollRecordsModule()
        {
            InitializeComponent();
            empBLL = new EmployeeBLL();
            prBLL = new PayrollRecordBLL();
            formulaBLL = new FormulaBLL();            
        }

        /// <summary>
        /// Replaces the designer's tooltips and column captions with localized text fetched by key.
        /// Load calls it before any data is bound.
        /// </summary>
        public override void LoadText()
        {
            btnPayrollCalculate.ToolTip = crm.GetString("btnCalculate.Text");
            btnViewPayrecordResult.ToolTip = crm.GetString("btnViewResult.Text");
            btnModifyPayRecord.ToolTip = crm.GetString("btnModify.Text");
            
            btnDeletePayRecord.ToolTip = crm.GetString("btnDelete.Text");

            gColPin.Caption = crm.GetString("colPIN");
            gColName.Caption = crm.GetString("colNAME");

            string tmp_CTC = crm.GetString("colCTC.Caption");
            colCTC.Caption = tmp_CTC;

            string tmp_BTax_OE_0 = GetText("colBTax_OE_0.Caption");
            string tmp_BTax_OE_1 = GetText("colBTax_OE_1.Caption");
            string tmp_BTax_FE_0 = GetText("colBTax_FE_0.Caption");
            string tmp_BTax_FE_1 = GetText("colBTax_FE_1.Caption");
            string tmp_BTax_OD_0 = GetText("colBTax_OD_0.Caption");
            string tmp_BTax_OD_1 = GetText("colBTax_OD_1.Caption");
            string tmp_BTax_FD_0 = GetText("colBTax_FD_0.Caption");
            string tmp_BTax_FD_1 = GetText("colBTax_FD_1.Caption");
            string tmp_BTax_Gross = GetText("colBTax_Gross.Caption");

            string tmp_Tax_0 = GetText("colTax_0.Caption");
            string tmp_Tax_1 = GetText("colTax_1.Caption");
            string tmp_Tax_Total = GetText("colTax_Total.Caption");

            string tmp_ATax_OE_0 = GetText("colATax_OE_0.Caption");
            string tmp_ATax_OE_1 = GetText("colATax_OE_1.Caption");
            string tmp_ATax_FE_0 = GetText("colATax_FE_0.Caption");
            string tmp_ATax_FE_1 = GetText("colATax_FE_1.Caption");
            string tmp_ATax_OD_0 = GetText("colATax_OD_0.Caption");
            string tmp_ATax_OD_1 = GetText("colATax_OD_1.Caption");
            string tmp_ATax_FD_0 = GetText("colATax_FD_0.Caption");
            string tmp_ATax_FD_1 = GetText("colATax_FD_1.Caption");
            string tmp_ATax_Total = GetText("colATax_Total.Caption");

            string tmp_TotalCost = GetText("colTotalCost.Caption");
            string tmp_TotalCost_Company = GetText("colTotalCost_Company.Caption");

            colBTax_OE_0.Caption = tmp_BTax_OE_0;
            colBTax_OE_1.Caption = tmp_BTax_OE_1;

            colBTax_FE_0.Caption = tmp_BTax_FE_0;
            colBTax_FE_1.Caption = tmp_BTax_FE_1;

            colBTax_OD_0.Caption = tmp_BTax_OD_0;
            colBTax_OD_1.Caption = tmp_BTax_OD_1;

            colBTax_FD_0.Caption = tmp_BTax_FD_0;
            colBTax_FD_1.Caption = tmp_BTax_FD_1;

            colBTax_Gross.Caption = tmp_BTax_Gross;

            colTax_0.Caption = tmp_Tax_0;
            colTax_1.Caption = tmp_Tax_1;
            colTax_Total.Caption = tmp_Tax_Total;

            colATax_OE_0.Caption = tmp_ATax_OE_0;
            colATax_OE_1.Caption = tmp_ATax_OE_1;

            colATax_FE_0.Caption = tmp_ATax_FE_0;
            colATax_FE_1.Caption = tmp_ATax_FE_1;

            colATax_OD_0.Caption = tmp_ATax_OD_0;
            colATax_OD_1.Caption = tmp_ATax_OD_1;

            colATax_FD_0.Caption = tmp_ATax_FD_0;
            colATax_FD_1.Caption = tmp_ATax_FD_1;

            colATax_Total.Caption = tmp_ATax_Total;

            colTotalCost.Caption = tmp_TotalCost;
            colTotalCost_Company.Caption = tmp_TotalCost_Company;


            colEID.Caption = crm.GetString("colEID");
            colEName.Caption = crm.GetString("colEName");

            colNetPay.Caption = crm.GetString("colNetPay");

            colPayPeriod.Caption = crm.GetString("colPayPeriod");
            colDateFrom.Caption = crm.GetString("colDateFrom");
            colDateEnd.Caption = crm.GetString("colDateEnd");
            colCreateTime.Caption = crm.GetString("colCreateTime");

            colReimbursment.Caption = crm.GetString("colReimbursment.Caption");
            colRepayment.Caption = crm.GetString("colRepayment.Caption");
        }

        private void LoadEmpGroup()
        {
            comEmpGroup.Items.Clear();

            List<KeyValuePair<int, string>> dataSource = new List<KeyValuePair<int, string>>();
            // Each key is the int value of a CalculateType, so the handlers can cast SelectedValue
            // straight back to the enum. SemiMonthly is added before Monthly, which makes Monthly
            // the last entry.
            dataSource.Add(new KeyValuePair<int, string>((int)(Algorithm.CalculateType.Hourly), crm.GetString("Hourly")));
            dataSource.Add(new KeyValuePair<int, string>((int)(Algorithm.CalculateType.Weekly), crm.GetString("Weekly")));
            dataSource.Add(new KeyValuePair<int, string>((int)(Algorithm.CalculateType.BeWeekly), crm.GetString("Beweekly")));
            dataSource.Add(new KeyValuePair<int, string>((int)(Algorithm.CalculateType.SemiMonthly), crm.GetString("Semimonthly")));
            dataSource.Add(new KeyValuePair<int, string>((int)(Algorithm.CalculateType.Monthly), crm.GetString("Monthly")));

            // ValueMember is set before DataSource so that SelectedValue is the int key from the
            // first binding. Otherwise SelectedValue would be the whole KeyValuePair, and the "is
            // int" checks in the handlers would skip their work.
            comEmpGroup.ValueMember = "Key";
            comEmpGroup.DisplayMember = "Value";
            comEmpGroup.DataSource = dataSource;

            // Selects the last entry (Monthly) as the default. This assignment can raise
            // SelectedValueChanged, which runs LoadEmployees.
            comEmpGroup.SelectedIndex = dataSource.Count - 1;
        }
        #endregion

        #region 事件

        private void PayrollRecordsModule_Load(object sender, EventArgs e)
        {
            // Each action button is enabled only when the logged-in user has the named right
            // ("Update", "Delete" or "PayCalculate") on the PayrollRecords menu. The view-result
            // hover is not gated.
            bool btnUpdatePayrollRecordsVisible = CheckAction.GetRightWithActionButton(LoginManagement.loginUser,
                    EnumSecondMenu.PayrollRecords.ToString(), "Update");
            bool btnDeletePayrollRecordsVisible = CheckAction.GetRightWithActionButton(LoginManagement.loginUser,
                    EnumSecondMenu.PayrollRecords.ToString(), "Delete");
            bool btnCalculateVisible = CheckAction.GetRightWithActionButton(LoginManagement.loginUser,
                    EnumSecondMenu.PayrollRecords.ToString(), "PayCalculate");

            btnPayrollCalculate.Enabled = btnCalculateVisible;
            btnModifyPayRecord.Enabled = btnUpdatePayrollRecordsVisible;
            btnDeletePayRecord.Enabled = btnDeletePayrollRecordsVisible;

            LoadText();

            // Departments must be loaded before LoadEmpGroup, because binding the group combo can
            // fire SelectedValueChanged, and LoadEmployees reads this.departs.
            this.departs = new DepartmentBLL().GetAllDepartment();

            LoadEmpGroup(); 

            dicDSalarySetting = new SalarySettingBLL().GetAllDepartmentSalarySettings(this.departs);

            // Formulas are read once per load. A formula added afterwards gets no column until the
            // module loads again.
            _formulas = formulaBLL.GetAllFormula();

            // From is set first. Its EditValueChanged makes this moment the minimum of
            // dtReportDateTo, which then receives the same current time.
            dtReportDateFrom.DateTime = DateTime.Now;
            dtReportDateTo.DateTime = DateTime.Now;

            dateFrom.DateTime = DateTime.Now;
            // The default range for the view-result search panel runs from today to one month
            // ahead. btnOK_Click reads it.
            dateTo.DateTime = DateTime.Now.AddMonths(1);

            // Changing these years fires ValueChanged on the weekly and biweekly pickers, which
            // fill their week lists. The semi-monthly and monthly pickers have no such handler, so
            // their lists are filled by the explicit calls below.
            numWeeklyYear.Value = DateTime.Now.Year;
            numBeWeeklyYear.Value = DateTime.Now.Year;
            numMonthlyYear.Value = DateTime.Now.Year;
            numSemiMonthlyYear.Value = DateTime.Now.Year;

            LoadSemiMonths();
            LoadMonths();
            // Called explicitly so that the period panel and employee list match the final
            // selection once all data, including dicDSalarySetting, is loaded.
            comEmpGroup_SelectedValueChanged(comEmpGroup, EventArgs.Empty);
        }

        private void numWeeklyYear_ValueChanged(object sender, EventArgs e)
        {
            LoadWeeks((int)(numWeeklyYear.Value));
        }

        private void numBeWeeklyYear_ValueChanged(object sender, EventArgs e)
        {
            LoadBeWeeks((int)(numBeWeeklyYear.Value));
        }
        #endregion
        #region 方法
        private void LoadWeeks(int year)
        {
            // The week count is the week number of 31 December, as PeriodHelper reports it under
            // the invariant culture. If it returns 53, the combo gets keys 1 to 53 with texts "1"
            // to "53".
            int weeks = PeriodHelper.GetWeekOfYear(new DateTime(year, 12, 31),CultureInfo.InvariantCulture);
            List<KeyValuePair<byte, string>> weeksList = new List<KeyValuePair<byte, string>>();
            for (int i = 1; i <= weeks; i++)
            {
                weeksList.Add(new KeyValuePair<byte, string>((byte)i, i.ToString()));
            }
            comWeekly.DisplayMember = "Value";
            comWeekly.ValueMember = "Key";
            // Binding selects the first week and can raise SelectedValueChanged, which writes that
            // week's date range into labWeeklyYear.
            comWeekly.DataSource = weeksList;
        }

        private void LoadBeWeeks(int year)
        {
            int weeks = PeriodHelper.GetWeekOfYear(new DateTime(year, 12, 31), CultureInfo.InvariantCulture);
            List<KeyValuePair<byte, string>> weeksList = new List<KeyValuePair<byte, string>>();
            int i;
            // Pairs each week with the next one. With weeks = 53 this adds keys 1 to 52, labelled
            // "1->2" through "52->53"; the final key 53 is added below.
            for (i = 1; i < weeks; i++)
            {
                weeksList.Add(new KeyValuePair<byte, string>((byte)i, i + "->" + (i + 1)));
            }
            // ds becomes 1 January of the following year.
            DateTime ds = new DateTime(year, 12, 31);
            ds = ds.AddDays(1);
            // The invariant culture's first day of the week is Sunday. If the next year begins on
            // that day, the last entry reads "53->1"; otherwise it reads "53(1)->2". Either way
            // its key is the week count.
            if (ds.DayOfWeek == CultureInfo.InvariantCulture.DateTimeFormat.FirstDayOfWeek)
            {
                weeksList.Add(new KeyValuePair<byte, string>((byte)weeks, weeks + "->" + 1));
            }
            else
            {
                weeksList.Add(new KeyValuePair<byte, string>((byte)weeks, weeks + "(1)->" + (2)));
            }
            comBeweekly.DisplayMember = "Value";
            comBeweekly.ValueMember = "Key";
            comBeweekly.DataSource = weeksList;
        }

        private void LoadSemiMonths()
        {
            // Adds two entries per month, keyed 2i-1 and 2i: Jan A = 1, Jan B = 2, through Dec B =
            // 24. btnCalculate_Click passes this key to the calculator as the period.
            List<KeyValuePair<byte, string>> semiMonths = new List<KeyValuePair<byte, string>>();
            for (int i = 1; i <= 12; i++)
            {
                // The year 2000 only supplies the month name, formatted "MMM" in the current UI
                // culture.
                DateTime dttmp = new DateTime(2000, i, 1);
                semiMonths.Add(new KeyValuePair<byte, string>((byte)(2 * i - 1), dttmp.ToString("MMM", Thread.CurrentThread.CurrentUICulture) + " A"));

                semiMonths.Add(new KeyValuePair<byte, string>((byte)(2 * i), dttmp.ToString("MMM", Thread.CurrentThread.CurrentUICulture) + " B"));
            }
            comSemimonthly.DisplayMember = "Value";
            comSemimonthly.ValueMember = "Key";
            comSemimonthly.DataSource = semiMonths;
        }

        private void LoadMonths()
        {
            List<KeyValuePair<byte, string>> months = new List<KeyValuePair<byte, string>>();
            for (int i = 1; i <= 12; i++)
            {
                DateTime dttmp = new DateTime(2000, i, 1);
                months.Add(new KeyValuePair<byte, string>((byte)i, dttmp.ToString("MMM", Thread.CurrentThread.CurrentUICulture)));
            }
            comMonthly.DisplayMember = "Value";
            comMonthly.ValueMember = "Key";
            comMonthly.DataSource = months;
            // Preselects the current month. In March this is index 2, which has key 3. The
            // semi-monthly list gets no preselection.
            comMonthly.SelectedIndex = DateTime.Now.Month - 1;
        }
        private void comEmpGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            #region Emp Group Level
            // The guard skips the panel switch while SelectedValue is not yet the int key.
            // LoadEmployees still runs below.
            if (comEmpGroup.SelectedValue is int)
            {
                CalculateType type = (CalculateType)comEmpGroup.SelectedValue;
                // Exactly one period panel is shown, docked right inside panPayPerionds, and the
                // other four are hidden. An unmatched type leaves visibility unchanged.
                switch (type)
                {
                    case CalculateType.Hourly:
                        {
                            panHourly.Visible = true;
                            panHourly.Dock = DockStyle.Right;
                            panWeekly.Visible = false;
                            panBeweekly.Visible = false;
                            panMonthly.Visible = false;
                            panSemimonthly.Visible = false;
                        }
                        break;
                    case CalculateType.Weekly:
                        {
                            panWeekly.Visible = true;
                            panWeekly.Dock = DockStyle.Right;
                            panHourly.Visible = false;
                            panBeweekly.Visible = false;
                            panMonthly.Visible = false;
                            panSemimonthly.Visible = false;
                        }
                        break;
                    case CalculateType.BeWeekly:
                        {
                            panBeweekly.Visible = true;
                            panBeweekly.Dock = DockStyle.Right;
                            panWeekly.Visible = false;
                            panHourly.Visible = false;
                            panMonthly.Visible = false;
                            panSemimonthly.Visible = false;
                        }
                        break;
                    case CalculateType.SemiMonthly:
                        {
                            panSemimonthly.Visible = true;
                            panSemimonthly.Dock = DockStyle.Right;
                            panWeekly.Visible = false;
                            panBeweekly.Visible = false;
                            panMonthly.Visible = false;
                            panHourly.Visible = false;
                        }
                        break;
                    case CalculateType.Monthly:
                        {
                            panMonthly.Visible = true;
                            panMonthly.Dock = DockStyle.Right;
                            panWeekly.Visible = false;
                            panBeweekly.Visible = false;
                            panHourly.Visible = false;
                            panSemimonthly.Visible = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            #endregion
            LoadEmployees();
        }

        private void LoadEmployees()
        {           
            // The field names are set here to the Employee properties, because the grid binds
            // directly to List<Employee>.
            gColPin.FieldName = "emp_pin";
            gColName.FieldName = "emp_Name";
            List<Employee> emps = null;
            #region Select Emps
            if (comEmpGroup.SelectedValue is int)
            {
                CalculateType type = (CalculateType)comEmpGroup.SelectedValue;
                switch (type)
                {
                    #region Load Wage Emps
                    case CalculateType.Hourly://Hourly
                        {
                            // Hourly lists the wage employees, with no salary-setting filter.
                            emps = empBLL.GetWageEmployees();
                        }
                        break;
                    #endregion
                    #region Load Salary Emps
                    // The four salaried groups share one path. It loads every salary employee and
                    // keeps only those whose effective salary mode matches the chosen group.
                    case CalculateType.SemiMonthly://SemiMonthly
                    case CalculateType.Weekly: //Weekly
                    case CalculateType.BeWeekly://Beweekly
                    case CalculateType.Monthly:// Monthly
                        {
                            List<Employee> tmpEmps = empBLL.GetSalaryEmployees();
                            emps = new List<Employee>();
                            if (null != tmpEmps && tmpEmps.Count > 0)
	                        {
		                        // All employees' settings are read once per call, then filtered in
		                        // memory for each employee.
		                        List<SalarySetting> empSalarySettings = new SalarySettingBLL().GetAllEmployeesSalarySettings();
                                tmpEmps.ForEach(tmpEmp =>
                                                    {
                                                        // Replaces the employee's department with the object
                                                        // from departs that has the same id. The result is
                                                        // null when the employee has no department or no id
                                                        // matches.
                                                        tmpEmp.department = this.departs.Find(tmpD =>
                                                            {
                                                                return ((tmpEmp.department != null) && (tmpD.id == tmpEmp.department.id));
                                                            });
                                                        // An employee's own settings are the entries not
                                                        // flagged forDepartment whose ePin equals the
                                                        // employee's pin.
                                                        List<SalarySetting> setting = empSalarySettings.FindAll(tmpSal =>
                                                            {
                                                                return !tmpSal.forDepartment && tmpSal.ePin == tmpEmp.emp_pin;
                                                            });
                                                        // With no own setting, the department's setting is
                                                        // inherited through dicDSalarySetting.
                                                        if (setting == null || setting.Count == 0)
                                                        {
                                                            setting = new SalarySettingBLL().GetInheritedSalarySetting(dicDSalarySetting, this.departs, tmpEmp);
                                                        }
                                                        // Only the first setting decides. Its salaryMode is
                                                        // one less than the group key, so salaryMode 2
                                                        // matches key 3. This means an employee appears in
                                                        // at most one salaried group.
                                                        if (setting[0].salaryMode+1 == (int)(comEmpGroup.SelectedValue))
                                                        {
                                                            emps.Add(tmpEmp);
                                                        }
                                                    });                                
	                        }
                        }
                        break;
                        #endregion
                    default:
                        break;
                }
            }
            #endregion
            // The source is an empty list when no salary employee matches, and null when
            // SelectedValue was not an int or no case matched. GetSelectedEmployees casts this
            // source back to List<Employee>.
            gControlEmps.DataSource = emps;
        }

        private void comWeekly_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comWeekly.SelectedValue != null)
            {
                // Shows the first and last day of the chosen week, as returned by PeriodHelper, in
                // yy/MM/dd form.
                Tuple<DateTime,DateTime> weekdays = PeriodHelper.GetFirstEndDayOfWeek((int)numWeeklyYear.Value, Convert.ToInt32(comWeekly.SelectedValue), CultureInfo.InvariantCulture);
                labWeeklyYear.Text = weekdays.Item1.ToString("yy/MM/dd") + "-" + weekdays.Item2.ToString("yy/MM/dd");
            }
        }

        private void comBeweekly_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comBeweekly.SelectedValue != null)
            {

                Tuple<DateTime, DateTime> weekdays = PeriodHelper.GetFirstEndDayOfWeek((int)numBeWeeklyYear.Value, Convert.ToInt32(comBeweekly.SelectedValue), CultureInfo.InvariantCulture);
                // Only the start day is used. The end is start plus 13 days, a 14-day span that
                // covers the chosen week and the next.
                labBeWeeklyYear.Text = weekdays.Item1.ToString("yy/MM/dd") + "-" + weekdays.Item1.AddDays(13).ToString("yy/MM/dd");
            }
        }

        private List<Employee> GetSelectedEmployees()
        {
                        
            // Selected handles are view positions. GetDataSourceRowIndex maps each one to its
            // index in the bound list, so sorting (gColPin uses custom sort) does not pick the
            // wrong employee. With no selection the method returns an empty list.
            int[] rsIndices = gViewEmps.GetSelectedRows();
            List<Employee> emps = new List<Employee>();
            if (rsIndices != null)
            {
                foreach (int index in rsIndices)
                {
                    emps.Add((gControlEmps.DataSource as List<Employee>)[gViewEmps.GetDataSourceRowIndex(index)]);
                }
            }
            return emps;
        }

        #region Calculate

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            List<Employee> emps = GetSelectedEmployees();
            // The cast relies on SelectedValue holding the int key set up in LoadEmpGroup.
            CalculateType type = (CalculateType)comEmpGroup.SelectedValue;
            
            int year = 0, period = 0;
            DateTime start = dtReportDateFrom.DateTime.Date;
            // The end becomes the last second of the chosen day: a day at 00:00 turns into
            // 23:59:59 on that same day.
            DateTime end = dtReportDateTo.DateTime.Date.AddDays(1).AddSeconds(-1);
            // Hourly uses only start and end, leaving year and period at 0. The other types read
            // the year from their own picker and the period key: a week number, a pair's start
            // week, a half-month 1 to 24, or a month 1 to 12.
            switch (type)
            {
                case Algorithm.CalculateType.Hourly:
                    break;
                case Algorithm.CalculateType.Weekly:
                    year = (int)numWeeklyYear.Value;
                    period = Convert.ToInt32(comWeekly.SelectedValue);
                    break;
                case Algorithm.CalculateType.BeWeekly:
                    year = (int)numBeWeeklyYear.Value;
                    period = Convert.ToInt32(comBeweekly.SelectedValue);
                    break;
                case Algorithm.CalculateType.SemiMonthly:
                    year = (int)numSemiMonthlyYear.Value;
                    period = Convert.ToInt32(comSemimonthly.SelectedValue);
                    break;
                case Algorithm.CalculateType.Monthly:
                    year = (int)numMonthlyYear.Value;
                    period = Convert.ToInt32(comMonthly.SelectedValue);
                    break;
                default:
                    break;
            }
            List<PayrollRecord> prList = null;
            FormWaiter dlg = new FormWaiter(true);
            dlg.SetMessage(crm.GetString("TextCalculating"));
            // The calculation runs in the first delegate handed to the waiter. prList is assigned
            // inside it and read only after ShowDialog returns.
            dlg.ShowDialog(new Func<bool>(() =>
            {
                prList = Calculate(emps, type, start, end, year, period);
                return true;
            }), new Func<int>(() =>
            {
                return 0;
            }));
            // The wait cursor covers the grid rebuild, which runs on the UI thread.
            Cursor = Cursors.WaitCursor;
            ToLoadPayRecords(prList);
            Cursor = Cursors.Default;
        }

        private List<PayrollRecord> Calculate(List<Employee> emps, CalculateType type, DateTime start, DateTime end, int year, int period)
        {
            if (type == Algorithm.CalculateType.Hourly)
            {
                // The hourly overload takes the date range; the others take a year and a period
                // key.
                Algorithm.Calculator.instance.Calculate(emps, type, start, end);
            }
            else
            {
                Algorithm.Calculator.instance.Calculate(emps, type, year, period);
            }
            // After calculating, records are read back for the same employees, with both date
            // bounds passed as null.
            return prBLL.getPayrollRecords(emps, null, null);
        }
        #endregion

        private void modifyPayrollRecord()
        {
            // With no selected row, no dialog opens.
            if (gvPayperiod.GetSelectedRows().Length == 0)
                return;

            // Only the first selected handle is used. GetRow yields a DataRowView because the grid
            // is bound to the DataTable built by ToLoadPayRecords.
            DataRowView dr = gvPayperiod.GetRow(gvPayperiod.GetSelectedRows()[0])as DataRowView;

            // The row's "Id" is matched against bindData. Both come from the same prList in
            // ToLoadPayRecords, so each shown row has a record there.
            FrmModifyPayRecord modifyPayrecord = new FrmModifyPayRecord(bindData.Find(bd => { return bd.Id == (int)dr["Id"]; }));            
            modifyPayrecord.ShowDialog();

            // After the dialog closes, records for the selected employees are reloaded with no
            // date range, so any range chosen in the search panel is not reapplied.
            LoadPayRecords();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            modifyPayrollRecord();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // New BLL instances are created on every click and kept in the fields.
            loanRBLL = new LoanRepaymentBLL();
            loanBLL = new LoanDetailBLL();
            ocBll = new OtherComponentsBLL();
            ocdBll = new OtherComponentsDetailBLL();

            int[] rsIndices = gvPayperiod.GetSelectedRows();
            #region Delete
            // Nothing is deleted unless at least one row is selected and the grid holds a
            // non-empty DataTable.
            if (rsIndices != null && rsIndices.Length!=0)
            {
                DataTable dt = this.gridMainControl.DataSource as DataTable;

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (int index in rsIndices)
                    {
                        try
                        {
                            // Maps the view handle to the DataTable row, so a sorted or moved row
                            // still reaches the right record.
                            int indexDT = gvPayperiod.GetDataSourceRowIndex(index);
                            DataRow dr = dt.Rows[indexDT];
                            // Repayments are found by the row's period text and employee pin.
                            List<LoanRepayment> repayments = loanRBLL.getRepayments((string)dr["TimePeriod"], (string)dr["ePin"]);
                            if (repayments != null && repayments.Count > 0)
                            {
                                foreach (LoanRepayment repayment in repayments)
                                {
                                    if (repayment != null)
                                    {
                                        // A repayment with no loan detail or no pay record is just
                                        // deleted. One whose pay record belongs to this row's pin
                                        // restarts its loan first and is then deleted. Repayments
                                        // tied to another pin's pay record are left alone.
                                        if (repayment.loanDetail == null)
                                        {
                                            loanRBLL.Delete(repayment.id);
                                        }
                                        else if (repayment.payRecord == null)
                                        {
                                            loanRBLL.Delete(repayment.id);
                                        }
                                        else if ((string)dr["ePin"] == repayment.payRecord.ePin)
                                        {
                                            // The loan detail is restarted while its repayment
                                            // still exists, and the repayment is deleted after
                                            // that.
                                            loanBLL.Restart(repayment.loanDetail);
                                            loanRBLL.Delete(repayment.id);
                                        }
                                    }
                                }
                            }
                            // Other-component details follow the same three-way rule. A detail
                            // belonging to this pin restarts its component before the detail is
                            // deleted.
                            List<OtherComponentsDetail> ocds = ocdBll.GetComponentsDetails((string)dr["TimePeriod"], (string)dr["ePin"]);
                            if (ocds != null && ocds.Count > 0)
                            {
                                foreach (OtherComponentsDetail ocd in ocds)
                                {
                                    if (ocd != null)
                                    {
                                        if (ocd.Component == null)
                                        {
                                            ocdBll.Delete(ocd.Id);
                                        }
                                        else if (ocd.PayRecord == null)
                                        {
                                            ocdBll.Delete(ocd.Id);
                                        }
                                        else if ((string)dr["ePin"] == ocd.PayRecord.ePin)
                                        {
                                            ocBll.Restart(ocd.Component);
                                            ocdBll.Delete(ocd.Id);
                                        }
                                    }
                                }
                            }
                            // The payroll record is removed last, after its dependent repayments
                            // and component details have been handled.
                            prBLL.DeleteByPinAndPeriod((string)dr["ePin"], (string)dr["TimePeriod"]);
                        }
                        catch (Exception ex)
                        {
                            // A failure in one row is logged, and the loop moves on to the next
                            // selected row.
                            LogHelper.Error("Delete Payperiod", ex);
                        }                        
                    }
                    // Removes the grid rows from the end of the handle array, so that, with
                    // handles in ascending order, each removal leaves the handles still to be
                    // removed unchanged. Every selected row leaves the grid, including one whose
                    // deletion above threw.
                    for (int i = rsIndices.Length - 1; i >= 0; i--)
                    {
                        gvPayperiod.DeleteRow(rsIndices[i]);
                    }
                }
            }
            #endregion
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            panSearch.Visible = false;
            
            
            // The range is inclusive: from 00:00 on the From day to 23:59:59 on the To day.
            DateTime start = dateFrom.DateTime.Date;
            DateTime end = dateTo.DateTime.Date.AddDays(1).AddSeconds(-1);
            LoadPayRecords(start, end);
        }
        #region Load Pay Results
        private void gViewEmps_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Both bounds are optional. modifyPayrollRecord calls this with neither, and btnOK_Click
        /// passes the search range.
        /// </summary>
        private void LoadPayRecords(DateTime? from = null, DateTime? to = null)
        {
            List<Employee> emps = GetSelectedEmployees();
            List<PayrollRecord> prList = null;
            FormWaiter dlg = new FormWaiter(true);
            dlg.SetMessage(GetText("TextLoading"));
            // Loading runs inside the waiter. prList is read after ShowDialog returns.
            dlg.ShowDialog(new Func<bool>(() => 
            {
                prList = prBLL.getPayrollRecords(emps, from, to);
                return true; 
            }), new Func<int>(() => { return 0; }));
            Cursor = Cursors.WaitCursor;
            ToLoadPayRecords(prList);
            Cursor = Cursors.Default;
        }

        private void ToLoadPayRecords(List<PayrollRecord> prList)
        {
            FormulaResult[] tmp;

            // The field names point the fixed grid columns at the column names of the DataTable
            // built below, replacing the designer's values on every load.
            this.colPayPeriod.FieldName = "TimePeriod";
            this.colDateFrom.FieldName = "DateStart";
            this.colDateEnd.FieldName = "DateEnd";
            this.colEID.FieldName = "ePin";
            this.colEName.FieldName = "emp.emp_Name";
            this.colCTC.FieldName = "BasicSalary";
            this.colBTax_OE_0.FieldName = "TOE_BTax_0";
            this.colBTax_OE_1.FieldName = "TOE_BTax_1";
            this.colBTax_FE_0.FieldName = "TFE_BTax_0";
            this.colBTax_FE_1.FieldName = "TFE_BTax_1";
            this.colBTax_OD_0.FieldName = "TOD_BTax_0";
            this.colBTax_OD_1.FieldName = "TOD_BTax_1";
            this.colBTax_FD_0.FieldName = "TFD_BTax_0";
            this.colBTax_FD_1.FieldName = "TFD_BTax_1";
            this.colBTax_Gross.FieldName = "GrossBeforeTax";

            this.colTax_0.FieldName = "TotalD_Tax_0";
            this.colTax_1.FieldName = "TotalD_Tax_1";
            this.colTax_Total.FieldName="TotalD_Tax";
            this.colATax_OE_0.FieldName = "TOE_ATax_0";
            this.colATax_OE_1.FieldName = "TOE_ATax_1";
            this.colATax_FE_0.FieldName = "TFE_ATax_0";
            this.colATax_FE_1.FieldName = "TFE_ATax_1";
            this.colATax_OD_0.FieldName = "TOD_ATax_0";
            this.colATax_OD_1.FieldName = "TOD_ATax_1";
            this.colATax_FD_0.FieldName = "TFD_ATax_0";
            this.colATax_FD_1.FieldName = "TFD_ATax_1";
            this.colATax_Total.FieldName = "TotalWithoutTax";

            this.colReimbursment.FieldName = "ReimbursementTotal";
            this.colRepayment.FieldName = "RepaymentTotal";

            this.colTotalCost.FieldName = "NetPayTotal";
            this.colTotalCost_Company.FieldName = "NetPayCompany";
            this.colNetPay.FieldName = "NetPay";

            this.colCreateTime.FieldName = "createTime";

            //Column dynamic add
            DataTable dt = new PayrollRecord().ToDataTableSchema(this._formulas);
            // Only enabled formulas get a grid column. The name check means each column is added
            // once, however often the grid reloads.
            this._formulas.ForEach(_item=>
                {
                    if (_item.Enabled)
                    {
                        if (gvPayperiod.Columns.ColumnByName("col" + _item.Id) == null)
                        {
                            GridColumn gcTmp = new GridColumn()
                            {
                                Name = "col" + _item.Id,
                                FieldName = "f_"+_item.Id,
                                Caption = _item.Name,
                                Visible = true,
                                VisibleIndex = 6
                            };
                            gcTmp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gcTmp.DisplayFormat.FormatString = "#0.##";
                            // The column is inserted at position 6, just after colCTC at visible
                            // index 5.
                            gvPayperiod.Columns.Insert(6,gcTmp);
                        }
                    }
                });

            // Maps a record Id to the extra FormulaResult array from ToDataRow; lostLength tracks
            // the longest such array. Example: arrays of 2 and 3 give lostLength 3.
            Dictionary<int, FormulaResult[]> lostsColumn = new Dictionary<int,FormulaResult[]>();
            int lostLength = 0;
            prList.ForEach(item => 
            {
                // ToDataRow returns the record's values as a row and passes its extra results out
                // through tmp.
                DataRow _dr = item.ToDataRow(out tmp);
                if (tmp.Length != 0)
                {
                    // Record Ids must be unique in prList, because Dictionary.Add throws on a
                    // repeated key.
                    lostsColumn.Add(item.Id, tmp);
                    if (tmp.Length>lostLength)
                    {
                        lostLength = tmp.Length;
                    }
                }
                // The values are copied by column name into a row of dt, since the row from
                // ToDataRow belongs to a different table.
                DataRow dr = dt.NewRow();

                dr["Id"] = _dr["Id"];

                dr["BasicSalary"] = _dr["BasicSalary"];
                dr["createTime"] = _dr["createTime"];              
                dr["DateEnd"] = _dr["DateEnd"];
                dr["DateStart"] = _dr["DateStart"];               
                dr["emp"] = _dr["emp"];
                dr["ePin"] = _dr["ePin"];
                dr["NetPay"] = _dr["NetPay"];
                dr["TimePeriod"] = _dr["TimePeriod"];

                dr["TOE_BTax_0"] = _dr["TOE_BTax_0"];
                dr["TOE_BTax_1"] = _dr["TOE_BTax_1"];

                dr["TFE_BTax_0"] = _dr["TFE_BTax_0"];
                dr["TFE_BTax_1"] = _dr["TFE_BTax_1"];

                dr["TOD_BTax_0"] = _dr["TOD_BTax_0"];
                dr["TOD_BTax_1"] = _dr["TOD_BTax_1"];

                dr["TFD_BTax_0"] = _dr["TFD_BTax_0"];
                dr["TFD_BTax_1"] = _dr["TFD_BTax_1"];

                dr["GrossBeforeTax"] = _dr["GrossBeforeTax"];

                dr["TOE_ATax_0"] = _dr["TOE_ATax_0"];
                dr["TOE_ATax_1"] = _dr["TOE_ATax_1"];

                dr["TFE_ATax_0"] = _dr["TFE_ATax_0"];
                dr["TFE_ATax_1"] = _dr["TFE_ATax_1"];

                dr["TOD_ATax_0"] = _dr["TOD_ATax_0"];
                dr["TOD_ATax_1"] = _dr["TOD_ATax_1"];

                dr["TFD_ATax_0"] = _dr["TFD_ATax_0"];
                dr["TFD_ATax_1"] = _dr["TFD_ATax_1"];

                dr["TotalWithoutTax"] = _dr["TotalWithoutTax"];

                dr["TotalD_Tax_0"] = _dr["TotalD_Tax_0"];
                dr["TotalD_Tax_1"] = _dr["TotalD_Tax_1"];
                dr["TotalD_Tax"] = _dr["TotalD_Tax"];

                dr["NetPayTotal"] = _dr["NetPayTotal"];
                dr["NetPayCompany"] = _dr["NetPayCompany"];                
                _formulas.ForEach(
                    _item=>
                    {
                        // The formula's value is copied when the source row has that column;
                        // otherwise it is 0M, so every formula cell holds a number.
                        if (_dr.Table.Columns.Contains("f_"+_item.Id))
                        {
                            dr["f_"+_item.Id] = _dr["f_" + _item.Id];
                        }
                        else
                        {
                            dr["f_" + _item.Id] = 0M;
                        }
                    });

                dr["ReimbursementTotal"] = _dr["ReimbursementTotal"];
                dr["RepaymentTotal"] = _dr["RepaymentTotal"];

                dt.Rows.Add(dr);
            });

            // The ColLost columns are added only after all records are scanned, because only then
            // is the widest array known. With lengths 2 and 3 this adds ColLost0 to ColLost2, and
            // the shorter record leaves ColLost2 empty.
            if (lostLength > 0)
            {
                for (int i = 0; i < lostLength; i++)
                {
                    dt.Columns.Add("ColLost" + i);
                }
            }
            foreach (var item in lostsColumn)
            {
                try
                {
                    // Finds the record's row by id and writes its extra results in order. A
                    // failure for one record is silently skipped.
                    DataRow[] drs = dt.Select("id=" + item.Key);
                    if (drs != null && drs.Length != 0)
                    {
                        for (int i = 0; i < item.Value.Length; i++)
                        {
                            drs[0]["ColLost" + i] = item.Value[i].Result;
                        }
                    }
                }
                catch
                { }
            }

            // The DataSource and bindData are set together, which keeps modifyPayrollRecord's Id
            // lookup matching the grid.
            this.gridMainControl.DataSource = dt;
            bindData = prList;
        }

        /// <summary>
        /// White marks "not captured yet". The first drawn cell's ForeColor replaces it and is then
        /// used as the normal text colour.
        /// </summary>
        private Color fontNormalColor = Color.White;
        private void gvPayperiod_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (fontNormalColor == Color.White)
            {
                fontNormalColor = e.Appearance.ForeColor;
            }
            // Red marks three kinds of cell: field names containing "D_" (such as "TOD_BTax_0",
            // "TFD_ATax_1" or "TotalD_Tax"), RepaymentTotal, and formula columns with PaymentType
            // 1. "TOE_BTax_0" keeps the normal colour. Every branch sets the colour explicitly.
            if (e.Column.FieldName.Contains("D_"))
            {
                e.Appearance.ForeColor = Color.Red;                
            }
            else if (e.Column.FieldName.Equals("RepaymentTotal"))
            {
                e.Appearance.ForeColor = Color.Red;                
            }
            else if (e.Column.FieldName.StartsWith("f_"))
            {
                // "f_12" splits into "f" and "12", and the formula is matched by comparing its Id
                // as a string with "12".
                string[] tmp = e.Column.FieldName.Split('_');
                Formula formula = _formulas.Find(f => { return f.Id.ToString() == tmp[1]; });
                if (formula != null && formula.PaymentType == 1)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Appearance.ForeColor = fontNormalColor;
                }
            }
            else
            {
                e.Appearance.ForeColor = fontNormalColor;
            }
        }
        #endregion
        #endregion

        #region Export Payroll records

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only hides the panel; nothing is reloaded.
            panSearch.Visible = false;
        }
        private void btnViewPayrecordResult_MouseHover(object sender, EventArgs e)
        {
            // Moves the panel so its screen top sits 3 pixels below the cursor. Example: Y 36,
            // shown at screen 236, with the mouse at 250, gives 36 - 236 + 250 + 3 = 53, whose
            // screen top is 253.
            panSearch.Location = new Point(panSearch.Location.X, panSearch.Location.Y - panRight.PointToScreen(panSearch.Location).Y + MousePosition.Y + 3);
            // The panel's screen rectangle is cached for the two MouseLeave checks below.
            panSearchR = panRight.RectangleToScreen(panSearch.Bounds);
            panSearch.Visible = true;
        }
        private void btnViewPayrecordResult_MouseLeave(object sender, EventArgs e)
        {
            // Hides the panel unless the pointer has moved into it, which lets the cursor travel
            // from the button to the panel.
            if (!panSearchR.Contains(MousePosition))
            {
                panSearch.Visible = false;
            }
        }

        Rectangle panSearchR;
        private void panSearch_MouseLeave(object sender, EventArgs e)
        {
            // The label's bounds are relative to barbtnViewResult, so they are converted through
            // that parent. The panel hides only when the cursor is over neither the button nor the
            // panel.
            if (!barbtnViewResult.RectangleToScreen(btnViewPayrecordResult.Bounds).Contains(MousePosition) && !panSearchR.Contains(MousePosition))
            {
                panSearch.Visible = false;
            }
        }
        private void exportPayrollRecords(List<Employee> employeeList, string month)
        {
            try
            {
                if (gvPayperiod.RowCount > 0)
                {
                    string epin = "-1";
                    foreach (Employee emp in employeeList)
                    {
                        epin = epin + "," + emp.id.ToString();
                    }
                    
                }
                else
                {
                    // Shows the NoData message when the grid has no rows. Any exception in this
                    // method is swallowed.
                    XtraMessageBoxHelper.Error(crm.GetString("NoData"));
                }
            }
            catch { }
        }
        #endregion

        #region 取消修改界面日期范围提醒
        private void dtReportDateFrom_EditValueChanged(object sender, EventArgs e)
        {
            // dtReportDateTo cannot be set earlier than From, time of day included.
            dtReportDateTo.Properties.MinValue = dtReportDateFrom.DateTime;
        }
        #endregion
    }
}
