/*
 * Edits one payroll record on a form: stored totals fill read-only spin edits, "other" earnings
 * and deductions fill two editable grids, and formula results fill a read-only grid. The
 * record-taking constructor runs LoadData before the Load event, so rows get their tax-mode and
 * source items from the shared dictionaries first. InitTaxMode and InitSourceFrom then reuse those
 * same objects as combo-box items. Grid rows are either Temporary, serialized inside the record,
 * or Persistent, backed by stored component details that cannot be edited or deleted here.
 * Calculate-and-save sends the temporary rows to the calculator, replaces EditedModel with the
 * result and redisplays its totals.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen;

using BelviFen.Entities.Payroll;
using BelviFen.BLL.Payroll;
using System.Collections.Generic;
using BelviFen.BLL.System;
using System.Linq;
using BelviFen.Global.Core;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelviFen.UI.Base;
using BelviFen.Global.Utilities;
using BelviFen.UI.PayAlgorithm.Algorithm;
using BelviFen.BLL.HR;
using DevExpress.XtraGrid.Views.Base;

namespace BelviFen.UI.Payroll
{
    public partial class FrmModifyPayRecord : FrmBase 
    {
        /// <summary>
        /// Bound to the earnings grid through bindingSourceEarning, so rows added or removed there
        /// change this same list. checkOtherEarning reads it by data-source index.
        /// </summary>
        private List<OtherComponent> otherEarnings = new List<OtherComponent>();
        /// <summary>
        /// Same role as otherEarnings, for the deductions grid and bindingSourceDeductable.
        /// </summary>
        private List<OtherComponent> otherDeductable = new List<OtherComponent>();
        /// <summary>
        /// Shown read-only in gCformulaResult. It is only replaced when the record carries
        /// FormulaResults.
        /// </summary>
        private List<FormulaResult> formulaResult = new List<FormulaResult>();

        /// <summary>
        /// Holds one item per tax mode. UpdateDicTax always returns the entry stored here, so grid
        /// cells and combo items share instances.
        /// </summary>
        private Dictionary<Enum_TaxMode, KeyValueItem> dicTax = new Dictionary<Enum_TaxMode, KeyValueItem>();
        /// <summary>
        /// Source items for earnings, keyed 0 for Company and 1 for Third. Read by
        /// gridView1_CustomDrawCell for rows with no source chosen.
        /// </summary>
        private Dictionary<int, KeyValueItem> dicEarnFrom = new Dictionary<int, KeyValueItem>();
        /// <summary>
        /// Source items for deductions, keyed 0 for Company and 1 for Employee.
        /// </summary>
        private Dictionary<int, KeyValueItem> dicDeductFrom = new Dictionary<int, KeyValueItem>();

        /// <summary>
        /// Set only when the constructor gets a record with a positive Id. ReCalculate may replace
        /// it with the calculator's first result.
        /// </summary>
        public PayrollRecord EditedModel { get; private set; }

        /// <summary>
        /// Used by ReCalculate's partial path to write the record back with BatchUpdateEntity.
        /// </summary>
        private PayrollRecordBLL prbll;


        /// <summary>
        /// Builds the controls only. With no record, LoadData's steps do nothing, since both check
        /// EditedModel for null.
        /// </summary>
        public FrmModifyPayRecord()
        {
            InitializeComponent();
            prbll = new PayrollRecordBLL();
        }

        public FrmModifyPayRecord(PayrollRecord obj)
            : this()
        {
            // A null record or one with Id 0 or less leaves EditedModel null. The form then stays
            // empty, and ReCalculate returns early.
            if (obj != null && obj.Id > 0)
            {
                this.dEditFrom.Enabled = false;

                EditedModel = obj;
            }

            // Runs before the Load event. The dictionaries are filled here from row data first,
            // and the combo setup in FrmModifyPayslip_Load reuses those entries.
            LoadData();
        }

        #region 装载数据
        /// <summary>
        /// Builds the grid lists from the record. Saved temporary rows come first, then persistent
        /// rows from the stored details for the record's TimePeriod and ePin. Each row's display
        /// objects are resolved through the shared dictionaries. Binding happens last, so the grids
        /// only see the complete lists.
        /// </summary>
        private void LoadGridData()
        {
            if (EditedModel != null)
            {
                #region Earnings & Deductions
                // When the record has no serialized bytes, the field's empty list from
                // construction is kept.
                if (EditedModel.OtherEarnings != null)
                {
                    otherEarnings = SerializationHelper.DeserializeFromBytes(EditedModel.OtherEarnings) as List<OtherComponent>;
                }
                if (EditedModel.OtherDeductions != null)
                {
                    otherDeductable = SerializationHelper.DeserializeFromBytes(EditedModel.OtherDeductions) as List<OtherComponent>;
                }

                // Rebuilds TaxModeObj and SourceFrom from the stored TaxMode and EarnFrom, so the
                // combo columns show a value. An EarnFrom of 0 reads Company; any other value
                // reads Third.
                otherEarnings.ForEach(item =>
                                          {
                                              item.TaxModeObj = UpdateDicTax(new KeyValueItem() { Key = (int)item.TaxMode, Text = GetText(string.Format("TaxMode_{0}", item.TaxMode.ToString()), item.TaxMode.ToString()) });
                                              item.SourceFrom = UpdateDicEarnForm(new KeyValueItem() { Key = item.EarnFrom, Text = item.EarnFrom == 0 ? GetText("EarnFrom_Company", "Company") : GetText("EarnFrom_Third", "Third") });
                                          });
                // Same as for earnings, using DeductFrom. A value of 0 reads Company; any other
                // value reads Employee.
                otherDeductable.ForEach(item =>
                                            {
                                                item.TaxModeObj = UpdateDicTax(new KeyValueItem() { Key = (int)item.TaxMode, Text = GetText(string.Format("TaxMode_{0}", item.TaxMode.ToString()), item.TaxMode.ToString()) });
                                                item.SourceFrom = UpdateDicDeductForm(new KeyValueItem() { Key = item.DeductFrom, Text = item.DeductFrom == 0 ? GetText("DeductFrom_Company", "Company") : GetText("DeductFrom_Employee", "Employee") }); ;
                                            });

                var ocds = new OtherComponentsDetailBLL().GetComponentsDetails(EditedModel.TimePeriod, EditedModel.ePin);
                if (ocds != null && ocds.Count > 0)
                {
                    foreach (OtherComponentsDetail ocd in ocds)
                    {
                        // PaymentType 0 becomes an earning row and 1 a deduction row. Details with
                        // any other PaymentType are not shown. The detail is kept in Extend, so
                        // GetOtherEarnings and GetOtherDeductions can hand it back to the
                        // calculation.
                        if (ocd.PaymentType == 0)
                        {
                            otherEarnings.Add(new OtherComponent() { otherSaveType = OtherSaveType.Persistent, Extend = ocd, otherAmount = ocd.ComponentAmount, otherType = ocd.ComponentName, otherRemark = string.Empty,TaxModeObj = UpdateDicTax(new KeyValueItem() { Key = (int)ocd.TaxMode, Text = GetText(string.Format("TaxMode_{0}", ocd.TaxMode.ToString()), ocd.TaxMode.ToString()) }), SourceFrom = UpdateDicEarnForm(new KeyValueItem() { Key = ocd.EarnFrom, Text = ocd.EarnFrom == 0 ? GetText("EarnFrom_Company", "Company") : GetText("EarnFrom_Third", "Third") }) });
                        }
                        else if (ocd.PaymentType == 1)
                        {
                            otherDeductable.Add(new OtherComponent() { otherSaveType = OtherSaveType.Persistent, Extend = ocd, otherAmount = ocd.ComponentAmount, otherType = ocd.ComponentName, otherRemark = string.Empty, TaxModeObj = UpdateDicTax(new KeyValueItem() { Key = (int)ocd.TaxMode, Text = GetText(string.Format("TaxMode_{0}", ocd.TaxMode.ToString()), ocd.TaxMode.ToString()) }), SourceFrom = UpdateDicDeductForm(new KeyValueItem() { Key = ocd.DeductFrom, Text = ocd.DeductFrom == 0 ? GetText("DeductFrom_Company", "Company") : GetText("DeductFrom_Employee", "Employee") }) });
                        }
                    }
                }
                #endregion

                #region FormulaResult
                if (EditedModel.FormulaResults != null)
                {
                    // Only this branch binds gCformulaResult. A record without FormulaResults
                    // leaves that grid unbound.
                    formulaResult = EditedModel.FormulaResults.ToListExt<FormulaResult>();
                    formulaResult.ForEach(item =>
                                          {
                                              // KeyText is looked up with the prefix "FormulaKey_"
                                              // plus KeyName and an empty default.
                                              item.KeyText = crm.GetString("FormulaKey_" + item.KeyName, "");
                                              // A result with no formula is shown as an earning
                                              // with BeforeTax and a Company source.
                                              item.PaymentText = item.formula != null ? (item.formula.PaymentType == 0 ? crm.GetString("rdgPaymentType_Earning", "Earning"):crm.GetString("rdgPaymentType_Deduction","Deduction")) : crm.GetString("rdgPaymentType_Earning", "Earning");
                                              item.TaxModeObj = item.formula != null ? UpdateDicTax(new KeyValueItem() { Key = (int)item.formula.TaxMode, Text = GetText(string.Format("TaxMode_{0}", item.formula.TaxMode.ToString()), item.formula.TaxMode.ToString()) }) : UpdateDicTax(new KeyValueItem() { Key = (int)Enum_TaxMode.BeforeTax, Text = GetText(string.Format("TaxMode_{0}", Enum_TaxMode.BeforeTax.ToString()), Enum_TaxMode.BeforeTax.ToString()) });
                                              // A deduction formula takes its source from the
                                              // deduction dictionary via DeductFrom. An earning
                                              // formula uses EarnFrom from the earning dictionary.
                                              item.SourceFrom = item.formula != null ? (item.formula.PaymentType == 0 ? UpdateDicEarnForm(new KeyValueItem() { Key = item.formula.EarnFrom, Text = item.formula.EarnFrom == 0 ? GetText("EarnFrom_Company", "Company") : GetText("EarnFrom_Third", "Third") }) : UpdateDicDeductForm(new KeyValueItem() { Key = item.formula.DeductFrom, Text = item.formula.DeductFrom == 0 ? GetText("DeductFrom_Company", "Company") : GetText("DeductFrom_Employee", "Employee") })) : UpdateDicEarnForm(new KeyValueItem() { Key = 0, Text = GetText("EarnFrom_Company", "Company") });
                                          });

                    // Overrides the designer's field name "Name" for the name column before the
                    // data source is set.
                    gColName.FieldName = "FormulaName";
                    gColResult.FieldName = "Result";
                    gCformulaResult.DataSource = formulaResult;
                }
                #endregion

                // Binding through BindingSource objects lets AddNew and RemoveCurrent in the click
                // handlers edit these lists directly.
                bindingSourceEarning.DataSource = otherEarnings;
                bindingSourceDeductable.DataSource = otherDeductable;
                gCEarnings.DataSource = bindingSourceEarning;
                gCDeductions.DataSource = bindingSourceDeductable;
            }
        }

        /// <summary>
        /// Copies the record's stored values into the display controls and computes nothing. The
        /// grid handlers call it after every edit, so totals shown there change only after
        /// ReCalculate replaces EditedModel.
        /// </summary>
        private void LoadBasicAndTotal()
        {
            if (EditedModel != null)
            {
                dEditFrom.DateTime = EditedModel.DateStart;
                dEditTo.DateTime = EditedModel.DateEnd;
                // For example, 1234.5 displays as "1234.5", 1234 as "1234", and 0.456 as "0.46".
                var format = "#0.##";

                txtCTC.Text = EditedModel.BasicSalary.ToString(format);
                txtBoxRepaymentTotal.Text = EditedModel.RepaymentTotal.ToString(format);
                txtBoxReimbursementTotal.Text = EditedModel.ReimbursementTotal.ToString(format);

                // In each group of four, the _0 values go to the "Com." boxes and the _1 values go
                // to the "Emp." or "Other" boxes.
                txtFDATCom.Value = EditedModel.TFD_ATax_0;
                txtFDATEmp.Value = EditedModel.TFD_ATax_1;
                txtFDBTCom.Value = EditedModel.TFD_BTax_0;
                txtFDBTEmp.Value = EditedModel.TFD_BTax_1;

                txtFEATCom.Value = EditedModel.TFE_ATax_0;
                txtFEATOther.Value = EditedModel.TFE_ATax_1;
                txtFEBTCom.Value = EditedModel.TFE_BTax_0;
                txtFEBTOther.Value = EditedModel.TFE_BTax_1;

                txtODATCom.Value = EditedModel.TOD_ATax_0;
                txtODATEmp.Value = EditedModel.TOD_ATax_1;
                txtODBTCom.Value = EditedModel.TOD_BTax_0;
                txtODBTEmp.Value = EditedModel.TOD_BTax_1;

                txtOEATCom.Value = EditedModel.TOE_ATax_0;
                txtOEATOther.Value = EditedModel.TOE_ATax_1;
                txtOEBTCom.Value = EditedModel.TOE_BTax_0;
                txtOEBTOther.Value = EditedModel.TOE_BTax_1;

                txtTaxCom.Value = EditedModel.TotalD_Tax_0;
                txtTaxEmp.Value = EditedModel.TotalD_Tax_1;
                txtTotalTax.Value = EditedModel.TotalD_Tax;

                txtGBT.Value = EditedModel.GrossBeforeTax;
                txtTWOT.Value = EditedModel.TotalWithoutTax;
                // The "Total Cost" box shows NetPayTotal, and "TCC" shows NetPayCompany.
                txtTotalCost.Value = EditedModel.NetPayTotal;
                txtTCC.Value = EditedModel.NetPayCompany;
                txtENetPay.Value = EditedModel.NetPay;
            }
        }

        /// <summary>
        /// The totals are filled before the grids; the two steps do not depend on each other's
        /// results.
        /// </summary>
        private void LoadData()
        {
            LoadBasicAndTotal();
            LoadGridData();
        }

        /// <summary>
        /// Splits the earnings grid's rows in two. o1 gets the Temporary rows, as edited. o2 gets
        /// the stored OtherComponentsDetail unwrapped from Extend for each Persistent row. Rows of
        /// any other save type land in neither list. Both outputs are null when the binding source
        /// does not hold an OtherComponent sequence.
        /// </summary>
        private void GetOtherEarnings(out List<OtherComponent> o1, out List<OtherComponentsDetail> o2)
        {
            if (this.bindingSourceEarning.DataSource is IEnumerable<OtherComponent>)
            {
                // Copies into a new list, so the FindAll results do not track later grid edits.
                var content = new List<OtherComponent>(this.bindingSourceEarning.DataSource as IEnumerable<OtherComponent>);
                o1 = content.FindAll(item => item.otherSaveType == OtherSaveType.Temporary);
                o2 = content.FindAll(item => item.otherSaveType == OtherSaveType.Persistent).ConvertAll<OtherComponentsDetail>(item => item.Extend as OtherComponentsDetail);
            }
            else
            {
                o1 = null;
                o2 = null;
            }
        }

        /// <summary>
        /// Same split as GetOtherEarnings, applied to the deductions binding source.
        /// </summary>
        private void GetOtherDeductions(out List<OtherComponent> o1, out List<OtherComponentsDetail> o2)
        {
            if (this.bindingSourceDeductable.DataSource is IEnumerable<OtherComponent>)
            {
                var content = new List<OtherComponent>(this.bindingSourceDeductable.DataSource as IEnumerable<OtherComponent>);
                o1 = content.FindAll(item => item.otherSaveType == OtherSaveType.Temporary);
                o2 = content.FindAll(item => item.otherSaveType == OtherSaveType.Persistent).ConvertAll<OtherComponentsDetail>(item => item.Extend as OtherComponentsDetail);
            }
            else
            {
                o1 = null;
                o2 = null;
            }
        }

        /// <summary>
        /// Recomputes the record. With all true, the default, the calculator runs for the record's
        /// employee and period, using the temporary rows of both grids, and its first result
        /// becomes EditedModel. With all false, m picks which serialized lists are written back: m
        /// 0 writes both, m 1 only earnings, m -1 only deductions. The record then calculates
        /// itself with the persistent details, stale stored details are dropped, and the record is
        /// saved. Both paths write a log entry.
        /// </summary>
        private void ReCalculate(int m = 0, bool all = true)
        {
            if (EditedModel == null || EditedModel.Id <= 0)
            {
                return;
            }
            List<OtherComponent> items;
            List<OtherComponentsDetail> ocds0;
            // The temporary rows go to the calculator. The persistent details are used only by the
            // partial path.
            GetOtherEarnings(out items, out ocds0);
            List<OtherComponent> items2;
            List<OtherComponentsDetail> ocds1;
            GetOtherDeductions(out items2, out ocds1);

            if (all)
            {
                // The record's CalculateType is cast to CalculateType. An empty or null result
                // list leaves EditedModel unchanged, and the log is still written.
                List<PayrollRecord> prs = Calculator.instance.Calculate(new List<BelviFen.Entities.HR.Employee>() { EditedModel.emp }, (CalculateType)EditedModel.CalculateType, EditedModel.DateStart, EditedModel.DateEnd, EditedModel.TimePeriod, true, items, items2);
                if (prs != null && prs.Count > 0)
                {
                    EditedModel = prs[0];
                }
            }
            else
            {
                //向工资记录设置 其他收入 其他扣款
                if (m >= 0)
                {
                    EditedModel.OtherEarnings = SerializationHelper.SerializeToBytes(items);
                }
                if (m <= 0)
                {
                    EditedModel.OtherDeductions = SerializationHelper.SerializeToBytes(items2);
                }

                // Persistent earning and deduction details are merged into one list for
                // EditedModel.Calculate and for the deletion check below.
                List<OtherComponentsDetail> ocds = ocds0.Concat(ocds1).ToList();

                EditedModel.Calculate(ocds, true);

                //删除已移除的费用
                var ocds2 = new OtherComponentsDetailBLL().GetComponentsDetails(EditedModel.TimePeriod, EditedModel.ePin);
                if (ocds2 != null && ocds2.Count > 0)
                {
                    ocds2.ForEach(item =>
                    {
                        // A stored detail whose Id is missing from the merged grid list counts as
                        // removed. Its Component, if any, is restarted before the detail is
                        // deleted.
                        if (ocds.Find(oc => oc.Id == item.Id) == null)
                        {
                            if (item.Component != null)
                            {
                                new OtherComponentsBLL().Restart(item.Component); //重置单据明细状态
                            }
                            new OtherComponentsDetailBLL().Delete(item.Id); //删除费用明细
                        }
                    });
                }

                //插入或更新工资记录
                var prs = new List<PayrollRecord>();
                prs.Add(EditedModel);
                // Saved as a one-element batch through the form's PayrollRecordBLL.
                prbll.BatchUpdateEntity(prs);
            }

            //日志
            LogBLL.CreateLog("PayrollRecord", "Update", crm.GetString("logUpdatePayrollRecord", "") + " " + EditedModel.ePin);
        }
        #endregion

        #region 保存
        /// <summary>
        /// On a modal form, setting DialogResult closes it and returns OK to the caller.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region 装载语言资源
        /// <summary>
        /// Chained assignments give the earnings and deductions grids the same captions. Tax-mode
        /// and source captions also reach the formula grid's columns.
        /// </summary>
        private void LoadLanguage()
        {
            this.FormCaption = crm.GetString("FrmModifyPayslip.Text", "");

            gColAmount.Caption = _gColAmount.Caption = crm.GetString("gColAmount", "");
            gColRemark.Caption = _gColRemark.Caption = crm.GetString("gColRemark", "");
            gColType.Caption = _gColType.Caption = crm.GetString("gColType", "");
            gColName.Caption = crm.GetString("gColName", "");
            gColResult.Caption = crm.GetString("gColResult", "");
            gColOtherName.Caption = _gColOtherName.Caption = crm.GetString("gColOtherName.Caption", "");
            gColTaxMode.Caption = _gColTaxMode.Caption = gColFTaxMode.Caption = GetText("gColTaxMode.Caption", "");
            gColFrom.Caption = _gColFrom.Caption = gColFFrom.Caption = GetText("gColFrom.Caption", "");
            gColPaymentType.Caption = GetText("gColPaymentType.Caption", "");
        }
        #endregion

        #region 装载其他收入&其他扣款字典
        /// <summary>
        /// Keeps one item per tax mode. A new key stores the passed item. An existing key copies
        /// only the new text onto the stored item. Either way the stored item is returned. So if
        /// LoadGridData first stored an item for BeforeTax, InitTaxMode's later call updates that
        /// item's text, and that same object goes into the combo boxes.
        /// </summary>
        KeyValueItem UpdateDicTax(KeyValueItem item)
        {
            if (dicTax.ContainsKey((Enum_TaxMode)item.Key))
            {
                dicTax[(Enum_TaxMode)item.Key].Text = item.Text;
            }
            else
            {
                dicTax.Add((Enum_TaxMode)item.Key, item);
            }

            return dicTax[(Enum_TaxMode)item.Key];
        }

        void InitTaxMode()
        {
            // Every tax mode except Tax (which other lines never count) is offered in both tax-mode combo boxes, and both
            // share the same item objects.
            foreach (Enum_TaxMode taxmode in Enum.GetValues(typeof(Enum_TaxMode)))
            {
                if (taxmode != Enum_TaxMode.Tax)
                {
                    var item = UpdateDicTax(new KeyValueItem() { Key = (int)taxmode, Text = GetText(string.Format("TaxMode_{0}", taxmode.ToString()), taxmode.ToString()) });

                    this.riComBoxTaxMode1.Items.Add(item);
                    this.riComBoxTaxMode2.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same get-or-update rule as UpdateDicTax, keyed by the EarnFrom number.
        /// </summary>
        KeyValueItem UpdateDicEarnForm(KeyValueItem item)
        {
            if (dicEarnFrom.ContainsKey(item.Key))
            {
                dicEarnFrom[item.Key].Text = item.Text;
            }
            else
            {
                dicEarnFrom.Add(item.Key, item);
            }

            return dicEarnFrom[item.Key];
        }

        /// <summary>
        /// Same get-or-update rule, keyed by the DeductFrom number.
        /// </summary>
        KeyValueItem UpdateDicDeductForm(KeyValueItem item)
        {
            if (dicDeductFrom.ContainsKey(item.Key))
            {
                dicDeductFrom[item.Key].Text = item.Text;
            }
            else
            {
                dicDeductFrom.Add(item.Key, item);
            }

            return dicDeductFrom[item.Key];
        }

        /// <summary>
        /// Offers keys 0 and 1 in each source combo box. Earnings use Company and Third; deductions
        /// use Company and Employee. Other keys met while loading rows keep their dictionary
        /// entries but get no combo item.
        /// </summary>
        void InitSourceFrom()
        {
            var item = UpdateDicEarnForm(new KeyValueItem() { Key = 0, Text = GetText("EarnFrom_Company", "Company") });
            riComBoxFrom1.Items.Add(item);

            item = UpdateDicEarnForm(new KeyValueItem() { Key = 1, Text = GetText("EarnFrom_Third", "Third") });
            riComBoxFrom1.Items.Add(item);

            var item1 = UpdateDicDeductForm(new KeyValueItem() { Key = 0, Text = GetText("DeductFrom_Company", "Company") });
            riComBoxFrom2.Items.Add(item1);

            item1 = UpdateDicDeductForm(new KeyValueItem() { Key = 1, Text = GetText("DeductFrom_Employee", "Employee") });
            riComBoxFrom2.Items.Add(item1);
        }
        #endregion

        #region 事件
        /// <summary>
        /// Runs after the constructor's LoadData. Captions are set first, then the combo boxes are
        /// filled from the already-populated dictionaries, then fixed fields are kept disabled.
        /// </summary>
        private void FrmModifyPayslip_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            InitTaxMode();
            InitSourceFrom();
            SetControlsStatus();
        }

        #region Earnings
        /// <summary>
        /// Blocks adding a row while the focused earning row has an empty name. The grid handle is
        /// mapped to an index in otherEarnings, which is the list behind the grid. With no focused
        /// row, or an index outside the list, it returns true, so an empty grid can get its first
        /// row.
        /// </summary>
        bool checkOtherEarning()
        {
            bool ok = true;

            int rowIndex = this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle);
            if (rowIndex >= 0 && this.otherEarnings.Count > rowIndex)
            {
                var model = this.otherEarnings[rowIndex];
                if (model != null)
                {
                    if (string.IsNullOrEmpty(model.otherType))
                    {
                        ok = false;
                    }
                    else
                    {
                        ok = true;
                    }
                }
            }

            return ok;
        }
        void otherEarningAddRow()
        {
            // Appends a new item to otherEarnings through the binding source. Sorting, grouping
            // and filtering are disabled, so the last row handle is the new row, and it gets focus
            // and selection.
            bindingSourceEarning.AddNew();
            this.gridView1.FocusedRowHandle = this.gridView1.RowCount - 1;
            this.gridView1.SelectRow(this.gridView1.RowCount - 1);
        }

        void otherEarningDeleteRow()
        {
            // Removes the binding source's current item, which follows the grid's focused row.
            // Totals are then redisplayed from the stored record, not recomputed.
            bindingSourceEarning.RemoveCurrent();

            LoadBasicAndTotal();
        }

        #region event
        private void gridView1_Click(object sender, EventArgs e)
        {
            // Commits any open cell editor first. That way a name just typed is in the model
            // before checkOtherEarning reads it.
            this.gridView1.PostEditor();
            var pt = this.gridView1.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = gridView1.CalcHitInfo(pt);
            // A click on the add column's header also adds a row, which is how a row can be added
            // when the grid has no rows.
            if (hitInfo != null && hitInfo.InColumn && hitInfo.Column != null && hitInfo.Column.Name == gColAddEarnings.Name)
            {
                if (checkOtherEarning())
                {
                    otherEarningAddRow();
                }
            }
            else if (hitInfo != null && hitInfo.InRowCell && hitInfo.Column != null && this.gridView1.FocusedRowHandle >= 0)
            {
                if (hitInfo.Column.Name.ToLower() == gColAddEarnings.Name.ToLower())
                {
                    if (checkOtherEarning())
                    {
                        otherEarningAddRow();
                    }
                }
                else if (hitInfo.Column.Name.ToLower() == gColDelEarnings.Name.ToLower())
                {
                    // Deletion needs the clicked row to be the focused row, since RemoveCurrent
                    // acts on the focused item. Persistent rows are never removed here.
                    if (hitInfo.RowHandle == this.gridView1.FocusedRowHandle && ((sender as GridView).GetFocusedRow() as OtherComponent).otherSaveType != OtherSaveType.Persistent)
                    {
                        otherEarningDeleteRow();
                    }
                }
            }
        }

        /// <summary>
        /// Paints the add and delete icons over their cells and turns the save-type enum into
        /// display text. It also shows default text for rows whose tax mode or source is still
        /// null.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            #region Add Row Button & Delete Row
            if (e!=null && e.Column!=null)
            {
                System.Drawing.Graphics graph = e.Graphics;
                System.Drawing.Rectangle r = e.Bounds;
                System.Drawing.Rectangle imageRect = new System.Drawing.Rectangle();
                imageRect.Y = r.Top + 1;
                imageRect.Height = r.Height - 2;
                imageRect.Width = r.Width - 2;
                if (imageRect.Width > imageRect.Height)
                {
                    imageRect.Width = imageRect.Height;
                }
                // Centres a square icon inset by 1 pixel. Take a cell with Left 400, Width 30, Top
                // 20 and Height 20. Height becomes 18 and Width 28 is capped to 18. X is 1 + 830/2
                // - 9 = 407, and Y is 21.
                imageRect.X = 1 + (r.Left + r.Right) / 2 - imageRect.Width / 2;

                if (e.RowHandle >= 0 && e.RowHandle<(sender as GridView).RowCount)
                {
                    if (e.Column.Name.ToLower() == gColAddEarnings.Name.ToLower())
                    {
                        // The 15 by 15 pixel region of the resource image is scaled into
                        // imageRect. Setting Handled stops the grid's own drawing of that cell.
                        graph.DrawImage(BelviFen.UI.Payroll.Properties.Resources.add, imageRect, new System.Drawing.Rectangle(0, 0, 15, 15), System.Drawing.GraphicsUnit.Pixel);
                        e.Handled = true;
                    }
                    else if (e.Column.Name.ToLower() == gColDelEarnings.Name.ToLower())
                    {
                        graph.DrawImage(BelviFen.UI.Payroll.Properties.Resources.delete, imageRect, new System.Drawing.Rectangle(0, 0, 15, 15), System.Drawing.GraphicsUnit.Pixel);
                        e.Handled = true;
                    }
                }
            }
            #endregion

            if (e.Column.FieldName.Equals("otherSaveType"))
            {
                if (e.CellValue is OtherSaveType)
                {
                    var key = ((OtherSaveType)e.CellValue).ToString();
                    // The enum member name serves as both the text key and the fallback.
                    e.DisplayText = GetText(key, key);
                }
                else
                {
                    e.DisplayText = string.Empty;
                }
            }

            if (e.Column.FieldName == "TaxModeObj")
            {
                // Rows with no tax mode or source chosen show the BeforeTax or Company text.
                if (e.CellValue == null && dicTax.ContainsKey(Enum_TaxMode.BeforeTax))
                {
                    e.DisplayText = (dicTax[Enum_TaxMode.BeforeTax].ToString());
                }
            }
            else if (e.Column.FieldName == "SourceFrom")
            {
                // A row with no source chosen shows the text of earning source 0.
                if (e.CellValue == null && dicEarnFrom.ContainsKey(0))
                {
                    e.DisplayText = (dicEarnFrom[0].ToString());
                }
            }
        }
        #endregion
        #endregion

        #region Deductible Amount
        /// <summary>
        /// Same empty-name check as checkOtherEarning, against otherDeductable and gridView2.
        /// </summary>
        bool checkOtherDeductable()
        {
            bool ok = true;

            int rowIndex = this.gridView2.GetDataSourceRowIndex(this.gridView2.FocusedRowHandle);
            if (rowIndex >= 0 && this.otherDeductable.Count > rowIndex)
            {
                var model = this.otherDeductable[rowIndex];
                if (model != null)
                {
                    if (string.IsNullOrEmpty(model.otherType))
                    {
                        ok = false;
                    }
                    else
                    {
                        ok = true;
                    }
                }
            }

            return ok;
        }
        /// <summary>
        /// Appends to otherDeductable and focuses the new last row, as for earnings.
        /// </summary>
        void otherDeductableAddRow()
        {
            bindingSourceDeductable.AddNew();
            this.gridView2.FocusedRowHandle = this.gridView2.RowCount - 1;
            this.gridView2.SelectRow(this.gridView2.RowCount - 1);
        }

        /// <summary>
        /// Removes the focused deduction row, then redisplays the stored totals.
        /// </summary>
        void otherDeductableDeleteRow()
        {
            bindingSourceDeductable.RemoveCurrent();

            LoadBasicAndTotal();
        }

        #region event
        /// <summary>
        /// Same hit testing as gridView1_Click, using the deduction add and delete columns.
        /// Persistent rows cannot be deleted.
        /// </summary>
        private void gridView2_Click(object sender, EventArgs e)
        {
            this.gridView2.PostEditor();
            var pt = this.gridView2.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = gridView2.CalcHitInfo(pt);
            if (hitInfo != null && hitInfo.InColumn && hitInfo.Column != null && hitInfo.Column.Name == _gColAddDeductions.Name)
            {
                if (checkOtherDeductable())
                {
                    otherDeductableAddRow();
                }
            }
            else if (hitInfo != null && hitInfo.InRowCell && hitInfo.Column != null && this.gridView2.FocusedRowHandle >= 0)
            {
                if (hitInfo.Column.Name.ToLower() == _gColAddDeductions.Name.ToLower())
                {
                    if (checkOtherDeductable())
                    {
                        otherDeductableAddRow();
                    }
                }
                else if (hitInfo.Column.Name.ToLower() == _gColDelDeductions.Name.ToLower())
                {
                    if (hitInfo.RowHandle == this.gridView2.FocusedRowHandle && ((sender as GridView).GetFocusedRow() as OtherComponent).otherSaveType != OtherSaveType.Persistent)
                    {
                        otherDeductableDeleteRow();
                    }
                }
            }
        }

        /// <summary>
        /// Same drawing as gridView1_CustomDrawCell. Here a null source falls back to deduction
        /// source 0.
        /// </summary>
        private void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            #region Add Row Button & Delete Row
            if (e != null && e.Column != null)
            {
                System.Drawing.Graphics graph = e.Graphics;
                System.Drawing.Rectangle r = e.Bounds;
                System.Drawing.Rectangle imageRect = new System.Drawing.Rectangle();
                imageRect.Y = r.Top + 1;
                imageRect.Height = r.Height - 2;
                imageRect.Width = r.Width - 2;
                if (imageRect.Width > imageRect.Height)
                {
                    imageRect.Width = imageRect.Height;
                }
                // Same centring as for earnings, so both grids draw their icons identically.
                imageRect.X = 1 + (r.Left + r.Right) / 2 - imageRect.Width / 2;

                if (e.RowHandle >= 0 && e.RowHandle < (sender as GridView).RowCount)
                {
                    if (e.Column.Name.ToLower() == _gColAddDeductions.Name.ToLower())
                    {
                        graph.DrawImage(BelviFen.UI.Payroll.Properties.Resources.add, imageRect, new System.Drawing.Rectangle(0, 0, 15, 15), System.Drawing.GraphicsUnit.Pixel);
                        e.Handled = true;
                    }
                    else if (e.Column.Name.ToLower() == _gColDelDeductions.Name.ToLower())
                    {
                        graph.DrawImage(BelviFen.UI.Payroll.Properties.Resources.delete, imageRect, new System.Drawing.Rectangle(0, 0, 15, 15), System.Drawing.GraphicsUnit.Pixel);
                        e.Handled = true;
                    }
                }
            }
            #endregion
            
            if (e.Column.FieldName.Equals("otherSaveType"))
            {
                if (e.CellValue is OtherSaveType)
                {
                    var key = ((OtherSaveType)e.CellValue).ToString();
                    e.DisplayText = GetText(key, key);
                }
                else
                {
                    e.DisplayText = string.Empty;
                }
            }

            if (e.Column.FieldName == "TaxModeObj")
            {
                if (e.CellValue == null && dicTax.ContainsKey(Enum_TaxMode.BeforeTax))
                {
                    e.DisplayText = (dicTax[Enum_TaxMode.BeforeTax].ToString());
                }
            }
            else if (e.Column.FieldName == "SourceFrom")
            {
                // A deduction row with no source chosen shows the text of deduction source 0.
                if (e.CellValue == null && dicDeductFrom.ContainsKey(0))
                {
                    e.DisplayText = (dicDeductFrom[0].ToString());
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Reacts only to the amount, tax-mode and source columns. The chosen combo item's Key is
        /// copied into the row's TaxMode or EarnFrom, which are the fields serialized into the
        /// record. A null selection falls back to a blank item, so Key 0 is stored.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e != null && e.Column != null && e.Column.Name != null)
            {
                if (e.Column.Name.ToLowerInvariant() == gColAmount.Name.ToLowerInvariant() || e.Column.Name.ToLowerInvariant() == gColTaxMode.Name.ToLowerInvariant() || e.Column.Name.ToLowerInvariant() == gColFrom.Name.ToLowerInvariant())
                {
                    if (e.Column.Name.ToLowerInvariant() == gColTaxMode.Name.ToLowerInvariant())
                    {
                        var otherComponent = this.gridView1.GetRow(e.RowHandle) as OtherComponent;
                        var taxModeObj = otherComponent.TaxModeObj as KeyValueItem ?? new KeyValueItem();
                        otherComponent.TaxMode = (Enum_TaxMode)taxModeObj.Key;
                    }
                    else if (e.Column.Name.ToLowerInvariant() == gColFrom.Name.ToLowerInvariant())
                    {
                        var otherComponent = this.gridView1.GetRow(e.RowHandle) as OtherComponent;
                        var sourceFrom = otherComponent.SourceFrom as KeyValueItem ?? new KeyValueItem();
                        // The Key is narrowed to short for EarnFrom. InitSourceFrom only offers
                        // keys 0 and 1.
                        otherComponent.EarnFrom = (short)sourceFrom.Key;
                    }
                    
                    // Redisplays the stored totals. The new amount or mode counts only after
                    // Calculate and Save.
                    LoadBasicAndTotal();
                }
            }
        }

        /// <summary>
        /// Mirrors gridView1_CellValueChanged for deductions, writing DeductFrom instead of
        /// EarnFrom.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e != null && e.Column != null && e.Column.Name != null)
            {
                if (e.Column.Name.ToLowerInvariant() == _gColAmount.Name.ToLowerInvariant() || e.Column.Name.ToLowerInvariant() == _gColTaxMode.Name.ToLowerInvariant() || e.Column.Name.ToLowerInvariant() == _gColFrom.Name.ToLowerInvariant())
                {
                    if (e.Column.Name.ToLowerInvariant() == _gColTaxMode.Name.ToLowerInvariant())
                    {
                        var otherComponent = this.gridView2.GetRow(e.RowHandle) as OtherComponent;
                        var taxModeObj = otherComponent.TaxModeObj as KeyValueItem ?? new KeyValueItem();
                        otherComponent.TaxMode = (Enum_TaxMode)taxModeObj.Key;
                    }
                    else if (e.Column.Name.ToLowerInvariant() == _gColFrom.Name.ToLowerInvariant())
                    {
                        var otherComponent = this.gridView2.GetRow(e.RowHandle) as OtherComponent;
                        var sourceFrom = otherComponent.SourceFrom as KeyValueItem ?? new KeyValueItem();
                        otherComponent.DeductFrom = (short)sourceFrom.Key;
                    }
                    
                    LoadBasicAndTotal();
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Closes without running ReCalculate, so grid edits are not written to the record.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region cls
        /// <summary>
        /// Keeps the Com. and Net Pay boxes read-only once the form has loaded.
        /// </summary>
        private void SetControlsStatus()
        {
                bool editFlag = false;

                this.txtOEATCom.Enabled = editFlag;

                this.txtODATCom.Enabled = editFlag;

                this.txtENetPay.Enabled = editFlag;
        }
        #endregion

        /// <summary>
        /// Shared by both editable grids. No editor opens on a Persistent row or on the Type
        /// column. Any exception raised while reading the focused row is shown in an error box
        /// headed with this method's name instead of being thrown.
        /// </summary>
        private void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Persistent rows mirror stored component details, so their cells cannot be
                // changed in this form.
                if (((sender as GridView).GetFocusedRow() as OtherComponent).otherSaveType == OtherSaveType.Persistent)
                {
                    e.Cancel = true;
                }
                else if ((sender as GridView).FocusedColumn.FieldName == "otherSaveType")
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Error(System.Reflection.MethodInfo.GetCurrentMethod().Name + "\r\n" + ex.Message);
            }
        }

        private void btnCalaulateAndSave_Click(object sender, EventArgs e)
        {
            //计算并保存
            ReCalculate();

            //重新显示数据
            LoadBasicAndTotal();
        }

        #region 数据模型
        /// <summary>
        /// A combo-box and cell value with a numeric Key and display Text.
        /// </summary>
        [Serializable]
        private class KeyValueItem
        {
            public int Key { get; set; }
            public string Text { get; set; }

            public override string ToString()
            {
                // This is the text the combo boxes and the CustomDrawCell fallbacks display. A
                // null Text shows as empty.
                return Text ?? string.Empty;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Any two KeyValueItem objects with the same Key compare equal. A row's value
            /// therefore matches the combo item with that key even when they are different
            /// instances.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is KeyValueItem && obj != null)
                {
                    return (obj as KeyValueItem).Key == Key;
                }

                return base.Equals(obj);
            }
        }
        #endregion
    }
}
