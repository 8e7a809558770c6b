/*
 * Stores a terminal event through TerminalEventDAL, returning SAVESUCCEED when Create gives a
 * non-null result and SAVEFAILED otherwise.
 */
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Terminal
{
    public class TerminalEventBLL
    {
        private TerminalEventDAL terminalEventDAL = new TerminalEventDAL();

        public ErrorCode CreateTerminalEvent(TerminalEvent terminalEvent)
        {
            return terminalEventDAL.Create(terminalEvent) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }
    }
}
