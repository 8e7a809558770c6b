/*
 * Formula records are managed through a FormulaDAL, and language resources label each formula's
 * payment type. GetMainFields projects eight columns and rebuilds lightweight Formula objects from
 * the positional arrays. The other reads return full entities by id, name or code, or all of them
 * in id order. DeleteFormula clears dependent rows in pay_salarystructure_formula and
 * pay_formulaResult before it deletes the formula itself. IsUsed counts rows in that same result
 * table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;
using BelviFen.Language;

namespace BelviFen.BLL.Payroll
{
    public class FormulaBLL
    {
        private FormulaDAL _dal;
        /// <summary>
        /// Loaded once in the constructor. GetMainFields reads the Earning and Deduction labels
        /// from it, and falls back to the English words when a key is missing.
        /// </summary>
        protected ResourcesManagement crm;

        public FormulaBLL()
        {
            _dal = new FormulaDAL();
            this.crm = Language.Language.GetLanguageRes();
        }

        public List<Formula> GetMainFields()
        {
            // The order of columns in this select fixes the array indices read below: 0 id, 1
            // Name, 2 PaymentType, 3 Enabled, 4 FormulaType, 5 FormulaExpression, 6 Remarks, 7
            // IsSystem. Changing the select means changing the casts too.
            string hql = " select f.id,f.Name,f.PaymentType,f.Enabled,f.FormulaType,f.FormulaExpression,f.Remarks,f.IsSystem from Formula f ";
            List<object[]> list = new List<object[]>(this._dal.GetMainFields(hql, null));

            List<Formula> myList = new List<Formula>();
            string earning = string.Empty;
            string deduction = string.Empty;
            earning = crm.GetString("rdgPaymentType_Earning", "Earning");
            deduction = crm.GetString("rdgPaymentType_Deduction", "Deduction");
            foreach (object[] objArray in list)
            {
                Formula obj = new Formula();
                // These are direct unboxing casts, so each column must come back as exactly int,
                // string, short or bool. A differently mapped type throws InvalidCastException,
                // and the short and bool columns are expected to be non-null.
                obj.Id = (int)objArray[0];
                obj.Name = (string)objArray[1];
                obj.PaymentType = (short)objArray[2];
                // A PaymentType of 0 gets the Earning label. Any other value, such as 1 or 2, gets
                // the Deduction label.
                obj.PaymentType_Text = obj.PaymentType == 0 ? earning : deduction;
                obj.Enabled = (bool)objArray[3];
                obj.FormulaType = (short)objArray[4];
                obj.FormulaExpression = (string)objArray[5];
                obj.Remarks = (string)objArray[6];
                obj.IsSystem = (bool)objArray[7];
                myList.Add(obj);
            }
            list.Clear();

            return myList;
        }

        public List<Formula> GetAllFormula()
        {
            string hql = " from Formula p order by p.id ";
            return new List<Formula>(this._dal.GetEntities(hql, null));
        }

        public ErrorCode CreateFormula(Formula oFormula)
        {
            try
            {
                if (this._dal.Create(oFormula) != null)
                {
                    return ErrorCode.SAVESUCCEED;
                }
                return ErrorCode.SAVEFAILED;
            }
            catch (Exception)
            {
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode UpdateFormula(Formula oFormula)
        {
            // A missing id returns DataNotExist instead of letting Update insert or fail.
            if (this.GetFormula(oFormula.Id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            if (!this._dal.Update(oFormula))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        public Formula GetFormula(int id)
        {
            return this._dal.GetEntity(id);
        }

        public Formula GetFormulaByName(string name)
        {
            string hql = " from Formula p where p.Name=:name ";
            Hashtable p = new Hashtable();
            p.Add("name", name);

            List<Formula> list = new List<Formula>(this._dal.GetEntities(hql, p));
            // When several formulas share a name, the first row of the unordered query is
            // returned. No match gives null.
            if (list.Count <= 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }

        public Formula GetFormulaByCode(long code)
        {
            // The code is bound as a long. As with the name lookup, only the first match is
            // returned, or null when nothing matches.
            string hql = " from Formula p where p.Code=:code ";
            Hashtable p = new Hashtable();
            p.Add("code", code);

            List<Formula> list = new List<Formula>(this._dal.GetEntities(hql, p));
            if (list.Count <= 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }


        public ErrorCode DeleteFormula(Formula oFormula)
        {
            if (this.GetFormula(oFormula.Id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            // One Hashtable serves both SQL deletes. The dependent rows go first so that nothing
            // references the formula when Delete runs. These are separate statements, so they are
            // already gone even when Delete then returns false and SAVEFAILED is reported.
            Hashtable param = new Hashtable();
            param.Add("id", oFormula.Id);
            this._dal.CreateSQLQuery("delete from pay_salarystructure_formula where Formula_Id=:id", param);
            this._dal.CreateSQLQuery("delete from pay_formulaResult where formula_id=:id", param);
            if (!this._dal.Delete(oFormula))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }

        public DataTable GetDataTable()
        {
            // Despite the variable name, this is plain SQL against the pay_formula table. Only the
            // first table of the returned DataSet is used.
            string hql = "select * from pay_formula order by Id";
            return this._dal.ExecuteDataSet(hql, null).Tables[0];
        }


        public bool BatchAddEntities(List<object> oList)
        {
            try
            {
                return this._dal.BatchAddEntity(oList);
            }
            catch
            {
                return false;
            }
        }
        public bool IsUsed(int formulaID)
        {
            Hashtable param = new Hashtable();
            param.Add("id", formulaID);
            // True when at least one pay_formulaResult row references the formula id.
            return this._dal.CreateResultSQLQuery("select count(*) from pay_formulaResult where formula_id=:id", param) > 0;
        }
    }

}
