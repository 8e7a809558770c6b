/*
 * Provides data access for PayrollRecord entities; the class adds only a constructor that calls
 * the base constructor.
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
    public class PayrollRecordDAL : BaseDAL<PayrollRecord>
    {
        public PayrollRecordDAL()
            : base()
        {
        }
    }
}
