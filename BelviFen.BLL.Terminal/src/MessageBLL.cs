/*
 * Queries messages through MessageDAL, mostly via Find, which binds a single named parameter. Zone
 * lists are sorted by code in memory after loading. Create, update and delete turn the DAL result
 * straight into an ErrorCode, with no existence check and no exception handling.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Terminal
{
    /// <summary>Short messages (message) for the terminals of their zones.</summary>
    public class MessageBLL
    {
        private MessageDAL messageDAL = new MessageDAL();

        /// <summary>
        /// Puts the one named parameter into the Hashtable that GetEntities takes and materialises
        /// the result.
        /// </summary>
        List<Message> Find(string hql, string name, object value)
        {
            Hashtable ht = new Hashtable();
            ht.Add(name, value);
            return messageDAL.GetEntities(hql, ht).ToList();
        }

        public List<Message> GetMessagelistByZone(int zone_id)
        {
            // distinct keeps one row per message; sorting by code happens after the rows are
            // loaded.
            return Find(" select distinct m from Message m join m.zoneList z where z.id=:zone_id ", "zone_id", zone_id).OrderBy(m => m.code).ToList();
        }

        /// <summary>Messages of the zone with their receivers loaded.</summary>
        public List<Message> GetMsgWithEntityByZone(int zone_id)
        {
            // The zone filter is a subquery, so the fetch join still loads every receiver;
            // distinct collapses the one row per receiver that a collection fetch join returns.
            return Find(" select distinct m from Message m left join fetch m.msgEntityList where m.id in (select m2.id from Message m2 join m2.zoneList z where z.id=:zone_id) ", "zone_id", zone_id).OrderBy(m => m.code).ToList();
        }

        public bool IsMiddlewareIDExist(long middleware_id)
        {
            return GetMessageByMiddlewareID(middleware_id) != null;
        }

        public Message GetMessageByMiddlewareID(long middleware_id)
        {
            return Find(" from Message m where m.middle_message_id=:id ", "id", middleware_id).FirstOrDefault();
        }

        public Message GetMsgWithEntityByMiddleID(long middleware_id)
        {
            return Find(" select distinct m from Message m left join fetch m.msgEntityList where m.middle_message_id=:id ", "id", middleware_id).FirstOrDefault();
        }

        /// <summary>The next free message code.</summary>
        public int GetMaxCode()
        {
            // Reads every id and code, takes the largest code and adds one: an empty table gives 0
            // + 1 = 1, and codes 3 and 8 give 9.
            return messageDAL.GetMainFields(" select m.id, m.code from Message m ").Select(r => (int)r[1]).DefaultIfEmpty(0).Max() + 1;
        }

        public ErrorCode CreateMessage(Message message)
        {
            return messageDAL.Create(message) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }

        public ErrorCode UpdateMessage(Message message)
        {
            return messageDAL.Update(message) ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }

        public ErrorCode DeleteMessage(Message message)
        {
            return messageDAL.Delete(message) ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }
    }
}
