#region namespace
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Log;
#endregion
namespace BelviFen.BLL.HR
{
    /// <summary>
    /// Business rules for positions (hr_position). Written from its callers.
    /// </summary>
    public class PositionBLL
    {
        private PositionDAL positionDAL = new PositionDAL();

        /// <summary>
        /// The position marked defaultPosition = 1 (seed row), or null.
        /// </summary>
        public Position GetDefaultStaff()
        {
            return positionDAL.GetEntities(" from Position p where p.defaultPosition=1 order by p.id ", null).FirstOrDefault();
        }

        public List<Position> GetAllPosition()
        {
            return positionDAL.GetEntities(" from Position p order by p.posi_code ", null).ToList();
        }

        public Position GetPositionByName(string name)
        {
            Hashtable ht = new Hashtable();
            ht.Add("name", name);
            return positionDAL.GetEntities(" from Position p where p.posi_name=:name order by p.id ", ht).FirstOrDefault();
        }

        /// <summary>
        /// The next free code: the largest posi_code plus one, 1 when there are none.
        /// </summary>
        public int GetMaxCode()
        {
            return positionDAL.CreateQuery(" select max(p.posi_code) from Position p ", 1);
        }

        public ErrorCode CreatePosition(Position position)
        {
            try
            {
                return positionDAL.Create(position) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }
    }
}
