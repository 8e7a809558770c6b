/*
 * Access group stored per terminal: a name and number, a holiday switch and up to three ACTimezone
 * references. ACUnlockComb combines up to five of these groups, and UserACPrivilege can point a
 * user at one.
 */
using System;
using BelviFen.Entities.Terminals;

namespace BelviFen.Entities.Access
{
    /// <summary>
    /// 门禁组 of one terminal, with up to three time zones.
    /// </summary>
    [Serializable]
    public class ACGroup
    {
        public virtual int id { get; set; }
        public virtual int acgroup_id { get; set; }
        public virtual string acgroup_name { get; set; }
        public virtual int acgroup_verifystytle { get; set; }
        public virtual bool acgroup_holidayValid { get; set; }
        public virtual ACTimezone acgroup_timezone1 { get; set; }
        public virtual ACTimezone acgroup_timezone2 { get; set; }
        public virtual ACTimezone acgroup_timezone3 { get; set; }
        public virtual Terminal terminal { get; set; }
    }
}
