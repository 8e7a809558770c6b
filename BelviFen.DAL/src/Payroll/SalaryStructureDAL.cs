/*
 * Provides data access for SalaryStructure entities, adding only an empty constructor to
 * BaseDAL<SalaryStructure>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.Payroll;

namespace BelviFen.DAL.Payroll
{
    public class SalaryStructureDAL : BaseDAL<SalaryStructure>
    {
        public SalaryStructureDAL()
        {
        }
    }
}
