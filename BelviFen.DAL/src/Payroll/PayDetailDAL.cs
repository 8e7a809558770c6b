/*
 * Provides data access for PayDetail entities, adding only an empty constructor to
 * BaseDAL<PayDetail>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.HR;

namespace BelviFen.DAL.Payroll
{
    public class PayDetailDAL : BaseDAL<PayDetail>
    {
        public PayDetailDAL()
        {
        }
    }
}
