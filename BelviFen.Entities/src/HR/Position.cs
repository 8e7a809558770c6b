using System;
using System.Collections.Generic;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 职位实体类 
    /// </summary>
    [Serializable]
    public class Position
    {
        #region Property
        /// <summary>
        /// 職位ID
        /// </summary>
        public virtual int id { get; set; }
        /// <summary>
        /// 職位代碼
        /// </summary>
        public virtual int posi_code { get; set; }

        /// <summary>
        /// 職位名稱
        /// </summary>
        public virtual String posi_name { get; set; }
        /// <summary>
        /// 職位描述
        /// </summary>
        public virtual String description { get; set; }
        /// <summary>
        /// 默認職位
        /// </summary>
        public virtual int defaultPosition { get; set; }
        /// <summary>
        /// 父級職位代碼
        /// </summary>
        public virtual int posi_parentcode { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public virtual Company company { get; set; }
        /// <summary>
        /// 该职位下的所有员工
        /// </summary>
        public virtual IList<Employee> employeeList { get; set; }
        #endregion Property

        #region Method
        public override string ToString()
        {
            return posi_name;
        }

        /// <summary>
        /// The description is compared after a null on either side is turned into an empty string.
        /// A null description on both sides therefore counts as equal. Passing a null entity throws.
        /// </summary>
        public bool Equals(Position entity)
        {
            bool result = true;
            if (result)
            {
                if (this.id != entity.id || this.posi_code != entity.posi_code || this.posi_name != entity.posi_name ||
                    this.posi_parentcode != entity.posi_parentcode || (this.description ?? String.Empty) != (entity.description ?? String.Empty))
                    result = false;
            }
            return result;
        }
        #endregion Method
    }
}
