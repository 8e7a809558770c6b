/*
 * Provides data access for Config entities, adding only an empty constructor to BaseDAL<Config>.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Attendance;
using BelviFen.Log;
using BelviFen.Entities.System;

namespace BelviFen.DAL.System
{
    public class ConfigDAL : BaseDAL<Config>
    {
        public ConfigDAL()
        {
        }
    }
}
