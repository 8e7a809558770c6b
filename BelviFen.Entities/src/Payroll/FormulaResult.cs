/*
 * Holds one computed payroll amount tied to a Formula, or, when no formula is set, to a key with
 * display text that names it. The stored integer formulaType is exposed as FormulaTypeEnum through
 * a plain cast, and equality rests on Id alone.
 */
using System;
using System.Collections.Generic;

namespace BelviFen.Entities.Payroll
{
    [Serializable]
    public class FormulaResult : IEquatable<FormulaResult>
    {
        #region Entity        
        /// <summary>
        /// 公式结果标识
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// 公式类型 1-关键属性公式、2-自定义属性公式（[Enum_FormulaType]）
        /// </summary>
        public virtual int formulaType { get; set; }

        /// <summary>
        /// 公式类型 1-关键属性公式、2-自定义属性公式（[Enum_FormulaType]）
        /// </summary>
        public FormulaTypeEnum FormulaType
        {
            get
            {
                // The cast checks no range, so an integer with no matching member comes back as an
                // unnamed enum value.
                return (FormulaTypeEnum)formulaType;
            }
            set
            {
                formulaType = (int)value;
            }
        }

        /// <summary>
        /// 公式标识
        /// </summary>
        public virtual Formula formula { get; set; }

        /// <summary>
        /// 算薪摘要标识
        /// </summary>
        public virtual PayrollRecord payrollRecord { get; set; }

        /// <summary>
        /// 金额数据
        /// </summary>
        public virtual decimal Result { get; set; }

        /// <summary>
        /// 小时制明细
        /// </summary>
        public virtual IList<FormulaResultHourlyDetail> HourlyDetails { get; set; } 
        #endregion

        #region Equals

        /// <summary>
        /// Only Id is compared, so two unsaved results that both still have Id 0 count as equal.
        /// </summary>
        public bool Equals(FormulaResult other)
        {
            if (other == null)
                return false;

            if (this.Id != other.Id)
                return false;

            return true;
        } 
        #endregion  


        #region Vritual
        private string keyName;

        public virtual string KeyName
        {
            get
            {
                // A null key reads back as "SalaryOfHours", even if null was set explicitly.
                return keyName ??"SalaryOfHours";
            }
            set
            {
                keyName = value;
            }
        }

        public virtual string KeyText { get; set; }

        public virtual string FormulaName 
        {
            get
            {
                // Without a formula this falls back to KeyText and then to KeyName. Because
                // KeyName never returns null, the name can be null only through formula.Name.
                return formula == null ? (KeyText ?? KeyName) :formula.Name;
            }
        }

        public string PaymentText
        {
            get;
            set;
        }

        public object TaxModeObj
        {
            get;
            set;
        }


        public object SourceFrom
        {
            get;
            set;
        }
        #endregion
    }
}
