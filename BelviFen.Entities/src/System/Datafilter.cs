#region Using namespace
using System;
using System.Collections.Generic;

#endregion

namespace BelviFen.Entities.System
{
    /// <summary>
    /// class SYS_AreaData
    /// </summary>
    [Serializable]
    public class Datafilter
    {
        /// <summary>
        /// Roles link to this through Role.role_datafilterList, and role_datafilterList here holds
        /// the matching roles.
        /// </summary>
        public Datafilter()
        {
        }
        #region public class properties

        /// <summary>
        /// property Id
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// Datafilter decription -- department == 0 employee == 1
        /// </summary>
        public virtual string datafilter_desc { get; set; }

        /// <summary>
        /// Free text. Nothing in this class checks or parses it.
        /// </summary>
        public virtual string data_ranger { get; set; }
        #endregion

        #region Navigation Properties

        /// <summary>
        /// Navigation Properties
        /// </summary>
        public virtual IList<Role> role_datafilterList
        {
            get;
            set;
        }
        #endregion
    }
}
