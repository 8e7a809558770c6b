/*
 * Data access for TerminalEvent, relying entirely on the inherited BaseDAL<TerminalEvent>
 * operations.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    public class TerminalEventDAL : BaseDAL<TerminalEvent>
    {
        
    }
}
