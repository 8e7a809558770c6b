/*
 * Pulls employee and biometric template data from attendance terminals into the database, then
 * pushes each zone's employees, templates, workcodes and messages back to the same terminals.
 * SyncBioTemplate drives the run zone by zone: for each terminal it downloads users and templates,
 * compares them with the preloaded database lists, saves new and changed records, and then calls
 * UploadBioTemplate once for all the zone's terminals. The preloaded lists and the per-zone
 * workcode and message lists are instance fields shared by these steps, so the downloads and saves
 * for a zone must finish before its upload. Progress and errors go out as text through the
 * onMessage event.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Threading;
using BelviFen.BLL.HR;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.SDKFactory;
using BelviFen.SDKFactory.SDKS;

#endregion

namespace BelviFen.BLL.Terminal
{
    using Terminal = BelviFen.Entities.Terminals.Terminal;

    /// <summary>
    /// Callers must supply the database caches (DBEmployeeList, DBBioTemplateList),
    /// DefaultDepartment and the message format properties before calling SyncBioTemplate, because
    /// all of them are read during the run.
    /// </summary>
    public class TerminalDataSync
    {
        /// <summary>
        /// step is 0 for ordinary progress lines; SyncBioTemplate sends int.MaxValue with the final
        /// message.
        /// </summary>
        public delegate void MessageEvent(string message, int step = 0);

        public event MessageEvent onMessage;

        #region singleton

        /// <summary>
        /// Switches read throughout the sync: which biometric types and photos to move, whether
        /// terminal values overwrite database values, and whether workcodes and messages are
        /// uploaded.
        /// </summary>
        private DataSyncOption syncOption = new DataSyncOption();

        #endregion

        #region BLL

        /// <summary>
        /// Data-access helpers, created once per instance and reused for every zone and terminal.
        /// </summary>
        private EmployeeBLL employeeBll = new EmployeeBLL();

        private TemplateBLL templateBll = new TemplateBLL();

        private BioTemplateBLL bioTemplateBll = new BioTemplateBLL();

        private ZoneBLL zoneBll = new ZoneBLL();

        /// <summary>
        /// Zones to sync; SyncBioTemplate reloads each one by id before use.
        /// </summary>
        private List<Zone> zoneList;

        #endregion

        /// <summary>
        /// Database employees used for matching. Starts as whatever DBEmployeeList was given, and
        /// GetNewEnrolledEmployees appends every newly enrolled terminal user so later terminals
        /// and zones see them.
        /// </summary>
        private List<Employee> list_DBEmployees = new List<Employee>();

        private List<Template> list_DBTemplates = new List<Template>();

        /// <summary>
        /// Database templates used for matching, supplied through DBBioTemplateList and grown by
        /// GetNewEnrolledBioTemplate in the same way as the employee cache.
        /// </summary>
        private List<BioTemplate> list_DBBioTemplates = new List<BioTemplate>();

        /// <summary>
        /// Given to newly enrolled employees; it can only be set through DefaultDepartment and is
        /// null if the caller never sets it.
        /// </summary>
        private Department defaultDepartment;

        private Zone defaultZone;

        /// <summary>
        /// Refreshed from PositionBLL at the start of every GetNewEnrolledEmployees call.
        /// </summary>
        private Position defaultPosition;

        /// <summary>
        /// Loaded per zone in SyncBioTemplate and read by UploadBioTemplate, so they always hold
        /// the data of the zone currently being processed.
        /// </summary>
        private List<Workcode> workcodeList = new List<Workcode>();

        private List<Message> messageList = new List<Message>();

        private List<Message2Entity> msg2EntityList = new List<Message2Entity>();

        public Zone DefaultZone
        {
            // Loads the default zone on first access and caches it. It also recreates zoneBll if
            // it is null. Assigning the setter replaces the cached value.
            get
            {
                if (zoneBll == null)
                {
                    zoneBll = new ZoneBLL();
                }
                if (defaultZone == null)
                {
                    defaultZone = zoneBll.GetDefaultZone();
                }
                return defaultZone;
            }
            set { defaultZone = value; }
        }

        /// <summary>
        /// Enables faces, fingerprints, photos, software-data priority, message and workcode
        /// upload, and high-rate mode. Finger vein and palm are not set here and keep
        /// DataSyncOption's own defaults.
        /// </summary>
        public TerminalDataSync(List<Zone> ZoneList)
        {
            zoneList = ZoneList;

            syncOption = new DataSyncOption()
            {
                syncFace = true,
                syncFingerPrinter = true,
                syncPhoto = true,
                useSoftwareData = true,
                uploadMessage = true,
                uploadWorkcode = true,
                highRateMode = true
            };
        }

        /// <summary>
        /// Uses the caller's options as given, with no defaults applied.
        /// </summary>
        public TerminalDataSync(List<Zone> ZoneList, DataSyncOption SyncOption)
        {
            zoneList = ZoneList;

            syncOption = SyncOption;
        }

        /// <summary>
        /// When set, this map from zone id to terminals replaces the zone's own terminal list. A
        /// zone missing from the map gets no terminals and is skipped.
        /// </summary>
        public Dictionary<int, List<Terminal>> ZoneIds { get; set; }

        #region sdk message

        /// <summary>
        /// These strings are used as string.Format patterns with the terminal text or counts as
        /// arguments. A null pattern makes string.Format throw, and the per-terminal catch handles
        /// that exception.
        /// </summary>
        public string connect2Terminal { get; set; }

        public string ReachedMaxConnection { get; set; }

        public string unSupportedPlatform { get; set; }

        public string mismatchedSN { get; set; }

        public string DeviceIsWorking { get; set; }

        public string connectFailedStr { get; set; }

        public string licenseUsersLimit { get; set; }

        public string UpData2Ter { get; set; }

        public string TemUsers { get; set; }

        public string TemFingerprint { get; set; }

        public string TemFace { get; set; }
        public string TemFingerVein { get; set; }
        public string TemPalm { get; set; }

        public string UploadEmployeeToTerminal { get; set; }

        public string setUserError { get; set; }

        public string setTemplateError { get; set; }

        public string DeleteEmployeeFailed { get; set; }

        public string BeginDownloadEmployee { get; set; }

        public string BeginDownloadTemplate { get; set; }

        public string BeginDownloadFace { get; set; }

        public string BeginDownloadPalm { get; set; }

        public string BeginDownloadFingerVein { get; set; }

        public string BeginUploadEmployee { get; set; }

        public string BeginUploadTemplate { get; set; }

        public string BeginUploadFace { get; set; }

        public string BeginUploadPalm { get; set; }

        public string BeginUploadFingerVein { get; set; }

        public string DownloadEmployee { get; set; }

        public string DownloadTemplate { get; set; }

        public string DownloadFaces { get; set; }

        public string DownloadPalms { get; set; }

        public string DownloadFingerVein { get; set; }

        public string NoActiveTerminal { get; set; }

        public string MsgSaveNewEmployees { get; set; }

        public string MsgSaveNewTemplates { get; set; }

        public string MsgSaveNewEmployeesFailed { get; set; }

        public string MsgSaveNewTemplatesFailed { get; set; }

        public string MsgSyncDataFinished { get; set; }

        public Dictionary<string, string> Messages { get; set; }

        /// <summary>
        /// Looks a key up in Messages. If Messages is null or lacks the key, it returns
        /// defaultValue when one is given and otherwise the key itself. For example, with Messages
        /// null, GetMessage("k") returns "k" and GetMessage("k", "x") returns "x".
        /// </summary>
        private string GetMessage(string key, string defaultValue = null)
        {
            if (Messages == null || !this.Messages.ContainsKey(key))
            {
                if (defaultValue != null)
                {
                    return defaultValue;
                }
                return key;
            }
            return Messages[key];
        }
        #endregion

        /// <summary>
        /// Returns the employees queued for deletion on one terminal; DeleteEmployees acts on this
        /// list.
        /// </summary>
        private List<DeletedEmployee> GetDeletedEmployee(int terminal_id)
        {
            DeletedEmployeeBLL deletedEmployeeBll = new DeletedEmployeeBLL();
            List<DeletedEmployee> deletedEmployeeList = deletedEmployeeBll.GetDeletedEmployeeByTermina(terminal_id);
            return deletedEmployeeList;
        }

        /// <summary>
        /// Returns 0 when the list is empty, -1 when the license user limit would be exceeded, -2
        /// when the batch insert fails or throws, and otherwise the number of employees saved.
        /// SaveEmployee turns each code into a message.
        /// </summary>
        private int SaveNewEmployees(List<Employee> newEmployees, out string message)
        {
            message = string.Empty;
            bool result = false;

            if (newEmployees.Count == 0)
            {
                return 0;
            }

            // Example: 95 existing employees plus 10 new ones against a limit of 100 gives 105 >
            // 100, so nothing is saved and -1 is returned.
            if (employeeBll.GetEmployeeCount() + newEmployees.Count > VelleRo.GalneLix.limitUsers)
            {
                return -1;
            }

            List<object> list_obj = new List<object>();

            newEmployees.ForEach(i => list_obj.Add(i));

            try
            {
                result = employeeBll.BatchCreateEmployee(list_obj);
            }
            catch (global::System.Exception ex)
            {
                message = ex.Message;
            }

            // result is still false when BatchCreateEmployee threw, so an exception also yields
            // -2, with its text in message.
            if (!result)
            {
                return -2;
            }
            
            return newEmployees.Count;
        }

        /// <summary>
        /// Writes changed employees in one batch. On failure the exception text is returned through
        /// message, which SaveEmployee checks to decide whether to report the updates.
        /// </summary>
        private void SaveUpdateEmployees(List<Employee> updateEmployees, out string message)
        {
            message = string.Empty;

            List<object> list_obj = new List<object>();

            try
            {
                updateEmployees.ForEach(i => list_obj.Add(i));

                employeeBll.BatchUpdateEmployee(list_obj, true);
            }
            catch (global::System.Exception ex)
            {
                message = ex.Message;
            }
        }

        /// <summary>
        /// Same contract as SaveNewEmployees, minus the license check: 0 for empty input, -2 when
        /// the batch returns zero or less or throws, otherwise the count BatchCreateTemplate
        /// reports.
        /// </summary>
        private int SaveNewBioTemplate(List<BioTemplate> newTemplates, out string message)
        {
            message = string.Empty;
            int result = 0;

            if (newTemplates.Count == 0)
            {
                return 0;
            }

            List<object> list_obj = new List<object>();

            try
            {
                newTemplates.ForEach(i => list_obj.Add(i));

                result = bioTemplateBll.BatchCreateTemplate(list_obj, true);
            }
            catch (global::System.Exception ex)
            {
                message = ex.Message;
            }

            if (result <= 0)
            {
                return -2;
            }
     
            return result;
        }

        /// <summary>
        /// Batch-updates templates and returns any exception text through message. SaveBioTemplate
        /// does not read that text.
        /// </summary>
        private void SaveUpdateBioTemplate(List<BioTemplate> updateTemplates, out string message)
        {
            message = string.Empty;

            List<object> list_obj = new List<object>();

            try
            {
                updateTemplates.ForEach(i => list_obj.Add(i));

                bioTemplateBll.BatchUpdateTemplate(list_obj, true);
            }
            catch (global::System.Exception ex)
            {
                message = ex.Message;
            }
        }

        /// <summary>
        /// 按照指定的考勤机状态删除人员。如果deletedEmployeeList中的人员效勾选在employeeList中的员工，则需要删除，否则不需要
        /// </summary>
        /// <param name="baseSDK"></param>
        /// <param name="deletedEmployeeList"></param>
        /// <param name="employeesInTerminal"></param>
        /// <param name="terminal_id"></param>
        private void DeleteEmployees(BaseSDK baseSDK, List<DeletedEmployee> deletedEmployeeList,
            List<Employee> employeesInTerminal, int terminal_id)
        {
            // Picks the terminal's users whose PIN appears in the pending-deletion list.
            List<Employee> deleteEmpList = employeesInTerminal.FindAll(aemp => deletedEmployeeList.Any(e => e.emp_pin == aemp.emp_pin));

            // Removing them from employeesInTerminal keeps the later enrollment and update steps
            // from importing or updating users that are being deleted.
            foreach (Employee emp in deleteEmpList)
            {
                employeesInTerminal.RemoveAll(e => e.emp_pin == emp.emp_pin);
            }

            string message = string.Empty;
            List<string> deletedPins = new List<string>();
            // The PINs the terminal deleted leave the pending-deletion list; failed ones stay and
            // are retried on the next sync.
            baseSDK.DelEmps(deleteEmpList, out message, out deletedPins);

            if (deletedPins.Count > 0)
            {
                DeletedEmployeeBLL deletedEmployeeBll = new DeletedEmployeeBLL();
                // The list is seeded with '-1' and each PIN is quoted with single quotes doubled.
                // For example, PINs 12 and 3'4 give '-1','12','3''4'.
                string deleteIds = "'-1'";
                foreach (string pin in deletedPins)
                {
                    deleteIds = string.Format("{0},'{1}'", deleteIds, pin == null ? pin : pin.Replace("'", "''"));
                }
                deletedEmployeeBll.DeleteDeletedEmployee(deleteIds, terminal_id);
            }
        }

        /// <summary>
        /// Sorts terminal users into three cases by PIN. A user matching a zone employee gets the
        /// database id and, when terminal data takes priority, the database record is refreshed
        /// from the terminal and returned through terminal_update_employee. A user found elsewhere
        /// in the database is linked to this zone. Any other user becomes a new employee with
        /// default values and is returned.
        /// </summary>
        private List<Employee> GetNewEnrolledEmployees(List<Employee> employeesInTerminal, List<Employee> employeesInZone, Zone zone, out List<Employee> terminal_update_employee)
        {
            List<Employee> newEnrolledEmployees = new List<Employee>();
            terminal_update_employee = new List<Employee>();
            Employee employee = new Employee();
            defaultPosition = new PositionBLL().GetDefaultStaff();
            foreach (Employee emp in employeesInTerminal)
            {
                employee = employeesInZone.Find(aemp => emp.emp_pin == aemp.emp_pin);

                if (employee != null)
                {
                    // The database id is copied onto the terminal user so the employee keeps its
                    // database identity on both sides.
                    emp.id = employee.id;
                    // When useSoftwareData is true, a matched user is left unchanged and is not
                    // queued for update.
                    if (!syncOption.useSoftwareData)
                    {
                        employee.emp_privilege = emp.emp_privilege;
                        employee.emp_cardNumber = emp.emp_cardNumber;
                        employee.emp_pwd = emp.emp_pwd;
                        employee.emp_Name = emp.emp_Name;
                        employee.emp_photo = emp.emp_photo;

                        terminal_update_employee.Add(employee);
                        if (emp.department == null || emp.department.id < 1)
                        {
                            emp.department = this.defaultDepartment;
                        }
                        // Fills in a zone for the terminal user when it has none or only an id
                        // below 1. An invalid zone argument falls back to DefaultZone.
                        if (emp.zoneList == null || emp.zoneList.FirstOrDefault() == null || emp.zoneList.FirstOrDefault().id < 1)
                        {
                            emp.zoneList = new List<Zone>() { zone == null || zone.id < 1 ? DefaultZone : zone };
                        }
                        if (employee.position == null)
                        {
                            employee.position = defaultPosition;
                        }
                    }
                }
                else if (employee == null)
                {
                    // A PIN missing from this zone is looked up across all cached database
                    // employees before it is treated as new.
                    employee = list_DBEmployees.Find(aemp => emp.emp_pin == aemp.emp_pin);

                    if (employee == null)
                    {
                        emp.emp_active = 1;
                        emp.emp_hiredate = new DateTime(1970, 1, 1);
                        emp.emp_operationmode = Convert.ToInt32(OperationMode.Salary);
                        emp.department = this.defaultDepartment;
                        emp.position = this.defaultPosition;
                        emp.zoneList = new List<Zone>() { zone == null || zone.id < 1 ? DefaultZone : zone };

                        // A card number that trims to "0" is stored as empty. For example, " 0 "
                        // becomes "", while "10" is kept.
                        if (!string.IsNullOrWhiteSpace(emp.emp_cardNumber) && emp.emp_cardNumber.Trim() == "0")
                        {
                            emp.emp_cardNumber = string.Empty;
                        }

                        // Adding the new user to both caches lets later terminals in this zone,
                        // and later zones, match the same PIN instead of enrolling it again.
                        list_DBEmployees.Add(emp);
                        newEnrolledEmployees.Add(emp);
                        employeesInZone.Add(emp);
                    }
                    else
                    {
                        try
                        {
                            // The employee already exists in another zone, so it is only linked to
                            // this zone. Failures are logged and do not stop the loop.
                            employeeBll.AddEmployeeZone(employee.id, zone.id);
                        }
                        catch (global::System.Exception ex)
                        {
                            LogHelper.Error(ex.Message);
                        }
                    }
                }
            }
            return newEnrolledEmployees;
        }

        /// <summary>
        /// A template matches only when PIN, bio_type, version, template_no and template_no_index
        /// are all equal. A match in the zone is queued as an update carrying terminal data with
        /// the database id. An unmatched template that exists elsewhere in the database is ignored.
        /// Any other template is new and is added to both caches.
        /// </summary>
        private List<BioTemplate> GetNewEnrolledBioTemplate(List<BioTemplate> templateInTerminal, List<BioTemplate> templateInZone, out List<BioTemplate> terminal_update_terminal)
        {

            List<BioTemplate> newEnrolledTemplates = new List<BioTemplate>();

            terminal_update_terminal = new List<BioTemplate>();

            BioTemplate template = new BioTemplate();

            foreach (BioTemplate terTemplate in templateInTerminal)
            {
                template = templateInZone.Find(atemplate => terTemplate.employee.emp_pin == atemplate.employee.emp_pin
                                 && terTemplate.bio_type == atemplate.bio_type && terTemplate.version.Equals(atemplate.version)
                                 && terTemplate.template_no == atemplate.template_no && terTemplate.template_no_index == atemplate.template_no_index);
                if (template != null)
                {
                    // The terminal's copy keeps the database id, so the update writes terminal
                    // data over the stored record.
                    terTemplate.id = template.id;
                    template = terTemplate;

                    terminal_update_terminal.Add(template);
                }
                else if (template == null)
                {
                    template = list_DBBioTemplates.Find(atemplate => terTemplate.employee.emp_pin == atemplate.employee.emp_pin
                                 && terTemplate.bio_type == atemplate.bio_type && terTemplate.version.Equals(atemplate.version) && terTemplate.template_no == atemplate.template_no
                                 && terTemplate.template_no_index == atemplate.template_no_index);
                    // Templates found in the database cache but outside this zone are neither
                    // created nor updated.
                    if (template == null)
                    {
                        newEnrolledTemplates.Add(terTemplate);
                        templateInZone.Add(terTemplate);
                        list_DBBioTemplates.Add(terTemplate);
                    }
                }
            }

            return newEnrolledTemplates;
        }

        #region 清空已经存在的用户和模板数据

        /// <summary>
        /// 处理第一次连接的考勤机
        /// </summary>
        /// <param name="baseSDK"></param>
        /// <param name="terminal"></param>
        private void HandleFirstConnectTerminal(BaseSDK baseSDK, Terminal terminal)
        {
            // Wipes users and templates on the device, then stores first_connect = false so the
            // wipe happens only once. SyncBioTemplate calls this only when policy is 0.
            baseSDK.ClearUsersAndTemplates();
            terminal.first_connect = false;
            TerminalBLL terminalBll = new TerminalBLL();
            terminalBll.UpdateTerminal(terminal, true);
        }

        #endregion

        #region 上传数据

        /// <summary>
        /// Builds a nine-character flag string. Index 1 is fingerprint, index 2 is face, indexes 3
        /// to 6 are always 0, index 7 is finger vein and index 8 is palm. For example, fingerprint
        /// and face on with vein and palm off gives "011000000".
        /// </summary>
        private string checkBiometricType()
        {
            string bType = "0";
            if (syncOption.syncFingerPrinter) bType += "1";
            else bType += "0";
            if (syncOption.syncFace) bType += "1";
            else bType += "0";

            bType += "0000";
            if (syncOption.syncFingerVein) bType += "1";
            else bType += "0";
            if (syncOption.syncPalm) bType += "1";
            else bType += "0";

            return bType;
        }

        /// <summary>
        /// Connects to each terminal in turn and pushes the zone's employees and templates. It then
        /// pushes workcodes and messages from the shared fields. Busy terminals are reported and
        /// skipped. Terminals that refuse the connection are reported by cause.
        /// </summary>
        private void UploadBioTemplate(List<Employee> zoneEmployeeList, List<Terminal> terminalList, List<BioTemplate> zoneTemplateList)
        {
            int retValue = 0;

            foreach (Terminal one_terminal in terminalList)
            {
                try
                {
                    // No SDK instance for this terminal means it is skipped without a message.
                    BaseSDK baseSDK = GetSDK.CreatSDK(one_terminal);
                    if (baseSDK == null) continue;

                    baseSDK.setTemplateError = this.setTemplateError;
                    baseSDK.setUserError = this.setUserError;

                    if (baseSDK.Connect() > 0)
                    {
                        if (baseSDK.IsWorking)
                        {
                            SendMessage(string.Format(this.DeviceIsWorking, one_terminal.ToString()));
                        }
                        else
                        {
                            string errorMsg = string.Empty;
                            // The new-SDK path uploads users and then all enabled template types
                            // in one call. MT100 terminals always take the other path.
                            if (GlobaVaribles.IsNewSDK && one_terminal.terminal_category != (int)TerminalCategory.MT100)
                            {
                                // 上传人员数据
                                SendMessage(string.Format(this.BeginUploadEmployee, one_terminal.ToString()) + ":" + string.Format("{0}/{1}", zoneEmployeeList.Count, one_terminal.user_capacity));

                                retValue = baseSDK.SetEmps(zoneEmployeeList, syncOption.highRateMode, syncOption.syncPhoto,
                                    out errorMsg);

                                // Return codes from -111004 to -110004 are treated as socket
                                // errors. The SDK is reconnected and SetEmps is tried once more.
                                if (retValue >= -111004 && retValue <= -110004)
                                {
                                    SendMessage("socket error(" + retValue + ") when set emps,reconnect ");
                                    LogHelper.Error("socket error(" + retValue + ") when set emps,reconnect ");

                                    baseSDK.Disconnect();
                                    if (baseSDK.Connect() > 0)
                                    {
                                        SendMessage("Reconnect to " + one_terminal.ToString() + " succeed ");
                                        LogHelper.Error("Reconnect to " + one_terminal.ToString() + " succeed ");

                                        retValue = baseSDK.SetEmps(zoneEmployeeList, syncOption.highRateMode, syncOption.syncPhoto,
                                         out errorMsg);
                                    }
                                    else
                                    {
                                        SendMessage("Reconnect to " + one_terminal.ToString() + " failed ");
                                        LogHelper.Error("Reconnect to " + one_terminal.ToString() + " failed ");

                                        // If the reconnect fails, templates, workcodes and
                                        // messages are not sent to this terminal, and the loop
                                        // moves on to the next one.
                                        continue;
                                    }
                                }

                                if (!string.IsNullOrEmpty(errorMsg))
                                {
                                    SendMessage(errorMsg);
                                }

                                SendMessage(string.Format(this.UpData2Ter, retValue > 0 ? retValue : 0, this.TemUsers, one_terminal.ToString()));

                                // 上传生物模板
                                SendMessage(string.Format(this.BeginUploadTemplate, one_terminal.ToString()));

                                // The flag string tells setBioTemplates which template types to
                                // send, and the per-type counts below are reported only for
                                // enabled types.
                                string bType = this.checkBiometricType();
                            
                                UploadCount uploadCount = baseSDK.setBioTemplates(bType, zoneTemplateList, out errorMsg, syncOption.highRateMode);

                                if (!string.IsNullOrEmpty(errorMsg))
                                {
                                    SendMessage(errorMsg);
                                }
                                if (syncOption.syncFingerPrinter)
                                {
                                    SendMessage(string.Format(UpData2Ter, uploadCount.uploadFPCount, TemFingerprint,
                                        one_terminal.ToString()));
                                }
                                if (syncOption.syncFace)
                                {
                                    SendMessage(string.Format(UpData2Ter, uploadCount.uploadFaceCount, TemFace, one_terminal.ToString()));
                                }
                                if (syncOption.syncFingerVein)
                                {
                                    SendMessage(string.Format(UpData2Ter, uploadCount.uploadFingerVeinCount, TemFingerVein, one_terminal.ToString()));
                                }
                                if (syncOption.syncPalm)
                                {
                                    SendMessage(string.Format(UpData2Ter, uploadCount.uploadPalmCount, TemPalm, one_terminal.ToString()));
                                }
                            }
                            else
                            {
                                // 上传人员数据
                                SendMessage(string.Format(this.BeginUploadEmployee, one_terminal.ToString()) + ":" + string.Format("{0}/{1}", zoneEmployeeList.Count, one_terminal.user_capacity));
                                int successEmployees = 0;
                                int successFingers = 0;
                                int employeeFingers = 0;
                                int failFingers = 0;
                                int employeeFailFingers = 0;
                                var fingerprintList = new List<Template>();
                                var faceList = new List<Template>();
                                // Converts fingerprint records (bio_type 1) to Template, taking
                                // template_type from the part of version before the first dot. For
                                // example, "10.0" gives 10. A duress record maps to isForce 3 and
                                // any other to 1.
                                zoneTemplateList.FindAll(t => t.bio_type == 1).ForEach(b => 
                                    fingerprintList.Add(new Template{
                                        template_type = Convert.ToInt32(b.version.Substring(0,b.version.IndexOf("."))),
                                        template_len = b.size,
                                        template_str = b.template_data,
                                        template_index = b.template_no,
                                        effective = b.valid_flag,
                                        isForce = b.is_duress == 1 ? 3 : 1,
                                        employee = b.employee,
                                        flag = 2
                                    }));
                                // Face records (bio_type 2) are packed in groups of 12 into single
                                // Template objects; see mergeFaceTemplate.
                                faceList.AddRange(mergeFaceTemplate(zoneTemplateList.FindAll(t => t.bio_type == 2)));
                                
                                // Batch mode is opened only in high-rate mode on older firmware.
                                // BatchUpdate later commits it only when it was opened here.
                                bool flag = syncOption.highRateMode && !baseSDK.para.IsNewFirmware ? baseSDK.BeginBatchUpdate() : false;

                                // MT100 gets users without high-rate mode or photos, then
                                // fingerprint templates only.
                                if (one_terminal.terminal_category == (int)TerminalCategory.MT100)
                                {
                                    string tError = string.Empty;
                                    successEmployees = baseSDK.SetEmps(zoneEmployeeList, false, false, out tError);
                                    SendMessage(string.Format(this.BeginUploadTemplate, one_terminal.ToString()));
                                    successFingers = baseSDK.SetTmps(fingerprintList, false, out tError, false, out failFingers);
                                }
                                else
                                {
                                    // On newer firmware, users go up in one call, then
                                    // fingerprints and faces go up together in one SetTmps call.
                                    if (baseSDK.para.IsNewFirmware)
                                    {
                                        string tError = string.Empty;
                                        // new firmwares
                                        successEmployees = baseSDK.SetEmps(zoneEmployeeList, syncOption.highRateMode, syncOption.syncPhoto, out tError);

                                        SendMessage(string.Format(this.BeginUploadTemplate, one_terminal.ToString()));
                                        fingerprintList.AddRange(faceList);
                                        successFingers = baseSDK.SetTmps(fingerprintList, syncOption.highRateMode, out tError,
                                           syncOption.syncFace, out failFingers);
                                    }
                                    else
                                    {
                                        // On older firmware each active employee goes up with just
                                        // their own templates, filtered by employee id.
                                        // Per-employee counts are summed into the report. Inactive
                                        // employees are not sent.
                                        foreach (Employee employee in zoneEmployeeList)
                                        {
                                            if (employee.emp_active == 1)
                                            {
                                                successEmployees += baseSDK.uploadEmployeeInfo(employee,
                                                    syncOption.syncFingerPrinter ? fingerprintList.FindAll(t => t.employee.id == employee.id) : new List<Template>(),
                                                    syncOption.syncFace ? faceList.FindAll(t => t.employee.id == employee.id) : new List<Template>(),
                                                    syncOption.syncPhoto, out errorMsg, out employeeFingers, out employeeFailFingers);
                                                successFingers += employeeFingers;
                                                failFingers += employeeFailFingers;
                                            }
                                        }
                                    }
                                }
                                SendMessage(string.Format(this.UploadEmployeeToTerminal, successEmployees, successFingers, failFingers, one_terminal.ToString()));

                                if (!string.IsNullOrEmpty(errorMsg))
                                {
                                    SendMessage(errorMsg);
                                }

                                // BatchUpdate is called only when BeginBatchUpdate succeeded
                                // above.
                                if (flag && !baseSDK.BatchUpdate())
                                {
                                    SendMessage("Batch upload data failed.");
                                }
                                
                            }

                            // 上传工作代码
                            if (syncOption.uploadWorkcode)
                            {
                                // workcodeList, messageList and msg2EntityList were loaded for the
                                // current zone by SyncBioTemplate.
                                baseSDK.SetWorkcode(this.workcodeList, out errorMsg);
                            }

                            // 上传短消息
                            if (syncOption.uploadMessage)
                            {
                                retValue = baseSDK.SetSMS(this.messageList, out errorMsg);
                                retValue = baseSDK.SetUserSMS(this.msg2EntityList, out errorMsg);
                            }

                        }
                        baseSDK.Disconnect();
                    }
                    else if (baseSDK.ReachedMaxConnection)
                    {
                        // Unlike the download loop, a connection failure with no specific cause
                        // sends no message here.
                        SendMessage(string.Format(this.ReachedMaxConnection, one_terminal.ToString()));
                    }
                    else if (baseSDK.UnSupportedPlatform)
                    {
                        SendMessage(string.Format(this.unSupportedPlatform, one_terminal.ToString()));
                    }
                    else if (baseSDK.LastConnectError == ConnectResult.MismatchedSN)
                    {
                        SendMessage(string.Format(this.mismatchedSN, one_terminal.ToString()));
                    }
                }
                catch (global::System.Exception ex)
                {
                    SendMessage(ex.Message);
                    LogHelper.Error(ex.Message,ex);
                    // An exception ends uploading to the remaining terminals of this zone.
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Saves new and changed employees, reports the outcome through onMessage, and passes
        /// ChangedEmployee to ObserverMidModule.SendMessage. Only lists that were saved without
        /// error appear in it; the others stay empty.
        /// </summary>
        private void SaveEmployee(List<Employee> newEnrolledEmployees, List<Employee> updatedEmployees)
        {
            string message = string.Empty;

            ChangedEmployee changedEmployee = new ChangedEmployee()
            {
                newEmployeeList = new List<Employee>(),
                updateEmployeeList = new List<Employee>(),
                deletedEmployeeList = new List<Employee>()
            };

            // 0 (nothing new) sends no message; -1 and -2 send the license-limit or failure text.
            int result = SaveNewEmployees(newEnrolledEmployees, out message);
            if (result > 0)
            {
                SendMessage(string.Format(MsgSaveNewEmployees, result));
                changedEmployee.newEmployeeList = newEnrolledEmployees;
            }
            else if (result == -1)
            {
                SendMessage(string.Format(licenseUsersLimit, VelleRo.GalneLix.limitUsers));
            }
            else if (result == -2)
            {
                SendMessage(string.Format(MsgSaveNewEmployeesFailed, message));
            }

            // updateEmployeeList is filled only when the batch update returned no exception text.
            this.SaveUpdateEmployees(updatedEmployees, out message);
            if (string.IsNullOrEmpty(message))
            {
                changedEmployee.updateEmployeeList = updatedEmployees;
            }

            ObserverMidModule.SendMessage(null, changedEmployee);
        }

        /// <summary>
        /// Saves new templates and then updates changed ones. Only a -2 result from the insert
        /// produces a message.
        /// </summary>
        private void SaveBioTemplate(List<BioTemplate> newEnrolledTemplate, List<BioTemplate> updatedTemplate)
        {
            string message = string.Empty;

            int result = this.SaveNewBioTemplate(newEnrolledTemplate, out message);
            if (result <= 0)
            {
                if (result == -2)
                {
                    SendMessage(string.Format(MsgSaveNewTemplatesFailed, message));
                }
            }
            this.SaveUpdateBioTemplate(updatedTemplate, out message);
        }

        /// <summary>
        /// Main entry point. For each zone it loads the terminals and zone data, pulls and
        /// reconciles each terminal's users and templates, and then uploads the reconciled zone
        /// data to all those terminals. It ends with MsgSyncDataFinished at step int.MaxValue.
        /// </summary>
        public void SyncBioTemplate()
        {
            List<Employee> employeesInTerminal = new List<Employee>();
            List<BioTemplate> templatesInTerminal = new List<BioTemplate>();
            List<Employee> newEnrolledEmployees = new List<Employee>();
            List<Employee> updatedEmployees = new List<Employee>();
            List<BioTemplate> newEnrolledTemplate = new List<BioTemplate>();
            List<BioTemplate> updatedTemplate = new List<BioTemplate>();
            Zone zone = null;
            MessageBLL messageBll = new MessageBLL();
            Message2EntityBLL msg2EntityBll = new Message2EntityBLL();

            foreach (Zone one_zone in zoneList)
            {
                // The zone is reloaded with its terminals; a zone that cannot be loaded is
                // skipped.
                zone = zoneBll.GetZoneAndTerminaByID(one_zone.id);
                if (zone == null)
                {
                    continue;
                }

                // Employee ids linked to the zone in the database; they select entries from the
                // preloaded employee cache.
                List<int> zoneEmployeesInDB = employeeBll.GetZoneEmployeeIDs(one_zone.id);

                if (syncOption.uploadWorkcode)
                {
                    // When the option is off, workcodeList keeps its previous contents, but
                    // UploadBioTemplate then does not send it.
                    workcodeList = new WorkcodeBLL().GetWorkcodelistByZone(one_zone.id);
                }

                if (syncOption.uploadMessage)
                {
                    messageList = messageBll.GetMessagelistByZone(one_zone.id);
                    // Each zone's terminals get the receivers of that zone's messages only.
                    msg2EntityList.Clear();
                    foreach (Message msg in messageList)
                    {
                        msg2EntityList.AddRange(msg2EntityBll.GetMessage2EntityByMessage(msg.id));
                    }
                }

                try
                {
                    List<Terminal> terminalList = new List<Terminal>();

                    // Without ZoneIds, only terminals with status 1 are used, and ZPad terminals
                    // and those flagged isfromWDMS are left out.
                    if (this.ZoneIds != null)
                    {
                        terminalList = this.ZoneIds.ContainsKey(zone.id) ? this.ZoneIds[zone.id] : new List<Terminal>(0);
                    }
                    else
                    {
                        terminalList = new List<Terminal>(zone.terminalList).FindAll(ter => ter.terminal_status == 1 && ter.terminal_category != (int)TerminalCategory.ZPad && ter.isfromWDMS != 1);
                    }

                    if (terminalList.Count < 1) continue;

                    List<Employee> zoneEmployeeList = new List<Employee>();

                    // Only ids present in list_DBEmployees make it into the zone list; ids missing
                    // from the cache are dropped.
                    foreach (int employee_id in zoneEmployeesInDB)
                    {
                        zoneEmployeeList.AddRange(list_DBEmployees.FindAll(e => e.id == employee_id));
                    }

                    // The zone's templates are the cached templates whose employee PIN belongs to
                    // a zone employee.
                    List<BioTemplate> zoneTemplateList = list_DBBioTemplates.FindAll(temp=>zoneEmployeeList.Any(e=>e.emp_pin==temp.employee.emp_pin));
                    foreach (Terminal terminal in terminalList)
                    {
                        try
                        {
                            BaseSDK baseSDK = GetSDK.CreatSDK(terminal);
                            if (baseSDK == null) continue;

                            baseSDK.DeleteEmployeeFailed = this.DeleteEmployeeFailed;

                            this.SendMessage(string.Format(this.connect2Terminal, terminal.ToString()));

                            if (baseSDK.Connect() > 0)
                            {
                                if (baseSDK.IsWorking)
                                {
                                    this.SendMessage(string.Format(this.DeviceIsWorking, terminal.ToString()));
                                }
                                else
                                {
                                    if (terminal.first_connect && terminal.policy == 0)
                                    {
                                        HandleFirstConnectTerminal(baseSDK, terminal);
                                    }

                                    /*获取考勤机人员数据*/
                                    SendMessage(string.Format(this.BeginDownloadEmployee, terminal.ToString()));
                                    // Downloads the terminal's users, with photos if enabled. The
                                    // next steps delete pending users from this list and then
                                    // compare the rest with the zone.
                                    employeesInTerminal = baseSDK.GetEmps(syncOption.syncPhoto);
                                    SendMessage(string.Format(this.DownloadEmployee, employeesInTerminal.Count, terminal.ToString()));

                                    /*删除待删除的员工*/
                                    List<DeletedEmployee> deletedEmployeeList = this.GetDeletedEmployee(terminal.id);
                                    this.DeleteEmployees(baseSDK, deletedEmployeeList, employeesInTerminal, terminal.id);

                                    /*判断要新入的员工*/
                                    List<Employee> terminal_update_employee = new List<Employee>();
                                    // New users are also appended to zoneEmployeeList and the
                                    // employee cache, so the upload at the end of the zone
                                    // includes them.
                                    newEnrolledEmployees.AddRange(GetNewEnrolledEmployees(employeesInTerminal, zoneEmployeeList, zone, out terminal_update_employee));
                                    updatedEmployees.AddRange(terminal_update_employee);

                                    /*保存新加入的员工和更新的员工*/
                                    this.SaveEmployee(newEnrolledEmployees, updatedEmployees);
                                    // The accumulators are cleared after each save so the next
                                    // terminal starts from empty lists.
                                    newEnrolledEmployees.Clear();
                                    updatedEmployees.Clear();

                                    /*获取考勤机上的员工模板数据*/
                                    if (GlobaVaribles.IsNewSDK && terminal.terminal_category != (int)TerminalCategory.MT100)
                                    {
                                        // On the new SDK, each template type is downloaded only
                                        // when the option is on and the device reports support for
                                        // it. retValue carries the count reported for each type.
                                        int retValue = 0;
                                        if (syncOption.syncFingerPrinter && baseSDK.para.fp_available)
                                        {
                                            SendMessage(string.Format(this.BeginDownloadTemplate, terminal.ToString()));
                                            templatesInTerminal.AddRange(baseSDK.BatchGetBioTemplates(employeesInTerminal, BiometricTypes.Fingerprint, out retValue));
                                            SendMessage(string.Format(this.DownloadTemplate, retValue, terminal.ToString()));
                                        }
                                        if (syncOption.syncFace && baseSDK.para.face_available)
                                        {
                                            SendMessage(string.Format(this.BeginDownloadFace, terminal.ToString()));
                                            templatesInTerminal.AddRange(baseSDK.GetBioTemplates(employeesInTerminal, BiometricTypes.Face, out retValue));
                                            SendMessage(string.Format(this.DownloadFaces, retValue, terminal.ToString()));
                                        }
                                        if (syncOption.syncPalm && baseSDK.para.palm_available)
                                        {
                                            SendMessage(string.Format(this.BeginDownloadPalm, terminal.ToString()));
                                            templatesInTerminal.AddRange(baseSDK.BatchGetBioTemplates(employeesInTerminal, BiometricTypes.Palm, out retValue));
                                            SendMessage(string.Format(this.DownloadPalms, retValue, terminal.ToString()));
                                        }
                                        if (syncOption.syncFingerVein && baseSDK.para.fingerVein_available)
                                        {
                                            SendMessage(string.Format(this.BeginDownloadFingerVein, terminal.ToString()));
                                            templatesInTerminal.AddRange(baseSDK.GetBioTemplates(employeesInTerminal, BiometricTypes.FingerVein, out retValue));
                                            SendMessage(string.Format(this.DownloadFingerVein, retValue, terminal.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        List<Template> faceTemplates;
                                        // Older SDKs return fingerprints as BioTemplate and faces
                                        // separately as Template.
                                        List<BioTemplate> bioTemplatesInTerminal = baseSDK.GetTmps(employeesInTerminal, 
                                            syncOption.syncFace && baseSDK.para.face_available, out faceTemplates);
                                        templatesInTerminal.AddRange(bioTemplatesInTerminal ?? new List<BioTemplate>());
                                        if (faceTemplates != null && faceTemplates.Count > 0)
                                        {
                                            foreach (Template face in faceTemplates)
                                            {
                                                // Only face records with template_type 99 are split
                                                // into per-face BioTemplate records; other face
                                                // records are dropped.
                                                if (face.template_type == 99)
                                                    templatesInTerminal.AddRange(SplitFaceTemplate(face));
                                            }
                                        }
                                    }

                                    /*判断新加入的模板和更新的模板*/
                                    List<BioTemplate> terminal_update_terminal = new List<BioTemplate>();
                                    // templatesInTerminal is not cleared between terminals, so
                                    // templates from earlier terminals in the zone are matched
                                    // again here. Since they were already added to
                                    // zoneTemplateList, they now count as updates.
                                    newEnrolledTemplate.AddRange(GetNewEnrolledBioTemplate(templatesInTerminal, zoneTemplateList, out terminal_update_terminal));
                                    updatedTemplate.AddRange(terminal_update_terminal);

                                    /*保存新加入的数据和修改的数据*/
                                    this.SaveBioTemplate(newEnrolledTemplate, updatedTemplate);
                                    // Cleared after saving so the next terminal's results are
                                    // reported separately.
                                    newEnrolledTemplate.Clear();
                                    updatedTemplate.Clear();
                                }
                                baseSDK.Disconnect();
                            }
                            else if (baseSDK.ReachedMaxConnection)
                            {
                                SendMessage(string.Format(this.ReachedMaxConnection, terminal.ToString()));
                            }
                            else if (baseSDK.UnSupportedPlatform)
                            {
                                SendMessage(string.Format(this.unSupportedPlatform, terminal.ToString()));
                            }
                            else if (baseSDK.LastConnectError == ConnectResult.MismatchedSN)
                            {
                                SendMessage(string.Format(this.mismatchedSN, terminal.ToString()));
                            }
                            else
                            {
                                // A connection failure with no specific cause gets the generic
                                // text.
                                SendMessage(string.Format(this.connectFailedStr, terminal.ToString()));
                            }
                        }
                        catch (global::System.Exception ex)
                        {
                            SendMessage(ex.Message);
                            LogHelper.Error(ex.Message, ex);
                            // An exception ends the download loop for this zone. The upload below
                            // still runs for all terminals of the zone.
                            break;
                        }
                    }

                    // The upload runs after every terminal in the zone has been downloaded and
                    // saved, so each one receives users and templates gathered from all of them.
                    Thread.Sleep(100);
                    UploadBioTemplate(zoneEmployeeList, terminalList, zoneTemplateList);
                    Thread.Sleep(100);
                }
                catch (global::System.Exception ex)
                {
                    SendMessage(ex.Message);
                    LogHelper.Error(ex.Message, ex);
                }
            }
            SendMessage(MsgSyncDataFinished, int.MaxValue);
        }

        #region property
        /// <summary>
        /// Write-only setter for the department given to newly enrolled employees.
        /// </summary>
        public Department DefaultDepartment
        {
            set { defaultDepartment = value; }
        }
        /// <summary>
        /// Replaces the employee cache; set it before SyncBioTemplate, which matches against it and
        /// adds to it.
        /// </summary>
        public List<Employee> DBEmployeeList
        {
            set { this.list_DBEmployees = value; }
        }

        /// <summary>
        /// Replaces the template cache used for zone template lists and matching.
        /// </summary>
        public List<BioTemplate> DBBioTemplateList
        {
            set { this.list_DBBioTemplates = value; }
        }
        #endregion

        #region Send Message
        /// <summary>
        /// Raises onMessage only when a handler is attached, so progress is silently dropped
        /// otherwise.
        /// </summary>
        private void SendMessage(string msg, int step = 0)
        {
            if (onMessage != null)
            {
                onMessage(msg, step);
            }
        }
        #endregion

        #region old template API
        /// <summary>
        /// Splits a packed face record back into individual BioTemplate entries tagged with version
        /// "7". It reverses the packing done by mergeFaceTemplate.
        /// </summary>
        [Obsolete("旧接口，现已使用模板一体化")]
        private List<BioTemplate> SplitFaceTemplate(Template face)
        {
            var bt = new List<BioTemplate>();
            byte[] b = Convert.FromBase64String(face.template_str);
            // The decoded data must be a whole number of 2576-byte records. For example, 12 × 2576
            // = 30912 bytes passes, while 30913 bytes returns an empty list.
            if (Convert.ToInt32(b.Length) % 2576 != 0) return bt;
            List<FaceInfo> lst = TerminalData.getFaceInfoFromBuffer(b);
            bt.AddRange(TerminalData.ConvertToBioTemplateFace(lst, "7", face.employee));
            return bt;
        }

        /// <summary>
        /// Packs face records into one buffer of 2576 bytes per face. It returns false for an empty
        /// list or on any exception; bytes is assigned in every case.
        /// </summary>
        [Obsolete("旧接口，现已使用模板一体化")]
        private bool FaceInfoToByteArray(List<FaceInfo> listFace, out byte[] bytes)
        {
            bool flag = false;
            // The buffer is sized before the empty check, so an empty list yields a zero-length
            // array.
            byte[] inBytes = new byte[listFace.Count * 2576];
            if (listFace.Count <= 0)
            {
                flag = false;
            }
            else
            {
                try
                {
                    UDisk udisk = new UDisk();
                    int nIndex = 0;
                    for (int i = 0; i < listFace.Count; i++)
                    {
                        int nLeng = Convert.FromBase64String(listFace[i].Face).Length;
                        int nPin = listFace[i].Pin;
                        int nFID = listFace[i].FaceID;
                        int nValid = listFace[i].Valid;
                        int nMajorVer = 7;
                        int nMinorVer = 0;
                        int nFlag = 0;
                        string strTmp = listFace[i].Face;
                        byte[] outBytes;
                        udisk.SetFaceToDat(out outBytes, nLeng, nPin, nFID, nValid, nMajorVer, nMinorVer, nFlag, strTmp);
                        // Each record occupies a fixed slot. For example, three faces give 7728
                        // bytes at offsets 0, 2576 and 5152.
                        Array.Copy(outBytes, 0, inBytes, nIndex, 2576);
                        nIndex += 2576;
                    }
                    flag = true;
                }
                catch
                {
                    // On an exception the buffer is still returned, holding only the records
                    // copied before the failure.
                    flag = false;
                }
            }
            bytes = inBytes;
            return flag;
        }

        /// <summary>
        /// Groups face BioTemplates 12 at a time into a single Template with type 99 and index 50,
        /// as the older firmware upload path expects. A count that is not a multiple of 12 returns
        /// no templates at all. For example, 24 records give 2 templates and 25 give none.
        /// </summary>
        [Obsolete("旧接口，现已使用模板一体化")]
        private List<Template> mergeFaceTemplate(List<BioTemplate> bioTemplateList)
        {
            var retList = new List<Template>();
            if (bioTemplateList.Count % 12 > 0) return retList;
            var cnt = bioTemplateList.Count / 12;

            var tmpList = new List<BioTemplate>();
            for (var i = 0; i < cnt; i++)
            {
                tmpList.Clear();
                for (var j = 0; j < 12; j++)
                {
                    // Groups are taken by position, so the input must keep each employee's records
                    // in consecutive runs of 12. The group's employee comes from its first entry.
                    tmpList.Add(bioTemplateList[i * 12 + j]);
                }
                var lstFace = TerminalData.Convert2uDiskFace(tmpList);
                byte[] byFace;
                this.FaceInfoToByteArray(lstFace, out byFace);
                // FaceInfoToByteArray's result is not checked here; the buffer it returns is
                // wrapped as Base64 whatever the outcome.
                var f = new Template
                {
                    template_type = 99,
                    template_str = Convert.ToBase64String(byFace),
                    template_len = byFace.Length,
                    template_index = 50,
                    employee = tmpList[0].employee
                };
                retList.Add(f);
            }
            return retList;
        }
        #endregion

    }
}
