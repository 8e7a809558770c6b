/*
 * Provides data access for Zone entities, adding only an empty constructor to BaseDAL<Zone>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    public class ZoneDAL : BaseDAL<Zone>
    {
        public ZoneDAL()
        {
        }
    }
}
