/*
 * Reads zones through ZoneDAL, passing query parameters by name in a Hashtable. Lookups of a
 * single zone take the first row and return null when nothing matches. Lookups of several zones
 * come back sorted by zone id, some sorted in memory after the query.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;

namespace BelviFen.BLL.Terminal
{
    /// <summary>Zones (att_zone) and the terminals and employees they hold.</summary>
    public class ZoneBLL
    {
        private ZoneDAL zoneDAL = new ZoneDAL();

        /// <summary>The zone marked default, else the first one.</summary>
        public Zone GetDefaultZone()
        {
            // Descending order puts a zone whose defaultZone is set ahead of the rest. Ties go to
            // the lowest id, and an empty table gives null.
            return zoneDAL.GetEntities(" from Zone z order by z.defaultZone desc, z.id ", null).FirstOrDefault();
        }

        public Zone GetZoneAndTerminaByID(int id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("id", id);
            // The left join keeps a zone that has no terminals. Distinct keeps one zone where the
            // join yields a row per terminal. An unknown id gives null.
            return zoneDAL.GetEntities(" select distinct z from Zone z left join fetch z.terminalList where z.id=:id ", ht).FirstOrDefault();
        }

        public List<Zone> GetZoneByEmp(int employee_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("employee_id", employee_id);
            // The query has no order of its own, so the zones are sorted by id after they are
            // fetched.
            return zoneDAL.GetEntities(" select distinct z from Employee e join e.zoneList z where e.id=:employee_id ", ht).OrderBy(z => z.id).ToList();
        }

        public Zone GetZoneByTerminal(int terminal_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("terminal_id", terminal_id);
            // A terminal linked to several zones gives the one with the lowest id. A terminal with
            // no zone gives null.
            return zoneDAL.GetEntities(" select z from Terminal t join t.zoneList z where t.id=:terminal_id order by z.id ", ht).FirstOrDefault();
        }

        /// <summary>Every zone with its terminals loaded.</summary>
        public List<Zone> GetZoneTerminalList()
        {
            return zoneDAL.GetEntities(" select distinct z from Zone z left join fetch z.terminalList ", null).OrderBy(z => z.id).ToList();
        }
    }
}
