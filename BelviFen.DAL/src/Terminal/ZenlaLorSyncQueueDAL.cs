using NHibernate;
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    /// <summary>
    /// NHibernate data access for ZenlaLorSyncQueue. All behaviour comes from BaseDAL.
    /// </summary>
    public class ZenlaLorSyncQueueDAL : BaseDAL<ZenlaLorSyncQueue>
    {
        
    }
}
