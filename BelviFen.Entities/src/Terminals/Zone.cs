#region Using namespace
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;

#endregion

namespace BelviFen.Entities.Terminals
{
    /// <summary>
    /// class CFG_Zone
    /// </summary>
    [Serializable]
    public class Zone : IEquatable<Zone>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Zone()
        {
        }
        #region public class properties

        /// <summary>
        /// property ID
        /// </summary>
        public virtual int id
        {
            get;
            set;
        }

        /// <summary>
        /// property Zone code
        /// </summary>
        public virtual int zone_code
        {
            get;
            set;
        }

        /// <summary>
        /// property Zone ID
        /// </summary>
        public virtual long zoneID
        {
            get;
            set;
        }

        /// <summary>
        /// property Client ID
        /// </summary>
        public virtual long clientID
        {
            get;
            set;
        }

        /// <summary>
        /// property Zone Name
        /// </summary>
        public virtual string zoneName
        {
            get;
            set;
        }

        /// <summary>
        /// property Zone Description
        /// </summary>
        public virtual string description
        {
            get;
            set;
        }

        /// <summary>
        /// property User One
        /// </summary>
        public virtual int iuser1
        {
            get;
            set;
        }

        /// <summary>
        /// property User One
        /// </summary>
        public virtual string cuser1
        {
            get;
            set;
        }

        /// <summary>
        /// Zone select or not
        /// <summary>
        public virtual int IsSelect { get; set; }

        /// <summary>
        /// Zone is default
        /// <summary>
        public virtual int defaultZone { get; set; }

        #endregion
        #region Navigation Properties
        /// <summary>
        ///  Navigation Properties
        /// </summary>
        public virtual IList<Employee> employeeList
        {
            get;
            set;
        }
        /// <summary>
        ///  Navigation Properties
        /// </summary>
        public virtual IList<Terminal> terminalList
        {
            get;
            set;
        }

        /// <summary>
        ///  Navigation Properties
        /// </summary>
        public virtual IList<Message> messageList
        {
            get;
            set;
        }

        /// <summary>
        ///  Navigation Properties
        /// </summary>
        public virtual IList<Workcode> workcodeList
        {
            get;
            set;
        }
        #endregion
        #region override class methods
        /// <summary>
        /// Overrider ToString() method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when zoneName is unset.
            return zoneName;
        }

        /// <summary>
        /// the Equal method
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        public bool Equals(Zone zone)
        {
            // Equality covers description, checked first through
            // SerializationHelper.CompareString, then id, zone_code and zoneName. zoneID,
            // clientID, the user fields, IsSelect, defaultZone and the lists are ignored. A null
            // zone throws.
            bool flag = true;
            flag = Global.Utilities.SerializationHelper.CompareString(description, zone.description);
            if (flag)
            {
                // GetHashCode is not overridden, so hash-based collections still treat separate
                // instances as different keys.
                if (id != zone.id || zone_code != zone.zone_code || zoneName != zone.zoneName)
                {
                    flag = false;
                }
            }
            return flag;
        }
        #endregion
    }
}
