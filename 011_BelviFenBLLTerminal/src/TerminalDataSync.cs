using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.HR;
using BelviFen.SDKFactory;
using BelviFen.Entities.Terminals;
using BelviFen.SDKFactory.SDKS;
using BelviFen.Log;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.DAL;
using System.Threading;

namespace BelviFen.BLL.Terminal
{
    public class TerminalDataSync
    {
        /// <summary>
        /// step is passed through to listeners as progress; most calls use 0.
        /// </summary>
        public delegate void MessageEvent(String message, int step = 0);
        //handle message,showed in the main form of software
        public event MessageEvent onMessage;

        private List<Zone> zoneList;
        private DataSyncOption syncOption = new DataSyncOption();
        private Department defaultDepartment;
        private Zone defaultZone;
        private Position defaultPosition;

        public Zone DefaultZone
        {
            get
            {
                // Lazily loaded and cached; if GetDefaultZone returns null, it is asked again on
                // the next read.
                if (null == zoneBll)
                {
                    zoneBll = new ZoneBLL();
                }

                if (null == defaultZone)
                {
                    defaultZone = zoneBll.GetDefaultZone();
                }

                return defaultZone;
            }

            set { defaultZone = value; }
        }

        private HR.EmployeeBLL employeeBll = new HR.EmployeeBLL();
        private HR.TemplateBLL templateBll = new HR.TemplateBLL();
        private HR.BioTemplateBLL bioTemplateBll = new HR.BioTemplateBLL();
        ZoneBLL zoneBll = new ZoneBLL();

        private List<Workcode> workcodeList = new List<Workcode>();
        private List<Message> messageList = new List<Message>();
        private List<Message2Entity> msg2EntityList = new List<Message2Entity>();

