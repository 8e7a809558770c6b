/*
 * Drives the payroll screens as MainForm hosts them, reaching private fields and handlers by
 * reflection through F and Call. Open seeds the database, finds or adds the menu row whose type is
 * the module class, and opens it in a shown window. ClosingModals runs an action alongside a timer
 * that closes every modal form, so that message boxes cannot block the test. SelectOnly and
 * ClickCell imitate grid selection and clicks. Each test builds its own department, employees and
 * rows under a random code from 800000 to 899998, drives the screen, and checks the saved rows
 * through the BLL classes and the layout of some controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.BLL.Payroll;
using BelviFen.DAL.System;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.Terminals;
using BelviFen.UI.PayAlgorithm;
using BelviFen.UI.Payroll;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using Menu = BelviFen.Entities.System.Menu;

namespace BelviFen.Tests.Payroll
{
    /// <summary>
    /// The payroll screens driven as the main window hosts them: salary settings, formulas, and
    /// payroll records (calculate, modify and recalculate, delete).
    /// </summary>
    [Collection("Database")]
    public class PayrollModuleTests
    {
        /// <summary>
        /// Reads an instance field by name, public or not. The field is looked up on the object's
        /// runtime type.
        /// </summary>
        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Invokes an instance method by name with the given arguments. The event handlers below
        /// are all called with a null sender.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Opens the module of the menu row (seeded into an empty database) from the main window.
        /// </summary>
        static T Open<T>(MainForm main) where T : Control
        {
            PayrollCalculatorTests.Seed();
            // Matching the type name followed by a comma keeps a class whose name begins with T's
            // name from matching.
            Menu menu = new MenuDAL().FindAll().FirstOrDefault(m => m.type != null && m.type.StartsWith(typeof(T).FullName + ","));
            if (menu == null)
            {
                // Rows other tests made first kept the seed out: the row is added as the seed has it.
                menu = new Menu() { MenuNo = "9" + typeof(T).Name, MenuFlag = typeof(T).Name, MenuName = typeof(T).Name, type = typeof(T).FullName + ", " + typeof(T).Assembly.GetName().Name, AllowOperator = "" };
                new MenuDAL().Create(menu);
            }
            // The window is shown before the module opens, and DoEvents then handles the messages
            // that opening queued.
            main.Show();
            T module = (T)main.OpenModule(menu);
            Application.DoEvents();
            return module;
        }

        /// <summary>
        /// Runs an action that ends with a modal message box, closing every modal form it opens.
        /// </summary>
        static void ClosingModals(Action action)
        {
            // A WinForms Timer fires only while a message loop runs, so it ticks inside the modal
            // dialog's loop that action starts.
            using (Timer timer = new Timer() { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied with ToList because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Modal)
                        {
                            f.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Selects every row that matches and unselects every other row. It returns the index of
        /// the last match, or -1 when none match.
        /// </summary>
        static int SelectOnly(GridView view, Func<object, bool> match)
        {
            int found = -1;
            for (int i = 0; i < view.RowCount; i++)
            {
                if (match(view.GetRow(i)))
                {
                    view.SelectRow(i);
                    found = i;
                }
                else
                {
                    view.UnselectRow(i);
                }
            }
            return found;
        }

        /// <summary>A user's click on a cell of the grid: pressed and released.</summary>
        static void ClickCell(DataGridView grid, int column, int row)
        {
            // The row is scrolled to the top first, because GetCellDisplayRectangle returns an
            // empty rectangle for a cell that is not displayed.
            grid.FirstDisplayedScrollingRowIndex = row;
            System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(column, row, false);
            // Aims at the cell's centre. For example, a cell at X 0 that is 40 wide is hit at X
            // 20.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            // Both handlers are protected, so they are invoked by reflection with the same press
            // point.
            Call(grid, "OnMouseDown", e);
            Call(grid, "OnMouseUp", e);
        }

        [Fact]
        public void SalarySettings_DepartmentThenEmployee_SavedReloadedAndInherited()
        {
            // Rnd.Next(99999) returns 0 to 99998, which keeps the code in the 800000 range shared
            // by the department, the work code and the employee.
            int code = 800000 + PayrollCalculatorTests.Rnd.Next(99999);
            Department d = PayrollCalculatorTests.NewDepartment(0, code, false);
            Employee emp = PayrollCalculatorTests.NewEmployee(d, 1);
            new BaseDAL<Workcode>().Create(new Workcode() { wc_code = code, wc_name = "WC" + code });

            using (MainForm main = new MainForm())
            {
                SalarySettingModule module = Open<SalarySettingModule>(main);
                FieldInfo selectedObj = typeof(SalarySettingModule).GetField("selectedObj", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo selectedModel = typeof(SalarySettingModule).GetField("selectedModel", BindingFlags.Instance | BindingFlags.NonPublic);
                GridView codes = F<GridView>(module, "gridView2");
                // The Save button's picture lies beside its caption, not over it.
                DevExpress.XtraEditors.LabelControl save = F<DevExpress.XtraEditors.LabelControl>(module, "btnSave");
                // inner is the label's width less its padding, and text is the caption width
                // measured with no extra padding.
                int inner = save.ClientSize.Width - save.Padding.Horizontal, text = TextRenderer.MeasureText(save.Text, save.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
                // Left offset of an item from its alignment. With inner 100 and an item 20 wide,
                // Left gives 0, Right gives 80, and Center gives 40.
                Func<ContentAlignment, int, int> left = (a, w) => a.ToString().EndsWith("Left") ? 0 : a.ToString().EndsWith("Right") ? inner - w : (inner - w) / 2;
                // The picture's right edge must not pass the caption's left edge.
                Assert.True(left(save.ImageAlign, save.Image.Width) + save.Image.Width <= left(save.TextAlign, text), save.ImageAlign + " " + save.TextAlign);

                // Department: monthly from the 5th, no day rounding, one work code at 12.5 an hour.
                selectedObj.SetValue(module, d);
                // LoadObject builds the model for the selected department, and storing it in
                // selectedModel mirrors what selecting the department does.
                selectedModel.SetValue(module, Call(module, "LoadObject", d));
                // Index 3 is saved as salaryMode 3. Combo index 4 is saved as m_StartFrom 5, as
                // the checks below expect.
                F<DevExpress.XtraEditors.RadioGroup>(module, "rgPaymentScope").SelectedIndex = 3;
                F<DevExpress.XtraEditors.ComboBoxEdit>(module, "cmbM_StartFrom").SelectedIndex = 4;
                Panel pan3 = F<Panel>(module, "pan3");
                Assert.True(pan3.Visible && pan3.Parent.ClientRectangle.Contains(pan3.Bounds));
                F<CheckBox>(module, "chkBoxRoundDay").Checked = false;
                // The hourly rate is set directly on the Workcode object behind the matched grid
                // row.
                int row = SelectOnly(codes, r => ((Workcode)r).wc_code == code);
                ((Workcode)codes.GetRow(row)).hourly_payment = 12.5M;
                // Save ends with a message box, which ClosingModals closes.
                ClosingModals(() => Call(module, "btnSave_Click", null, EventArgs.Empty));

                SalarySetting ds = new SalarySettingBLL().GetAllDepartmentSalarySettings().Single(s => s.dCode == code);
                Assert.Equal(3, ds.salaryMode);
                Assert.Equal(5, ds.m_StartFrom);
                Assert.False(ds.salaryDayRoundEnabled);
                // The department's work-code rate is stored as its own row.
                Assert.Equal(12.5M, new DepartmentWorkCodeBLL().GetAllDWorckCode().Single(w => w.department.id == d.id).hourly_payment);

                // The employee has no setting of its own and shows the department's.
                selectedObj.SetValue(module, emp);
                // The employee has no setting of its own, so the model carries the department's
                // setting with forDepartment true, and the controls show it.
                object model = Call(module, "LoadObject", emp);
                selectedModel.SetValue(module, model);
                SalarySetting shown = (SalarySetting)model.GetType().GetProperty("SS").GetValue(model);
                Assert.True(shown.forDepartment);
                Assert.Equal(3, F<DevExpress.XtraEditors.RadioGroup>(module, "rgPaymentScope").SelectedIndex);
                Assert.Equal(4, F<DevExpress.XtraEditors.ComboBoxEdit>(module, "cmbM_StartFrom").SelectedIndex);

                // Its own: weekly from Tuesday, wage hours rounded, the work code at 20.
                F<DevExpress.XtraEditors.RadioGroup>(module, "rgPaymentScope").SelectedIndex = 0;
                // Weekly index 2 is saved as w_StartFrom 2, with no offset unlike the monthly
                // combo.
                F<DevExpress.XtraEditors.ComboBoxEdit>(module, "cmbW_StartFrom").SelectedIndex = 2;
                F<CheckBox>(module, "chkBoxRoundHourly").Checked = true;
                row = SelectOnly(codes, r => ((Workcode)r).wc_code == code);
                ((Workcode)codes.GetRow(row)).hourly_payment = 20M;
                ClosingModals(() => Call(module, "btnSave_Click", null, EventArgs.Empty));

                // Assert.Single proves that one setting of the employee's own now exists.
                SalarySetting own = Assert.Single(new SalarySettingBLL().GetSalarySettingsByEmpPin(emp.emp_pin));
                Assert.Equal(0, own.salaryMode);
                Assert.Equal(2, own.w_StartFrom);
                Assert.True(own.wageHourRoundEnabled);
                Assert.Equal(20M, Assert.Single(new EmployeeWorkCodeBLL().GetEWorckCodeByEmpId(emp.id)).hourly_payment);
                // Saving the employee leaves the department's monthly mode untouched.
                Assert.Equal(3, new SalarySettingBLL().GetAllDepartmentSalarySettings().Single(s => s.dCode == code).salaryMode);

                model = Call(module, "LoadObject", emp);
                // Reloaded, the employee shows its own setting, with forDepartment false.
                Assert.False(((SalarySetting)model.GetType().GetProperty("SS").GetValue(model)).forDepartment);
                Assert.Equal(0, F<DevExpress.XtraEditors.RadioGroup>(module, "rgPaymentScope").SelectedIndex);
            }
        }

        [Fact]
        public void Formula_AddEditDeleteWithConditions_RefusesBadExpression()
        {
            int code = 800000 + PayrollCalculatorTests.Rnd.Next(99999);
            using (MainForm main = new MainForm())
            {
                FormulaModule module = Open<FormulaModule>(main);
                string name = "Formula" + code;
                // Act presses the main window's toolbar button, here New.
                Act(main, "btnNew");
                F<DevExpress.XtraEditors.TextEdit>(module, "txtName").Text = name;
                F<DevExpress.XtraEditors.TextEdit>(module, "txtFormula").Text = "[" + code + "]*2";
                F<CheckBox>(module, "chkBoxValidWhen").Checked = true;
                // One condition, [code] > 1, under which the formula applies because
                // chkBoxValidWhen is ticked.
                F<UCConditions>(module, "ucConditions").SetExpressions(new List<ExpressionLogical>() { new ExpressionLogical() { LeftCondition1 = Enum_ExpressionContions.And, LeftCondition2 = Enum_ExpressionContions.None, ExpressionLeft = "[" + code + "]", MidCondition = Enum_ExpressionContions.GreaterThen, ExpressionRight = "1" } });
                // The formula dialog opens with the variables and is closed unchanged.
                ClosingModals(() => Call(module, "btnCalc_Click", null, EventArgs.Empty));
                // The calculator dialog was closed without changing the expression.
                Assert.Equal("[" + code + "]*2", F<DevExpress.XtraEditors.TextEdit>(module, "txtFormula").Text);
                ClosingModals(() => Act(main, "btnSave"));
                Formula f = new FormulaBLL().GetFormulaByName(name);
                Assert.Equal("[" + code + "]*2", f.FormulaExpression);
                Assert.True(f.ValidWhen);
                // The saved formula carries the single condition back with its operator and
                // right-hand value.
                ExpressionLogical condition = Assert.Single(f.GetExpressions());
                Assert.Equal(Enum_ExpressionContions.GreaterThen, condition.MidCondition);
                Assert.Equal("1", condition.ExpressionRight);

                // Reopened from the window's list.
                Pick(main, name);
                F<DevExpress.XtraEditors.TextEdit>(module, "txtFormula").Text = "[" + code + "]*3";
                bool isNew = true;
                // An isNew of false means the reopened formula was updated rather than added
                // again.
                ClosingModals(() => module.SaveData(out isNew));
                Assert.False(isNew);
                Assert.Equal("[" + code + "]*3", new FormulaBLL().GetFormula(f.Id).FormulaExpression);

                // The unbalanced parenthesis makes SaveData return null, and the stored expression
                // keeps its ×3 form.
                F<DevExpress.XtraEditors.TextEdit>(module, "txtFormula").Text = "([" + code + "]*3";
                Assert.Null(module.SaveData(out isNew));
                Assert.Equal("[" + code + "]*3", new FormulaBLL().GetFormula(f.Id).FormulaExpression);

                // Deleted from the window once confirmed.
                Answering(() => { Act(main, "btnDelete"); return 0; }, On<BelviFen.UI.Base.FrmConfirm>(d => Press(d, "btnYes")));
                Assert.Null(new FormulaBLL().GetFormula(f.Id));
                // The deleted name is also gone from the window's record list.
                Assert.Empty(F<ListView>(main, "listRecords").Items.Cast<ListViewItem>().Where(i => i.Text == name));
            }
        }

        [Fact]
        public void PayrollRecords_CalculateModifyRecalculateDelete_ReopensLoanAndComponent()
        {
            int code = 800000 + PayrollCalculatorTests.Rnd.Next(99999);
            // The code is shared by the department, the statistic item and the formula variable.
            Department d = PayrollCalculatorTests.NewDepartment(3, code);
            Employee emp = PayrollCalculatorTests.NewEmployee(d);
            // A second active employee in the same department, needed for the check-box click
            // below.
            Employee other = new Employee() { emp_pin = "PZ" + code, emp_Name = new EmployeeName() { emp_firstname = "Other" }, department = d, emp_active = 1 };
            new BaseDAL<Employee>().Create(other);
            StatisticItem hours = new StatisticItem() { item_code = code, item_Text = "OT" + code, item_Mode = 0 };
            new BaseDAL<StatisticItem>().Create(hours);
            // 12.5 hours of the item on one January day. The formula [code]*10 turns this into
            // 12.5 × 10 = 125.
            new BaseDAL<DaySummary>().Create(new DaySummary() { employee = emp, att_date = new DateTime(2026, 1, 5), statisticItem = hours, item_results = 12.5M });
            Formula pay = PayrollCalculatorTests.NewFormula("[" + code + "]*10", "3;");
            // A single-period loan of 40 that starts before January, so the whole 40 is repaid in
            // this run.
            LoanDetail loan = new LoanDetail() { employee = emp, loanAmount = 40, totalAmount = 40, perPeriod = 40, repaymentPeriod = 1, repaymentStart = new DateTime(2025, 12, 1), containThisPeriod = true, loanDate = new DateTime(2025, 12, 1), hireDate = new DateTime(2020, 1, 1) };
            new BaseDAL<LoanDetail>().Create(loan);
            // An enabled component of 20 that is effective from the start of January.
            OtherComponents oc = new OtherComponents() { employee = emp, Name = "Meal", Amount = 20, PaymentType = 0, Enabled = true, Mode = 0, Times = 1, EarnFrom = 1, EffectiveDate = new DateTime(2026, 1, 1), CreateDate = DateTime.Now };
            new BaseDAL<OtherComponents>().Create(oc);

            using (MainForm main = new MainForm())
            {
                PayrollRecordsModule module = Open<PayrollRecordsModule>(main);
                // The toolbar's Calculate button shows its picture, with room for it.
                DevExpress.XtraEditors.LabelControl calculate = F<DevExpress.XtraEditors.LabelControl>(module, "btnPayrollCalculate");
                Assert.True(calculate.Image != null && calculate.Width >= calculate.Image.Width, calculate.Width + " wide");
                // Monthly is the group shown first; pick the employee and January 2026.
                GridView emps = F<GridView>(module, "gViewEmps");
                // Leaves only emp selected before the click test.
                int shown = SelectOnly(emps, r => ((Employee)r).emp_pin == emp.emp_pin);
                DataGridView empList = emps.GridControl.Controls.OfType<DataGridView>().Single();
                Assert.Equal(emp.emp_Name.Fullname, empList.Rows[shown].Cells["gColName"].FormattedValue);
                // A click on another row's check box ticks it beside the first; a second click unticks it.
                int second = Enumerable.Range(0, emps.RowCount).Single(i => ((Employee)emps.GetRow(i)).emp_pin == other.emp_pin);
                ClickCell(empList, 0, second);
                // GetSelectedRows returns the indexes in ascending order, so the expected pair is
                // sorted.
                Assert.Equal(new[] { shown, second }.OrderBy(i => i), emps.GetSelectedRows());
                ClickCell(empList, 0, second);
                Assert.Equal(new[] { shown }, emps.GetSelectedRows());
                F<NumericUpDown>(module, "numMonthlyYear").Value = 2026;
                // Index 0 of the month combo, which together with year 2026 gives January.
                F<ComboBox>(module, "comMonthly").SelectedIndex = 0;
                Call(module, "btnCalculate_Click", null, EventArgs.Empty);

                DataTable dt = (DataTable)F<DevExpress.XtraGrid.GridControl>(module, "gridMainControl").DataSource;
                DataRow row = dt.Rows.Cast<DataRow>().Single(r => (string)r["ePin"] == emp.emp_pin);
                // The column named f_ plus the formula id holds the result: 125.
                Assert.Equal(125M, (decimal)row["f_" + pay.Id]);
                DataGridView shownRecords = F<DevExpress.XtraGrid.GridControl>(module, "gridMainControl").Controls.OfType<DataGridView>().Single();
                Assert.Equal(emp.emp_Name.Fullname, shownRecords.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem).Row == row).Cells["colEName"].FormattedValue);
                Assert.Equal(40M, (decimal)row["RepaymentTotal"]);
                // Calculation marks the loan settled once its 40 is repaid.
                Assert.True(new LoanDetailBLL().GetEntityByID(loan.id).settled);

                // Modify: an extra earning of 30 typed in, then recalculate and save.
                PayrollRecord record = F<List<PayrollRecord>>(module, "bindData").Single(r => r.ePin == emp.emp_pin);
                using (FrmModifyPayRecord modify = new FrmModifyPayRecord(record))
                {
                    modify.Show();
                    Application.DoEvents();
                    // Added to the private list directly. ResetBindings then makes the earnings
                    // grid show the new row.
                    F<List<OtherComponent>>(modify, "otherEarnings").Add(new OtherComponent() { otherType = "Bonus", otherAmount = 30, otherSaveType = OtherSaveType.Temporary, EarnFrom = 1 });
                    F<BindingSource>(modify, "bindingSourceEarning").ResetBindings(false);
                    // An amount the cell refuses is told to the user, who stays on the cell; the amount keeps its value.
                    DataGridView earnings = F<DevExpress.XtraGrid.GridControl>(modify, "gCEarnings").Controls.OfType<DataGridView>().Single();
                    earnings.CurrentCell = earnings.Rows[earnings.Rows.Count - 1].Cells["gColAmount"];
                    earnings.BeginEdit(true);
                    earnings.EditingControl.Text = "abc";
                    Form told = null;
                    // EndEdit returns false because the cell rejects "abc". The form it opens is
                    // captured and closed.
                    Assert.False(Answering(() => earnings.EndEdit(), On<Form>(f => { told = f; f.Close(); })));
                    Assert.True(told != null && earnings.IsCurrentCellInEditMode);
                    // Cancelling the edit restores 30 before the recalculation.
                    earnings.CancelEdit();
                    Call(modify, "btnCalaulateAndSave_Click", null, EventArgs.Empty);
                }
                PayrollRecord saved = Assert.Single(new PayrollRecordBLL().getPayrollRecords(new List<Employee>() { emp }));
                // 20 from the component plus the 30 bonus gives 50 in TOE_BTax_1. Net pay is 125 +
                // 50 − 40 = 135.
                Assert.Equal(50M, saved.TOE_BTax_1);
                Assert.Equal(125M + 50M - 40M, saved.NetPay);
                // Recalculating did not add a second repayment for the loan.
                Assert.Single(new LoanRepaymentBLL().getRepayments(loan.id));

                // The View panel's OK button lies within the window's visible module area.
                Call(module, "btnViewPayrecordResult_MouseHover", null, EventArgs.Empty);
                Control area = main.Controls.Find("panModule", false).Single(), ok = F<Control>(module, "btnOK");
                // OK's area is converted through screen coordinates into panModule's client
                // coordinates.
                System.Drawing.Rectangle okShown = area.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle));
                Assert.True(ok.Visible && okShown.Left >= 0 && okShown.Right <= area.ClientSize.Width, okShown + " in " + area.ClientSize);

                // View January's records, then delete the record: the loan and the component open again.
                F<DevExpress.XtraEditors.DateEdit>(module, "dateFrom").DateTime = new DateTime(2026, 1, 1);
                F<DevExpress.XtraEditors.DateEdit>(module, "dateTo").DateTime = new DateTime(2026, 1, 31);
                // Each date shows whole between its check box and its drop-down button.
                DateTimePicker to = (DateTimePicker)F<DevExpress.XtraEditors.DateEdit>(module, "dateTo").Controls[0];
                // CheckBoxRect and drop_down_arrow_rect are non-public DateTimePicker properties,
                // so they are read by reflection.
                Func<string, Rectangle> part = n => (Rectangle)typeof(DateTimePicker).GetProperty(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(to);
                // The date text must fit in the gap between the check box's right edge and the
                // drop-down's left edge.
                Assert.True(TextRenderer.MeasureText(to.Text, to.Font).Width <= part("drop_down_arrow_rect").Left - part("CheckBoxRect").Right, to.Text + " in " + to.Width);
                // The records scrolled sideways (to Net pay) before the reload.
                DataGridView grid = F<DevExpress.XtraGrid.GridControl>(module, "gridMainControl").Controls.OfType<DataGridView>().Single();
                ScrollBar bar = (ScrollBar)typeof(DataGridView).GetProperty("HorizontalScrollBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
                // Maximum − LargeChange + 1 is the highest value a user can scroll to. OnScroll is
                // raised so the grid follows the bar.
                Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value = bar.Maximum - bar.LargeChange + 1));
                // OK reloads the records for the chosen dates.
                Call(module, "btnOK_Click", null, EventArgs.Empty);
                GridView records = F<GridView>(module, "gvPayperiod");
                Assert.True(SelectOnly(records, r => (string)((DataRowView)r)["ePin"] == emp.emp_pin) >= 0);
                // Deletes the selected record, which is the only one selected by SelectOnly.
                Call(module, "btnDelete_Click", null, EventArgs.Empty);

                Assert.Empty(new PayrollRecordBLL().getPayrollRecords(new List<Employee>() { emp }));
                Assert.Empty(new LoanRepaymentBLL().getRepayments(loan.id));
                Assert.False(new LoanDetailBLL().GetEntityByID(loan.id).settled);
                Assert.Empty(new OtherComponentsDetailBLL().GetComponentsDetails(oc.Id));
                // Deleting reverses the run: the repayment and the component's details are
                // removed, and both the loan and the component are no longer settled.
                Assert.False(new OtherComponentsBLL().GetEntityByID(oc.Id).Settled);
            }
        }
    }
}
