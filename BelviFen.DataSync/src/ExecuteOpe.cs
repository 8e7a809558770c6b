/*
 * Applies one synchronized row change to the local employee, template, punch and message data. The
 * change arrives as a table name plus column-to-string values. For employees and templates, it
 * then forwards the change to the other zones that share the affected employee. A caller
 * constructs the object for the source zone, then calls Init for each operation followed by one of
 * Insert, Update or Delete; these dispatch on the table name to the model builders, the update
 * change detectors or the delete helpers, all of which read the shared values, tableName and info
 * fields. Builders return null to skip a row, and several of them set Notify or queue SyncQueue
 * messages themselves before any save runs. Delete helpers either act directly or return a SQL
 * delete string for Delete to execute, where an empty string means nothing to do.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.DataSync;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.Entities;
using System.Collections;
using BelviFen.DAL.Base;
using BelviFen.Language;
using System.Linq;
namespace BelviFen.DataSync
{
    /// <summary>
    /// Works on one operation at a time: each Insert, Update or Delete call uses whatever values,
    /// table name and info the last Init loaded.
    /// </summary>
    public class ExecuteOpe
    {
        /// <summary>
        /// Maps column name to raw string value for the current operation; every builder and delete
        /// helper reads from it, and keys that no case handles are ignored.
        /// </summary>
        private Dictionary<string, string> values = new Dictionary<string, string>();
        private string tableName = string.Empty;
        /// <summary>
        /// The zone the operation came from; new employees and messages are attached to it, and its
        /// clientID is left out whenever other zones are notified.
        /// </summary>
        private Zone _zone = new Zone();
        /// <summary>
        /// Passed unchanged to SyncQueue.SendInfo, so other zones receive the same operation
        /// payload.
        /// </summary>
        private string info = string.Empty;
        /// <summary>
        /// Localized summary of the last action; Init clears it, and it stays empty when a row is
        /// skipped or a save does not return SAVESUCCEED.
        /// </summary>
        public string Notify = "";
        protected ResourcesManagement crm = Language.Language.GetLanguageRes();

        /// <summary>
        /// Format strings loaded in the constructor; their arguments come from the call sites, e.g.
        /// LOG_EMPLOGIN_EXIST gets zone name, employee full name and flag, while LOG_ADD_EMPLOGIN
        /// gets employee name and the localized flag name.
        /// </summary>
        public string LOG_EMP_EXIST = "";
        public string LOG_ADD_EMP = "";
        public string LOG_UPDATE_EMP = "";
        public string LOG_DELETE_EMP = "";

        public string LOG_EMPLOGIN_EXIST = "";
        public string LOG_ADD_EMPLOGIN = "";
        public string LOG_UPDATE_EMPLOGIN = "";
        public string LOG_DELETE_EMPLOGIN = "";
        public string LOG_DELETE_EMPLOGIN2 = "";

        public string LOG_ADD_PUNCHES = "";

        public string LOG_MSG_EXIST = "";
        public string LOG_ADD_MSG = "";
        public string LOG_UPDATE_MSG = "";
        public string LOG_DELETE_MSG = "";

        public string LOG_ADD_MSGENTITY = "";

        /// <summary>
        /// Data-access helpers created once per instance and shared by every operation it handles.
        /// </summary>
        private EmployeeBLL empDAL = new EmployeeBLL();
        private TemplateBLL tempDAL = new TemplateBLL();
        private PunchesBLL punchDAL = new PunchesBLL();
        private MessageBLL msgDAL = new MessageBLL();
        private Message2EntityBLL msgEntityDAL = new Message2EntityBLL();
        private WorkcodeBLL workcodeDAL = new WorkcodeBLL();
        private ZoneBLL zoneDAL = new ZoneBLL();
        /// <summary>
        /// Loaded once in the constructor and assigned to every employee built by GetIEmpModel.
        /// </summary>
        private Department defaultDepartment = null;

        /// <summary>
        /// Operation kinds passed as the first argument of SyncQueue.SendInfo: 1 for insert, 2 for
        /// update, 3 for delete.
        /// </summary>
        private static int INSERT = 1;
        private static int UPDATE = 2;
        private static int DELETE = 3;

        public ExecuteOpe(Zone zone)
        {
            _zone = zone;

            // Each lookup falls back to an empty string, so a missing resource key gives an empty
            // format and an empty Notify text.
            LOG_EMP_EXIST = crm.GetString("logEmpExist", "");
            LOG_ADD_EMP = crm.GetString("logAddEmp", "");
            LOG_UPDATE_EMP = crm.GetString("logUpdateEmp", "");
            LOG_DELETE_EMP = crm.GetString("logDeleteEmp", "");

            LOG_EMPLOGIN_EXIST = crm.GetString("logEmpLoginExist", "");
            LOG_ADD_EMPLOGIN = crm.GetString("logAddEmpLogin", "");
            LOG_UPDATE_EMPLOGIN = crm.GetString("logUpdateEmpLogin", "");
            LOG_DELETE_EMPLOGIN = crm.GetString("logDeleteEmpLogin", "");
            LOG_DELETE_EMPLOGIN2 = crm.GetString("logDeleteEmpLogin2", "");
            LOG_ADD_PUNCHES = crm.GetString("logAddPunch", "");

            LOG_MSG_EXIST = crm.GetString("logMsgExist", "");
            LOG_ADD_MSG = crm.GetString("logAddMsg", "");
            LOG_UPDATE_MSG = crm.GetString("logUpdateMsg", "");
            LOG_DELETE_MSG = crm.GetString("logDeleteMsg", "");

            LOG_ADD_MSGENTITY = crm.GetString("logAddMsgEntity", "");

            // Queried once here, so later changes to the default department are not seen by this
            // instance.
            defaultDepartment = ((new DepartmentBLL()).GetDefaultDepartment());
            
        }

        /// <summary>
        /// Must run before each Insert, Update or Delete; it swaps in the operation's values, table
        /// and info, and clears Notify so an earlier message does not carry over.
        /// </summary>
        public void Init(ZKTOperation operation)
        {
            values = operation.value;
            tableName = operation.tableName;
            info = operation.info;
            this.Notify = string.Empty;
        }

        /// <summary>
        /// Builds a model for the table, lets the builder veto it by returning null, then saves;
        /// Notify is set only on SAVESUCCEED. Table names other than the four handled here do
        /// nothing.
        /// </summary>
        public void Insert()
        {
            switch (tableName)
            {
                case "employee":
                    Employee emp = GetIEmpModel();
                    FilterIEmp(emp);
                    // GetIEmpModel returns null for middleware id "1" and for an already known
                    // middleware id, which it handles itself by adding this zone to the existing
                    // employee.
                    if (emp != null)
                    {
                        if (empDAL.CreateEmployee(emp, true) == ErrorCode.SAVESUCCEED) 
                        this.Notify = string.Format(LOG_ADD_EMP, emp.emp_Name.Fullname);
                    }
                    break;
                case "employee_login":
                    // By the time this returns, GetITempModel has already queued the insert for
                    // other zones and any default combinations, before the save below runs.
                    Template temp = GetITempModel();
                    FilterITemp(temp);
                    if (temp != null)
                    {
                        if (tempDAL.CreateNewTemplate(temp, true) == ErrorCode.SAVESUCCEED)
                        {
                            // The flag name is looked up by key, e.g. flag 2 reads
                            // template_flag_2.
                            this.Notify = string.Format(LOG_ADD_EMPLOGIN, temp.employee.emp_Name.Fullname, crm.GetString("template_flag_" + temp.flag, ""));
                        }
                    }
                    break;
                case "personal_message":
                    Message message = GetIMsgModel();
                    FilterIMessage(message);
                    if (message != null)
                    {
                        if (msgDAL.CreateMessage(message) == ErrorCode.SAVESUCCEED) this.Notify = string.Format(LOG_ADD_MSG, message.title);
                    }
                    break;
                case "personal_message2entity":
                    // Null when the employee or message is unknown or the same link already
                    // exists.
                    Message2Entity msg2Entity = GetIMsgEntityModel();
                    if (msg2Entity != null)
                    {
                        if (msgEntityDAL.CreateMessage2Entity(msg2Entity) == ErrorCode.SAVESUCCEED)
                            this.Notify = string.Format(LOG_ADD_MSGENTITY, msg2Entity.message.title);
                    }
                    break;
            }
        }

        /// <summary>
        /// Each case loads the stored record by middleware id, overlays the incoming values and
        /// reports whether anything differed; an unchanged or unknown record returns without saving
        /// or notifying.
        /// </summary>
        public void Update()
        {
            bool isChanged = false;
            switch (tableName)
            {
                case "employee":
                    Employee emp = GetUEmpModel(out isChanged);
                    // Returning here ends Update at once, so nothing is forwarded for a no-op
                    // update.
                    if (!isChanged) return;
                    if (emp != null)
                    {
                        ErrorCode errorCode = empDAL.UpdateEmployee(emp, true);
                        if (errorCode == ErrorCode.SAVESUCCEED)
                        {
                            // Forwards the update only to the employee's other zones, so the zone
                            // that sent it does not receive it back.
                            List<Zone> zoneS = zoneDAL.GetZoneByEmp(emp.id).FindAll(z => z.clientID != _zone.clientID);
                            SyncQueue.SendInfo(UPDATE, info, zoneS);
                            this.Notify = string.Format(LOG_UPDATE_EMP, emp.emp_Name.Fullname);
                        }
                    }
                    break;
                case "employee_login":
                    Template temp = GetUTempModel(out isChanged);
                    if (!isChanged) return;
                    if (temp != null)
                    {
                        ErrorCode errorCode = tempDAL.UpdateTemplate(temp, true);
                        if (errorCode == ErrorCode.SAVESUCCEED)
                        {
                            List<Zone> zoneS = zoneDAL.GetZoneByEmp(temp.employee.id).FindAll(z => z.clientID != _zone.clientID);    //过滤它本身
                            SyncQueue.SendInfo(UPDATE, info, zoneS);
                            this.Notify = string.Format(LOG_UPDATE_EMPLOGIN, temp.employee.emp_Name.Fullname, crm.GetString("template_flag_" + temp.flag, ""));
                        }
                    }
                    break;
                case "personal_message":
                    Message message = GetUMsgModel(out isChanged);
                    if (!isChanged) return;

                    if (message != null)
                    {
                        // Messages are not forwarded to other zones, and Notify is written after
                        // UpdateMessage whatever code it returns.
                        ErrorCode errorCode = msgDAL.UpdateMessage(message);
                        this.Notify = string.Format(LOG_UPDATE_MSG, message.title);
                    }
                    break;
            }
        }

        /// <summary>
        /// Employee and message deletions are done by their helpers. Template, punch and
        /// message-link deletions come back as SQL strings, where an empty string means nothing
        /// matched and no query runs.
        /// </summary>
        public void Delete()
        {
            string sql = string.Empty;
            switch (tableName)
            {
                case "employee":
                    Employee emp = DeleteEmp();
                    // DeleteEmp has already sent the deletion to the other zones and set Notify
                    // before this call removes the local record.
                    empDAL.DeleteEmployee(emp, true);
                    break;
                case "employee_login":
                    sql = DeleteTemp();
                    break;
                case "attendance_log":
                    sql = DeletePunch();
                    break;
                case "personal_message":
                    DeleteMsg();
                    break;
                case "personal_message2entity":
                    sql = DeleteMsgEntity();
                    break;
            }
            if (sql != string.Empty)
            {
                try
                {
                    // The SQL already has its values built in, so the parameter table stays empty.
                    Hashtable parms = new Hashtable();
                    // Any exception from the query is caught and logged with its message only, so
                    // Notify keeps whatever the helper set.
                    int fg = NHibernateDaoHelper.CreateSQLQuery(sql, parms);
                    if (fg > 0)
                    {
                    }
                }
                catch (Exception ex)
                { LogHelper.Error(ex.Message, null); }
            }
        }

        #region 获取相关的Model

        /// <summary>
        /// 组装人员Model
        /// </summary>
        public Employee GetIEmpModel()
        {
            // Defaults are set before the values are applied: hire date is today, privilege is
            // "0", the department is the default one and the source zone is the only zone.
            Employee emp = new Employee();
            emp.emp_Name = new EmployeeName();
            emp.emp_hiredate = DateTime.Now.Date;
            emp.emp_privilege = "0";
            emp.department = defaultDepartment;
            emp.zoneList = new List<Zone>() { _zone };
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    // An _id of "1" stops building at once and skips the row, whatever other keys
                    // remain unread.
                    case "_id":
                        if (item.Value == "1")
                            return null;
                        // Convert.ToInt64 throws FormatException on a non-numeric id.
                        emp.middleware_id = Convert.ToInt64(item.Value);
                        break;
                    case "first_name":
                        // Text fields are trimmed on insert.
                        emp.emp_Name.emp_firstname = item.Value.Trim();
                        break;
                    case "last_name":
                        emp.emp_Name.emp_lastname = item.Value.Trim();
                        break;
                    case "pin":
                        emp.emp_pin = item.Value;
                        break;
                    case "birth_date":
                        // An empty birth date clears the field instead of calling StampToDate.
                        if (item.Value != string.Empty)
                        {
                            emp.emp_birthday = ZenlaLorCommon.StampToDate(item.Value);
                        }
                        else
                        {
                            emp.emp_birthday = null;
                        }
                        break;
                    case "address":
                        emp.emp_address = item.Value.Trim();
                        break;
                    case "gender":
                        // Mapping: "0" becomes -1, "1" becomes 0, "2" becomes 1; any other value
                        // leaves emp_gender at its default.
                        if (item.Value == "0")
                        {
                            emp.emp_gender = -1;
                        }
                        else if (item.Value == "1")
                        {
                            emp.emp_gender = 0;
                        }
                        else if (item.Value == "2")
                        {
                            emp.emp_gender = 1;
                        }
                        break;
                    case "phone":
                        emp.emp_phone = item.Value.Trim();
                        break;
                    case "email":
                        emp.emp_email = item.Value.Trim();
                        break;
                    case "photo":
                        // The literal string "null" is treated like an empty photo.
                        if (item.Value != null && item.Value != string.Empty && item.Value != "null")
                        {
                            string base64String = item.Value;
                            //用于修正补"="的次数
                            int mod4 = (4 - base64String.Length % 4) % 4;
                            // Pads to a multiple of four: length 10 gives (4 - 2) % 4 = 2 equals
                            // signs, and length 12 gives 0.
                            for (int i = 0; i < mod4; i++)
                            {
                                base64String += "=";
                            }

                            // FromBase64String still throws on invalid characters or a length of 1
                            // modulo 4, which padding cannot repair.
                            emp.emp_photo = Convert.FromBase64String(base64String);
                        }
                        else
                        {
                            emp.emp_photo = null;
                        }
                        break;
                    case "national_id":
                        // The national id is stored in emp_reserve2.
                        emp.emp_reserve2 = item.Value;
                        break;
                    default:
                        break;
                }
            }
            // A known middleware id is treated as the employee joining this zone. The stored
            // employee's zone list becomes its zones other than this client's, plus _zone. The
            // employee is then updated, and returning null keeps Insert from creating a duplicate.
            if (empDAL.IsMiddlewareIDExist(emp.middleware_id))
            {
                
                Employee empByMiddlewareID = empDAL.GetEmpByMiddlewareID(emp.middleware_id);
                empByMiddlewareID.zoneList = zoneDAL.GetZoneByEmp(empByMiddlewareID.id).FindAll(z => z.clientID != _zone.clientID);
                empByMiddlewareID.zoneList.Add(_zone);
                empDAL.UpdateEmployee(empByMiddlewareID, true);
                // The notice uses the name from the incoming values, not the stored one.
                this.Notify = string.Format(LOG_ADD_EMP, emp.emp_Name.Fullname);
                return null;
            }
            else
            {
                return emp;
            }
        }

        /// <summary>
        /// 组装模板
        /// </summary>
        public Template GetITempModel()
        {
            // Requires an id_employee that matches a stored employee and a value key, because
            // temp.employee.id and template_str.Length are read after the loop.
            Template temp = new Template();
            temp.template_type = 10;
            temp.effective = 1;
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "id_employee":
                        // Employee id "1" or an unknown middleware id skips the template.
                        if (item.Value == "1")
                            return null;
                        temp.employee = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(item.Value));
                        if (temp.employee == null)
                            return null;
                        break;

                    case "id_login":
                        // The flag selects the template kind, and the branches after the loop
                        // treat 1, 2 and 3 differently.
                        temp.flag = Convert.ToInt32(item.Value);
                        break;
                    case "id_multi_value":
                        temp.template_index = Convert.ToInt32(item.Value);
                        temp.template_index = temp.template_index;
                        break;
                    case "id_action_group":
                        temp.action_group = Convert.ToInt32(item.Value);
                        break;
                    case "salt":
                        temp.salt = item.Value;
                        break;
                    case "value":
                        temp.template_str = item.Value;
                        break;
                }
            }
            // The length is taken from the full value before flag 1 cuts it, e.g. a 1000-character
            // fingerprint keeps template_len 1000 but stores only its first 32 characters.
            temp.template_len = temp.template_str.Length;
            //指纹模板censum计算需减去开头32位
            if (temp.flag == 1)
            {
                temp.template_str = temp.template_str.Substring(0, 32);
            }
            else if (temp.flag == 2)    //人脸模板censum计算需要减一，因为中间件脸模板索引从1开始，而编辑总表中是从0开始
            {
                temp.template_index--;
            }
            else if (temp.flag == 3)
            {
                // Flag 3 uses the same index shift and stores the decimal form of the hex value
                // produced by HexStrToDec and Convert.ToInt64.
                temp.template_index--;

                temp.template_str = Convert.ToInt64(ZenlaLorCommon.HexStrToDec(temp.template_str)).ToString();
            }
            // Existence is checked by employee, flag and the already shifted index, so middleware
            // index 1 of a face template matches stored index 0.
            if (!tempDAL.IsTempateExist(temp.employee.id, temp.flag, temp.template_index))
            {
                // True when the employee already has any template of this flag. Only when it is
                // false are default combinations created for each other zone, with 1 as the second
                // argument; DeleteTemp passes -1 when the last one goes.
                bool isFirstTemplate = tempDAL.IsFlagExist(temp.employee.id, temp.flag);
                List<Zone> zoneS = zoneDAL.GetZoneByEmp(temp.employee.id).FindAll(z => z.clientID != _zone.clientID);    //过滤它本身
                // The insert is queued to the other zones here, before Insert actually saves the
                // template.
                SyncQueue.SendInfo(INSERT, info, zoneS);
                if (!isFirstTemplate)//如果是第一组就生成门禁权限记录
                {
                    foreach (Zone zi in zoneS)
                    {
                        List<object> list = SyncQueue.GetDefaultCombination(temp, 1, zi.clientID);
                        NHibernateDaoHelper.BatchAddEntity(new List<object>(list));
                    }
                }
            }
            else
            {
                // A duplicate reports the source zone, the employee and the raw flag, and returns
                // null so Insert does nothing.
                this.Notify = string.Format(LOG_EMPLOGIN_EXIST, _zone.zoneName, temp.employee.emp_Name.Fullname, temp.flag);
                return null;
            }

            return temp;
        }


        /// <summary>
        /// 获取考勤记录Model
        /// </summary>
        public Punches GetIAttModel()
        {
            // Builds a punch with punch_type "0"; an id_employee of "1" or an unknown employee
            // returns null.
            Punches punch = new Punches();
            punch.punch_type = "0";
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "id_attendance_event":
                        punch.attendance_event = item.Value;
                        break;
                    case "id_employee":
                        if (item.Value == "1")
                            return null;
                        // The result of GetEmpIdByMiddlewareID is assigned to the employee field
                        // and checked for null.
                        punch.employee = empDAL.GetEmpIdByMiddlewareID(Convert.ToInt64(item.Value));
                        if (punch.employee == null)
                            return null;
                        break;
                    case "login_combination":
                        punch.login_combination = Convert.ToInt32(item.Value);
                        break;
                    case "status":
                        punch.status = Convert.ToInt32(item.Value);
                        // workstate is status minus one, e.g. status 1 gives workstate 0.
                        punch.workstate = Convert.ToInt32(item.Value)-1;
                        break;
                    case "date":
                        punch.punch_time = ZenlaLorCommon.StampToDate(item.Value);
                        break;
                    case "annotation":
                        punch.annotation = item.Value;
                        break;
                    case "processed":
                        punch.processed = Convert.ToInt32(item.Value);
                        break;
                }

            }
            return punch;
        }

        public Message GetIMsgModel()
        {
            // code comes from msgDAL.GetMaxCode, and the message is attached only to the source
            // zone.
            Message msg = new Message();
            msg.code = msgDAL.GetMaxCode();
            msg.zoneList = new List<Zone> { _zone };
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "_id":
                        long id = Convert.ToInt64(item.Value);
                        // A known middleware id skips the message; the title in the notice holds a
                        // subject only if that key was enumerated before _id.
                        if (msgDAL.IsMiddlewareIDExist(id))
                        {
                            this.Notify = string.Format(LOG_MSG_EXIST, _zone.zoneName, msg.title);
                            return null;

                        }
                        else
                        {
                            msg.middle_message_id = Convert.ToInt64(item.Value);
                        }
                        break;
                    case "id_src":
                        // Sender "1" leaves the message without an employee; other ids are looked
                        // up.
                        if (item.Value == "1")
                        {
                            msg.employee = null;
                        }
                        else
                            msg.employee = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(item.Value));
                        break;
                    case "start_date":
                        msg.start_time = ZenlaLorCommon.StampToDate(item.Value);
                        break;
                    case "end_date":
                        msg.end_time = ZenlaLorCommon.StampToDate(item.Value);
                        break;
                    case "subject":
                        msg.title = item.Value;
                        break;
                    case "content":
                        msg.content = item.Value;
                        break;
                }
            }
            return msg;
        }


        public Message2Entity GetIMsgEntityModel()
        {
            Message2Entity msg2Entity = new Message2Entity();
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "id_entity":
                        // Recipient "0" means no specific employee; continue moves on to the next
                        // key.
                        if (item.Value == "0")
                        {
                            msg2Entity.employee = null;
                            continue;
                        }
                        msg2Entity.employee = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(item.Value));
                        // An unknown recipient or message drops the link.
                        if (msg2Entity.employee == null) return null;
                        break;
                    case "id_personal_message":
                        msg2Entity.message = msgDAL.GetMessageByMiddlewareID(Convert.ToInt64(item.Value));
                        if (msg2Entity.message == null) return null;
                        break;
                    case "read":
                        msg2Entity.readed = Convert.ToInt32(item.Value);
                        break;
                }
            }

            // Needs id_personal_message among the values, because message.id is read here; an
            // existing link for the same message and recipient returns null.
            if (msgEntityDAL.IsMessage2EntityExist(msg2Entity.message.id, msg2Entity.employee))
            {
                msg2Entity = null;
            }

            return msg2Entity;
        }

        #endregion

        #region 过滤操作（在向库里添加操作记录前先过滤为已有数据）
        /// <summary>
        /// 过滤掉数据库中已经有相同pin 的人员【过滤掉在数据库中已有的相同pin号人员】
        /// </summary>
        /// <param name="emp">一个需要添加的人员实例</param>
        public void FilterIEmp(Employee emp)
        {
            if (emp == null)
                return;
            // The pin is looked up within the source zone only, so the same pin in another zone
            // does not count.
            if (empDAL.IsExistInZone(emp.emp_pin, _zone))
            {
                emp = null;
            }

        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="temp"></param>
        public void FilterITemp(Template temp)
        {
            // Only guards against null; no other condition is checked for templates.
            if (temp == null)
                return;

        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="message"></param>
        public void FilterIMessage(Message message)
        {
            if (message == null)
                return;
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="msg2Entity"></param>
        public void FilterIMsgEntity(Message2Entity msg2Entity)
        {
            if (msg2Entity == null)
                return;
            // Same existence check that GetIMsgEntityModel applies before returning its link.
            if (msgEntityDAL.IsMessage2EntityExist(msg2Entity.message.id, msg2Entity.employee))
            {
                msg2Entity = null;
            }

        }
        #endregion

        #region 获取更新相关记录

        /// <summary>
        /// 获取一个需要更新的Model
        /// </summary>
        private Employee GetUEmpModel(out bool isChanged)
        {
            // isChanged starts false and is set by any field whose incoming value differs; every
            // handled field is overwritten either way.
            isChanged = false;
            string _id = string.Empty;
            // A missing _id leaves null, which Convert.ToInt64 turns into 0.
            values.TryGetValue("_id", out _id);
            Employee emp = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(_id));
            if (emp == null)
                return null;
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "first_name":
                        // Update values are compared and stored as received, without the trimming
                        // the insert path applies.
                        if (emp.emp_Name.emp_firstname!=item.Value)
                        {
                            isChanged = true;
                        }
                        emp.emp_Name.emp_firstname = item.Value;
                        break;
                    case "last_name":
                        if (emp.emp_Name.emp_lastname != item.Value)
                        {
                            isChanged = true;
                        }
                        emp.emp_Name.emp_lastname = item.Value;
                        break;
                    case "birth_date":
                        if (item.Value == string.Empty)
                        {
                            if (emp.emp_birthday.HasValue)
                            {
                                isChanged = true;
                            }
                            emp.emp_birthday = null;
                        }
                        else
                        {
                            // This is a nullable comparison, so a stored null birthday differs
                            // from any stamp and a first birthday counts as a change.
                            if (emp.emp_birthday != ZenlaLorCommon.StampToDate(item.Value))
                            {
                                isChanged = true;
                            }
                            emp.emp_birthday = ZenlaLorCommon.StampToDate(item.Value);
                        }
                        break;
                    case "address":
                        if (emp.emp_address != item.Value)
                        {
                            isChanged = true;
                        }
                        emp.emp_address = item.Value;
                        break;
                    case "gender":
                        // Uses the same mapping as on insert; an unknown value changes nothing and
                        // does not count as a change.
                        if (item.Value == "0")
                        {
                            if (emp.emp_gender != -1)
                            {
                                isChanged = true;
                            }
                            emp.emp_gender = -1;
                        }
                        else if (item.Value == "1")
                        {
                            if (emp.emp_gender != 0)
                            {
                                isChanged = true;
                            }
                            emp.emp_gender = 0;
                        }
                        else if (item.Value == "2")
                        {
                            if (emp.emp_gender != 1)
                            {
                                isChanged = true;
                            }
                            emp.emp_gender = 1;
                        }
                        break;
                    case "phone":
                        if (emp.emp_phone != item.Value)
                        {
                            isChanged = true;
                        }
                        emp.emp_phone = item.Value;
                        break;
                    case "email":
                        if (emp.emp_email != item.Value)
                        {
                            isChanged = true;
                        }
                        emp.emp_email = item.Value;
                        break;
                    case "photo":
                        if (item.Value != null && item.Value != string.Empty && item.Value != "null")
                        {
                            // A non-empty photo is padded and decoded exactly as in GetIEmpModel.
                            string base64String = item.Value;
                            //用于修正补"="的次数
                            int mod4 = (4 - base64String.Length % 4) % 4;
                            for (int i = 0; i < mod4; i++)
                            {
                                base64String += "=";
                            }

                            emp.emp_photo = Convert.FromBase64String(base64String);
                            if (emp.emp_photo != System.Text.Encoding.Default.GetBytes(base64String))
                            {
                                isChanged = true;
                            }
                        }
                        else
                        {
                            // Empty, null or "null" clears the photo and counts as a change only
                            // if one was stored.
                            if (emp.emp_photo != null)
                            {
                                isChanged = true;
                            }
                            emp.emp_photo = null;
                        }
                        break;
                    case "national_id":
                        if (emp.emp_reserve2 != item.Value)
                        {
                            isChanged = true;
                        }
                        emp.emp_reserve2 = item.Value;
                        break;
                    default:
                        break;
                }
            }

            return emp;
        }

        /// <summary>
        /// 获取一个需要更新的Model
        /// </summary>
        private Template GetUTempModel(out bool isChanged)
        {
            // The template is found by employee, flag and index rather than by a template id.
            string _id = string.Empty;
            string _flag = string.Empty;
            string _indexno = string.Empty;
            isChanged = false;
            values.TryGetValue("id_employee", out _id);
            values.TryGetValue("id_login", out _flag);
            values.TryGetValue("id_multi_value", out _indexno);

            Employee emp = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(_id));
            if (emp == null)
                return null;
            // Indexes for flags 2 and 3 are shifted down by one as on insert, e.g. "1" becomes
            // "0".
            if (_flag == "3" || _flag == "2")
            {
                _indexno = (Convert.ToInt32(_indexno) - 1).ToString();
            }
            // Convert.ToInt32 turns the null left by a missing key into 0.
            Template temp = tempDAL.GetTemplateByIndex(emp.id, Convert.ToInt32(_flag), Convert.ToInt32(_indexno));
            if (temp == null)
                return null;

            // The template counts as changed when a stored field differs after the update.
            int group = temp.action_group;
            // Snapshot of the stored values before the overlay, compared after normalization at
            // the end.
            string salt = temp.salt, str = temp.template_str;
            int len = temp.template_len;
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "id_action_group":
                        temp.action_group = Convert.ToInt32(item.Value);
                        break;
                    case "salt":
                        temp.salt = item.Value;
                        break;
                    case "value":
                        temp.template_str = item.Value;
                        break;
                }
            }

            // The incoming value is normalized as on insert before comparing, so an unchanged
            // 1000-character fingerprint still compares equal: length 1000 and the same first 32
            // characters.
            temp.template_len = temp.template_str.Length;
            //指纹模板censum计算需减去开头32位
            if (temp.flag == 1)
            {
                temp.template_str = temp.template_str.Substring(0, 32);
            }
            else if (temp.flag == 3)
            {
                // Flag 3 stores HexStrToDec's result as a string.
                temp.template_str = ZenlaLorCommon.HexStrToDec(temp.template_str).ToString();
            }
            // A difference in any of the four compared fields marks the template changed; flag and
            // index are lookup keys and are not altered.
            isChanged = temp.action_group != group || temp.salt != salt || temp.template_str != str || temp.template_len != len;

            return temp;

        }

        private Message GetUMsgModel(out bool isChanged)
        {
            isChanged = false;
            string _id = string.Empty;
            values.TryGetValue("_id", out _id);
            // Loaded by the _id middleware id; null makes Update return without saving.
            Message msg = msgDAL.GetMessageByMiddlewareID(Convert.ToInt64(_id));
            if (msg == null)
                return null;
            foreach (KeyValuePair<string, string> item in values)
            {
                switch (item.Key)
                {
                    case "start_date":
                        // Each date is converted twice, once to compare and once to store.
                        if (msg.start_time != ZenlaLorCommon.StampToDate(item.Value))
                        {
                            isChanged = true;
                        }
                        msg.start_time = ZenlaLorCommon.StampToDate(item.Value);
                        break;
                    case "end_date":
                        if (msg.end_time != ZenlaLorCommon.StampToDate(item.Value))
                        {
                            isChanged = true;
                        }
                        msg.end_time = ZenlaLorCommon.StampToDate(item.Value);
                        break;
                    case "subject":
                        if (msg.title != item.Value)
                        {
                            isChanged = true;
                        }
                        msg.title = item.Value;
                        break;
                    case "content":
                        if (msg.content != item.Value)
                        {
                            isChanged = true;
                        }
                        msg.content = item.Value;
                        break;
                }
            }

            return msg;
        }
        #endregion

        #region 生成删除语句（传过去直接删除，若执行不了就不做操作，反之发送信息到前端提供者）

        /// <summary>
        /// 直接删除，如果删除成功则发送需要更新至Zone的信息
        /// </summary>
        private Employee DeleteEmp()
        {
            string Pin = string.Empty;
            values.TryGetValue("_id", out Pin);
            // Null only when the _id key is absent.
            if (Pin == null)
                return null;
            Employee emp = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(Pin));
            if (emp != null)
            {
                // Other zones get the deletion through SyncQueue.DEmp before Delete removes the
                // local employee.
                List<Zone> zoneS = zoneDAL.GetZoneByEmp(emp.id).FindAll(z => z.clientID != _zone.clientID);
                SyncQueue.DEmp(emp, zoneS);
                this.Notify = string.Format(LOG_DELETE_EMP, emp.emp_Name.Fullname);
                return emp;
            }
            else return null;
        }

        private string DeleteTemp()
        {
            // The 1=1 lets each condition be appended with "and"; with only the employee
            // condition, the query removes every template of that employee.
            string sql = "delete from hr_template where 1=1";
            string id_Employ = string.Empty;
            string id_Login = string.Empty;
            string Index = string.Empty;
            values.TryGetValue("id_employee", out id_Employ);
            values.TryGetValue("id_login", out id_Login);
            values.TryGetValue("id_multi_value", out Index);
            // An absent id_employee or an unknown employee returns an empty string, so Delete runs
            // nothing.
            if (id_Employ != null)
            {
                Employee emp = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(id_Employ));
                if (emp != null)
                {
                    sql += " and employee_id=" + emp.id;
                    // When both flag and index are present, only that template is targeted.
                    // Otherwise the else branch deletes all of the employee's templates without
                    // forwarding to other zones.
                    if (id_Login != null && Index != null)
                    {
                        if (id_Login == "3" || id_Login == "2")
                        {
                            Index = (Convert.ToInt32(Index) - 1).ToString();
                        }
                        // The check uses the shifted index, and a template that does not exist
                        // returns an empty string so no query runs.
                        if (tempDAL.IsTempateExist(emp.id, Convert.ToInt32(id_Login), Convert.ToInt32(Index)))
                        {
                            sql += " and flag=" + Convert.ToInt32(id_Login);
                            sql += " and template_index=" + Convert.ToInt32(Index);
                            List<Zone> zoneS = zoneDAL.GetZoneByEmp(emp.id).FindAll(z => z.clientID != _zone.clientID);
                            List<Template> temps = tempDAL.GetTemplateByFlag(emp.id, Convert.ToInt32(id_Login));
                            // When the one being deleted is the employee's only template of this
                            // flag, default combinations are generated for each other zone with
                            // -1, the counterpart of the 1 used in GetITempModel.
                            if (temps.Count == 1)
                            {
                                foreach (Zone zi in zoneS)
                                {
                                    List<object> list = SyncQueue.GetDefaultCombination(temps[0], -1, zi.clientID);
                                    NHibernateDaoHelper.BatchAddEntity(new List<object>(list));
                                }
                            }
                            // The delete is forwarded to other zones before the SQL runs in
                            // Delete.
                            SyncQueue.SendInfo(DELETE, info, zoneS);
                            this.Notify = string.Format(LOG_DELETE_EMPLOGIN, emp.emp_Name.Fullname, crm.GetString("template_flag_" + id_Login, ""));
                            return sql;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        this.Notify = string.Format(LOG_DELETE_EMPLOGIN2, _zone.zoneName, emp.emp_Name.Fullname); //"由 “{0}”发起删除 [{1}] 的所有模板记录"
                        return sql;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            else return string.Empty;
        }

        private string DeletePunch()
        {
            // Removes the punches of one employee; with a date key, only those strictly earlier
            // than that time.
            string sql = "delete from att_punches where 1=1";
            string employeePin = string.Empty;
            string datetime = string.Empty;
            values.TryGetValue("id_employee", out employeePin);
            values.TryGetValue("date", out datetime);
            if (employeePin == null)
                return string.Empty;
            Employee emp = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(employeePin));
            if (emp != null)
            {
                sql += " and employee_id=" + emp.id;
                if (datetime != null)
                {
                    DateTime time = ZenlaLorCommon.StampToDate(datetime);
                    // The invariant culture keeps the date as yyyy-MM-dd HH:mm:ss regardless of
                    // the machine's regional settings.
                    sql += " and punch_time<'" + time.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
                }
                return sql;
            }
            else return string.Empty;
        }

        private void DeleteMsg()
        {
            string id_Msg = string.Empty;
            string id_src = string.Empty;
            values.TryGetValue("_id", out id_Msg);
            values.TryGetValue("id_src", out id_src);
            // Without an _id, every message with entities for the source zone, looked up by
            // _zone.id, is batch deleted and no Notify is set.
            if (id_Msg == null)
            {
                List<Message> itemList = msgDAL.GetMsgWithEntityByZone(_zone.id);
                NHibernateDaoHelper.BatchDeleteEntity(itemList);
                return;
            }
            else
            {
                // The message is loaded together with its entities before DeleteMessage removes
                // it.
                Message msg = msgDAL.GetMsgWithEntityByMiddleID(Convert.ToInt64(id_Msg));
                // An unknown message id deletes nothing.
                if (msg == null)
                    return;
                msgDAL.DeleteMessage(msg);
                this.Notify = string.Format(LOG_DELETE_MSG, _zone.zoneName, msg.title);
            }
        }

        private string DeleteMsgEntity()
        {
            // Starts empty, so any lookup that fails leaves Delete with nothing to run.
            string sql = string.Empty;
            string id_msg = string.Empty;
            string id_src = string.Empty;
            values.TryGetValue("id_personal_message", out id_msg);
            values.TryGetValue("id_entity", out id_src);
            if (id_msg != null)
            {
                Message msg = msgDAL.GetMessageByMiddlewareID(Convert.ToInt64(id_msg));
                if (msg != null)
                {
                    // Entity "0" removes every recipient link of the message, matching the "0"
                    // handling in GetIMsgEntityModel.
                    if (id_src == "0")
                    {
                        sql = "delete from message2entity where message_id=" + msg.id;
                        return sql;
                    }
                    Employee emp = empDAL.GetEmpByMiddlewareID(Convert.ToInt64(id_src));
                    if (emp != null)
                    {
                        // Otherwise only the link between this message and the resolved employee
                        // is removed.
                        sql = "delete from message2entity where message_id=" + msg.id + " and accept_emp_id=" + emp.id;
                    }
                }
            }
            return sql;
        }



        #endregion

    }
}
