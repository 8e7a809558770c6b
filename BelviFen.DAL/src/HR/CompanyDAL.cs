/*
 * Provides data access for Company entities, adding nothing beyond what BaseDAL<Company> supplies.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;


namespace BelviFen.DAL.HR
{
    public class CompanyDAL : BaseDAL<Company>
    {
        public CompanyDAL()
            : base()
        {
        }
    }
}
