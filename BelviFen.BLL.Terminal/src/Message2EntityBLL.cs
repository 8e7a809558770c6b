/*
 * Links messages to employees through Message2EntityDAL: it lists a message's links, tests whether
 * a message-employee pair exists and creates a link.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Terminal
{
    /// <summary>Which employee receives which message (message2entity).</summary>
    public class Message2EntityBLL
    {
        private Message2EntityDAL message2EntityDAL = new Message2EntityDAL();

        public List<Message2Entity> GetMessage2EntityByMessage(int message_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("message_id", message_id);
            // The message is inner-joined and the employee left-joined, so a link without an
            // employee is still returned; both are loaded in this one query.
            return message2EntityDAL.GetEntities(" select me from Message2Entity me join fetch me.message left join fetch me.employee where me.message.id=:message_id ", ht).ToList();
        }

        public bool IsMessage2EntityExist(int message_id, Employee employee)
        {
            Hashtable ht = new Hashtable();
            ht.Add("message_id", message_id);
            // employee must not be null, since its id is read here.
            ht.Add("employee_id", employee.id);
            return message2EntityDAL.GetEntities(" from Message2Entity me where me.message.id=:message_id and me.employee.id=:employee_id ", ht).Count > 0;
        }

        public ErrorCode CreateMessage2Entity(Message2Entity message2Entity)
        {
            // Does not look for an existing pair; IsMessage2EntityExist is a separate call.
            return message2EntityDAL.Create(message2Entity) != null ? ErrorCode.SAVESUCCEED : ErrorCode.SAVEFAILED;
        }
    }
}
