/*
 * Provides data access for TableReport entities, adding nothing beyond BaseDAL<TableReport>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Report;

namespace BelviFen.DAL.Report
{
    public class ReportEntityDAL : BaseDAL<TableReport>
    {
        public ReportEntityDAL()
        {
        }
    }
}
