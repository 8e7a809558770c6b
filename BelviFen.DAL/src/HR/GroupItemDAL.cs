/*
 * Provides data access for GroupItem entities; the class adds only an empty constructor to
 * BaseDAL<GroupItem>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.HR;

namespace BelviFen.DAL.HR
{
    public class GroupItemDAL : BaseDAL<GroupItem>
    {
        public GroupItemDAL()
        {
        }
    }
}
