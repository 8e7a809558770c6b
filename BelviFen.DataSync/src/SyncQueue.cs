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

        static string EmpInfo(Employee emp)
        {
            return string.Format("<employee><_id>{0}</_id><pin>{1}</pin><first_name>{2}</first_name><last_name>{3}</last_name><address>{4}</address><phone>{5}</phone><email>{6}</email><national_id>{7}</national_id></employee>",
                emp.middleware_id, X(emp.emp_pin), X(emp.emp_Name == null ? "" : emp.emp_Name.emp_firstname), X(emp.emp_Name == null ? "" : emp.emp_Name.emp_lastname),
                X(emp.emp_address), X(emp.emp_phone), X(emp.emp_email), X(emp.emp_reserve2));
        }

        static string TempInfo(Template t)
        {
            return string.Format("<employee_login><id_employee>{0}</id_employee><id_login>{1}</id_login><id_multi_value>{2}</id_multi_value><id_action_group>{3}</id_action_group><value>{4}</value></employee_login>",
                t.employee.middleware_id, t.flag, t.template_index, t.action_group, X(t.template_str));
        }

        static string X(string value)
        {
            return System.Security.SecurityElement.Escape(value ?? string.Empty);
        }

        /// <summary>Queues a new employee for each zone.</summary>
        public static bool IEmp(Employee emp, IList<Zone> zones)
        {
            return SendInfo(1, EmpInfo(emp), zones == null ? null : zones.ToList());
        }

        /// <summary>Queues the changed employee for each zone (the zones' clients keep the old one by its middleware id).</summary>
        public static bool UEmp(Employee oldEmp, Employee emp, IList<Zone> zones)
        {
            return SendInfo(2, EmpInfo(emp), zones == null ? null : zones.ToList());
        }

        /// <summary>Queues the employee with its password and card templates for zones it was added to.</summary>
        public static bool EmployeeToZone(Employee emp, IList<Zone> zones)
        {
            bool ok = IEmp(emp, zones);
            foreach (Template t in emp.templateList ?? new List<Template>())
            {
                ITemp(t, zones);
            }
            return ok;
        }

        /// <summary>Queues a new password or card template for each zone.</summary>
        public static bool ITemp(Template template, IList<Zone> zones)
        {
            return SendInfo(1, TempInfo(template), zones == null ? null : zones.ToList());
        }

        /// <summary>Queues the deletion of a password or card template for each zone.</summary>
        public static bool DTemp(Template template, IList<Zone> zones)
        {
            return SendInfo(3, TempInfo(template), zones == null ? null : zones.ToList());
        }

        /// <summary>The queue rows of a changed template, one per zone, for the caller to save.</summary>
        public static List<object> GetUTempOpe(Template template, IList<Zone> zones)
        {
            return (zones ?? new List<Zone>()).Select(z => (object)Row(z.clientID, TempInfo(template))).ToList();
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
