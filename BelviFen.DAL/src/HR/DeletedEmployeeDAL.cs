/*
 * Provides data access for DeletedEmployee entities, adding nothing beyond
 * BaseDAL<DeletedEmployee>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;


namespace BelviFen.DAL.HR
{
    public class DeletedEmployeeDAL : BaseDAL<DeletedEmployee>
    {
        public DeletedEmployeeDAL()
        {
        }
    }
}
