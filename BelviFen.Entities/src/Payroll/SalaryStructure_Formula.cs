/*
 * Links one Formula to one SalaryStructure under its own id.
 */
using System;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// 工资机构与公式关系
    /// </summary>
    [Serializable]
    public class SalaryStructure_Formula : IEquatable<BelviFen.Entities.Payroll.SalaryStructure_Formula>
    {
        #region Property
        /// <summary>
        /// 工资机构公式 Id
        /// 
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// 公式
        /// </summary>
        public virtual Formula formula { get; set; }

        /// <summary>
        /// 工资计算机构
        /// </summary>
        public virtual SalaryStructure salaryStructure { get; set; }
        #endregion Property

        #region Method
        #region IEquatable
        /// <summary>
        /// Returns true for any argument, including null, since no field is compared, so under
        /// IEquatable every link equals every other.
        /// </summary>
        public bool Equals(SalaryStructure_Formula other)
        {
            return true;
        }
        #endregion
        #endregion Method
    }


}
