/*
 * Lets the user pick a date range and a set of employees, runs the attendance calculation for
 * them, and shows how many day details and day summaries it produced. The constructor lists every
 * employee returned, all checked, and restores the dates stored by the previous run. The click
 * handler passes the checked employees and the date parts of both pickers to the static Calculate,
 * which calculates, then saves, and only after that records the dates for next time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Utilities;
using BelviFen.UI.Base;

namespace BelviFen.UI.AttAlgorithm
{
    /// <summary>
    /// Module of the menu row Calculate (EnumSecondMenu.Calculate): calculates the attendance of the
    /// checked employees between the two dates, which AppSettingHelper remembers, and saves it.
    /// </summary>
    public class CalculateModule : ModuleBase
    {
        private DateTimePicker dtpStart = new DateTimePicker() { Format = DateTimePickerFormat.Short, Left = 10, Top = 10 };
        private DateTimePicker dtpEnd = new DateTimePicker() { Format = DateTimePickerFormat.Short, Left = 220, Top = 10 };
        private CheckedListBox lstEmployees = new CheckedListBox() { Left = 10, Top = 45, Width = 410, Height = 300, CheckOnClick = true };
        private Button btnCalculate = new Button() { Text = "Calculate", Left = 10, Top = 355, Width = 100 };
        private Label lblResult = new Label() { Left = 120, Top = 360, Width = 300 };

        public CalculateModule()
        {
            Controls.AddRange(new Control[] { dtpStart, dtpEnd, lstEmployees, btnCalculate, lblResult });
            string start, end;
            DateTime date;
            AppSettingHelper.GetCalculateDate(out start, out end);
            // A stored value that does not parse as a date falls back to today instead of
            // throwing.
            dtpStart.Value = DateTime.TryParse(start, out date) ? date : DateTime.Today;
            dtpEnd.Value = DateTime.TryParse(end, out date) ? date : DateTime.Today;
            lstEmployees.DisplayMember = "emp_pin";
            new EmployeeBLL().GetAllEmployee(true).ForEach(emp => lstEmployees.Items.Add(emp, true));
            btnCalculate.Click += btnCalculate_Click;
            LoadText();
        }

        public override void LoadText()
        {
            btnCalculate.Text = GetText("btnCalculate", "Calculate");
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // .Date drops any time of day the pickers carry, so only calendar days are passed on.
            DayResult result = Calculate(lstEmployees.CheckedItems.Cast<Employee>().ToList(), dtpStart.Value.Date, dtpEnd.Value.Date);
            lblResult.Text = string.Format("{0} / {1}", result.list_daydetails.Count, result.list_daysummary.Count);
        }

        /// <summary>
        /// Calculates, saves through TSaveCalculateResult and remembers the dates.
        /// </summary>
        public static DayResult Calculate(List<Employee> emps, DateTime start, DateTime end)
        {
            DayResult result = Calculator.Calculate(emps, start, end);
            new TSaveCalculateResult(result.list_daydetails, result.list_daysummary, emps, start, end).saveResultIntoDB();
            // This runs after the save, so if calculating or saving throws, the stored dates stay
            // unchanged. The yyyy-MM-dd form is what the constructor parses back with
            // DateTime.TryParse.
            AppSettingHelper.SetCalculateDate(start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"));
            return result;
        }
    }
}
