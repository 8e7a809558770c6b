/*
 * Provides data access for Break entities and adds nothing beyond what BaseDAL<Break> supplies.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;

namespace BelviFen.DAL.Attendance
{
    public class BreakDAL : BaseDAL<Break>
    {
        public BreakDAL():base()
        { 
        }
    }
}
