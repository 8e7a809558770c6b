using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    /// <summary>
    /// NHibernate data access for ZenlaLorControlQueue. All behaviour comes from BaseDAL.
    /// </summary>
    public class ZenlaLorControlQueueDAL : BaseDAL<ZenlaLorControlQueue>
    {

    }
}