        public TerminalDataSync(List<Zone> ZoneList)
        {
            zoneList = ZoneList;
            // Enables everything except finger vein and palm, which keep DataSyncOption's own
            // defaults.
            syncOption = new DataSyncOption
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

        public TerminalDataSync(List<Zone> ZoneList, DataSyncOption SyncOption)
        {
            zoneList = ZoneList;
            syncOption = SyncOption;
        }

        /// <summary>
        /// These are string.Format patterns for progress messages; a pattern left null makes
        /// string.Format throw inside the sync loops.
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

        public Dictionary<string,string> Messages {get;set;}

        /// <summary>
        /// Falls back to the given default, or to the key itself when none is given.
        /// </summary>
        private string GetMessage(string key, string defaultValue = null)
        {
            if (Messages == null || !Messages.ContainsKey(key))
            {
                return defaultValue == null ? key : defaultValue;
            }

            return Messages[key];
        }

        List<DeletedEmployee> GetDeletedEmployee(int terminal_id)
        {
            HR.DeletedEmployeeBLL deletedEmployeeBll = new HR.DeletedEmployeeBLL();
            return deletedEmployeeBll.GetDeletedEmployeeByTermina(terminal_id);
        }

        List<Template> list_DBTemplates = new List<Template>();
        List<Employee> list_DBEmployees = new List<Employee>();
        List<BioTemplate> list_DBBioTemplates = new List<BioTemplate>();

        /// <summary>
        /// Save new employees. Returns the number saved, 0 if there are none, -1 if the license limit is exceeded, -2 on failure.
        /// </summary>
        /// <param name="newEmployees"></param>
        /// <returns></returns>
        int SaveNewEmployees(List<Employee> newEmployees, out String message)
        {
            message = string.Empty;
            bool isSucceed = false;

            // An empty list returns 0 before the license check, so it is never reported as a
            // failure.
            if (newEmployees.Count == 0) return 0;

            // Existing plus new must fit the licensed user count; with a limit of 100, 95 stored
            // and 10 new gives -1 and nothing is saved.
            if (employeeBll.GetEmployeeCount() + newEmployees.Count > VelleRo.ZKLicense.limitUsers)
            {
                return -1;
            }

            List<Object> list_obj = new List<object>();
            newEmployees.ForEach(i => { list_obj.Add(i); });

            try
            {
                // A false result and an exception both give -2; message holds text only when an
                // exception was thrown.
                isSucceed = employeeBll.BatchCreateEmployee(list_obj) ? true : false;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            if (!isSucceed) return -2;

            return newEmployees.Count;
        }

        void SaveUpdateEmployees(List<Employee> updateEmployees, out String message)
        {
            message = string.Empty;
            List<Object> list_obj = new List<object>();

            try
            {
                updateEmployees.ForEach(i => { list_obj.Add(i); });
                employeeBll.BatchUpdateEmployee(list_obj, true);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
        }

        int SaveNewBioTemplate(List<BioTemplate> newTemplates, out String message)
        {
            message = string.Empty;
            int count = 0;

            if (newTemplates.Count == 0) return count;

            List<Object> list_obj = new List<object>();

            try
            {
                newTemplates.ForEach(i => { list_obj.Add(i); });
                count = bioTemplateBll.BatchCreateTemplate(list_obj, true);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            // Zero rows created from a non-empty list counts as failure, so callers see only 0 for
            // nothing to save and -2 for failure.
            if (count <= 0)
            {
                return -2;
            }

            return count;
        }

        void SaveUpdateBioTemplate(List<BioTemplate> updateTemplates, out String message)
        {
            message = string.Empty;
            List<Object> list_obj = new List<object>();

            try
            {
                updateTemplates.ForEach(i => { list_obj.Add(i); });
                bioTemplateBll.BatchUpdateTemplate(list_obj, true);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
        }

        void DeleteEmployees(BaseSDK baseSDK, List<DeletedEmployee> deletedEmployeeList, List<Employee> employeesInTerminal, int terminal_id)
        {
            //find all employee who was been deleted in software. but his data still exists in the terminal
            List<Employee> list_waitToDelEmps = employeesInTerminal.FindAll(aemp => deletedEmployeeList.Any(e => e.emp_pin == aemp.emp_pin));

            //remove all employees which should be deleted
            foreach (Employee emp in list_waitToDelEmps)
            {
                // Removing these from the caller's list before the device delete means
                // GetNewEnrolledEmployees never re-imports them, even when the delete on the
                // device then fails.
                employeesInTerminal.RemoveAll(e => e.emp_pin == emp.emp_pin);
            }

            string message = string.Empty;
            List<string> list_success = new List<string>();
            baseSDK.DelEmps(list_waitToDelEmps, ref message, ref list_success);

            if (list_success.Count > 0)
            {
                HR.DeletedEmployeeBLL dBLL = new HR.DeletedEmployeeBLL();
                // The quoted list starts with '-1' so it is never empty, and single quotes in a
                // pin are doubled; pins 7 and 8 give "'-1','7','8'". A null pin becomes ''.
                string emp_pins = "'-1'";
                foreach (string emp_pin in list_success)
                {
                    emp_pins = string.Format("{0},'{1}'", emp_pins, (emp_pin ?? string.Empty).Replace("'", "''"));
                }
                // Only pins the device reports as deleted leave the pending-delete records; failed
                // ones stay and are retried on the next sync.
                dBLL.DeleteDeletedEmployee(emp_pins, terminal_id);
            }
        }

        List<Employee> GetNewEnrolledEmployees(List<Employee> employeesInTerminal, List<Employee> employeesInZone, Zone zone, out List<Employee> terminal_update_employee)
        {
            List<Employee> employeesForSave = new List<Employee>();
            terminal_update_employee = new List<Employee>();

            Employee eDB = new Employee();
            // The default position is reloaded on every call.
            defaultPosition = new BelviFen.BLL.HR.PositionBLL().GetDefaultStaff();
            foreach (Employee emp in employeesInTerminal)
            {
                eDB = employeesInZone.Find(aemp => (emp.emp_pin == aemp.emp_pin));
                if (eDB != null)//employee has exist in database
                {
                    emp.id = eDB.id;
                    if (!syncOption.useSoftwareData)
                    {
                        eDB.emp_privilege = emp.emp_privilege;
                        eDB.emp_cardNumber = emp.emp_cardNumber;
                        eDB.emp_pwd = emp.emp_pwd;
                        eDB.emp_Name = emp.emp_Name;
                        eDB.emp_photo = emp.emp_photo;

                        terminal_update_employee.Add(eDB);
                        if (emp.department == null || emp.department.id < 1)
                        {
                            // Defaults fill only the device copy's department and zone; the
                            // database record gets only a default position.
                            emp.department = defaultDepartment;
                        }
                        if (emp.zoneList == null || emp.zoneList.FirstOrDefault() == null || emp.zoneList.FirstOrDefault().id < 1)
                        {
                            emp.zoneList = new List<Zone> { zone == null || zone.id < 1 ? DefaultZone : zone };
                        }
                        if (eDB.position == null)
                        {
                            eDB.position = defaultPosition;
                        }
                    }
                    continue;
                }

                eDB = list_DBEmployees.Find(aemp => (emp.emp_pin == aemp.emp_pin));
                if (eDB == null)
                {
                    emp.emp_active = 1;
                    // New employees start active with a fixed default hire date and normal
                    // operation mode.
                    emp.emp_hiredate = new DateTime(1970, 1, 1);
                    emp.emp_operationmode = Convert.ToInt32(OperationMode.Normal);
                    emp.department = defaultDepartment;
                    emp.position = defaultPosition;
                    emp.zoneList = new List<Zone> { zone == null || zone.id < 1 ? DefaultZone : zone };
                    // A card number of "0" is treated as no card.
                    if (!string.IsNullOrWhiteSpace(emp.emp_cardNumber) && emp.emp_cardNumber.Trim() == "0")
                    {
                        emp.emp_cardNumber = string.Empty;
                    }

                    // Adding the new employee to the shared cache and to the zone list stops a
                    // later terminal in the same run from importing the same pin again, and makes
                    // the upload phase push it to every terminal in the zone.
                    list_DBEmployees.Add(emp);
                    employeesForSave.Add(emp);
                    employeesInZone.Add(emp);
                }//employee hasn't exist in database
                else
                {
                    // The pin already exists in the database under another zone, so it is only
                    // linked to this zone; a failed link is logged and the sync goes on.
                    try
                    {
                        employeeBll.AddEmployeeZone(eDB.id, zone.id);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                }
            }
            return employeesForSave;
        }

        List<BioTemplate> GetNewEnrolledBioTemplate(List<BioTemplate> templateInTerminal, List<BioTemplate> templateInZone, out List<BioTemplate> terminal_update_terminal)
        {
            List<BioTemplate> templateForSave = new List<BioTemplate>();
            terminal_update_terminal = new List<BioTemplate>();

            BioTemplate tDB = new BioTemplate();

            foreach (BioTemplate terTemplate in templateInTerminal)
            {
                // Templates match on pin, bio type, version, template number and index. Version is
                // compared with Equals, so a template whose version is null throws here.
                tDB = templateInZone.Find(atemplate => terTemplate.employee.emp_pin == atemplate.employee.emp_pin && terTemplate.bio_type == atemplate.bio_type && terTemplate.version.Equals(atemplate.version) && terTemplate.template_no == atemplate.template_no && terTemplate.template_no_index == atemplate.template_no_index);
                if (tDB != null)
                {
                    // On a match the device template, carrying the database id, replaces the
                    // stored one in the update list, so device data always wins for known
                    // templates.
                    terTemplate.id = tDB.id;
                    tDB = terTemplate;
                    terminal_update_terminal.Add(tDB);
                }

                if (tDB != null) continue;
                tDB = list_DBBioTemplates.Find(atemplate => terTemplate.employee.emp_pin == atemplate.employee.emp_pin && terTemplate.bio_type == atemplate.bio_type && terTemplate.version.Equals(atemplate.version) && terTemplate.template_no == atemplate.template_no && terTemplate.template_no_index == atemplate.template_no_index);
                // A template found in the database under another zone is neither saved nor
                // updated; only keys unknown everywhere are new. Adding them to both lists
                // prevents duplicates across terminals in one run.
                if (tDB == null)
                {
                    templateForSave.Add(terTemplate);
                    templateInZone.Add(terTemplate);
                    list_DBBioTemplates.Add(terTemplate);
                }
            }
            return templateForSave;
        }

        void HandleFirstConnectTerminal(BaseSDK baseSDK, Entities.Terminals.Terminal terminal)
        {
            // The device is wiped before first_connect is cleared and stored; if the wipe throws,
            // the flag stays set and the wipe is tried again on the next sync.
            baseSDK.ClearUsersAndTemplates();
            terminal.first_connect = false;
            TerminalBLL terminalBll = new TerminalBLL();
            terminalBll.UpdateTerminal(terminal, true);
        }

        /// <summary>
        /// 返回指纹生物模板的类型
        /// </summary>
        string checkBiometricType()
        {
            // Builds a nine-character flag string: position 0 is always 0, then fingerprint, face,
            // four fixed zeros, finger vein and palm. Fingerprint and palm only gives "010000001".
            string nBioType = "0";
            if (syncOption.syncFingerPrinter)
            {
                nBioType += "1";
            }
            else
            {
                nBioType += "0";
            }

            if (syncOption.syncFace)
            {
                nBioType += "1";
            }
            else
            {
                nBioType += "0";
            }

            nBioType += "0000"; //虹膜，视网膜，虹膜，指纹图像

            if (syncOption.syncFingerVein)
            {
                nBioType += "1";
            }
            else
            {
                nBioType += "0";
            }

            if (syncOption.syncPalm)
            {
                nBioType += "1";
            }
            else
            {
                nBioType += "0";
            }

            return nBioType;
        }

        /// <summary>
        /// Upload BioTemplate
        /// </summary>
        private void UploadBioTemplate(List<Employee> zoneEmployeeList, List<Entities.Terminals.Terminal> terminalList, List<BioTemplate> zoneTemplateList)
        {
            foreach (Entities.Terminals.Terminal ter in terminalList)
            {
                try
                {
                    BaseSDK baseSDK = SDKFactory.GetSDK.CreatSDK(ter);
                    if (baseSDK == null)
                    {
                        continue;
                    }
                    baseSDK.setTemplateError = this.setTemplateError;
                    baseSDK.setUserError = this.setUserError;

                    // Any other connect failure skips the terminal without a message.
                    if (baseSDK.Connect(false, true) <= 0)
                    {
                        if (baseSDK.ReachedMaxConnection)
                        {
                            SendMessage(string.Format(ReachedMaxConnection, ter.ToString()), 0);
                            continue;
                        }
                        else if (baseSDK.UnSupportedPlatform)
                        {
                            SendMessage(string.Format(unSupportedPlatform, ter.ToString()), 0);
                            continue;
                        }
                        else if (baseSDK.LastConnectError == -24003)
                        {
                            SendMessage(string.Format(mismatchedSN, ter.ToString()), 0);
                            continue; //序列号不统一
                        }
                        continue;
                    }

                    // A busy device is disconnected and left alone for this run.
                    if (baseSDK.IsWorking)
                    {
                        SendMessage(string.Format(DeviceIsWorking, ter.ToString()), 0);
                        baseSDK.Disconnect();
                        continue;
                    }

                    string strErrorOnSet = string.Empty;

                    if (BelviFen.Global.Core.GlobaVaribles.IsNewSDK && ter.terminal_category != 2)
                    {
                        // Shows employees to send against device capacity, e.g. "120/3000".
                        SendMessage(string.Format(BeginUploadEmployee, ter.ToString()) + ":" + string.Format("{0}/{1}", zoneEmployeeList.Count, ter.user_capacity));

                        int successCount = baseSDK.SetEmps(zoneEmployeeList, syncOption.highRateMode, syncOption.syncPhoto, ref strErrorOnSet);
                        // Codes from -111004 to -110004 (for example -110500) are treated as
                        // socket errors: one reconnect and one retry of SetEmps. If the reconnect
                        // fails the terminal is skipped, including workcodes and messages.
                        if (successCount >= -111004 && successCount <= -110004)
                        {
                            SendMessage(string.Format("socket error({0}) when set emps,reconnect ", successCount), 0);
                            LogHelper.Error(string.Format("socket error({0}) when set emps,reconnect ", successCount));
                            baseSDK.Disconnect();
                            if (baseSDK.Connect(false, true) > 0)
                            {
                                SendMessage(string.Format("Reconnect to {0} succeed ", ter.ToString()), 0);
                                LogHelper.Error(string.Format("Reconnect to {0} succeed ", ter.ToString()));
                                successCount = baseSDK.SetEmps(zoneEmployeeList, syncOption.highRateMode, syncOption.syncPhoto, ref strErrorOnSet);
                            }
                            else
                            {
                                SendMessage(string.Format("Reconnect to {0} failed ", ter.ToString()), 0);
                                LogHelper.Error(string.Format("Reconnect to {0} failed ", ter.ToString()));
                                continue;
                            }
                        }
                        if (!string.IsNullOrEmpty(strErrorOnSet))
                        {
                            SendMessage(strErrorOnSet, 0);
                        }
                        // A negative result from SetEmps is shown as 0 users uploaded.
                        SendMessage(string.Format(UpData2Ter, successCount > 0 ? successCount : 0, TemUsers, ter.ToString()), 0);

                        SendMessage(string.Format(BeginUploadTemplate, ter.ToString()), 0); //开始上传指纹

                        string nBioType = checkBiometricType();

                        UploadCount uploadCount = baseSDK.setBioTemplates(nBioType, zoneTemplateList, ref strErrorOnSet, syncOption.highRateMode);
                        if (!string.IsNullOrEmpty(strErrorOnSet))
                        {
                            SendMessage(strErrorOnSet, 0);
                        }

                        if(syncOption.syncFingerPrinter)
                        SendMessage(string.Format(UpData2Ter, uploadCount.uploadFPCount, TemFingerprint, ter.ToString()), 0);

                        if(syncOption.syncFace)
                        SendMessage(string.Format(UpData2Ter, uploadCount.uploadFaceCount, TemFace, ter.ToString()), 0);

                        if (syncOption.syncFingerVein)
                        SendMessage(string.Format(UpData2Ter, uploadCount.uploadFingerVeinCount, TemFingerVein, ter.ToString()), 0);

                        if (syncOption.syncPalm)
                        SendMessage(string.Format(UpData2Ter, uploadCount.uploadPalmCount, TemPalm, ter.ToString()), 0);
                    }
                    else
                    {
                        SendMessage(string.Format(BeginUploadEmployee, ter.ToString()) + ":" + string.Format("{0}/{1}", zoneEmployeeList.Count, ter.user_capacity));
                        int uploadEmployees = 0;
                        int uploadFingerPrints = 0;
                        int employeeFingerPrints = 0;
                        int faceCount = 0;
                        int employeeFaces = 0;
                        List<Template> fingerprintList = new List<Template>();
                        List<Template> faceList = new List<Template>();
                        // template_type is the part of version before the first dot, so "10.0"
                        // gives 10; a version without a dot makes Substring throw. Duress
                        // templates get isForce 3, others 1.
                        zoneTemplateList.FindAll(t => t.bio_type == 1).ForEach(b => { fingerprintList.Add(new Template { template_type = Convert.ToInt32(b.version.Substring(0, b.version.IndexOf("."))), template_len = b.size, template_str = b.template_data, template_index = b.template_no, effective = b.valid_flag, isForce = b.is_duress == 1 ? 3 : 1, employee = b.employee, flag = 2 }); });
                        // Faces are merged in groups of 12; if the count is not a multiple of 12,
                        // no faces are sent at all (24 give two merged templates, 25 give none).
                        faceList.AddRange(mergeFaceTemplate(zoneTemplateList.FindAll(t => t.bio_type == 2)));

                        bool isBeginBatchUpdate = false;
                        // Batch mode is used only with high-rate mode on older firmware, and
                        // BatchUpdate is called only when BeginBatchUpdate succeeded.
                        if (syncOption.highRateMode && !baseSDK.para.IsNewFirmware)
                        {
                            isBeginBatchUpdate = baseSDK.BeginBatchUpdate();
                        }
                        // Category 2 terminals get employees without high-rate mode or photos and
                        // only fingerprint templates; faces are never sent to them.
                        if (ter.terminal_category == 2)
                        {
                            string errMsg = string.Empty;
                            uploadEmployees = baseSDK.SetEmps(zoneEmployeeList, false, false, ref errMsg);
                            SendMessage(string.Format(BeginUploadTemplate, ter.ToString()), 0);
                            uploadFingerPrints = baseSDK.SetTmps(fingerprintList, false, ref errMsg, false, ref faceCount);
                        }
                        else if (baseSDK.para.IsNewFirmware)
                        {
                            string errMsg = string.Empty;
                            uploadEmployees = baseSDK.SetEmps(zoneEmployeeList, syncOption.highRateMode, syncOption.syncPhoto, ref errMsg);
                            SendMessage(string.Format(BeginUploadTemplate, ter.ToString()), 0);
                            // Newer firmware takes fingerprints and merged faces together in one
                            // SetTmps call.
                            fingerprintList.AddRange(faceList);
                            uploadFingerPrints = baseSDK.SetTmps(fingerprintList, syncOption.highRateMode, ref errMsg, syncOption.syncFace, ref faceCount);
                        }
                        else
                        {

                            foreach (Employee employee in zoneEmployeeList)
                            {
                                // Older firmware is fed one employee at a time, and only active
                                // employees are sent; templates are matched by employee id, not
                                // pin.
                                if (employee.emp_active == 1)
                                {
                                    uploadEmployees += baseSDK.uploadEmployeeInfo(employee,
                                        syncOption.syncFingerPrinter ? fingerprintList.FindAll(t => t.employee.id == employee.id) : new List<Template>(),
                                        syncOption.syncFace ? faceList.FindAll(t => t.employee.id == employee.id) : new List<Template>(),
                                        syncOption.syncPhoto,
                                        ref strErrorOnSet, ref employeeFingerPrints, ref employeeFaces);
                                    uploadFingerPrints += employeeFingerPrints;
                                    faceCount += employeeFaces;
                                }
                            }
                        }
                        SendMessage(string.Format(UploadEmployeeToTerminal, uploadEmployees, uploadFingerPrints, faceCount, ter.ToString()), 0);

                        if (!string.IsNullOrEmpty(strErrorOnSet))
                        {
                            SendMessage(strErrorOnSet, 0);
                        }

                        if (isBeginBatchUpdate && !baseSDK.BatchUpdate())
                        {
                            SendMessage("Batch upload data failed.");
                        }
                    }
                    // Workcodes and messages go out after employees and templates on every
                    // connected terminal, whatever branch was used.
                    if (syncOption.uploadWorkcode)
                    {
                        baseSDK.SetWorkcode(workcodeList, ref strErrorOnSet);
                    }
                    if (syncOption.uploadMessage)
                    {
                        baseSDK.SetSMS(messageList, ref strErrorOnSet);
                        baseSDK.SetUserSMS(msg2EntityList, ref strErrorOnSet);
                    }
                    baseSDK.Disconnect();
                }
                catch (Exception ex)
                {
                    SendMessage(ex.Message);
                    LogHelper.Error(ex.Message, ex);
                    // Any exception ends the upload for the remaining terminals of this zone, not
                    // just the current one.
                    break;
                }
            }
        }

        /// <summary>
        /// save employee
        /// </summary>
        /// <param name="newEnrolledEmployees"></param>
        /// <param name="updatedEmployees"></param>
        private void SaveEmployee(List<Employee> newEnrolledEmployees, List<Employee> updatedEmployees)
        {
            string message = string.Empty;

            ChangedEmployee changedEmp = new ChangedEmployee
            {
                newEmployeeList = new List<Employee>(),
                updateEmployeeList = new List<Employee>(),
                deletedEmployeeList = new List<Employee>()
            };

            //保存新增员工
            int count = SaveNewEmployees(newEnrolledEmployees, out message);
            if (count > 0)
            {
                SendMessage(string.Format(MsgSaveNewEmployees, count), 0);//保存到本地的新员工数：{0}");
                changedEmp.newEmployeeList = newEnrolledEmployees;
            }
            else if (count == -1)
            {
                SendMessage(string.Format(licenseUsersLimit, VelleRo.ZKLicense.limitUsers));
            }
            else if (count == -2)
            {
                SendMessage(string.Format(MsgSaveNewEmployeesFailed, message), 0);//保存新员工失败：{0}");
            }

            //保存更新员工
            SaveUpdateEmployees(updatedEmployees, out message);
            // An empty message means no exception, so the update list is published; on failure
            // only the new employees are announced.
            if (string.IsNullOrEmpty(message))
            {
                changedEmp.updateEmployeeList = updatedEmployees;
            }

            // Observers are told about new and updated employees; deletedEmployeeList is always
            // empty here.
            ObserverMidModule.SendMessage(null, changedEmp);
        }

        /// <summary>
        /// save BioTemplate
        /// </summary>
        /// <param name="newEnrolledTemplate"></param>
        /// <param name="updatedTemplate"></param>
        private void SaveBioTemplate(List<BioTemplate> newEnrolledTemplate, List<BioTemplate> updatedTemplate)
        {
            string message = string.Empty;

            //保存新增生物模板
            int count = SaveNewBioTemplate(newEnrolledTemplate, out message);
            // Only -2 is reported; 0 means there was nothing to save.
            if (count <= 0 && count == -2)
            {
                SendMessage(string.Format(MsgSaveNewTemplatesFailed, message), 0);//保存新指纹失败：{0}");
            }

            //保存更新生物模板
            SaveUpdateBioTemplate(updatedTemplate, out message);
        }


        /// <summary>
        /// sync Biometric
        /// </summary>
        public void SyncBioTemplate()
        {
            List<Employee> employeeListInTerminal = new List<Employee>();
            List<BioTemplate> bioTemplateListInTerminal = new List<BioTemplate>();
            List<Employee> employeeListFromZone_New = new List<Employee>();
            List<Employee> employeeListFromZone_Update = new List<Employee>();
            List<BioTemplate> bioTemplateListFromZone_New = new List<BioTemplate>();
            List<BioTemplate> bioTemplateListFromZone_Update = new List<BioTemplate>();
            List<BioTemplate> updateTemplate_Update = new List<BioTemplate>();
            List<Employee> updateEmployee_Update = new List<Employee>();

            foreach (Entities.Terminals.Zone zone in zoneList)
            {
                #region New Code

                Entities.Terminals.Zone zoneAndTer = zoneBll.GetZoneAndTerminaByID(zone.id);
                if (zoneAndTer == null)
                { continue; }

                List<int> zoneEmployeeIDList = employeeBll.GetZoneEmployeeIDs(zone.id);
                if (syncOption.uploadWorkcode)
                {
                    workcodeList = new WorkcodeBLL().GetWorkcodelistByZone(zone.id);
                }
                if (syncOption.uploadMessage)
                {
                    MessageBLL msgBll = new MessageBLL();
                    messageList = msgBll.GetMessagelistByZone(zone.id);
                    Message2EntityBLL msg2EntityBll = new Message2EntityBLL();
                    foreach (Message msgTemp in messageList)
                    {
                        msg2EntityList.AddRange(msg2EntityBll.GetMessage2EntityByMessage(msgTemp.id));
                    }
                }
                try
                {
                    // The FindAll filter (active, not category 11, not from WDMS) applies only to
                    // the copy of zoneAndTer.terminalList; when ZoneIds is set, its list for the
                    // zone is used exactly as given, and a zone missing from the dictionary gets
                    // no terminals.
                    List<Entities.Terminals.Terminal> terminalList_Normal = ZoneIds != null ? (ZoneIds.ContainsKey(zoneAndTer.id) ? ZoneIds[zoneAndTer.id] : new List<Entities.Terminals.Terminal>(0)) : new List<Entities.Terminals.Terminal>(zoneAndTer.terminalList)
                        .FindAll(ter => ter.terminal_status == 1 && ter.terminal_category != 11 && ter.isfromWDMS != 1);
                    if (terminalList_Normal.Count > 0)
                    {
                        #region 处理指纹_人脸_密码 汇总
                        //》》》》》》获取该区域指纹-人脸-密码
                        List<Employee> zoneEmployeeList = new List<Employee>();
                        foreach (int employee_id in zoneEmployeeIDList)
                        {
                            // The zone's employees come only from the in-memory cache set through
                            // DBEmployeeList; ids missing from the cache are silently left out, so
                            // the cache must be loaded before syncing.
                            zoneEmployeeList.AddRange(list_DBEmployees.FindAll(e => (e.id == employee_id)));
                        }

                        // Zone templates are picked by pin from the template cache set through
                        // DBBioTemplateList.
                        List<BioTemplate> zoneTemplateList = list_DBBioTemplates.FindAll(temp => zoneEmployeeList.Any(e => e.emp_pin == temp.employee.emp_pin));
                        #endregion

                        foreach (Entities.Terminals.Terminal ter in terminalList_Normal)
                        {
                            try
                            {
                                #region Connect Terminal

                                BaseSDK baseSDK = SDKFactory.GetSDK.CreatSDK(ter);
                                if (baseSDK == null)
                                {
                                    continue;
                                }
                                baseSDK.DeleteEmployeeFailed = this.DeleteEmployeeFailed;
                                SendMessage(string.Format(connect2Terminal, ter.ToString()));

                                if (baseSDK.Connect(false, true) <= 0)
                                {
                                    if (baseSDK.ReachedMaxConnection)
                                    {
                                        SendMessage(string.Format(ReachedMaxConnection, ter.ToString()), 0);
                                        continue;
                                    }
                                    else if (baseSDK.UnSupportedPlatform)
                                    {
                                        SendMessage(string.Format(unSupportedPlatform, ter.ToString()), 0);
                                        continue;
                                    }
                                    else if (baseSDK.LastConnectError == -24003)
                                    {
                                        SendMessage(string.Format(mismatchedSN, ter.ToString()), 0);
                                        continue;//序列号不统一
                                    }
                                    else
                                    {
                                        SendMessage(string.Format(connectFailedStr, ter.ToString()));
                                        continue;
                                    }
                                }

                                if (baseSDK.IsWorking)
                                {
                                    SendMessage(string.Format(DeviceIsWorking, ter.ToString()), 0);
                                    baseSDK.Disconnect();
                                    continue;
                                }
                                #endregion

                                #region 处理基本信息
                                // With policy 0 the platform data wins, so the device is emptied
                                // before anything is downloaded and nothing is imported from it on
                                // this first run.
                                if (ter.first_connect && ter.policy == 0)    // 如果上传策略是以平台为主，第一次连接终端的时候，首先要清理掉终端上的数据
                                {
                                    //Clear all users and templates in terminal.
                                    HandleFirstConnectTerminal(baseSDK, ter);
                                }

                                #endregion 处理基本信息

                                #region 处理下载"指纹用户"
                                SendMessage(string.Format(BeginDownloadEmployee, ter.ToString()));

                                employeeListInTerminal = baseSDK.GetEmps(syncOption.syncPhoto);

                                SendMessage(string.Format(DownloadEmployee, employeeListInTerminal.Count, ter.ToString()), 0);

                                //delete employee in terminal which has been deleted in software
                                DeleteEmployees(baseSDK, GetDeletedEmployee(ter.id), employeeListInTerminal, ter.id);

                                //get all new employees
                                updateEmployee_Update = new List<Employee>();
                                // New employees found on this terminal are collected, and changed
                                // ones come back through updateEmployee_Update.
                                employeeListFromZone_New.AddRange(GetNewEnrolledEmployees(employeeListInTerminal, zoneEmployeeList, zoneAndTer, out updateEmployee_Update));

                                employeeListFromZone_Update.AddRange(updateEmployee_Update);

                                // Employees are saved after every terminal and the lists cleared,
                                // so each save holds only that terminal's changes.
                                SaveEmployee(employeeListFromZone_New, employeeListFromZone_Update);
                                employeeListFromZone_New.Clear();
                                employeeListFromZone_Update.Clear();

                                #endregion

                                #region 处理下载"生物模板信息"

                                // Newer SDKs download each biometric type separately; category 2
                                // terminals always use the older GetTmps path.
                                if (BelviFen.Global.Core.GlobaVaribles.IsNewSDK && ter.terminal_category != 2)
                                {
                                    int downloadCount = 0;
                                    if (syncOption.syncFingerPrinter && baseSDK.para.fp_available)
                                    {
                                        SendMessage(string.Format(BeginDownloadTemplate, ter.ToString()));
                                        bioTemplateListInTerminal.AddRange(baseSDK.BatchGetBioTemplates(employeeListInTerminal, BiometricTypes.TYPE_FP, ref downloadCount));

                                        SendMessage(string.Format(DownloadTemplate, downloadCount, ter.ToString()));
                                    }

                                    if (syncOption.syncFace && baseSDK.para.face_available)
                                    {
                                        SendMessage(string.Format(BeginDownloadFace, ter.ToString()));
                                        bioTemplateListInTerminal.AddRange(baseSDK.GetBioTemplates(employeeListInTerminal, BiometricTypes.TYPE_FACE, ref downloadCount));

                                        SendMessage(string.Format(DownloadFaces, downloadCount, ter.ToString()));
                                    }

                                    if (syncOption.syncPalm && baseSDK.para.palm_available)
                                    {
                                        SendMessage(string.Format(BeginDownloadPalm, ter.ToString()));
                                        bioTemplateListInTerminal.AddRange(baseSDK.BatchGetBioTemplates(employeeListInTerminal, BiometricTypes.TYPE_PALM, ref downloadCount));

                                        SendMessage(string.Format(DownloadPalms, downloadCount, ter.ToString()));
                                    }

                                    if (syncOption.syncFingerVein && baseSDK.para.fingerVein_available)
                                    {
                                        SendMessage(string.Format(BeginDownloadFingerVein, ter.ToString()));
                                        bioTemplateListInTerminal.AddRange(baseSDK.GetBioTemplates(employeeListInTerminal, BiometricTypes.TYPE_FINGERVEIN, ref downloadCount));

                                        SendMessage(string.Format(DownloadFingerVein, downloadCount, ter.ToString()));
                                    }
                                }
                                else
                                {
                                    List<Template> faceList = null;
                                    // Faces come back separately through faceList only when face
                                    // sync is on and the device supports faces.
                                    List<BioTemplate> bioTemList = baseSDK.GetTmps(employeeListInTerminal, syncOption.syncFace && baseSDK.para.face_available, ref faceList);
                                    bioTemplateListInTerminal.AddRange(bioTemList == null ? new List<BioTemplate>() : bioTemList); 
                                    if (faceList != null && faceList.Count > 0)
                                    {
                                        foreach (Template tp in faceList)
                                        {
                                            // Type 99 is a merged face block from older devices;
                                            // it is split back into one BioTemplate per face.
                                            if (tp.template_type == 99)
                                            {
                                                bioTemplateListInTerminal.AddRange(SplitFaceTemplate(tp));
                                            }
                                        }
                                    }
                                }

                                #endregion

                                #region 处理登记的人员的指纹-人脸
                                //Get all the new enrolled BioTemplates and the ones to update, then save them.
                                updateTemplate_Update = new List<BioTemplate>();
                                bioTemplateListFromZone_New.AddRange(GetNewEnrolledBioTemplate(bioTemplateListInTerminal, zoneTemplateList, out updateTemplate_Update));
                                bioTemplateListFromZone_Update.AddRange(updateTemplate_Update);
                                SaveBioTemplate(bioTemplateListFromZone_New, bioTemplateListFromZone_Update);
                                bioTemplateListFromZone_New.Clear();
                                bioTemplateListFromZone_Update.Clear();

                                #endregion

                                baseSDK.Disconnect();
                            }
                            catch (Exception ex)
                            {
                                SendMessage(ex.Message);
                                LogHelper.Error(ex.Message, ex);
                                // Any exception skips the remaining terminals' downloads, but the
                                // upload phase below still runs for all terminals of the zone.
                                break;
                            }
                        }
                        #region Upload Employee BioTemplateList Workcode Message(SMS)
                        System.Threading.Thread.Sleep(100);
                        UploadBioTemplate(zoneEmployeeList, terminalList_Normal, zoneTemplateList);
                        System.Threading.Thread.Sleep(100);
                        #endregion
                    }
                    else continue;
                }
                catch (Exception ex)
                {
                    SendMessage(ex.Message);
                    LogHelper.Error(ex.Message, ex);
                    // A failure in one zone is reported and the next zone is still processed.
                    continue;
                }
                #endregion New Code
            }
            // This is the only message sent with step int.MaxValue, so listeners can treat it as
            // the end of the run.
            SendMessage(MsgSyncDataFinished, int.MaxValue);//同步数据完成
        }

        /// <summary>
        /// 区域和区域下的考勤机。
        /// ZoneID 区域ID
        /// terminalList 区域下的考勤机。如果为NULL，则自己取。
        /// </summary>
        public Dictionary<int, List<Entities.Terminals.Terminal>> ZoneIds { get; set; }

        public Department DefaultDepartment
        {
            set { defaultDepartment = value; }
        }
        /// <summary>
        /// The cache is read during the sync and grows as new employees are found.
        /// </summary>
        public List<Employee> DBEmployeeList
        {
            set { list_DBEmployees = value; }
        }
        /// <summary>
        /// The cache is read during the sync and grows as new templates are found.
        /// </summary>
        public List<BioTemplate> DBBioTemplateList
        {
            set { list_DBBioTemplates = value; }
        }
        /// <summary>
        /// handle message
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="step"></param>
        void SendMessage(String msg, int step = 0)
        {
            if (onMessage != null)
            {
                onMessage(msg, step);
            }
        }

        [Obsolete("旧接口，现已使用模板一体化")]
        private List<BioTemplate> SplitFaceTemplate(Template face)
        {
            List<BioTemplate> bios = new List<BioTemplate>();
            Byte[] bytes = Convert.FromBase64String(face.template_str);
            // Each face record is 2576 bytes; a block that is not a whole number of records yields
            // no templates. Twelve faces take 30912 bytes.
            if ((Convert.ToInt32(bytes.Length) % 2576) != 0)
            {
                return bios;
            }

            List<FaceInfo> lFaceInfo = TerminalData.getFaceInfoFromBuffer(bytes);

            bios.AddRange(TerminalData.ConvertToBioTemplateFace(lFaceInfo, "7", face.employee));

            return bios;
        }

        [Obsolete("旧接口，现已使用模板一体化")]
        bool FaceInfoToByteArray(List<FaceInfo> listFace, out byte[] bytes)
        {
            bool ret = false;
            // The buffer is sized for every face before any is converted. An empty list returns
            // false with a zero-length array; an exception returns false with a partly filled
            // buffer.
            byte[] destBytes = new byte[listFace.Count * 2576];
            if (listFace.Count <= 0)
            {
                ret = false;
            }
            else
            {
                try
                {
                    UDisk udisk = new UDisk();
                    int nOffset = 0;
                    for (int i = 0; i < listFace.Count; i++)
                    {
                        int facelen = Convert.FromBase64String(listFace[i].Face).Length;
                        int pin = listFace[i].Pin;
                        int FaceID = listFace[i].FaceID;
                        int valid = listFace[i].Valid;
                        int Major_ver = 7;
                        int Minor_ver = 0;
                        int Format = 0;
                        string strEnroll_data = listFace[i].Face;
                        byte[] strface;
                        udisk.SetFaceToDat(out strface,
                                        facelen, pin, FaceID, valid, Major_ver,
                                        Minor_ver, Format, strEnroll_data);

                        Array.Copy(strface, 0, destBytes, nOffset, 2576);
                        nOffset += 2576;
                    }
                    ret = true;
                }
                catch
                {
                    ret = false;
                }
            }
            bytes = destBytes;
            return ret;
        }

        [Obsolete("旧接口，现已使用模板一体化")]
        private List<Template> mergeFaceTemplate(List<BioTemplate> bioTemplateList)
        {
            List<Template> templateList = new List<Template>();
            // Any remainder rejects the whole list, not just the incomplete group.
            if (bioTemplateList.Count % 12 > 0)
            {
                return templateList;
            }

            int group_count = bioTemplateList.Count / 12;
            List<BioTemplate> bios = new List<BioTemplate>();

            for (int i = 0; i < group_count; i++)
            {
                bios.Clear();

                for (int j = 0; j < 12; j++)
                {
                    bios.Add(bioTemplateList[i * 12 + j]);
                }

                List<FaceInfo> faceinfos = TerminalData.Convert2uDiskFace(bios);

                byte[] temp;
                // The success flag is ignored, so a failed conversion still produces a template
                // from whatever the buffer holds.
                FaceInfoToByteArray(faceinfos, out temp);
                Template template = new Template();
                template.template_type = 99;
                template.template_str = Convert.ToBase64String(temp);
                template.template_len = temp.Length;
                template.template_index = 50;
                // Each group of 12 is taken as one employee's faces, so the input must be ordered
                // with every employee's faces consecutive.
                template.employee = bios[0].employee;
                templateList.Add(template);
            }

            return templateList;
        }
    }
}
