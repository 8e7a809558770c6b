/*
 * Copies attendance, personnel and door-access data from a source database into target entities.
 * Source rows are read with plain SQL over an IDBConnection, and target records are saved through
 * DBHelper with an NHibernate session factory. BeginTransfer opens the source connection, loads a
 * few lookups and then runs a fixed sequence of steps. Each step reloads the matching target
 * records, queries one or more source tables, skips rows that already exist under a natural key
 * such as a name or PIN, and saves the rest, mostly in one batch. The steps share static lists and
 * dictionaries, so later steps resolve departments, employees, timetables, devices and access
 * groups that earlier steps filled; the call order therefore matters. Progress, completion and
 * errors are reported through static delegates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelviFen.DAL.Base;
using BelviFen.Entities.Access;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.HR;
using Message = BelviFen.Entities.Terminals.Message;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;

namespace BelviFen.VelsaFen5DB {
    public class TransferData {

        /// <summary>
        /// Static state is shared by every instance, so only one transfer should run at a time. The
        /// Cancel property writes the same static flag.
        /// </summary>
        public static string BLeave = "BLeave";
        #region 字段
        /// <summary>
        /// The source database connection. BeginTransfer replaces it on every call, and every step
        /// queries the source through it with plain SQL, reading result columns by name.
        /// </summary>
        private static IDBConnection conn;

        /// <summary>
        /// Factory for the target database, passed to every DBHelper call. It is set before the
        /// source connection is opened, so it is in place even when that connection fails.
        /// </summary>
        private static NHibernate.ISessionFactory session;

        

        /// <summary>
        /// Holds the result of opening the source connection. Each transfer step checks it again
        /// together with cancel, so a step called on its own does nothing without a live
        /// connection.
        /// </summary>
        private static bool connected = false;

        private static bool cancel = false;

        /// <summary>
        /// Company, default department and default zone each hold the first matching target record,
        /// or null when none matches. They are copied onto new departments, employees, holidays and
        /// terminals as they are. Only terminals check defaultZone for null before using it.
        /// </summary>
        private static Company company;

        private static Department defaultDepartment;

        private static Zone defaultZone;

        private static List<Department> departmentList = new List<Department>();
        /// <summary>
        /// Maps a source deptid to the id of the matching target department. TransferDepartment
        /// fills it and TransferEmployee reads it. Source department 1 is never put in it.
        /// </summary>
        private static Dictionary<int, int> departmentDic = new Dictionary<int, int>();

        /// <summary>
        /// Target employees, reloaded by TransferEmployee and then extended with the ones it saves.
        /// Templates, punches, message links and access privileges all find their employee here by
        /// PIN, so they must run after TransferEmployee.
        /// </summary>
        private static List<Employee> employeeList = new List<Employee>();

        private static List<Template> templateList = new List<Template>();

        /// <summary>
        /// Templates already stored in the target. They are used only to skip source templates that
        /// would duplicate one by employee, type, version and number.
        /// </summary>
        private static List<BioTemplate> bioTemplateList = new List<BioTemplate>();

        /// <summary>
        /// Attendance items loaded by GetAllPaycode before any step runs. TransferLeave checks
        /// leave names against this list and appends the items it saves.
        /// </summary>
        private static List<StatisticItem> statisticItems = new List<StatisticItem>();

        private static List<HolidayDetails> holidayList = new List<HolidayDetails>();

        /// <summary>
        /// Target devices, reloaded by TransferTerminal. Punches find their device here by serial
        /// number, and access privileges find theirs by IP.
        /// </summary>
        private static List<Terminal> terminalList = new List<Terminal>();

        /// <summary>
        /// Existing punches, loaded only for the duplicate check in TransferPunches. Newly queued
        /// punches are not added to it.
        /// </summary>
        private static List<Punches> punchesList = new List<Punches>();

        
        /// <summary>
        /// Filled by BuildWorkStateDic. It maps a source check-type code to a target workstate
        /// number.
        /// </summary>
        private static Dictionary<string, int> workstateDic = new Dictionary<string, int>();
        /// <summary>
        /// Target messages, matched by title, which holds the source smsid. TransferSMS fills it
        /// and TransferMessage2Entity resolves source allotments through it.
        /// </summary>
        private static List<Message> messageList = new List<Message>();

        private static List<Message2Entity> message2EntityList = new List<Message2Entity>();

        /// <summary>
        /// TransferTimetable fills this list. TransferShift then reads it by name and appends the
        /// merged timetables it saves.
        /// </summary>
        private static List<Timetable> timetableList = new List<Timetable>();
        private static List<Shift> shiftList = new List<Shift>();
        /// <summary>
        /// Breaks already stored. They are searched by start and end time, so identical gaps
        /// between merged timetables reuse one break.
        /// </summary>
        private static List<Break> breakList = new List<Break>();

        /// <summary>
        /// Access lists reloaded by each access step. Groups resolve their time zones from
        /// acTimezoneList, and unlock combinations and privileges resolve groups from acGroupList.
        /// The access steps must therefore run in the order time zone, group, combination,
        /// privilege.
        /// </summary>
        private static List<ACTimezone> acTimezoneList = new List<ACTimezone>();
        private static List<ACGroup> acGroupList = new List<ACGroup>();
        private static List<ACUnlockComb> acUnlockCombList = new List<ACUnlockComb>();
        private static List<UserACPrivilege> userAcPrivilegeList = new List<UserACPrivilege>();


        #endregion

        /// <summary>
        /// Name prefixes for the generated unlock combinations and access groups. The number is
        /// appended, so group 3 is named Group3.
        /// </summary>
        public static string UnLockCombName = "Combination";
        public static string ACGroupName = "Group";
        /// <summary>
        /// Cancel is only checked at the start of each transfer step. A step that is already
        /// running finishes its rows first.
        /// </summary>
        public bool Cancel {
            get { return cancel; }
            set {
                cancel = value;
            }
        }

        #region 事件(共享)

        /// <summary>
        /// The callbacks are static fields, so one set of handlers serves every instance and every
        /// run. Each step first reports its source row count through progressBarMaxChanged and then
        /// raises increments as it handles rows.
        /// </summary>
        public delegate void ProgressBarIncrement();
        /// <summary>
        /// 递增进度条
        /// </summary>
        public static ProgressBarIncrement progressBarIncrement;

        public delegate void ProgressBarMaxChanged(int max);
        /// <summary>
        /// 改变进度条Max
        /// </summary>
        public static ProgressBarMaxChanged progressBarMaxChanged;

        public delegate void Finished();
        /// <summary>
        /// 完成
        /// </summary>
        public static Finished onFinished;

        /// <summary>
        /// Receives the exception message when a step throws, or a fixed text when the source
        /// connection cannot be opened. onFinished is not raised in either case.
        /// </summary>
        public delegate void Errored(string msg);
        public static Errored onErrored;

        #endregion



        #region 静态方法
        /// <summary>
        /// 开始传输
        /// </summary>
        public static void BeginTransfer(string connectString,DBType dbType, NHibernate.ISessionFactory sessionFactory) {
            session = sessionFactory;
            conn = BaseConnection.GetConnection(dbType, connectString);
            // OpenConnection reports success as a bool. The result decides whether anything runs,
            // and it is kept in connected for the checks inside each step.
            connected = conn.OpenConnection();

            // When the connection does not open, nothing runs and onErrored is raised.
            if (connected) {
                try {
                    // Lookup data is loaded first. This covers the workstate codes for punches,
                    // the existing attendance items for leave, and the company, default department
                    // and default zone that new records are attached to.
                    BuildWorkStateDic();
                    GetAllPaycode();
                    GetCompany();
                    GetDefaultDepartment();
                    GetDefaultZone();
                    // The step order carries the dependencies: timetables before shifts,
                    // departments before employees, and employees before templates, punches,
                    // messages and privileges. Terminals come before punches, and the access steps
                    // come last. Each step returns at once when cancel is set, so a cancelled run
                    // still reaches onFinished.
                    TransferTimetable();
                    TransferShift();
                    TransferDepartment();
                    TransferEmployee();
                    TransferTemplate();
                    TransferTerminal();
                    TransferPunches();
                    TransferSchedule();
                    TransferTempSchedule();
                    TransferLeave();
                    TransferHoliday();
                    TransferException();
                    TransferSMS();
                    TransferMessage2Entity();

                    TransferAcTimezone();
                    TransferAcGroup();
                    TransferAcUnlockComb();
                    TransferAcPrivilege();
                    onFinished();
                } catch (Exception ex) {
                    // A step that throws stops every later step. Batches saved by earlier steps
                    // are not undone here.
                    LogHelper.Error(ex.Message);
                    onErrored(ex.Message);
                }

            } else {
                onErrored("Connection failed.");
            }

        }

        

        private static void GetCompany() {
            // Loads every company and keeps the first, or null when the table is empty.
            company = DBHelper.GetEntityAll<Company>(session).ToList().FirstOrDefault();
        }

        private static void GetDefaultDepartment() {
            // HQL over the mapped Department entity. The first department whose flag equals 1 is
            // kept, or null if none has it.
            string hql = " from Department d where d.defaultDepartment=1 ";
            defaultDepartment = DBHelper.GetEntities<Department>(session,hql,null).ToList().FirstOrDefault();
        }

        private static void GetDefaultZone() {
            string hql = " from Zone z where z.defaultZone=1 ";
            defaultZone = DBHelper.GetEntities<Zone>(session, hql, null).ToList().FirstOrDefault();
        }

        /// <summary>
        /// This maps the source CHECKTYPE letters to workstate numbers. Case matters, so "I" and
        /// "i" map to different states. Unknown codes fall back to 0 in TransferPunches.
        /// </summary>
        private static void BuildWorkStateDic() {
            // Clearing first lets BeginTransfer be called again. Dictionary.Add would otherwise
            // throw on the repeated keys.
            workstateDic.Clear();

            workstateDic.Add("I", 0);
            workstateDic.Add("O", 1);
            workstateDic.Add("0", 2);
            workstateDic.Add("1", 3);
            workstateDic.Add("i", 4);
            workstateDic.Add("o", 5);
            workstateDic.Add("U", 6);
            workstateDic.Add("u", 7);
        }

        /// <summary>
        /// 获取所有考勤项
        /// </summary>
        private static void GetAllPaycode() {
            statisticItems= DBHelper.GetEntityAll<StatisticItem>(session).ToListExt<StatisticItem>();
        }

        #endregion



        /// <summary>
        /// 传输Department
        /// </summary>
        private static void TransferDepartment() {
            if (connected && !cancel) {
                // departmentDic is rebuilt from scratch on each run, because source ids are mapped
                // to whatever target ids exist at this point.
                departmentDic.Clear();
                departmentList.Clear();
                departmentList = new List<Department>(DBHelper.GetEntityAll<Department>(session));


                string sql = " select d.deptid,d.deptname,d.supdeptid,s.name as shift_name from departments d left join Num_Run s on d.defaultschid=s.num_runid ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                int deptid = 0;
                Department department;
                int parentDept = 0;
                foreach (DataRow dr in dt.Rows) {
                    // int.Parse throws on a blank or non-numeric id. That ends the whole transfer
                    // through the catch in BeginTransfer.
                    deptid = int.Parse(dr["deptid"].ToString());
                    // Source department 1 is the root. Its name is copied onto the company record
                    // instead of creating a department, and it maps to the default department when
                    // employees are placed.
                    if (deptid == 1) {
                        if (company != null) {
                            company.cmp_name = dr["deptname"].ToString();
                            DBHelper.BatchUpdateEntity(session, new List<object> { company });
                        }
                        SetProgressBarIncrement();
                        continue;
                    }
                    // Departments are matched by name only. A match is recorded in departmentDic,
                    // so child rows and employees can still resolve the source id.
                    department = departmentList.Find(d => d.dept_name == dr["deptname"].ToString());
                    if (department!=null) {
                        // Dictionary.Add throws if the source repeats a deptid, which also stops
                        // the transfer.
                        departmentDic.Add(deptid, department.id);
                        continue;
                    }
                    department = new Department();
                    // The code is read from the current maximum on every row. It is presumably
                    // offset by the last argument, and this relies on each earlier department
                    // being saved before the next query.
                    department.dept_code = DBHelper.CreateQuery("select Max(d.dept_code) from Department d ", session, 1);
                    department.dept_name = dr["deptname"].ToString();
                    department.company = company;

                    department.defaultShift = null; 

                    // supdeptid 1 means the root, so the new department becomes top level with
                    // parent code 0. Any other parent is stored as its target id taken from
                    // departmentDic. Example: source parent 5 mapped to target id 12 gives
                    // dept_parentcode 12.
                    parentDept = int.Parse(dr["supdeptid"].ToString());
                    if (parentDept == 1) {//父部门是1时，这level已经是最顶层了
                        department.dept_parentcode = 0;
                    } else {
                        // A parent is found only if its row was processed earlier. Otherwise
                        // dept_parentcode keeps its default value.
                        if (departmentDic.ContainsKey(parentDept)) {
                            department.dept_parentcode = departmentDic[parentDept];
                        }
                    }

                    // Each department is saved on its own rather than batched, because child rows
                    // later in the loop need its target id in departmentDic.
                    if (DBHelper.AddEntity(session, department)) {
                        departmentList.Add(department);
                        // The source id is mapped only after a successful save, so a failed save
                        // leaves the id unmapped and breaks employee lookups for that department.
                        departmentDic.Add(deptid, department.id);
                    }
                    SetProgressBarIncrement();
                }
            }
        }

        /// <summary>
        /// 传输Employee
        /// </summary>
        private static void TransferEmployee() {
            if (connected && !cancel) {
                employeeList.Clear();
                // The reload lets the PIN check below see the target's current employees,
                // including those saved by earlier runs.
                employeeList = new List<Employee>(DBHelper.GetEntityAll<Employee>(session));

                string sql = " select badgenumber as emp_pin,name as emp_name,gender as emp_gender,ssn as emp_ssn,minzu as emp_state," +
                    "pager as emp_phone, title as emp_title,privilege as emp_privilege,birthday as emp_birthday,hiredday as emp_hiredate, " +
                    "cardno as emp_cardNumber,street as emp_address ,photo as emp_photo,defaultdeptid from userinfo";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                int defaultDeptid = 1;
                Employee employee;
                List<object> objList = new List<object>();
                List<Employee> addList = new List<Employee>();
                foreach (DataRow dr in dt.Rows) {

                    // Employees are matched by PIN. Existing ones are skipped and are not updated.
                    if (employeeList.Find(e => e.emp_pin == dr["emp_pin"].ToString()) != null) {
                        continue;
                    }

                    employee = new Employee();
                    employee.emp_Name = new EmployeeName();
                    employee.emp_pin = dr["emp_pin"].ToString();
                    employee.emp_Name.emp_firstname = dr["emp_name"].ToString();
                    // Gender becomes 1 only for a trimmed value of 女 or F. Blank and every other
                    // value give 0.
                    if (string.IsNullOrEmpty(dr["emp_gender"].ToString())) {
                        employee.emp_gender = 0;
                    } else {
                        if (dr["emp_gender"].ToString().Trim() == "女" || dr["emp_gender"].ToString().Trim() == "F") {
                            employee.emp_gender = 1;
                        } else {
                            employee.emp_gender = 0;
                        }
                    }
                    employee.emp_ssn = dr["emp_ssn"].ToString();
                    employee.emp_state = dr["emp_state"].ToString();
                    employee.emp_phone = dr["emp_phone"].ToString();
                    employee.emp_title = dr["emp_title"].ToString();
                    employee.emp_privilege = dr["emp_privilege"].ToString();
                    // Convert.ToDateTime parses with the current culture and throws on text it
                    // cannot read, which stops the transfer.
                    if (string.IsNullOrEmpty(dr["emp_birthday"].ToString())) {
                        employee.emp_birthday = null;
                    } else {
                        employee.emp_birthday = Convert.ToDateTime(dr["emp_birthday"].ToString());
                    }
                    if (string.IsNullOrEmpty(dr["emp_hiredate"].ToString())) {
                        // A missing hire date is stored as 1970-01-01. A missing birthday stays
                        // null.
                        employee.emp_hiredate = new DateTime(1970,1,1);
                    } else {
                        employee.emp_hiredate = Convert.ToDateTime(dr["emp_hiredate"].ToString());
                    }
                    employee.emp_cardNumber = dr["emp_cardNumber"].ToString();
                    employee.emp_address = dr["emp_address"].ToString();
                    // A DBNull photo gives an empty string and is skipped. Any other value is cast
                    // straight to a byte array.
                    if (!string.IsNullOrEmpty(dr["emp_photo"].ToString())) {
                        employee.emp_photo = (byte[])dr["emp_photo"];
                    }
                    // Ids below 1 and ids missing from departmentDic are treated as the root
                    // department.
                    defaultDeptid = int.Parse(dr["defaultdeptid"].ToString());
                    if (defaultDeptid < 1 || !departmentDic.ContainsKey(defaultDeptid)) {
                        defaultDeptid = 1;
                    }
                    // Example: source department 7 mapped to target id 20 gives the department
                    // whose id is 20. Department 0 or an unmapped id gives defaultDepartment.
                    if (defaultDeptid == 1) {
                        employee.department = defaultDepartment;
                    } else {
                        employee.department = departmentList.Find(d => d.id == departmentDic[defaultDeptid]);
                    }

                    // Every new employee gets exactly one zone, the default zone.
                    employee.zoneList = new List<Zone> { defaultZone };

                    addList.Add(employee);
                    objList.Add(employee);
                    SetProgressBarIncrement();
                }
                // All new employees go into one batch. They join employeeList only when the batch
                // succeeds, so a failed batch leaves later steps unable to find them by PIN. The
                // PIN check above likewise never sees rows queued earlier in the same loop.
                if (addList.Count > 0) {
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        employeeList.AddRange(addList);
                    }
                }
            }
        }

        /// <summary>
        /// 传输userTemp,FaceTemp
        /// </summary>
        private static void TransferTemplate() {
            if (connected && !cancel) {

                Employee employee;

                bioTemplateList.Clear();
                // Reloaded from the target. The three source tables below are each checked against
                // this list.
                bioTemplateList = new List<BioTemplate>(DBHelper.GetEntityAll<BioTemplate>(session));

                // Fingerprint rows are joined to userinfo to get the PIN, because the template
                // table refers to users by their internal userid.
                string sql = " select e.badgenumber as emp_pin,fingerid,flag,divisionfp,template3,template4 from template t,userinfo e where t.userid=e.userid ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<object> objList = new List<object>();

                BioTemplate biotmpl;
                foreach (DataRow dr in dt.Rows) {
                    // A template whose PIN has no target employee is dropped but still counts
                    // toward progress.
                    employee = employeeList.Find(e => e.emp_pin == dr["emp_pin"].ToString());
                    if (employee!=null) {
                        //Biotemplate
                        if (!string.IsNullOrEmpty(dr["template3"].ToString())) {
                            // Source template3 is stored as fingerprint version 9.0 and template4
                            // as version 10.0, both keyed by employee and finger number. When a
                            // 9.0 template already exists, continue also skips that row's 10.0
                            // template and its progress increment.
                            if (bioTemplateList.Find(t => t.employee.id == employee.id && t.bio_type == (int)BiometricTypes.Fingerprint && t.version.Equals("9.0") && t.template_no == int.Parse(dr["fingerid"].ToString())) != null) {
                                continue;
                            }
                            biotmpl = new BioTemplate();
                            // flag is stored as the duress marker. A blank flag makes int.Parse
                            // throw here, outside any local catch, and so stops the transfer.
                            biotmpl.is_duress = int.Parse(dr["flag"].ToString());
                            biotmpl.valid_flag = 1;
                            biotmpl.template_no = int.Parse(dr["fingerid"].ToString());
                            biotmpl.bio_type = (int)BiometricTypes.Fingerprint;
                            biotmpl.version = "9.0";
                            biotmpl.data_format = 0;
                            // size is the raw byte length, measured before Base64 encoding.
                            // Example: a 600-byte template gives size 600 and 800 characters of
                            // text.
                            biotmpl.size = ((byte[])dr["template3"]).Length;
                            biotmpl.template_data = Convert.ToBase64String((byte[])dr["template3"]);
                            biotmpl.employee = employee;
                            objList.Add(biotmpl);
                        }
                        if (!string.IsNullOrEmpty(dr["template4"].ToString())) {
                            if (bioTemplateList.Find(t => t.employee.id == employee.id && t.bio_type == (int)BiometricTypes.Fingerprint && t.version.Equals("10.0") && t.template_no == int.Parse(dr["fingerid"].ToString())) != null) {
                                continue;
                            }
                            biotmpl = new BioTemplate();
                            biotmpl.is_duress = int.Parse(dr["flag"].ToString());
                            biotmpl.valid_flag = 1;
                            biotmpl.template_no = int.Parse(dr["fingerid"].ToString());
                            biotmpl.bio_type = (int)BiometricTypes.Fingerprint;
                            biotmpl.version = "10.0";
                            biotmpl.data_format = 0;
                            biotmpl.size = ((byte[])dr["template4"]).Length;
                            biotmpl.template_data = Convert.ToBase64String((byte[])dr["template4"]);
                            biotmpl.employee = employee;
                            objList.Add(biotmpl);
                        }
                    
                    }
                    SetProgressBarIncrement();
                }


                // Face rows are keyed by faceid in template_no_index, with template_no fixed at 0.
                // They also add to the progress count beyond the maximum set for the fingerprint
                // rows.
                sql = " select * from FaceTemp f ";
                // Face rows use the source columns userno, faceid, template and size.
                DataTable dt2 = conn.ExecuteSQL(sql, null);
                foreach (DataRow dr in dt2.Rows) {
                    employee = employeeList.Find(e => e.emp_pin == dr["userno"].ToString());
                    if (employee == null) {
                        continue;
                    }
                    if (bioTemplateList.Find(t => t.employee.id == employee.id && t.bio_type == (int)BiometricTypes.Face && t.version.Equals("7.0") && t.template_no_index == int.Parse(dr["faceid"].ToString())) != null) {
                        continue;
                    }
                    biotmpl = new BioTemplate();
                    biotmpl.bio_type = (int)BiometricTypes.Face;
                    biotmpl.data_format = 0;
                    biotmpl.employee = employee;
                    biotmpl.template_no = 0;
                    biotmpl.valid_flag = 1;
                    biotmpl.template_data =Convert.ToBase64String( (byte[])dr["template"]);
                    // Unlike the fingerprint rows, size is taken from the source column rather
                    // than measured from the byte array.
                    biotmpl.size = int.Parse(dr["size"].ToString());
                    biotmpl.version = "7.0";
                    biotmpl.template_no_index = int.Parse(dr["faceid"].ToString());
                    biotmpl.is_duress = 0;

                    objList.Add(biotmpl);
                    SetProgressBarIncrement();
                }

                sql = " select * from Biotemplate b ";
                // Rows here already carry every target field, so they are copied field by field.
                // The duplicate key adds template_no_index to the fingerprint key.
                DataTable dt3 = conn.ExecuteSQL(sql, null);
                // Errors here are logged per row and do not stop the import. template_data is
                // already text, and its size is the decoded byte length.
                foreach (DataRow dr in dt3.Rows) {
                    try {
                        employee = employeeList.Find(e => e.emp_pin == dr["user_pin"].ToString());
                        if (employee == null) {
                            continue;
                        }
                        if (bioTemplateList.Find(t => t.employee.id == employee.id 
                            && t.bio_type == int.Parse(dr["bio_type"].ToString()) 
                            && t.version.Equals(dr["version"].ToString()) 
                            && t.template_no == int.Parse(dr["template_no"].ToString())
                            && t.template_no_index == int.Parse(dr["template_no_index"].ToString())
                            ) != null) {
                            continue;
                        }
                        biotmpl = new BioTemplate();
                        biotmpl.bio_type =int.Parse( dr["bio_type"].ToString());
                        biotmpl.data_format =int.Parse(dr["data_format"].ToString());
                        biotmpl.employee = employee;
                        biotmpl.template_no = int.Parse(dr["template_no"].ToString());
                        biotmpl.valid_flag = int.Parse(dr["valid_flag"].ToString());
                        biotmpl.template_data = dr["template_data"].ToString();
                        // Example: a template_data value of 8 Base64 characters with no padding
                        // decodes to 6 bytes, so size is 6. Text that is not valid Base64 throws
                        // here and the row is skipped.
                        biotmpl.size =  Convert.FromBase64String(dr["template_data"].ToString()).Length;
                        biotmpl.version = dr["version"].ToString(); ;
                        biotmpl.template_no_index = int.Parse(dr["template_no_index"].ToString());
                        biotmpl.is_duress = int.Parse(dr["is_duress"].ToString());

                        objList.Add(biotmpl);
                        SetProgressBarIncrement();
                    } catch (Exception ex) {
                        LogHelper.Error(ex.Message);
                    }
                }

                // Fingerprint, face and generic templates are all saved in one batch. Nothing is
                // added back into bioTemplateList, so a rerun inside the same transfer relies on
                // the database reload at the top.
                if (objList.Count > 0) {
                    DBHelper.BatchAddEntity(session, objList);
                }

            }

        }

        private static void TransferTimetable() {
            if (connected && !cancel) {
                timetableList.Clear();
                // Reloaded so that names already in the target are skipped. TransferShift later
                // looks timetables up in this list by name.
                timetableList = new List<Timetable>(DBHelper.GetEntityAll<Timetable>(session));

                Timetable item = new Timetable();
                List<object> objList = new List<object>();
                List<Timetable> addList = new List<Timetable>();
                string sql = " select * from SchClass ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                foreach (DataRow dr in dt.Rows) {
                    // Timetables are matched by name only. Existing ones are not updated.
                    if (timetableList.Find(t => t.timetable_info.timetable_name == dr["schName"].ToString()) != null) {
                        continue;
                    }

                    item = new Timetable();
                    item.timetable_info = new TimetableInfo();
                    item.timetable_info.timetable_name = dr["schName"].ToString();
                    // StartTime and EndTime keep whatever date part the source gives.
                    // TransferShift compares these values directly when it builds breaks.
                    item.timetable_info.timetable_start = Convert.ToDateTime(dr["StartTime"].ToString());
                    item.timetable_info.timetable_end = Convert.ToDateTime(dr["EndTime"].ToString());
                    // A blank late tolerance leaves the field at its entity default.
                    if (!string.IsNullOrEmpty(dr["LateMinutes"].ToString())) {
                        item.timetable_latecome = Convert.ToInt32(dr["LateMinutes"].ToString());
                    }
                    // The late and early flags are set only when the source gives a positive
                    // tolerance in minutes.
                    item.timetable_late = item.timetable_latecome > 0;

                    if (!string.IsNullOrEmpty(dr["EarlyMinutes"].ToString())) {
                        item.timetable_earlyout = Convert.ToInt32(dr["EarlyMinutes"].ToString());
                    }

                    item.timetable_early = item.timetable_earlyout > 0;


                    addList.Add(item);
                    objList.Add(item);
                    SetProgressBarIncrement();
                }

                if (objList.Count > 0) {
                    // Saved timetables join timetableList only after a successful batch, so that
                    // TransferShift can find them.
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        timetableList.AddRange(addList);
                    }
                }

            }
        }

        private static void TransferShift() {
            if (connected && !cancel) {
                shiftList.Clear();
                shiftList = new List<Shift>(DBHelper.GetEntityAll<Shift>(session));

                breakList.Clear();
                breakList = new List<Break>(DBHelper.GetEntityAll<Break>(session));

                // Each row is one timetable assignment. sdays is its day offset in the cycle,
                // joined to its shift header and timetable. The loop expects the rows of one shift
                // to arrive together and the rows of one day to be adjacent, because it only
                // compares each row with the previous one.
                string sql = " select d.sdays,d.edays,t.schName as timetable_name,t.schclassid as timetable_id,s.Name as shift_name,s.startdate,s.cyle,s.units from (Num_Run_Deil d "
                    + " left join Num_Run s on d.Num_RunID = s.Num_RunID) "
                    + " left join SchClass t on d.SchClassID = t.schclassid ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<Shift> addList = new List<Shift>();

                // shift, shiftDetail, timetable, addDetails and restsList hold the state of the
                // shift being built. timetable is a working copy for the current day.
                ShiftDetails shiftDetail = new BelviFen.Entities.Attendance.ShiftDetails();
                Shift shift = new BelviFen.Entities.Attendance.Shift { shift_detailsList = new List<ShiftDetails>() };
                List<ShiftDetails> addDetails = new List<ShiftDetails>();
                List<object> objList = new List<object>();
                
                // schpsn holds the previous row's day offset. The value -1 marks that no day has
                // been started for the current shift.
                int schpsn = -1;

                Timetable timetable = new Timetable {timetable_info=new TimetableInfo() };
                List<int> restsList = new List<int>();
                foreach (DataRow dr in dt.Rows) {

                    // A change of shift name means the rows of the previous shift are finished.
                    // That shift is queued only if no shift with the same name exists yet. Its
                    // details and rest days are completed here, and the collected state is reset
                    // for the next shift.
                    if (dr["shift_name"].ToString() != shift.shift_name) {
                        if (!string.IsNullOrEmpty(shift.shift_name)) {
                            // CloseShift runs even when the shift is then skipped as existing, so
                            // the shift's timetables can still be saved.
                            CloseShift(shift, shiftDetail, timetable, addDetails, restsList);
                            if (shiftList.Find(s => s.shift_name == shift.shift_name) == null) {
                                addList.Add(shift);
                                objList.Add(shift);
                            }
                            shift = new Shift();
                            shiftDetail = new ShiftDetails();
                            addDetails = new List<ShiftDetails>();
                            restsList = new List<int>();
                            schpsn = -1;
                        }

                        shift.shift_name = dr["shift_name"].ToString();
                        shift.start_date = Convert.ToDateTime(dr["startdate"].ToString());
                        shift.cycle_available = true;
                        // units selects the cycle unit, 0 for days and 1 for weeks, and cyle gives
                        // the number of units. Any other unit yields no candidate rest days below.
                        shift.cycle_type = Convert.ToInt32(dr["units"].ToString());
                        shift.cycle_parameter = Convert.ToInt32(dr["cyle"].ToString());
                        // Source cycle unit 2 is mapped to a day cycle with a fixed length of 31
                        // days.
                        if (shift.cycle_type == 2) {
                            shift.cycle_type = 0;
                            shift.cycle_parameter = 31;
                        }

                        // Every day of the cycle starts out as a rest day, and days that have a
                        // timetable are removed below. Example: a 2-week cycle gives 14 candidate
                        // rest days, 0 to 13.
                        int daySpan = 0;
                        if (shift.cycle_type == 0) {
                            daySpan = shift.cycle_parameter;
                        } else if (shift.cycle_type == 1) {
                            daySpan= shift.cycle_parameter * 7;
                        }
                        for (int i = 0; i < daySpan; i++) {
                            restsList.Add(i);
                        }
                    }

                    // sdays is this row's day offset inside the cycle.
                    int spanDays = int.Parse(dr["sdays"].ToString());
                    // Rows arrive in query order, and two consecutive rows with the same start day
                    // are merged into one timetable. The gap between the first timetable's end and
                    // the next one's start becomes a break, and the merged timetable takes the
                    // later end and check-out window, with the later source id added to its name.
                    if (schpsn==spanDays) {
                        // Example: day 0 has timetable A ending 12:00, followed by a row with
                        // timetable B, source id 7, starting 13:00. A break named A_7 from 12:00
                        // to 13:00 is found or created, and the working timetable becomes A_7 with
                        // B's end and check-out window.
                        Timetable curTimetable = timetableList.Find(t => t.timetable_info.timetable_name == dr["timetable_name"].ToString());

                        Break abreak = breakList.Find(b=>b.break_start==timetable.timetable_info.timetable_end && b.break_end== curTimetable.timetable_info.timetable_start);
                        if (abreak == null) {
                            abreak = new Break();
                            abreak.break_name = timetable.timetable_info.timetable_name + "_" + dr["timetable_id"].ToString();
                            abreak.break_needcheck = false;
                            abreak.break_start = timetable.timetable_info.timetable_end;

                            // The break window opens an hour before its start and closes an hour
                            // after its end, so a 12:00 to 13:00 break gives 11:00 and 14:00.
                            abreak.break_advance = abreak.break_start.AddHours(-1);
                            abreak.break_end = curTimetable.timetable_info.timetable_start;

                            abreak.break_delay = abreak.break_end.AddHours(1);
                            abreak.break_autodeduct = true;
                            if (abreak.break_end > abreak.break_start) {
                                // Timetable times carry a date part, so a break whose end is not
                                // after its start is taken to cross midnight and the end is moved
                                // one day on. Example: start 23:00 and end 01:00 give (next day
                                // 01:00 - 23:00) = 2 hours, so 120 minutes. Only the Hours and
                                // Minutes parts of the span are used, so any whole days in the
                                // difference are dropped.
                                abreak.break_deductminute = (abreak.break_end - abreak.break_start).Hours * 60 + (abreak.break_end - abreak.break_start).Minutes;
                            } else {
                                abreak.break_deductminute = (abreak.break_end.AddDays(1) - abreak.break_start).Hours * 60 + (abreak.break_end.AddDays(1) - abreak.break_start).Minutes;
                            }
                            // A break is saved at once rather than batched, because later rows
                            // search breakList for it by its times.
                            if (DBHelper.AddEntity(session, abreak)) {
                                breakList.Add(abreak);
                            }
                        }
                        // The name check stops the same break from being attached twice to one
                        // working timetable.
                        if (timetable.break_timetableList.ToList().Find(b => b.break_name == abreak.break_name) == null) {
                            timetable.break_timetableList.Add(abreak);
                        }


                        timetable.timetable_info.timetable_end = curTimetable.timetable_info.timetable_end;
                        timetable.timetable_info.timetable_checkout_begin = curTimetable.timetable_info.timetable_checkout_begin;
                        timetable.timetable_info.timetable_checkout_end = curTimetable.timetable_info.timetable_checkout_end;
                        // Each merge appends another source id. Example: three timetables on one
                        // day whose later ids are 7 and 9 give A_7_9.
                        timetable.timetable_info.timetable_name = timetable.timetable_info.timetable_name + "_" + dr["timetable_id"].ToString();

                    } else if (schpsn >= 0) {

                        // Closing the previous day: the working copy is replaced by a stored
                        // timetable of the same name if one exists. Otherwise it is saved as a new
                        // timetable, which later shifts can then reuse by name.
                        Timetable curTimetable = timetableList.Find(t => t.timetable_info.timetable_name == timetable.timetable_info.timetable_name);
                        if (curTimetable != null) {
                            shiftDetail.timetable = curTimetable;
                        } else {
                            // The timetable is a deep clone of a stored one, so its id is reset to
                            // zero before it is saved as a new entity.
                            timetable.id = 0;
                            if (DBHelper.AddEntity(session, timetable)) {
                                shiftDetail.timetable = timetable;
                                timetableList.Add(timetable);
                            }
                        }

                        // The finished detail is kept even if the save failed, in which case it
                        // has no timetable.
                        addDetails.Add(shiftDetail);
                        shiftDetail = new ShiftDetails();


                        // The new day starts from a copy of this row's timetable. An unknown name
                        // leaves a fresh Timetable.
                        Timetable tmp = timetableList.Find(t => t.timetable_info.timetable_name == dr["timetable_name"].ToString());
                        timetable = new Timetable();
                        if (tmp != null) {
                            // The clone is made so that merging breaks and end times into it never
                            // alters the shared timetable in timetableList.
                            timetable = SerializationHelper.DeepClone(tmp) as Timetable;
                        }
                        timetable.break_timetableList = new List<Break>();

                        if (shift.cycle_type == 1) {
                            // Weekly cycles treat sdays as a weekday index through GetShiftDate.
                            // Other cycles add sdays to the start date, so sdays 3 on a day cycle
                            // gives the start plus 3 days.
                            shiftDetail.shift_date = GetShiftDate(spanDays, shift.start_date, shift.cycle_parameter * 7);
                        } else {
                            shiftDetail.shift_date = shift.start_date.AddDays(spanDays);
                        }

                        // restsList holds day offsets, so List.Remove drops the first matching
                        // value. A day offset that never appears in the list is left unchanged.
                        restsList.Remove(spanDays);//从休息日去掉有排班的日期

                        shiftDetail.shift = shift;
                    } else {

                        // First row of a shift: only the working copy and the detail date are set.
                        // Nothing is queued until the day changes or the shift closes.
                        Timetable curTimetable2 = timetableList.Find(t => t.timetable_info.timetable_name == dr["timetable_name"].ToString());
                        //新建
                        timetable = new Timetable();
                        if (curTimetable2 != null) {
                            timetable = SerializationHelper.DeepClone(curTimetable2) as Timetable;
                        }
                        timetable.break_timetableList = new List<Break>();

                        if (shift.cycle_type == 1) {
                            shiftDetail.shift_date = GetShiftDate(spanDays, shift.start_date, shift.cycle_parameter * 7);
                        } else {
                            shiftDetail.shift_date = shift.start_date.AddDays(spanDays);
                        }

                        restsList.Remove(spanDays);//从休息日去掉有排班的日期

                        shiftDetail.shift = shift;

                    }

                    // Recording the day lets the next row detect a merge, a new day or, after a
                    // reset, the start of a new shift.
                    schpsn = spanDays;

                    SetProgressBarIncrement();
                }

               
                CloseShift(shift, shiftDetail, timetable, addDetails, restsList);
                // The last shift is never closed inside the loop and is queued here. An empty name
                // means the source had no rows.
                if (addList.Find(s => s.shift_name == shift.shift_name) == null && !string.IsNullOrEmpty(shift.shift_name)) {
                    if (shiftList.Find(s=>s.shift_name==shift.shift_name)==null) {
                        addList.Add(shift);
                        objList.Add(shift);
                    }
                }
                if (addList.Count>0) {
                    // Shifts are saved in one batch together with their detail lists, which
                    // CloseShift has already filled and sorted.
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        shiftList.AddRange(addList);
                    }
                }
            }
        }

        /// <summary>
        /// This treats spanDays as a weekday index and offsets from the start date's weekday.
        /// A day index before the start weekday falls at the end of the cycle. Example: a Wednesday
        /// start (3), a one-week cycle and spanDays 1 give the start date plus 5 days.
        /// </summary>
        private static DateTime GetShiftDate(int spanDays, DateTime shift_startDate, int cycleDays) {
            int offset = spanDays - Convert.ToInt32(shift_startDate.DayOfWeek);
            // Example: a Monday start (1), a two-week cycle and spanDays 0 give offset -1, plus
            // 14, so the start plus 13 days.
            return shift_startDate.AddDays(offset < 0 ? offset + cycleDays : offset);
        }

        /// <summary>
        /// Returns the stored timetable with the working copy's name, saving the copy as a new
        /// timetable when none exists. A copy without a name is not saved and gives null, as does a
        /// failed save.
        /// </summary>
        private static Timetable GetDetailTimetable(Timetable timetable) {
            if (timetable == null) {
                return null;
            }
            Timetable found = timetableList.Find(t => t.timetable_info.timetable_name == timetable.timetable_info.timetable_name);
            if (found == null && !string.IsNullOrEmpty(timetable.timetable_info.timetable_name)) {
                timetable.id = 0;
                if (DBHelper.AddEntity(session, timetable)) {
                    timetableList.Add(timetable);
                    found = timetable;
                }
            }
            return found;
        }

        /// <summary>
        /// Completes a shift. The pending day detail is added unless a detail already has its date.
        /// Then one detail without a timetable is inserted for each remaining rest day, and the
        /// list is sorted by date into shift_detailsList. Example: a 3-day cycle scheduled only on
        /// day 1 leaves rest days 0 and 2, giving details for day 0 (rest), day 1 and day 2 (rest).
        /// </summary>
        private static void CloseShift(Shift shift, ShiftDetails shiftDetail, Timetable timetable, List<ShiftDetails> addDetails, List<int> restsList) {
            if (addDetails.Find(d => d.shift_date == shiftDetail.shift_date) == null) {
                shiftDetail.timetable = GetDetailTimetable(timetable);
                addDetails.Add(shiftDetail);
            }
            foreach (int item in restsList) {
                ShiftDetails rest = new ShiftDetails { shift = shift, timetable = null };
                rest.shift_date = shift.cycle_type == 1 ? GetShiftDate(item, shift.start_date, shift.cycle_parameter * 7) : shift.start_date.AddDays(item);
                // Inserting before the first later date keeps addDetails in date order as it
                // grows. The final OrderBy settles the order in any case.
                int index = addDetails.FindIndex(d => d.shift_date.Date > rest.shift_date.Date);
                if (index >= 0) {
                    addDetails.Insert(index, rest);
                } else {
                    addDetails.Add(rest);
                }
            }
            shift.shift_detailsList = addDetails.OrderBy(d => d.shift_date).ToList();
        }


        /// <summary>
        /// 工作排班
        /// </summary>
        private static void TransferSchedule() {
        }

        /// <summary>
        /// 时段排班
        /// </summary>
        private static void TransferTempSchedule() {
        }
        private static void TransferHoliday() {
            if (connected && !cancel) {
                holidayList.Clear();
                // Reloaded so that holidays already in the target are skipped by name.
                holidayList = new List<HolidayDetails>(DBHelper.GetEntityAll<HolidayDetails>(session));

                string sql = " select holidayname,starttime,duration from holidays ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<object> objList = new List<object>();
                HolidayDetails item;
                int horCode = DBHelper.CreateQuery(" select Max(h.hor_code) from HolidayDetails h ", session, 1);
                foreach (DataRow dr in dt.Rows) {
                    if (holidayList.Find(h=>h.hor_name==dr["holidayname"].ToString())!=null) {
                        continue;
                    }

                    item = new HolidayDetails();
                    item.hor_name = dr["holidayname"].ToString();
                    // duration is the holiday length in days and starttime is its first date.
                    // int.Parse throws on a blank duration.
                    item.hor_days = int.Parse(dr["duration"].ToString());
                    item.hor_date = Convert.ToDateTime(dr["starttime"].ToString());
                    item.company = company;
                    item.hor_cycleType = 0;
                    // The code starts from the current maximum, and each new holiday in this run
                    // takes the next number.
                    item.hor_code = horCode++;

                    objList.Add(item);

                    SetProgressBarIncrement();
                }

                if (objList.Count > 0) {
                    DBHelper.BatchAddEntity(session, objList);
                }
            }
        }
       
        private static void TransferLeave_() {

        }
        private static void TransferLeave() {
            if (connected && !cancel) {
                string sql = " select * from leaveclass ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<StatisticItem> addList = new List<StatisticItem>();
                List<object> objList = new List<object>();
                // New leave item codes start at 51 or above, and each item then takes the next
                // number. Example: a current maximum of 12 gives codes 51, 52 and so on.
                int itemCode = DBHelper.CreateQuery(" select Max(p.item_code) from StatisticItem p ", session, 1);
                if (itemCode <= 50) {
                    itemCode = 51;
                }

                StatisticItem item;
                foreach (DataRow dr in dt.Rows) {
                    // Leave types are compared by name without regard to case, against the items
                    // loaded before the transfer plus those added in this step.
                    if (statisticItems.Find(p => p.item_desc.ToLowerInvariant() == dr["leavename"].ToString().ToLowerInvariant()) != null) {
                        continue;
                    }

                    // Each new leave type becomes an item of type 1 and mode 1 with a yearly limit
                    // of 365, taking its report symbol from reportsymbol.
                    item = new StatisticItem();
                    item.item_desc = dr["leavename"].ToString();
                    item.isDeleted = false;
                    item.item_type = 1;
                    item.sign = dr["reportsymbol"].ToString();
                    item.item_code = itemCode;
                    itemCode++;
                    item.item_Mode = 1;
                    item.yearlyLimit = 365m;

                    addList.Add(item);
                    objList.Add(item);
                    SetProgressBarIncrement();
                }

                if (addList.Count > 0) {
                    // The new items join statisticItems only after a successful batch. Until then
                    // the name check inside the loop sees only the items loaded before this step.
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        statisticItems.AddRange(addList);
                    }
                }
            }
        }
        /// <summary>
        /// 异常规则
        /// </summary>
        private static void TransferException() {
        }

        /// <summary>
        /// Each non-access device (category below 10) gets ten unlock combinations. Only the first
        /// is given a group, the first access group, so it must run after CreateACGroup.
        /// </summary>
        private static void CreateACUnlockComb(Terminal ter) {
            if (ter.terminal_category < 10) {

                List<ACUnlockComb> acUnlockCombs = new List<ACUnlockComb>();

                ACUnlockComb unlockComb;
                // Combinations are numbered 1 to 10 and named from UnLockCombName, so the fifth is
                // Combination5.
                for (int i = 1; i <= 10; i++) {
                    unlockComb = new ACUnlockComb();
                    unlockComb.unlockComb_id = i;
                    unlockComb.unlockComb_name = UnLockCombName + i;
                    unlockComb.terminal = ter;
                    if (i==1) {//默认第一个开门组合是有效的，其他需要用户自己设置,否则没有任何效果
                        if (ter.acGroupList != null) {
                            if (ter.acGroupList.Count>0) {
                                unlockComb.unlockComb_group1 = ter.acGroupList[0];
                            }
                        }
                    }
                    acUnlockCombs.Add(unlockComb);
                }

                ter.acUnlockCombList = acUnlockCombs;
            }
        }

        /// <summary>
        /// Each device with category below 10 gets five empty access groups, numbered 1 to 5.
        /// </summary>
        private static void CreateACGroup(Terminal ter) {
            if (ter.terminal_category < 10) {
                List<ACGroup> acGroups = new List<ACGroup>();

                ACGroup group;
                // Groups get ids 1 to 5. TransferAcGroup later matches these ids against source
                // groupid values.
                for (int i = 1; i <= 5; i++) {
                    group = new ACGroup();
                    group.acgroup_id = i;
                    group.acgroup_name = ACGroupName + i;
                    group.terminal = ter;
                    acGroups.Add(group);
                }

                ter.acGroupList = acGroups;
            }
        }

        private static void TransferTerminal() {
            if (connected && !cancel) {
                terminalList.Clear();
                // Reloaded so that devices already in the target are skipped.
                terminalList = new List<Terminal>(DBHelper.GetEntityAll<Terminal>(session));

                string sql = " select * from machines ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<Terminal> addList = new List<Terminal>();
                Terminal terminal;
                List<object> objList = new List<object>();
                foreach (DataRow dr in dt.Rows) {
                    // ConnectType 0 is skipped. ConnectType 2 is serial, where the machine number
                    // alone identifies a device. Other types are matched by IP or serial number.
                    if (int.Parse(dr["ConnectType"].ToString())==0) {
                        continue;
                    }
                    if (int.Parse(dr["ConnectType"].ToString())==2) {
                        //串口通讯只需要判断机器编号
                        if (terminalList.Find(t => t.terminal_no.ToString() == dr["MachineNumber"].ToString() && t.connection_model==(int)ST_ConnectMode.USB) != null) {
                            continue;
                        }
                    } else {
                        if (terminalList.Find(t => t.terminal_tcpip == dr["ip"].ToString()|| t.terminal_sns== dr["sn"].ToString()) != null) {
                            continue;
                        }
                    }
                    terminal = new Terminal();
                    if (defaultZone != null) {
                        terminal.zoneList = new List<Zone>() { defaultZone};
                    }
                    terminal.terminal_name = dr["MachineAlias"].ToString();
                    terminal.terminal_no = int.Parse(dr["MachineNumber"].ToString());
                    // Every imported device gets the Linux category, whatever the source says.
                    terminal.terminal_category = (int)TerminalCategory.Linux;
                    // The source connection type is one higher than the communication type enum,
                    // so 1 maps to 0.
                    terminal.connection_model = int.Parse(dr["ConnectType"].ToString()) - 1;
                    // Only TCP devices keep their IP address. Others get none, which matters
                    // because privileges find devices by IP.
                    if (terminal.connection_model == (int)ST_ConnectMode.TCP) {
                        terminal.terminal_tcpip = dr["ip"].ToString();
                    }
                    if (!string.IsNullOrEmpty(dr["sn"].ToString())) {
                        terminal.terminal_sns = dr["sn"].ToString();
                    }
                    // Port, CommPassword and Enabled are required. int.Parse and bool.Parse throw
                    // on blank values, and Enabled must read True or False.
                    terminal.terminal_port = int.Parse(dr["Port"].ToString());
                    terminal.terminal_connectpwd = dr["CommPassword"].ToString();
                    terminal.terminal_status = bool.Parse(dr["Enabled"].ToString()) ? 1 : 0;
                    // Groups are created before combinations because the first combination points
                    // to the first group.
                    CreateACGroup(terminal);
                    CreateACUnlockComb(terminal);
                    objList.Add(terminal);
                    addList.Add(terminal);
                    SetProgressBarIncrement();
                }
                if (objList.Count>0) {
                    // Devices are saved in one batch, each carrying its generated group and
                    // combination lists. They join terminalList only if the batch succeeds.
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        terminalList.AddRange(addList);
                    }
                }
            }
        }

        private static void TransferPunches() {
            if (connected && !cancel) {
                punchesList.Clear();
                punchesList = new List<Punches>(DBHelper.GetEntityAll<Punches>(session));

                // The left join supplies the PIN. A punch whose user is missing gets an empty
                // badgenumber and is skipped below.
                string sql = " select p.*,u.badgenumber from checkinout p left join userinfo u on p.userid=u.userid ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                Punches punch;
                List<object> objList = new List<object>();

                Employee employee;
                foreach (DataRow dr in dt.Rows) {
                    employee = employeeList.Find(e => e.emp_pin == dr["badgenumber"].ToString());
                    if (employee == null) {
                        continue;
                    }
                    // Duplicates are detected by comparing time strings, so this works only when
                    // both sides format the time the same way.
                    if (punchesList.Find(p => p.employee.id == employee.id && p.punch_time.ToString() == dr["checktime"].ToString()) != null) {
                        continue;
                    }
                    punch = new Punches();
                    punch.employee = employee;
                    punch.punch_time = Convert.ToDateTime(dr["checktime"].ToString());
                    punch.punch_type = "0";
                    // workcode must be numeric. int.Parse throws on a blank value and stops the
                    // transfer.
                    punch.workcode = int.Parse(dr["workcode"].ToString());
                    punch.verifycode =dr["verifycode"].ToString();
                    // Example: CHECKTYPE i gives workstate 4, and an unlisted code gives 0.
                    if (workstateDic.ContainsKey(dr["CHECKTYPE"].ToString())) {
                        punch.workstate = workstateDic[dr["CHECKTYPE"].ToString()];
                    } else {
                        punch.workstate = 0;
                    }
                    // The punch's device is found by serial number only, and stays null when no
                    // device matches.
                    punch.terminal = terminalList.Find(t => t.terminal_sns == dr["sn"].ToString());

                    objList.Add(punch);
                   
                    SetProgressBarIncrement();
                }
                if (objList.Count>0) {
                    DBHelper.BatchAddEntity(session, objList);
                }


            }
        }


        private static void TransferSMS() {
            if (connected && !cancel) {
                messageList.Clear();
                messageList = new List<Message>(DBHelper.GetEntityAll<Message>(session));

                string sql = " select * from tbsmsinfo ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<object> objList = new List<object>();
                List<Message> addList = new List<Message>();

                int smstype = 0;
                Message message;
                int messageCode = DBHelper.CreateQuery("select Max(m.code) from Message m", session, 1);
                foreach (DataRow dr in dt.Rows) {

                    // smstype is parsed before the duplicate check, so a blank type throws even
                    // for a message that would be skipped.
                    smstype = int.Parse(dr["smstype"].ToString());
                    
                    if (messageList.Find(m => m.title == dr["smsid"].ToString()) != null) {
                        continue;
                    }

                    // Message type 255 is skipped. Type 253 becomes message type 0, and every
                    // other type becomes 1.
                    if (smstype == 0xff) {
                        continue;
                    }

                    message = new Message();
                    message.message_type = smstype == 253 ? 0 : 1; ;
                    // middle_message_id comes from ZenlaLorCommon.Getlong over the whole long
                    // range.
                    message.middle_message_id = ZenlaLorCommon.Getlong(long.MinValue, long.MaxValue);
                    message.start_time = Convert.ToDateTime(dr["smsstarttm"]);
                    // The end is the start plus smstmleng minutes. Example: a start of 08:00 with
                    // 90 gives 09:30.
                    message.end_time = message.start_time.AddMinutes(Convert.ToInt32(dr["smstmleng"]));
                    message.content = dr["smscontent"].ToString();
                    message.title = dr["smsid"].ToString();
                    // The code starts from the current maximum, and each new message in this run
                    // takes the next number.
                    message.code = messageCode++;
                    addList.Add(message);
                    objList.Add(message);

                    SetProgressBarIncrement();
                }

                if (objList.Count>0) {
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        messageList.AddRange(addList);
                        // The broadcast links are written only when the message batch succeeds,
                        // and they point to messages from that saved batch.
                        List<object> m2eList = new List<object>();
                        foreach (Message msg in addList) {
                            // Type-0 messages are linked to a null employee, which marks them as
                            // going to everyone.
                            if (msg.message_type == 0) {
                                Message2Entity m2e = new Message2Entity { employee = null, message = msg, readed = 0 };
                                m2eList.Add(m2e);
                            }
                        }
                        if (m2eList.Count>0) {
                            DBHelper.BatchAddEntity(session, m2eList);
                        }
                        
                    }
                }
            }
        }
        private static void TransferMessage2Entity() {
            if (connected && !cancel) {
                message2EntityList.Clear();
                // Reloaded so that it includes the broadcast links that TransferSMS saved just
                // before.
                message2EntityList = new List<Message2Entity>(DBHelper.GetEntityAll<Message2Entity>(session));

                // Each allotment row gives the PIN and smsid of one addressed user. The left joins
                // give empty text for missing users or messages, which then match nothing and are
                // skipped.
                string sql = " select e.badgenumber,m.smsid from (tbsmsallot t left join userinfo e on e.userid=t.userref) " +
                    " left join tbsmsinfo m on m.reference = t.smsref ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<object> objList = new List<object>();
                foreach (DataRow dr in dt.Rows) {
                    Message message = messageList.Find(m => m.title == dr["smsid"].ToString());
                    Employee employee = employeeList.Find(e => e.emp_pin == dr["badgenumber"].ToString());
                    if (message == null || employee == null) {
                        continue;
                    }
                    // A link to a null employee already covers every employee, so no personal link
                    // is added for that message.
                    if (message2EntityList.Find(m => (m.employee == null || m.employee.id == employee.id) && m.message.id == message.id) != null) {
                        continue;
                    }
                    Message2Entity m2e = new Message2Entity { employee = employee, message = message, readed = 0 };

                    objList.Add(m2e);

                    SetProgressBarIncrement();
                }
                if (objList.Count > 0) {
                    DBHelper.BatchAddEntity(session, objList);
                }
            }
        }


        private static void TransferAcTimezone() {
            if (connected && !cancel) {
                acTimezoneList.Clear();
                acTimezoneList = new List<ACTimezone>(DBHelper.GetEntityAll<ACTimezone>(session));

                string sql = " select * from actimezones ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<ACTimezone> addList = new List<ACTimezone>();
                List<object> objList = new List<object>();
                ACTimezone item;
                foreach (DataRow dr in dt.Rows) {
                    // Time zones are matched by their numeric id, not by name. An existing id is
                    // skipped without being updated.
                    if (acTimezoneList.Find(ac=>ac.timezone_id==int.Parse(dr["timezoneid"].ToString()))!=null) {
                        continue;
                    }
                    item = new ACTimezone();
                    item.timezone_id = int.Parse(dr["timezoneid"].ToString());
                    item.timezone_name = dr["name"].ToString();
                    // Every day needs a start and an end. Convert.ToDateTime on a DBNull cell
                    // throws and stops the transfer.
                    item.timezone_SunStart = Convert.ToDateTime(dr["sunstart"]);
                    item.timezone_SunEnd = Convert.ToDateTime(dr["sunend"]);
                    item.timezone_MonStart = Convert.ToDateTime(dr["monstart"]);
                    item.timezone_MonEnd = Convert.ToDateTime(dr["monend"]);
                    item.timezone_TuesStart = Convert.ToDateTime(dr["tuesstart"]);
                    item.timezone_TuesEnd = Convert.ToDateTime(dr["tuesend"]);
                    item.timezone_WedStart = Convert.ToDateTime(dr["wedstart"]);
                    item.timezone_WedEnd = Convert.ToDateTime(dr["wedend"]);
                    item.timezone_ThursStart = Convert.ToDateTime(dr["thursstart"]);
                    item.timezone_ThursEnd = Convert.ToDateTime(dr["thursend"]);
                    item.timezone_FriStart = Convert.ToDateTime(dr["fristart"]);
                    item.timezone_FriEnd = Convert.ToDateTime(dr["friend"]);
                    item.timezone_SatStart = Convert.ToDateTime(dr["satstart"]);
                    item.timezone_SatEnd = Convert.ToDateTime(dr["satend"]);

                    addList.Add(item);
                    objList.Add(item);

                    SetProgressBarIncrement();
                }


                if (objList.Count>0) {
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        // New time zones join acTimezoneList so that groups and privileges can
                        // reference them.
                        acTimezoneList.AddRange(addList);
                    }
                }

            }
        }

        private static void TransferAcGroup() {
            if (connected && !cancel) {
                acGroupList.Clear();
                acGroupList = new List<ACGroup>(DBHelper.GetEntityAll<ACGroup>(session));

                string sql = " select * from acgroup ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                List<ACGroup> addList = new List<ACGroup>();
                List<ACGroup> updateList = new List<ACGroup>();
                List<object> objList = new List<object>();

                List<Terminal> terminals = new List<Terminal>();
                if (dt.Rows.Count>0) {
                    // Terminals are fetched together with their groups in one query. distinct
                    // removes the repeated terminal rows that the fetch join produces.
                    string hql = " select distinct a from Terminal as a left join fetch a.acGroupList b ";
                    terminals = new List<Terminal>(DBHelper.GetEntities<Terminal>(session, hql, null));
                }
                if (terminals.Count>0) {
                    // Each source group is applied to every terminal. The existing group with the
                    // same number is updated, and otherwise a new one is created. Example: 3
                    // groups and 4 terminals give 12 records.
                    foreach (DataRow dr in dt.Rows) {
                        foreach (Terminal terminal in terminals) {
                            List<ACGroup> subList = terminal.acGroupList.ToList();
                            // A group already on this terminal with the same groupid is reused and
                            // updated in place. As a result, stored groups numbered 1 to 5 take
                            // the source group of the same number.
                            ACGroup item = subList.Find(ac => ac.acgroup_id == int.Parse(dr["groupid"].ToString()));
                            if (item == null) {
                                item = new ACGroup();
                                item.terminal = terminal;
                            }

                            item.acgroup_id = int.Parse(dr["groupid"].ToString());
                            item.acgroup_name = dr["name"].ToString();
                            bool b = false;
                            // A DataRow cell is never null (missing values are DBNull), so an
                            // unparsable value leaves the flag false.
                            if (dr["holidayvaild"] != null) {
                                // bool.TryParse accepts only true or false, in any letter case, so
                                // a stored 1 leaves the flag false.
                                bool.TryParse(dr["holidayvaild"].ToString(), out b);
                            }
                            item.acgroup_holidayValid = b;
                            if (!string.IsNullOrEmpty(dr["verifystyle"].ToString())) {
                                item.acgroup_verifystytle = Convert.ToInt32(dr["verifystyle"]);

                            }
                            // A time zone id with no match in acTimezoneList gives null.
                            item.acgroup_timezone1 = string.IsNullOrEmpty(dr["TimeZone1"].ToString()) ? null : acTimezoneList.Find(ac => ac.timezone_id == Convert.ToInt32(dr["TimeZone1"]));
                            item.acgroup_timezone2 = string.IsNullOrEmpty(dr["TimeZone2"].ToString()) ? null : acTimezoneList.Find(ac => ac.timezone_id == Convert.ToInt32(dr["TimeZone2"]));
                            item.acgroup_timezone3 = string.IsNullOrEmpty(dr["TimeZone3"].ToString()) ? null : acTimezoneList.Find(ac => ac.timezone_id == Convert.ToInt32(dr["TimeZone3"]));

                            // An id of 0 marks an entity that has never been saved, and it decides
                            // between insert and update.
                            if (item.id == 0) {
                                addList.Add(item);
                                objList.Add(item);
                            } else {
                                updateList.Add(item);
                            }
                        }

                        // Progress advances once per source group, not once per terminal.
                        SetProgressBarIncrement();
                    }
                }


                if (objList.Count>0) {
                    if (DBHelper.BatchAddEntity(session, objList)) {
                        acGroupList.AddRange(addList);
                    }
                }

                if (updateList.Count>0) {
                    objList.Clear();
                    updateList.ForEach(a => objList.Add(a));
                    if (DBHelper.BatchUpdateEntity(session, objList)) {
                        // Updated groups are added to acGroupList even though they may already be
                        // in it, so acGroupList can hold duplicates for later lookups.
                        acGroupList.AddRange(updateList);
                    }
                }

            }
        }

        private static void TransferAcUnlockComb() {
            if (connected && !cancel) {
                acUnlockCombList.Clear();
                acUnlockCombList = new List<ACUnlockComb>(DBHelper.GetEntityAll<ACUnlockComb>(session));

                string sql = " select * from acunlockcomb ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                
                List<object> addObjList =new List<object>();
                List<object> updateObjList=new List<object>();
                List<Terminal> terminals = new List<Terminal>();
                if (dt.Rows.Count > 0) {
                    // Terminals are fetched with their unlock combinations in one query. distinct
                    // removes the repeated terminal rows.
                    string hql = " select distinct a from Terminal as a left join fetch a.acUnlockCombList b ";
                    terminals = new List<Terminal>(DBHelper.GetEntities<Terminal>(session, hql, null));
                }
                if (terminals.Count > 0) {
                    foreach (DataRow dr in dt.Rows) {
                        foreach (Terminal ter in terminals) {
                            List<ACUnlockComb> subList = ter.acUnlockCombList.ToList();
                            // As with groups, an existing combination on this terminal with the
                            // same UnlockCombID is updated, and otherwise a new one is created for
                            // the terminal.
                            ACUnlockComb item = subList.Find(ac => ac.unlockComb_id == int.Parse(dr["UnlockCombID"].ToString()));
                            if (item == null) {
                                item = new ACUnlockComb();
                                item.terminal = ter;
                            }

                            item.unlockComb_id = int.Parse(dr["UnlockCombID"].ToString());
                            item.unlockComb_name = dr["name"].ToString();

                            if (!string.IsNullOrEmpty(dr["Group01"].ToString())) {
                                // A group is looked up on the same terminal. If there is no match
                                // the slot becomes null, and a blank cell leaves it unchanged.
                                item.unlockComb_group1 = acGroupList.Find(ac => ac.acgroup_id == Convert.ToInt32(dr["Group01"]) && ac.terminal.id == ter.id);
                            }
                            if (!string.IsNullOrEmpty(dr["Group02"].ToString())) {
                                item.unlockComb_group2 = acGroupList.Find(ac => ac.acgroup_id == Convert.ToInt32(dr["Group02"]) && ac.terminal.id == ter.id);
                            }
                            if (!string.IsNullOrEmpty(dr["Group03"].ToString())) {
                                item.unlockComb_group3 = acGroupList.Find(ac => ac.acgroup_id == Convert.ToInt32(dr["Group03"]) && ac.terminal.id == ter.id);
                            }
                            if (!string.IsNullOrEmpty(dr["Group04"].ToString())) {
                                item.unlockComb_group4 = acGroupList.Find(ac => ac.acgroup_id == Convert.ToInt32(dr["Group04"]) && ac.terminal.id == ter.id);
                            }
                            if (!string.IsNullOrEmpty(dr["Group05"].ToString())) {
                                item.unlockComb_group5 = acGroupList.Find(ac => ac.acgroup_id == Convert.ToInt32(dr["Group05"]) && ac.terminal.id == ter.id);
                            }

                            if (item.id==0) {
                                addObjList.Add(item);
                            } else {
                                updateObjList.Add(item);
                            }
                        }

                        SetProgressBarIncrement();
                    }
                }

                // New and changed combinations are saved in two separate batches.
                if (addObjList.Count>0) {
                    DBHelper.BatchAddEntity(session, addObjList);
                }
                if (updateObjList.Count > 0) {
                    DBHelper.BatchUpdateEntity(session, updateObjList);
                }

            }
        }

        private static void TransferAcPrivilege() {
            if (connected && !cancel) {
                userAcPrivilegeList.Clear();
                userAcPrivilegeList = new List<UserACPrivilege>(DBHelper.GetEntityAll<UserACPrivilege>(session));

                // Joining machines by deviceid supplies the device IP, and joining userinfo
                // supplies the PIN.
                string sql = " select uac.*,t.ip,e.badgenumber from (useracprivilege uac left join machines t on uac.deviceid=t.id) left join userinfo e on uac.userid=e.userid ";
                DataTable dt = conn.ExecuteSQL(sql, null);
                SetProgressBarMax(dt.Rows.Count);

                Employee employee;
                Terminal terminal;

                List<object> objList = new List<object>();
                UserACPrivilege item;

                foreach (DataRow dr in dt.Rows) {
                    employee = employeeList.Find(e => e.emp_pin == dr["badgenumber"].ToString());
                    // Devices are matched by IP only, so serial devices with no IP address cannot
                    // receive privileges.
                    terminal = terminalList.Find(t => t.terminal_tcpip == dr["ip"].ToString());
                    if (employee == null || terminal == null) {
                        continue;
                    }
                    // Only one privilege record is kept for each employee and terminal pair. An
                    // existing one is not updated.
                    if (userAcPrivilegeList.Find(ac => ac.employee.id == employee.id && ac.terminal.id == terminal.id) != null) {
                        continue;
                    }
                    item = new UserACPrivilege();

                    if (!string.IsNullOrEmpty(dr["IsUseGroup"].ToString())) {
                        // Convert.ToBoolean works on the raw cell, so a numeric column gives true
                        // for any non-zero value.
                        item.isUserGroup = Convert.ToBoolean(dr["IsUseGroup"]);
                    }
                    if (!string.IsNullOrEmpty(dr["ACGroupID"].ToString())) {
                        // The group must belong to the same terminal. No match leaves acGroup
                        // null.
                        item.acGroup = acGroupList.Find(ac => ac.acgroup_id == Convert.ToInt32(dr["ACGroupID"]) && ac.terminal.id == terminal.id);
                    }
                    if (!string.IsNullOrEmpty(dr["verifystyle"].ToString())) {
                        item.verifystytle = Convert.ToInt32(dr["verifystyle"]);
                    }
                    if (!string.IsNullOrEmpty(dr["TimeZone1"].ToString())) {
                        // Each of the three time zone slots is filled only from a non-blank cell.
                        // An unknown id gives null.
                        item.acTimezone1 = acTimezoneList.Find(ac => ac.timezone_id == Convert.ToInt32(dr["TimeZone1"]));
                    }
                    if (!string.IsNullOrEmpty(dr["TimeZone2"].ToString())) {
                        item.acTimezone2 = acTimezoneList.Find(ac => ac.timezone_id == Convert.ToInt32(dr["TimeZone2"]));
                    }
                    if (!string.IsNullOrEmpty(dr["TimeZone3"].ToString())) {
                        item.acTimezone3 = acTimezoneList.Find(ac => ac.timezone_id == Convert.ToInt32(dr["TimeZone3"]));
                    }
                    item.terminal = terminal;
                    item.employee = employee;

                    objList.Add(item);

                    SetProgressBarIncrement();
                }

                if (objList.Count>0) {
                    // All privileges found in this step are saved in one batch.
                    DBHelper.BatchAddEntity(session, objList);
                }

            }
        }


        #region 静态辅助方法
        /// <summary>
        /// The progress delegates are called without a null check, so they must be assigned before
        /// the transfer starts.
        /// </summary>
        private static void SetProgressBarMax(int max) {
            progressBarMaxChanged(max);
        }

        private static void SetProgressBarIncrement() {
            progressBarIncrement();
        }
        #endregion
    }
}
