using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;

namespace BelviFen.DataSync
{
    /// <summary>
    /// Forwards operations to the middleware of other zones through the sync queue
    /// (zenlalor_sync_queue rows waiting with return_flag 0 until the zone's client takes them).
    /// </summary>
    public static class SyncQueue
    {
        static ZenlaLorSyncQueue Row(long zone_clientID, string info)
        {
            return new ZenlaLorSyncQueue
            {
                action = 0,
                info = info,
                zone_clientID = zone_clientID,
                sendout_time = DateTime.Now,
                return_time = DateTime.Now,
                return_flag = 0
            };
        }

        /// <summary>Queues the operation text for each zone; operation is 1 insert, 2 update, 3 delete.</summary>
        public static bool SendInfo(int operation, string info, List<Zone> zones)
        {
            if (string.IsNullOrEmpty(info) || zones == null || zones.Count == 0) return false;
            return new ZenlaLorSyncQueueBLL().BatchCreateSyncQueue(zones.Select(z => (object)Row(z.clientID, info)).ToList());
        }

        /// <summary>Queues the deletion of the employee (by its middleware id) for each zone.</summary>
        public static bool DEmp(Employee emp, List<Zone> zones)
        {
            return SendInfo(3, string.Format("<employee><_id>{0}</_id></employee>", emp.middleware_id), zones);
        }

        /// <summary>
        /// The rows that give a zone's client the employee's default login combination for the
        /// template's kind (value 1 when the employee gets the first template of that kind, -1
        /// when the last one goes).
        /// </summary>
        public static List<object> GetDefaultCombination(Template template, int value, long zone_clientID)
        {
            return new List<object>
            {
                Row(zone_clientID, string.Format("<employee_login_combination><id_employee>{0}</id_employee><id_login>{1}</id_login><value>{2}</value></employee_login_combination>",
                    template.employee.middleware_id, template.flag, value))
            };
        }
    }
}
