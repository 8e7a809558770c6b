/*
 * Provides data access for ReportField entities, adding nothing beyond BaseDAL<ReportField>.
 */
using BelviFen.DAL.Base;
using NHibernate.Criterion;
using NHibernate;
using BelviFen.Entities.Report;

namespace BelviFen.DAL.Report
{
    public class ReportFieldDAL : BaseDAL<ReportField>
    {
        public ReportFieldDAL()
        {
        }
    }
}
