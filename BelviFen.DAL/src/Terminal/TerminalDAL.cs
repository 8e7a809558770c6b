/*
 * Data access for the Terminals.Terminal entity; the class body is empty, so every operation comes
 * from BaseDAL.
 */
using NHibernate;
using NHibernate.Criterion;
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Utilities;
using BelviFen.Entities;
using BelviFen.Global.Core;
using BelviFen.Entities.HR;

namespace BelviFen.DAL.Terminal
{
    public class TerminalDAL:BaseDAL<Entities.Terminals.Terminal>
    {
    }
}
