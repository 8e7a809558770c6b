/*
 * Reads every work state through WorkstateDAL, sorted by ws_code, as a list.
 */
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;

namespace BelviFen.BLL.Terminal
{
    public class WorkstateBLL
    {
        private WorkstateDAL workstateDAL = new WorkstateDAL();

        public List<Workstate> GetAllWorkstate()
        {
            return workstateDAL.GetEntities(" from Workstate w order by w.ws_code ", null).ToList();
        }
    }
}
