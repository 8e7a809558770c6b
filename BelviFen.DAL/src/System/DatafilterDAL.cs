/*
 * Provides data access for Datafilter entities, adding nothing beyond BaseDAL<Datafilter>.
 */
using BelviFen.Entities.System;
using BelviFen.DAL.Base;
using BelviFen.Log;
using NHibernate;

namespace BelviFen.DAL.System
{
    public class DatafilterDAL : BaseDAL<Datafilter>
    {
        public DatafilterDAL()
            : base()
        {
        }
    }
}
