/*
 * Unlock combination of one terminal: a number, a name and up to five ACGroup references, each of
 * which may be null.
 */
using System;
using BelviFen.Entities.Terminals;

namespace BelviFen.Entities.Access
{
    /// <summary>
    /// 开锁组合 of one terminal: up to five access groups.
    /// </summary>
    [Serializable]
    public class ACUnlockComb
    {
        public virtual int id { get; set; }
        public virtual int unlockComb_id { get; set; }
        public virtual string unlockComb_name { get; set; }
        public virtual ACGroup unlockComb_group1 { get; set; }
        public virtual ACGroup unlockComb_group2 { get; set; }
        public virtual ACGroup unlockComb_group3 { get; set; }
        public virtual ACGroup unlockComb_group4 { get; set; }
        public virtual ACGroup unlockComb_group5 { get; set; }
        public virtual Terminal terminal { get; set; }
    }
}
