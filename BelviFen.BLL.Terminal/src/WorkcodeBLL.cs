/*
 * Reads work codes through WorkcodeDAL: all of them in code order, or only those linked to one
 * zone, with the zone id bound by name from a Hashtable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;

namespace BelviFen.BLL.Terminal
{
    public class WorkcodeBLL
    {
        private WorkcodeDAL workcodeDAL = new WorkcodeDAL();

        public List<Workcode> GetAllWorkcode()
        {
            return workcodeDAL.GetEntities(" from Workcode w order by w.wc_code ", null).ToList();
        }

        public List<Workcode> GetWorkcodelistByZone(int zone_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("zone_id", zone_id);
            // The join walks the zone's workcodeList, so an unknown zone id or a zone without work
            // codes gives an empty list.
            return workcodeDAL.GetEntities(" select w from Zone z join z.workcodeList w where z.id=:zone_id order by w.wc_code ", ht).ToList();
        }
    }
}
