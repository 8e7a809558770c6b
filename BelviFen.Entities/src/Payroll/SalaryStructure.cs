/*
 * Holds a salary structure for a department code or an employee pin, with its effective date, its
 * basic salary and its formulas reached through SalaryStructure_Formula links.
 */
using System;
using System.Collections.Generic;
using BelviFen.Global.Utilities;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// 工资计算机构
    /// </summary>
    [Serializable]
    public class SalaryStructure : IEquatable<BelviFen.Entities.Payroll.SalaryStructure>
    {
        #region Property
        /// <summary>
        /// 工资结构 Id
        /// 
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// 是否针对部门
        /// 
        /// </summary>
        public virtual bool forDepartment { get; set; }

        /// <summary>
        /// 如果Id达于设定值，代表 部门Id
        /// 
        /// </summary>
        public virtual int dCode { get; set; }

        /// <summary>
        /// 员工的工号
        /// 
        /// </summary>
        public virtual String ePin { get; set; }
        /// <summary>
        /// 作用日期
        /// 
        /// </summary>
        public virtual DateTime EffectiveDate { get; set; }

        /// <summary>
        /// 基础工资
        /// 
        /// </summary>
        public virtual decimal BasicSalary { get; set; }

        /// <summary>
        /// 公式列表
        /// </summary>
        public List<Formula> FormulaList
        {
            // Builds a new list on each read by taking the formula from each link, so changes to
            // the returned list do not reach salarystructure_Formulas. A link with a null formula
            // gives a null entry.
            get { return salarystructure_Formulas.ToListExt().ConvertAll<Formula>(item => item.formula); }
        }

        /// <summary>
        /// Salarystructure_Formulas
        /// </summary>
        public virtual IList<SalaryStructure_Formula> salarystructure_Formulas { get; set; }
        #endregion Property

        #region Method
        #region IEquatable
        /// <summary>
        /// Two structures are equal when Id and EffectiveDate both match, whatever the salary or
        /// formulas. A null argument throws.
        /// </summary>
        public bool Equals(SalaryStructure other)
        {
            if(this.Id!=other.Id||this.EffectiveDate!=other.EffectiveDate)
                return false;
            return true;
        }
        #endregion

        #endregion Method
    }
}
