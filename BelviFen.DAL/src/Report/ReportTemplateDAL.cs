/*
 * Provides data access for ReportTemplate entities; its only addition is a constructor calling the
 * base.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Report;
using NHibernate.Criterion;
using NHibernate;

namespace BelviFen.DAL.Report
{
    public class ReportTemplateDAL : BaseDAL<ReportTemplate>
    {
        public ReportTemplateDAL()
            : base()
        {
        }
    }
}
