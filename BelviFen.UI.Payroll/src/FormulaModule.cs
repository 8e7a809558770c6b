/*
 * Lets a user create, view, edit and delete payroll formulas. On load it localizes the controls,
 * fills the salary-mode list with SalaryMode items and builds the pay-code dictionary used by the
 * calculator dialogs. LoadData re-reads a record by Id into the controls. BindModel validates the
 * controls and writes them back into the shared _formula, which ChangedData, SaveData and
 * SaveDataToDB all act on. AppendNewData keeps the previous record in historyFormula so that a
 * cancelled DeleteData can reload it. The payment-type and tax-mode handlers keep the two choices
 * consistent with each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen.UI.Base;
using BelviFen.Global.Core;
using Microsoft.Win32;
using BelviFen.BLL.System;
using BelviFen.Global.Utilities;
using BelviFen.BLL.HR;
using BelviFen.UI.PayAlgorithm;
using BelviFen.UI.Interfaces;
using BelviFen.Entities.Attendance;
using BelviFen.BLL.Attendance;

using BelviFen.BLL.Payroll;
using BelviFen.Entities.Payroll;

namespace BelviFen.UI.Payroll
{
    public partial class FormulaModule : ModuleBase, IActionBase, ICheckData
    {
        StatisticItemBLL pcBLL;
        /// <summary>
        /// Record being edited; null means nothing is shown, and Id 0 means a new record not yet
        /// saved.
        /// </summary>
        Formula _formula;
        /// <summary>
        /// Record shown before AppendNewData started a new one; DeleteData(cancel: true) reloads
        /// it.
        /// </summary>
        Formula historyFormula;
        FormulaBLL formulaBLL;
        /// <summary>
        /// Localized "must input" message set in LoadText and shown by ValidateInputData for empty
        /// required fields.
        /// </summary>
        string shouldInput = string.Empty;
        /// <summary>
        /// Pay codes keyed by item_code, passed to every FormulaCalculator dialog.
        /// </summary>
        Dictionary<int, PC> dicPC;
        public FormulaModule()
        {
            InitializeComponent();
            pcBLL = new StatisticItemBLL();
            formulaBLL = new FormulaBLL();
            dicPC = new Dictionary<int, PC>();
        }
        private void FormulaModule_Load(object sender, EventArgs e)
        {
            // LoadText must run before CleanTextEditValue, because LoadText (through
            // LoadSalaryMode) replaces the designer's string items with SalaryMode objects, and
            // CleanTextEditValue casts each item to SalaryMode and reads its Index.
            this.LoadText();

            LoadPayCodeDictionary();

            this.CleanTextEditValue();
        }
        /// <summary>
        /// Index is the value stored in Formula.SalaryModes: -1 is the hourly mode and 0 to 3 are
        /// the pay periods. CleanTextEditValue checks only items with Index &gt;= 0, so hourly
        /// starts unchecked.
        /// </summary>
        private void LoadSalaryMode()
        {
            this.chkListSalaryMode.Items.Clear();
            this.chkListSalaryMode.Items.AddRange(new SalaryMode[]{
                 new SalaryMode(){Index=-1,Text=crm.GetString("HourlyMode","")},
                 new SalaryMode(){Index=0,Text=crm.GetString("PaymentScopeWeekly","")},
                 new SalaryMode(){Index=1,Text=crm.GetString("PaymentScopeBiweekly","")},
                 new SalaryMode(){Index=2,Text=crm.GetString("PaymentScopeSemimonthly","")},
                 new SalaryMode(){Index=3,Text=crm.GetString("PaymentScopeMonthly","")}
            });

        }

        private void LoadPayCodeDictionary()
        {
            List<BelviFen.Entities.Attendance.StatisticItem> mainItem = pcBLL.GetMainFields();
            
            dicPC.Clear();

            foreach (BelviFen.Entities.Attendance.StatisticItem item in mainItem)
            {
                // When two items share an item_code, only the first is kept, so Add never throws
                // on a duplicate key.
                if (!dicPC.ContainsKey(item.item_code))
                {
                    dicPC.Add(item.item_code, new PC() { code = item.item_code, name = item.item_Text });
                }
            }
        }
        /// <summary>
        /// 加载语言包
        /// </summary>
        public override void LoadText()
        {
            // Item indices follow the designer order, and the code elsewhere relies on that order:
            // 0 is Earning and 1 is Deduction.
            this.rgPaymentType.Properties.Items[0].Description = crm.GetString("rdgPaymentType_Earning", "Earning");
            this.rgPaymentType.Properties.Items[1].Description = crm.GetString("rdgPaymentType_Deduction", "Deduction");

            this.rgEnable.Properties.Items[0].Description = crm.GetString("btnYes.Text", "");
            this.rgEnable.Properties.Items[1].Description = crm.GetString("btnNo.Text", "");
            this.shouldInput = crm.GetString("MsgShouldInput", "");
            this.lblEnable.Text = crm.GetString("chkEnable.Text", "Enable");

            this.radTaxMode.Properties.Items[0].Description = GetText("TaxMode_BeforeTax", "Before Tax");
            this.radTaxMode.Properties.Items[1].Description = GetText("TaxMode_Tax", "Tax");
            this.radTaxMode.Properties.Items[2].Description = GetText("TaxMode_AfterTax", "After Tax");

            this.radEarnFrom.Properties.Items[0].Description = GetText("EarnFrom_Company", "Company");
            this.radEarnFrom.Properties.Items[1].Description = GetText("EarnFrom_Third", "Third");

            this.radDeductFrom.Properties.Items[0].Description = GetText("DeductFrom_Company", "Company");
            this.radDeductFrom.Properties.Items[1].Description = GetText("DeductFrom_Employee", "Employee");

            Dictionary<Enum_ExpressionContions, string> dicConditions = new Dictionary<Enum_ExpressionContions, string>();
            foreach (KeyValuePair<Enum_ExpressionContions, string> sign in ExpressionLogical.DicConditionSigns)
            {
                // Each condition's label key is built from the enum's integer value, such as
                // "ExpCondition_3", and falls back to the enum member name.
                dicConditions.Add(sign.Key, GetText(string.Format("ExpCondition_{0}",(int)sign.Key),sign.Key.ToString()));
            }
            this.ucConditions.SetText(dicConditions);

            LoadSalaryMode();
        }
        /// <summary>
        /// Turns off direct typing in the expression box, so the expression can only be changed
        /// through the btnCalc dialog.
        /// </summary>
        private void SetFixedValueBehavior()
        {
            this.txtFormula.Enabled = false;
            this.btnCalc.Enabled = true;
            this.btnCalc.Image = Properties.Resources.btnCalculateM;
        }
        /// <summary>
        /// 加载模块数据
        /// </summary>
        /// <param name="entity">当前记录实体</param>
        public bool LoadData(object entity)
        {
            // Clears the controls first, so a null or missing record leaves an empty form.
            this.CleanTextEditValue();

            if (entity == null)
            {
                this._formula = null;
                return false;
            }

            // Only the Id of the passed entity is used; the full record is re-read through
            // formulaBLL.
            int id = (entity as Formula).Id;

            this._formula = formulaBLL.GetFormula(id);

            if (this._formula != null)
            {
                this.txtName.Text = _formula.Name;
                this.rgPaymentType.SelectedIndex = (int)_formula.PaymentType;
                this.rgEnable.SelectedIndex = _formula.Enabled ? 0 : 1;
                this.txtFormula.Text = _formula.FormulaExpression;
                this.mEdit_Remarks.Text = _formula.Remarks;
                this.SetFixedValueBehavior();

                // 薪资模式
                string salaryModeSplit = string.Format(";{0};", _formula.SalaryModes);
                // SalaryModes is stored as "0;3;" and wrapped as ";0;3;;", and each item is
                // checked when ";Index;" occurs in it. The wrapping stops partial matches: for
                // "-1;", the wrapped text ";-1;;" does not contain ";1;", so biweekly stays
                // unchecked.
                for (int i = 0; i < this.chkListSalaryMode.Items.Count; i++)
                {
                    SalaryMode sm = this.chkListSalaryMode.Items[i] as SalaryMode;
                    bool b = salaryModeSplit.Contains(string.Format(";{0};", sm.Index));
                    this.chkListSalaryMode.SetItemChecked(i, b);
                }

                this.txtFormulaCode.Text = _formula.Code.ToString();


                // Radio indices are used directly as the stored TaxMode, EarnFrom and DeductFrom
                // values, so the item order in the designer must match those values.
                this.radTaxMode.SelectedIndex = (int)_formula.TaxMode;
                this.radEarnFrom.SelectedIndex = _formula.EarnFrom;
                this.radDeductFrom.SelectedIndex = _formula.DeductFrom;
                this.txtThirdRemark.Text = _formula.EarnFromRemark;

                this.chkBoxValidWhen.Checked = _formula.ValidWhen;
                this.ucConditions.SetExpressions( _formula.GetExpressions());
                CCurrentRecord.AllowDelete = false;

                // For a found record the result is false for system presets and true otherwise.
                return !_formula.IsSystem;
            }
            else
            {
                // A record that no longer exists shows an error, and the method still returns true
                // with _formula left null.
                XtraMessageBoxHelper.Error(crm.GetString("FormulaNotExist", ""), null);
                return true;
            }
        }
        /// <summary>
        /// 给数据编辑控件赋默认值
        /// </summary>
        private void SetDefaultData()
        {
            // Leaves the expression box disabled, so a new formula's expression also comes from
            // the calculator dialog.
            this.txtFormula.Enabled = false;
            this.rgPaymentType.SelectedIndex = 0;
            this.rgEnable.SelectedIndex = 0;
            this.txtName.Focus();
        }
        /// <summary>
        /// 创建一个新记录
        /// </summary>
        public bool AppendNewData()
        {
            // Remembers the shown record before replacing it with a blank Formula whose Id is 0.
            this.historyFormula = this._formula;
            this._formula = new Formula();

            this.CleanTextEditValue();
            this.SetDefaultData();

            return true;
        }

        public bool DeleteByActionMethod
        {
            get;
            set;
        }
        /// <summary>
        /// 取消新增操作
        /// </summary>
        /// <param name="cancel">是否取消新增操作</param>
        public bool DeleteData(bool cancel = false)
        {
            // Without cancel the shown formula is deleted, with its structure links and results;
            // system presets are kept.
            if (!cancel && this._formula != null && this._formula.Id > 0 && !this._formula.IsSystem)
            {
                // When the delete fails, _formula and the controls stay as they were and false is
                // returned.
                if (formulaBLL.DeleteFormula(this._formula) != ErrorCode.SAVESUCCEED)
                {
                    return false;
                }
                LogBLL.CreateLog("Formula", "Delete", string.Format(crm.GetString("logDeleteFormula", ""), _formula.Name));
                this._formula = null;
                CCurrentRecord.AllowDelete = false;
                this.CleanTextEditValue();
                return true;
            }
            // Reached on cancel, or when there is nothing deletable (null, unsaved or system
            // record); in both cases the controls are cleared.
            this.CleanTextEditValue();

            if (cancel)
            {
                if (this.historyFormula != null)
                {
                    // Reloading goes through LoadData, so the previous record is fetched again by
                    // its Id.
                    this.LoadData(this.historyFormula);
                }
                else
                {
                    this._formula = null;
                    CCurrentRecord.AllowDelete = false;
                }
            }

            // Only a completed delete returns true.
            return false;
        }
        /// <summary>
        /// 封装了编辑控件的修改判断，如果编辑控件的值都没有发生变化，该方法将返回 false，
        /// 否则返回 true
        /// </summary>
        public bool ChangedData(out bool valid)
        {
            valid = true;

            if (this._formula == null)
            {
                // With no record there is nothing to compare, and the form counts as unchanged.
                return false;
            }

            // The snapshot is taken before BindModel because BindModel overwrites _formula in
            // place; the result then depends on Formula.Equals. The bound values stay in _formula
            // even when no change is reported.
            Formula formulaBack = SerializationHelper.DeepClone(this._formula) as Formula;

            if (this.BindModel())
            {
                if (formulaBack.Equals(this._formula))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Invalid input counts as a change, with valid set to false, so the caller can
                // tell a failed validation from a clean form.
                valid = false;
                return true;
            }
        }
        
        private bool BindModel()
        {
            // 系统预置数据
            bool isSystem = false;
            // A null record becomes a new Formula (Id 0), so a later save takes the create path.
            if (this._formula == null)
            {
                this._formula = new Formula();
            }
            else
            {
                // IsSystem is kept from the loaded record, because no control edits it and it
                // would otherwise be lost.
                isSystem = this._formula.IsSystem;
            }

            // Fields are written only after validation passes; on failure _formula keeps its
            // earlier values.
            if (ValidateInputData())
            {
                this._formula.Name = this.txtName.Text.Trim();
                this._formula.PaymentType = (short)this.rgPaymentType.SelectedIndex;
                this._formula.Enabled = this.rgEnable.SelectedIndex == 0;
                this._formula.Remarks = this.mEdit_Remarks.Text.Trim();
                this._formula.FormulaExpression = this.txtFormula.Text.Trim();
                this._formula.IsSystem = isSystem;
                // PaymentType 0 takes the Earning label and any other value takes the Deduction
                // label.
                this._formula.PaymentType_Text = (this._formula.PaymentType == 0) ? rgPaymentType.Properties.Items[0].Description : rgPaymentType.Properties.Items[1].Description;

                string strSalaryModes = "";
                // Builds "Index;" for each checked item, for example weekly plus monthly gives
                // "0;3;", which is the format LoadData parses.
                foreach (SalaryMode sm in this.chkListSalaryMode.CheckedItems)
                {
                    strSalaryModes += string.Format("{0};", sm.Index);
                }
                this._formula.SalaryModes = strSalaryModes;
                this._formula.TaxMode = (Enum_TaxMode)this.radTaxMode.SelectedIndex;

                this._formula.EarnFrom = (short)this.radEarnFrom.SelectedIndex;
                // The third-party name and the deduct source are stored whatever the payment type
                // or earn source is, even while their controls are hidden.
                this._formula.EarnFromRemark = this.txtThirdRemark.Text;
                this._formula.DeductFrom = (short)this.radDeductFrom.SelectedIndex;
                this._formula.ValidWhen = chkBoxValidWhen.Checked;                
                this._formula.Conditions = this.ucConditions.Expression;                
                return true;
            }

            return false;
        }

        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        private bool SaveDataToDB(Formula formula)
        {
            bool b = false;
            // Id 0 means a create, which first checks by name for a duplicate. Updates skip the
            // name check.
            if (formula.Id.Equals(0))
            {
                if (formulaBLL.GetFormulaByName(formula.Name) == null)
                {
                    // A failed create returns false without a message; a duplicate name shows
                    // DuplicatedFormula.
                    if (formulaBLL.CreateFormula(formula) == ErrorCode.SAVESUCCEED)
                    {
                        LogBLL.CreateLog("Formula", "Add", string.Format(crm.GetString("logAddFormula", ""), _formula.Name));
                        XtraMessageBoxHelper.Information(crm.GetString("MsgSaveSucceed", ""));
                        b = true;
                    }
                }
                else
                {
                    XtraMessageBoxHelper.Error(crm.GetString("DuplicatedFormula", ""), null);
                }
            }
            else if (formulaBLL.UpdateFormula(formula) == ErrorCode.SAVESUCCEED)
            {
                LogBLL.CreateLog("Formula", "Update", string.Format(crm.GetString("logUpdateFormula", ""), _formula.Name));
                XtraMessageBoxHelper.Information(crm.GetString("MsgSaveSucceed", ""));
                b = true;
            }

            return b;
        }

        /// <summary>
        /// 保存数据，并返回保存后的实体
        /// </summary>
        /// <param name="isNew">是否新记录</param>
        public object SaveData(out bool isNew)
        {
            isNew = false;

            if (this.BindModel())
            {
                // isNew reflects the Id before the save call.
                isNew = this._formula.Id.Equals(0);

                if (SaveDataToDB(this._formula))
                {
                    return this._formula;
                }
            }
            return null;
        }

        /// <summary>
        /// 保存一条新的记录
        /// </summary>
        /// <param name="isNew">是否新记录</param>
        public object SaveNewData(out bool isNew)
        {
            // Reads no controls and runs no validation; it saves _formula as it stands, so
            // _formula must already be bound and must not be null.
            isNew = this._formula.Id.Equals(0);

            if (SaveDataToDB(this._formula))
            {
                return this._formula;
            }

            return null;
        }
        /// <summary>
        /// 验证编辑控件的输入数据，保存数据前进行
        /// </summary>
        private bool ValidateInputData()
        {
            // Checks stop at the first failure, so only one error icon is shown at a time: the
            // name first, then an empty expression, then expression syntax through
            // DynamicCompiler.
            this.errorProvider1.Clear();

            if (this.txtName.Text.Trim() == string.Empty)
            {
                this.errorProvider1.SetError(this.txtName, this.shouldInput);
                return false;
            }
            else if (this.txtFormula.Text.Trim() == string.Empty)
            {
                this.errorProvider1.SetError(this.txtFormula, this.shouldInput);
                return false;
            }
            else
            {
                int start, len;
                // The start and length outputs are not used here; any verification failure gives
                // the same msgErrorFormula message.
                if (!DynamicCompiler.VerifyExpression(this.txtFormula.Text.Trim(), out start, out len, null, null))
                {
                    this.errorProvider1.SetError(this.txtFormula, crm.GetString("msgErrorFormula", ""));
                    return false;
                }
                return true;
            }            
        }
        /// <summary>
        /// 清理编辑控件的值
        /// </summary>
        private void CleanTextEditValue()
        {
            // Resets only these fields. Tax mode, earn and deduct sources, the third name, the
            // code box and the condition rows keep their previous values.
            this.errorProvider1.Clear();

            this.txtName.Text = string.Empty;
            this.rgPaymentType.SelectedIndex = 0;
            this.rgEnable.SelectedIndex = 0;
            this.txtFormula.Text = string.Empty;
            this.mEdit_Remarks.Text = string.Empty;

            for (int i = 0; i < this.chkListSalaryMode.Items.Count; i++)
            {
                SalaryMode sm = this.chkListSalaryMode.Items[i] as SalaryMode;
                // Leaves hourly unchecked and checks every pay-period mode.
                this.chkListSalaryMode.SetItemChecked(i, sm.Index >= 0);
            }

            // Unchecking raises CheckedChanged, which disables ucConditions, when the box was
            // checked before.
            this.chkBoxValidWhen.Checked = false;
        }

        /// <summary>
        /// Returns at most one formula, looked up by a fixed code and keyed by its Code; it is
        /// empty when that formula does not exist. It is offered to the calculator dialogs
        /// alongside dicPC.
        /// </summary>
        private Dictionary<long, PC> GetFormula()
        {
            Dictionary<long, PC> dicFromula = new Dictionary<long, PC>();

            Formula f = new FormulaBLL().GetFormulaByCode(2022072800);

            if (f != null)
            {
                dicFromula.Add(f.Code, new PC() { code = f.Code, name = f.Name });
            }

            return dicFromula;
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            string expression = string.Empty;

            // The dialog starts from the current expression; only an OK result writes the edited
            // expression back, and Cancel leaves txtFormula unchanged.
            FormulaCalculator fc = new FormulaCalculator { MaximizeBox = false };
            fc.DisplayFormula = this.txtFormula.Text.Trim();

            if (DialogResult.OK == fc.ShowDialog(dicPC, GetFormula()))
            {
                expression = fc.DisplayFormula;
                this.txtFormula.Text = expression;
            }
        }

        private void rgPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both panels sit at the same location, so showing one and hiding the other swaps the
            // earn-source and deduct-source options.
            this.panDeduct.Visible = this.rgPaymentType.SelectedIndex == 1;
            this.panEarn.Visible = this.rgPaymentType.SelectedIndex == 0;

            // An earning cannot use tax mode 1 (Tax), so it falls back to index 0 (Before Tax).
            if (this.rgPaymentType.SelectedIndex == 0 && this.radTaxMode.SelectedIndex == 1)
            {
                this.radTaxMode.SelectedIndex = 0;
            }
        }

        private void radEarnFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The third-party name box and its label are shown only when earning comes from index
            // 1 (Third).
            this.txtThirdRemark.Visible = this.labThirdRemark.Visible = this.radEarnFrom.SelectedIndex == 1;
        }

        private void chkBoxValidWhen_CheckedChanged(object sender, EventArgs e)
        {
            this.ucConditions.Enabled = this.chkBoxValidWhen.Checked;
        }

        /// <summary>
        /// Reuses the calculator for a condition row: sender is the row control that raised the
        /// event, its Text seeds the dialog, and an OK result replaces it.
        /// </summary>
        private void ucConditions_OnEnrollExpression(object sender, EventArgs e)
        {
            string expression = string.Empty;

            FormulaCalculator fc = new FormulaCalculator { MaximizeBox = false };
            fc.DisplayFormula = (sender as Control).Text.Trim();

            if (DialogResult.OK == fc.ShowDialog(dicPC, GetFormula()))
            {
                expression = fc.DisplayFormula;
                (sender as Control).Text = expression;
            }
        }

        private void radTaxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing Tax forces Deduction. The resulting rgPaymentType handler sees index 1 and
            // leaves the tax mode alone, so the two handlers do not loop.
            if (this.radTaxMode.SelectedIndex == 1 && this.rgPaymentType.SelectedIndex == 0)
            {
                this.rgPaymentType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Item type for chkListSalaryMode: ToString returns the localized Text for display, and
        /// Index is the value saved in SalaryModes.
        /// </summary>
        public class SalaryMode
        {
            public int Index { get; set; }

            public string Text { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
