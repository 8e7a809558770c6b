/*
 * Loads terminals together with their zones through one shared HQL prefix and writes them through
 * TerminalDAL, mirroring writes into the WDMS push queue. Every list query goes through Find,
 * which fetch-joins zoneList and sorts by terminal_no, then by id, in memory. Single lookups go
 * through FindOne, which filters one field and excludes one id, so the same query serves plain
 * lookups and uniqueness checks against other rows. Create, update and delete pass the caller's
 * needpush and the DAL result to pushQueue.SaveData. Exceptions are logged and returned as
 * SAVEFAILED.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.BLL.WDMS;
using BelviFen.DAL.Terminal;
using BelviFen.Global.Core;
using BelviFen.Log;

namespace BelviFen.BLL.Terminal
{
    using Terminal = BelviFen.Entities.Terminals.Terminal;

    /// <summary>
    /// Terminals (att_terminal) with their zones; writes asked to push go to the WDMS push queue.
    /// </summary>
    public class TerminalBLL
    {
        private TerminalDAL terminalDAL = new TerminalDAL();
        private BioTemplatePushqueue pushQueue = new BioTemplatePushqueue();
        /// <summary>
        /// distinct is needed because fetching the zone collection returns one row per zone;
        /// callers append their where clause to this string.
        /// </summary>
        private const string FromTerminal = " select distinct t from Terminal t left join fetch t.zoneList ";

        List<Terminal> Find(string where, Hashtable ht)
        {
            // Sorting is done in memory after distinct, so the HQL carries no order by.
            return terminalDAL.GetEntities(FromTerminal + where, ht).OrderBy(t => t.terminal_no).ThenBy(t => t.id).ToList();
        }

        Terminal FindOne(string field, object value, int id = 0)
        {
            Hashtable ht = new Hashtable();
            ht.Add("v", value);
            ht.Add("id", id);
            // field is concatenated into the HQL, so only the property names this class passes
            // belong here; the value is bound as a parameter. With the default id 0, only a row
            // whose id is 0 is left out.
            return Find(" where t." + field + "=:v and t.id<>:id ", ht).FirstOrDefault();
        }

        public List<Terminal> GetAllTerminal()
        {
            return Find("", null);
        }

        /// <summary>Terminals with terminal_status 1; withWDMS false leaves out those added from WDMS.</summary>
        public List<Terminal> GetAllActiveTerminals(bool withWDMS)
        {
            // A row whose isfromWDMS is null fails the <> comparison in SQL, so such a row is
            // dropped along with those equal to 1.
            return Find(" where t.terminal_status=1 " + (withWDMS ? "" : " and t.isfromWDMS<>1 "), null);
        }

        public Terminal GetTerminalBySN(string sn)
        {
            return FindOne("terminal_sns", sn);
        }

        /// <summary>
        /// The numeric overload searches terminal_sn, a different property from the terminal_sns
        /// used by the string overload.
        /// </summary>
        public Terminal GetTerminalBySN(long sn)
        {
            return FindOne("terminal_sn", sn);
        }

        public Terminal GetTerminalByIP(string ip)
        {
            return FindOne("terminal_tcpip", ip);
        }

        public Terminal GetTerminalsByName(string name)
        {
            return FindOne("terminal_name", name);
        }

        public Terminal GetTerminalZoneByID(int id)
        {
            // Filters on id itself, so it excludes -1 instead of 0; with 0, asking for id 0 would
            // exclude the very row it matches.
            return FindOne("id", id, -1);
        }

        public List<Terminal> GetTerminalByZone(int zone_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("zone_id", zone_id);
            return Find(" where t.id in (select t2.id from Terminal t2 join t2.zoneList z where z.id=:zone_id) ", ht);
        }

        public int GetTerminalCount()
        {
            // Counts the rows by loading id and terminal_no for every terminal.
            return terminalDAL.GetMainFields(" select t.id, t.terminal_no from Terminal t ").Count;
        }

        /// <summary>The highest stored terminal number, 0 when there is none.</summary>
        public int GetMaxNumber()
        {
            // Unlike the message code, nothing is added: terminals numbered 2, 5 and 9 give 9.
            return terminalDAL.GetMainFields(" select t.id, t.terminal_no from Terminal t ").Select(r => (int)r[1]).DefaultIfEmpty(0).Max();
        }

        public int countP2PTeimnal()
        {
            return terminalDAL.GetMainFields(" select t.id, t.connection_model from Terminal t where t.connection_model=2 ").Count;
        }

        /// <summary>
        /// Each returns true when a terminal other than id holds the value; id 0 compares against
        /// every stored terminal except one whose id is 0.
        /// </summary>
        public bool NameExist(string name, int id) { return FindOne("terminal_name", name, id) != null; }
        public bool SNExist(string sn, int id) { return FindOne("terminal_sns", sn, id) != null; }
        public bool IPExist(string ip, int id) { return FindOne("terminal_tcpip", ip, id) != null; }
        public bool UIDExist(string uid, int id) { return FindOne("p2pUID", uid, id) != null; }

        public void SetTerminalStatus(int id, int status)
        {
            Terminal t = terminalDAL.GetEntity(id);
            // An unknown id is ignored; the update is never pushed and its result is not returned.
            if (t == null) return;
            t.terminal_status = status;
            terminalDAL.Update(t);
        }

        public ErrorCode CreateTerminal(Terminal terminal, bool needpush)
        {
            try
            {
                bool ok = terminalDAL.Create(terminal) != null;
                // Called even when the create failed, with ok telling the queue the outcome.
                pushQueue.SaveData(terminal, EnumCRUD.Add, needpush, ok);
                return ok ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (global::System.Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        public void UpdateTerminal(Terminal terminal)
        {
            // This overload never pushes and discards the ErrorCode.
            UpdateTerminal(terminal, false);
        }

        public ErrorCode UpdateTerminal(Terminal terminal, bool needpush)
        {
            try
            {
                bool ok = terminalDAL.Update(terminal);
                pushQueue.SaveData(terminal, EnumCRUD.Update, needpush, ok);
                return ok ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (global::System.Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }

        public ErrorCode DeleteTerminal(Terminal terminal, bool needpush)
        {
            try
            {
                bool ok = terminalDAL.Delete(terminal);
                pushQueue.SaveData(terminal, EnumCRUD.Delete, needpush, ok);
                return ok ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
            }
            catch (global::System.Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return ErrorCode.SAVEFAILED;
            }
        }
    }
}
