/*
 * Provides data access for Group entities, adding nothing beyond BaseDAL<Group>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;

namespace BelviFen.DAL.HR
{
    public class GroupDAL : BaseDAL<Group>
    {
        public GroupDAL()
        {
        }
    }
}
