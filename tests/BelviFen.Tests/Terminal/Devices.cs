/*
 * Creates a StandaloneTerminal at the given address and serial number, then stores a matching
 * Terminal row through TerminalDAL, so that code reading terminals from the database finds the
 * same device the caller drives through the out parameter.
 */
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;
using TerminalDevice;

namespace BelviFen.Tests.Terminals
{
    /// <summary>Puts a terminal stand-in at 127.0.0.x and registers it as a category-1 TCP terminal.</summary>
    public static class Devices
    {
        public static BelviFen.Entities.Terminals.Terminal Register(string ip, string sn, out StandaloneTerminal device, Zone zone = null)
        {
            device = StandaloneTerminal.Add(ip, sn);
            // Port 4370 and an empty connect password are fixed, and zoneList stays null rather
            // than empty when no zone is given.
            var t = new BelviFen.Entities.Terminals.Terminal
            {
                terminal_name = sn, terminal_sns = sn, terminal_tcpip = ip, terminal_port = 4370,
                terminal_category = 1, connection_model = 0, terminal_status = 1, terminal_connectpwd = "",
                zoneList = zone == null ? null : new System.Collections.Generic.List<Zone> { zone }
            };
            new TerminalDAL().Create(t);
            return t;
        }
    }
}
