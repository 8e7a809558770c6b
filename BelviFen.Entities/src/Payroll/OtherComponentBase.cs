using System;
using System.Linq;
using System.Runtime.Serialization;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// Tax and source fields shared by the master item and its per-payroll detail.
    /// </summary>
    [Serializable]
    public class OtherComponentBase
    {
        /// <summary>
        /// Gets or sets the type of the tax mode.
        /// </summary>
        /// <value>The type of the tax.</value>
        public virtual Enum_TaxMode TaxMode { get; set; }

        /// <summary>
        /// Gets or sets the earn from. 源于考勤计算或其它项目。
        /// </summary>
        /// <value>The earn from.</value>
        public virtual short EarnFrom { get; set; }

        /// <summary>
        /// Gets or sets the deduct from.源于考勤计算或其它项目。
        /// </summary>
        /// <value>The deduct from.</value>
        public virtual short DeductFrom { get; set; }

        /// <summary>
        /// Gets or sets the type of the tax model.
        /// </summary>
        /// <value>The type of the tax model.</value>
        [IgnoreDataMember]
        public virtual object TaxModeObj
        {
            // Free-form helper holding a tax mode object; excluded from data-contract
            // serialization.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the source from.
        /// </summary>
        /// <value>The source from.</value>
        [IgnoreDataMember]
        public virtual object SourceFrom
        {
            // Origin object of the item; also excluded from data-contract serialization.
            get;
            set;
        }
    }
}
