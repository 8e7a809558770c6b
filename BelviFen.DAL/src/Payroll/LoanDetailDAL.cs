/*
 * Provides data access for LoanDetail entities, adding only an empty constructor to
 * BaseDAL<LoanDetail>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.Payroll;

namespace BelviFen.DAL.Payroll
{
    public class LoanDetailDAL : BaseDAL<LoanDetail>
    {
        public LoanDetailDAL()
        {
        }
    }
}
