/*
 * Provides data access for RepTemplate entities, adding only an empty constructor to
 * BaseDAL<RepTemplate>.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Report.Fixed;
using NHibernate.Criterion;
using NHibernate;
using BelviFen.Entities.HR;

namespace BelviFen.DAL.Report
{
    public class RepTemplateDAL : BaseDAL<RepTemplate>
    {
        public RepTemplateDAL()
        {
        }
    }
}
