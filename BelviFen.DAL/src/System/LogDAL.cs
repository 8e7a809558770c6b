using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.System;
using BelviFen.Entities.Report;

namespace BelviFen.DAL.System
{
    /// <summary>
    /// Fully qualified because the BelviFen.Log namespace would otherwise clash with the Log entity.
    /// </summary>
    public class LogDAL : BaseDAL<Entities.System.Log>
    {
        public LogDAL()
            : base()
        {
        }
    }
}
