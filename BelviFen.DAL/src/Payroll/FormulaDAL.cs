/*
 * Provides data access for Formula entities, adding only an empty constructor to BaseDAL<Formula>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.Payroll;

namespace BelviFen.DAL.Payroll
{
    public class FormulaDAL : BaseDAL<Formula>
    {
        public FormulaDAL()
        {
        }
    }
}
