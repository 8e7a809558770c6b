using System;
using System.Collections.Generic;

namespace BelviFen.Entities.System
{
    /// <summary>
    /// Class Privilege
    /// </summary>
    [Serializable]
    public class Privilege
    {
        #region properties


        /// <summary>
        /// property id
        /// </summary>
        public virtual int id { set; get; }



        /// <summary>
        /// property Privilege_Name
        /// </summary>
        public virtual string privilege_name { set; get; }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Navigation Properties
        /// </summary>
        public virtual Menu menu
        {
            get;
            set;
        }

        /// <summary>
        /// Navigation Properties
        /// </summary>
        public virtual IList<Role> roleList
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// Equal method
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Equals(Privilege entity)
        {

            // Only id is compared. A null entity throws. object.Equals and GetHashCode are not
            // overridden, so code using default equality does not call this method.
            if (id != entity.id)
            {
                return false;
            }
            return true;
        }
    }
}
