using System.Collections.Generic;
using BelviFen.DAL.WDMS;
using BelviFen.Global.Utilities;

namespace BelviFen.BLL.WDMS
{
    /// <summary>
    /// Turns a saved record into WDMS push-queue rows (PushqueueDAL builds the command text from
    /// the record's type: BioTemplate, Template, Employee, Department or Terminal).
    /// </summary>
    public class BioTemplatePushqueue
    {
        private PushqueueDAL pushqueueDAL = new PushqueueDAL();

        /// <summary>
        /// Queues data (one record or a List&lt;object&gt;) only when the caller asks for a push,
        /// the write it follows succeeded and WDMS data sync is switched on (WDMSAutoSync &gt; 0),
        /// since nothing else empties the queue. Returns PushqueueDAL.SavePushqueue's code, or 0
        /// when nothing was queued.
        /// </summary>
        public int SaveData(object data, EnumCRUD crud, bool needpush, bool ok)
        {
            if (!needpush || !ok || data == null || AppSettingHelper.GetWDMSSettings().WDMSAutodatasync <= 0)
            {
                return 0;
            }
            List<object> list = data as List<object>;
            if (list == null)
            {
                list = new List<object>() { data };
            }
            if (list.Count == 0)
            {
                return 0;
            }
            string operation = crud == EnumCRUD.Add ? "add" : (crud == EnumCRUD.Update ? "update" : "delete");
            return pushqueueDAL.SavePushqueue(list, operation);
        }
    }
}
