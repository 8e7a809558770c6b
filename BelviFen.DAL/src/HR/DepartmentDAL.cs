/*
 * Provides data access for Department entities; its one added method deletes a department through
 * the inherited Delete and returns that call's result.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;

namespace BelviFen.DAL.HR
{
    public class DepartmentDAL : BaseDAL<Department>
    {
        public DepartmentDAL()
        {
        }
        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="department"></param>
        /// <returns></returns>
        public bool DeleteDepartment(Department department)
        {
            return Delete(department);
        }
    }
}
