using System;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;

namespace BelviFen.DataSync
{
    /// <summary>
    /// Tells the middleware (Android terminals) that a client terminal was added, changed, moved
    /// or removed: one zenlalor_control_queue row per operation (missing from the first commit,
    /// written from TerminalModule's calls over the existing entity and DAL).
    /// </summary>
    public static class ControlQueue
    {
        static bool Send(string operation, long sn, Zone zone)
        {
            ZenlaLorControlQueue row = new ZenlaLorControlQueue
            {
                action = 0,
                target = 1,
                info = string.Format("<client><op>{0}</op><sn>{1}</sn></client>", operation, sn),
                replace_zoneId = zone == null ? 0 : zone.clientID,
                create_time = DateTime.Now,
                sendout_time = DateTime.Now,
                return_time = DateTime.Now
            };
            return new ZenlaLorControlQueueDAL().Create(row) != null;
        }

        public static bool addKClient(Terminal terminal, Zone zone) { return Send("add", terminal.terminal_sn, zone); }
        public static bool removeClient(long sn) { return Send("remove", sn, null); }
        public static bool createClient(Terminal terminal) { return Send("create", terminal.terminal_sn, null); }
        public static bool editClient(Terminal terminal) { return Send("edit", terminal.terminal_sn, null); }
        public static bool setClient2Zone(Terminal terminal, Zone zone) { return Send("zone", terminal.terminal_sn, zone); }
    }
}
