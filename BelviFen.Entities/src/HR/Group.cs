using System;
using System.Collections.Generic;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 群组: the owner of GroupItem rows.
    /// </summary>
    [Serializable]
    public class Group
    {
        public virtual int id { get; set; }
        public virtual IList<GroupItem> groupItemList { get; set; }
    }
}
