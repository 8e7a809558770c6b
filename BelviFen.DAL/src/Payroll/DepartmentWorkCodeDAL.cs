/*
 * Provides data access for DepartmentWorkCode entities; the class adds only a constructor that
 * calls the base constructor.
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
    public class DepartmentWorkCodeDAL : BaseDAL<DepartmentWorkCode>
    {
        public DepartmentWorkCodeDAL()
            : base()
        {
        }
    }
}
