/*
 * Completes SalarySettingModule by keeping the rounding-band spinners ordered and switching the
 * pay-period panels. It also fills the start-day lists and pushes a department's or employee's
 * setting and work codes into the controls. LoadObject prefers a node's own setting and work
 * codes, or failing that the department-tree result built from the shared dictionaries
 * dicDepartments, dicDepartSalarySettings and dicDepartWorkCode. ConfigureSalaryMode and
 * ConfigureWageMode read the controls back for saving. The combo indices are mapped back to day
 * numbers by the same offsets the Load methods use to build those lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BelviFen.BLL.Payroll;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.Terminals;

namespace BelviFen.UI.Payroll
{
    /// <summary>
    /// The rest of SalarySettingModule: the handlers its designer wires, the start-day lists, showing
    /// the selected department or employee, and reading the controls back for saving.
    /// </summary>
    public partial class SalarySettingModule
    {
        /// <summary>
        /// What LoadObject shows for a node: its salary setting (own or inherited) and its work
        /// codes with hourly rates.
        /// </summary>
        public class SettingModel
        {
            public SalarySetting SS { get; set; }
            /// <summary>
            /// Typed as object because it may hold a department's stored work codes, an employee's
            /// EmployeeWorkCode list or the result of GetInheritedWorkCode.
            /// </summary>
            public object Hourlys { get; set; }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            LoadDefault();
        }

        private void numFrom11_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the band end at least 0.1 above its start: a start of 2.0 needs an end of 2.1
            // or more.
            numTo11.Minimum = numFrom11.Value + (decimal)0.1;
        }

        private void numFrom01_ValueChanged(object sender, EventArgs e)
        {
            numTo01.Minimum = numFrom01.Value + (decimal)0.1;
        }

        private void numTo01_ValueChanged(object sender, EventArgs e)
        {
            // The next band may start exactly where the previous one ends; with to1 = 3.0, from2
            // must be at least 3.0 and to2 at least 3.1.
            numFrom02.Minimum = numTo01.Value;
        }

        private void numFrom02_ValueChanged(object sender, EventArgs e)
        {
            numTo02.Minimum = numFrom02.Value + (decimal)0.1;
        }

        private void numTo02_ValueChanged(object sender, EventArgs e)
        {
            numFrom03.Minimum = numTo02.Value;
        }

        private void numFrom03_ValueChanged(object sender, EventArgs e)
        {
            numTo03.Minimum = numFrom03.Value + (decimal)0.1;
        }

        private void chkBoxRoundDay_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel is disabled; ConfigureSalaryMode still stores the band values along
            // with the flag.
            panRoundDay.Enabled = chkBoxRoundDay.Checked;
        }

        private void rgPaymentScope_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each panel matches one PaymentScope value, so a SelectedIndex of -1 hides all four.
            pan0.Visible = rgPaymentScope.SelectedIndex == (int)PaymentScope.Weekly;
            pan1.Visible = rgPaymentScope.SelectedIndex == (int)PaymentScope.Biweekly;
            pan2.Visible = rgPaymentScope.SelectedIndex == (int)PaymentScope.Semimonthly;
            pan3.Visible = rgPaymentScope.SelectedIndex == (int)PaymentScope.Monthly;
            // Stacks the four panels at pan0's spot so that whichever one is visible appears in
            // the same place.
            pan1.Location = pan2.Location = pan3.Location = pan0.Location;
        }

        /// <summary>
        /// Weekly and biweekly periods start on a weekday: index 0 is Sunday (DayOfWeek order).
        /// </summary>
        private void LoadWeeklyAndBiweekly()
        {
            cmbW_StartFrom.Properties.Items.Clear();
            cmbB_StartFrom.Properties.Items.Clear();
            // DayNames has seven entries starting with Sunday, so the stored index equals the
            // DayOfWeek value.
            foreach (string day in CultureInfo.CurrentUICulture.DateTimeFormat.DayNames)
            {
                cmbW_StartFrom.Properties.Items.Add(day);
                cmbB_StartFrom.Properties.Items.Add(day);
            }
        }

        /// <summary>
        /// The first half-month starts on day 1 to 15, the second on day 16 to 31.
        /// </summary>
        private void LoadSemimonthly()
        {
            cmbS_StartFrom_1.Properties.Items.Clear();
            cmbS_StartFrom_2.Properties.Items.Clear();
            for (int i = 1; i <= 15; i++)
            {
                // Index i-1 holds day i, which is why ConfigureSalaryMode adds 1.
                cmbS_StartFrom_1.Properties.Items.Add(i.ToString());
            }
            for (int i = 16; i <= 31; i++)
            {
                // Index 0 holds day 16, which is why ConfigureSalaryMode adds 16.
                cmbS_StartFrom_2.Properties.Items.Add(i.ToString());
            }
        }

        private void LoadMonthly()
        {
            cmbM_StartFrom.Properties.Items.Clear();
            for (int i = 1; i <= 31; i++)
            {
                cmbM_StartFrom.Properties.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Shows the setting and work codes of a department or employee, taking the department's
        /// (up the tree) where it has none of its own. Other nodes show the defaults.
        /// </summary>
        private dynamic LoadObject(dynamic obj)
        {
            // A list copy of the cached departments, passed to the inheritance lookups.
            List<Department> departs = new List<Department>(dicDepartments.Values);
            SettingModel model = new SettingModel();
            bool inherited = false;
            if (obj is Department)
            {
                Department dep = obj as Department;
                // Uses the department's own entry if there is one; otherwise it takes the first
                // setting returned by the tree lookup.
                model.SS = dicDepartSalarySettings.ContainsKey(dep.dept_code) ? dicDepartSalarySettings[dep.dept_code] : new SalarySettingBLL().GetInheritedSalarySetting(dicDepartSalarySettings, departs, dep)[0];
                if (dicDepartWorkCode.ContainsKey(dep.dept_code))
                {
                    model.Hourlys = dicDepartWorkCode[dep.dept_code];
                }
                else
                {
                    model.Hourlys = new DepartmentWorkCodeBLL().GetInheritedWorkCode(dicDepartWorkCode, departs, dep);
                    // Only the work-code source sets this flag, and it is passed on to
                    // LoadWorkCode.
                    inherited = true;
                }
            }
            else if (obj is Employee)
            {
                Employee emp = obj as Employee;
                if (emp.department != null && dicDepartments.ContainsKey(emp.department.dept_code))
                {
                    // Swaps the employee's department reference for the instance held in
                    // dicDepartments, so the lookups below use the cached object; this changes the
                    // object passed in.
                    emp.department = dicDepartments[emp.department.dept_code];
                }
                List<SalarySetting> own = new SalarySettingBLL().GetSalarySettingsByEmpPin(emp.emp_pin);
                // An employee's own stored setting wins, and only the first one is used.
                model.SS = own != null && own.Count > 0 ? own[0] : new SalarySettingBLL().GetInheritedSalarySetting(dicDepartSalarySettings, departs, emp)[0];
                List<EmployeeWorkCode> ewcs = new EmployeeWorkCodeBLL().GetEWorckCodeByEmpId(emp.id);
                if (ewcs != null && ewcs.Count > 0)
                {
                    model.Hourlys = ewcs;
                }
                else
                {
                    model.Hourlys = new DepartmentWorkCodeBLL().GetInheritedWorkCode(dicDepartWorkCode, departs, emp);
                    inherited = true;
                }
            }
            else
            {
                // This covers any other node, including null: it shows the defaults, clears the
                // work codes and returns null.
                LoadDefault();
                LoadWorkCode(null);
                return null;
            }
            LoadSalarySetting(model.SS);
            LoadWageHourRound(model.SS);
            LoadWorkCode(model.Hourlys, inherited);
            return model;
        }

        /// <summary>
        /// Reads the pay period and rounding controls into a new SalarySetting; the caller sets
        /// the owner (department or employee) and the id.
        /// </summary>
        private SalarySetting ConfigureSalaryMode()
        {
            SalarySetting s = new SalarySetting();
            // Math.Max turns an unselected -1 into 0, so the mode falls back to Weekly; otherwise
            // it equals the PaymentScope value.
            s.salaryMode = (short)Math.Max(0, rgPaymentScope.SelectedIndex);
            s.w_StartFrom = (short)Math.Max(0, cmbW_StartFrom.SelectedIndex);
            s.b_StartFrom = (short)Math.Max(0, cmbB_StartFrom.SelectedIndex);
            // Index 4 gives day 5; with nothing selected it gives day 1.
            s.s_StartFrom_First = (short)(Math.Max(0, cmbS_StartFrom_1.SelectedIndex) + 1);
            // Index 2 gives day 18; with nothing selected it gives day 16.
            s.s_StartFrom_Second = (short)(Math.Max(0, cmbS_StartFrom_2.SelectedIndex) + 16);
            s.m_StartFrom = (short)(Math.Max(0, cmbM_StartFrom.SelectedIndex) + 1);

            // All band values are copied whether or not rounding is enabled.
            s.salaryDayRoundEnabled = chkBoxRoundDay.Checked;
            s.salary_day_from1 = numFrom01.Value;
            s.salary_day_to1 = numTo01.Value;
            s.salary_day_as1 = numAs01.Value;
            s.salary_day_from2 = numFrom02.Value;
            s.salary_day_to2 = numTo02.Value;
            s.salary_day_as2 = numAs02.Value;
            s.salary_day_from3 = numFrom03.Value;
            s.salary_day_to3 = numTo03.Value;
            s.salary_day_as3 = numAs03.Value;
            s.salary_day_above = numAbove.Value;
            s.salary_day_as = numAs04.Value;

            s.salaryHourRoundEnabled = chkBoxRoundHour.Checked;
            s.salary_hour_from1 = numFrom11.Value;
            s.salary_hour_to1 = numTo11.Value;
            s.salary_hour_as1 = numAs11.Value;
            s.salary_hour_from2 = numFrom12.Value;
            s.salary_hour_to2 = numTo12.Value;
            s.salary_hour_as2 = numAs12.Value;
            s.salary_hour_from3 = numFrom13.Value;
            s.salary_hour_to3 = numTo13.Value;
            s.salary_hour_as3 = numAs13.Value;

            s.wageHourRoundEnabled = chkBoxRoundHourly.Checked;
            s.wage_hour_from1 = numFrom21.Value;
            s.wage_hour_to1 = numTo21.Value;
            s.wage_hour_as1 = numAs21.Value;
            s.wage_hour_from2 = numFrom22.Value;
            s.wage_hour_to2 = numTo22.Value;
            s.wage_hour_as2 = numAs22.Value;
            s.wage_hour_from3 = numFrom23.Value;
            s.wage_hour_to3 = numTo23.Value;
            s.wage_hour_as3 = numAs23.Value;
            return s;
        }

        /// <summary>
        /// The work codes selected in the grid, with the hourly rates typed there.
        /// </summary>
        private List<Workcode> ConfigureWageMode()
        {
            // Commits a cell still being edited, so a rate that was typed but not yet committed is
            // included.
            gridView2.PostEditor();
            List<Workcode> list = new List<Workcode>();
            int[] rows = gridView2.GetSelectedRows();
            if (rows != null)
            {
                foreach (int handle in rows)
                {
                    Workcode wc = gridView2.GetRow(handle) as Workcode;
                    // Selected rows that are not Workcode objects are skipped.
                    if (wc != null)
                    {
                        list.Add(wc);
                    }
                }
            }
            // Empty when no row is selected.
            return list;
        }
    }
}
