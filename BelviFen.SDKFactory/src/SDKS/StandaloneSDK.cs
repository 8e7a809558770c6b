using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Log;
using TerminalDevice;

namespace BelviFen.SDKFactory.SDKS
{
    /// <summary>
    /// Driver of the standalone (category 1) terminals: TCP/IP (IP and port), USB and P2P.
    /// Device PINs are the employees' emp_pin; names travel as "First.Last".
    /// </summary>
    public class StandaloneSDK : BaseSDK
    {
        public delegate void HIDNumEvent(int cardNumber);
        public delegate void EnrollFingerEvent(string enrollNumber, int fingerIndex, int actionResult, int templateLength);
        public delegate void FingerFeatureEvent(int score);
        public event HIDNumEvent OnHIDNum;
        public event EnrollFingerEvent OnEnrollFinger;
        public event FingerFeatureEvent OnFingerFeature;
        public override event NewPunchEvent NewPunch;
        public override event NewPunchPhotoEvent NewPunchPhoto;

        readonly string address;
        readonly int port;
        StandaloneTerminal conn;
        TerminalEvents events;
        bool batchMode;

        public StandaloneSDK(Terminal terminal)
        {
            device = (Device)terminal;
            // The host is the IP for TCP/IP, the UID for P2P, and otherwise the literal "USB". The
            // port is used only for TCP/IP.
            address = terminal.IsTCPIPConnection ? terminal.terminal_tcpip : terminal.IsP2PConnection ? terminal.p2pUID : "USB";
            port = terminal.IsTCPIPConnection ? terminal.terminal_port : 0;
        }

        /// <summary>The standalone terminals that answer a search of the LAN, as new TCP/IP terminals.</summary>
        public static List<Terminal> SearchTerminals()
        {
            // Results are shaped as new TCP/IP terminals with the Linux category, status 1 and
            // policy 1.
            return StandaloneTerminal.Search().Select(t => new Terminal
            {
                terminal_tcpip = t.Address, terminal_port = t.Port, terminal_sns = t.SerialNumber,
                terminal_category = (int)TerminalCategory.Linux, terminal_status = 1, policy = 1
            }).ToList();
        }

        public override ConnectResult Connect(bool _registEvent = false, bool _checkSN = true)
        {
            // A disposed driver never reconnects.
            if (disposedValue)
            {
                LastConnectError = ConnectResult.Disposed;
                return LastConnectError;
            }
            checkSN = _checkSN;
            // A live connection is reused. Otherwise Disconnect first unhooks the events from the
            // old connection before it is replaced.
            if (!IsConnected)
            {
                Disconnect();
                conn = StandaloneTerminal.Connect(address, port, device.terminal_connectpwd);
                if (conn == null)
                {
                    LastConnectError = ConnectResult.Failed;
                    return LastConnectError;
                }
            }
            // Read on every call, including a reused connection. When checkSN is on, a mismatch
            // clears the SN, drops the connection and returns MismatchedSN.
            para.terminal_sn = GetSN();
            if (checkSN && device.terminal_sns != para.terminal_sn)
            {
                para.terminal_sn = null;
                Disconnect();
                LastConnectError = ConnectResult.MismatchedSN;
                return LastConnectError;
            }
            ReadParameters();
            if (_registEvent)
            {
                // Handlers are attached to the events object only once, so repeated connects with
                // registration never fire them twice.
                if (events == null)
                {
                    events = new TerminalEvents();
                    events.Punched += OnPunched;
                    events.FingerPressed += OnFingerPressed;
                    events.Enrolled += OnEnrolled;
                }
                conn.Listen(events);
            }
            LastConnectError = ConnectResult.Succeed;
            return LastConnectError;
        }

        void ReadParameters()
        {
            // Reads of the connection's collections in this class take this same lock.
            lock (conn)
            {
                para.connected = true;
                para.product_code = conn.ProductCode;
                para.firmwareVersion = conn.FirmwareVersion;
                para.ZEM = conn.FirmwareVersion;
                para.terminal_num = conn.DeviceID;
                para.fp_version = conn.FpVersion;
                para.face_version = conn.FaceVersion;
                // The palm and finger vein versions are fixed values, not read from the terminal.
                para.palm_version = "12";
                para.fingerVein_version = "3";
                para.user_count = conn.Users.Count;
                para.admin_count = conn.Users.Count(u => u.Privilege > 0);
                para.template_count = conn.Templates.Count(t => t.BioType == (int)BiometricTypes.Fingerprint);
                // Faces count distinct PINs, one per person, while every other type counts
                // templates.
                para.faces = conn.Templates.Where(t => t.BioType == (int)BiometricTypes.Face).Select(t => t.Pin).Distinct().Count();
                para.palms = conn.Templates.Count(t => t.BioType == (int)BiometricTypes.Palm);
                para.fingerVein = conn.Templates.Count(t => t.BioType == (int)BiometricTypes.FingerVein);
                para.punches_count = conn.Logs.Count;
                para.user_capacity = conn.UserCapacity;
                para.fp_capacity = conn.FpCapacity;
                para.face_capacity = conn.FaceCapacity;
                para.attlog_capacity = conn.LogCapacity;
                para.date_fmt = conn.DateFormat.ToString();
                para.mac_address = conn.GetOption("MAC");
                // These capability flags are set for every terminal of this driver, whatever it
                // reports.
                para.IsNewFirmware = true;
                para.IsTFT = true;
                para.ssr_available = true;
                para.batch_available = true;
                para.fp_available = para.face_available = para.palm_available = para.fingerVein_available = true;
            }
        }

        void OnPunched(LogRecord log)
        {
            NewPunch?.Invoke(new MonitorDetail
            {
                pin = log.Pin,
                occurtime = log.Time,
                actionname = TerminalAction.Identify,
                device = device,
                verifycode = log.Verify,
                attstate = log.State,
                workcode = log.Workcode,
                verifymode = log.Verify.ToString()
            });
        }

        void OnFingerPressed(int score) { OnFingerFeature?.Invoke(score); }

        void OnEnrolled(string pin, int finger, int result, int length) { OnEnrollFinger?.Invoke(pin, finger, result, length); }

        public override void Disconnect()
        {
            // Unlisten failures are ignored, so the connection and the connected flag are always
            // cleared.
            if (conn != null && events != null)
                try { conn.Unlisten(events); }
                catch (Exception) { }
            conn = null;
            para.connected = false;
        }

        public override bool IsConnected
        {
            get
            {
                // Each read asks the terminal to answer, so every method that starts with this
                // check costs a round trip. Any exception counts as not connected.
                try { return conn != null && conn.Answers(port, device.terminal_connectpwd); }
                catch (Exception) { return false; }
            }
        }

        public override bool IsWorking
        {
            get { return conn != null && conn.Working; }
        }

        #region users

        Employee ToEmployee(UserRecord u, bool withPhoto)
        {
            // A device name of "Ann.Lee" gives first name Ann and last name Lee. Parts after a
            // second dot are dropped, and a null name gives an empty first name.
            var names = (u.Name ?? "").Split('.');
            return new Employee
            {
                emp_pin = u.Pin,
                emp_Name = new EmployeeName { emp_firstname = names[0], emp_lastname = names.Length > 1 ? names[1] : null },
                emp_cardNumber = u.Card,
                emp_pwd = u.Password,
                emp_privilege = u.Privilege.ToString(),
                emp_group = u.Group.ToString(),
                emp_active = u.Enabled ? 1 : 0,
                emp_photo = withPhoto ? u.Photo : null
            };
        }

        UserRecord ToUser(Employee e, bool setPhoto)
        {
            int privilege, group;
            // Fields Employee does not carry are copied from the user already on the device:
            // enabled, time zones, verify mode, and the photo unless setPhoto is true. A new user
            // is enabled with verify mode 0.
            var old = conn.FindUser(e.emp_pin);
            return new UserRecord
            {
                Pin = e.emp_pin,
                Name = e.emp_Name == null ? "" : string.IsNullOrEmpty(e.emp_Name.emp_lastname) ? e.emp_Name.emp_firstname : e.emp_Name.emp_firstname + "." + e.emp_Name.emp_lastname,
                Card = e.emp_cardNumber,
                Password = e.emp_pwd,
                Privilege = int.TryParse(e.emp_privilege, out privilege) ? privilege : 0,
                Group = int.TryParse(e.emp_group, out group) ? group : 1,
                Enabled = old?.Enabled ?? true,
                TimeZones = old?.TimeZones,
                VerifyMode = old?.VerifyMode ?? 0,
                Photo = setPhoto ? e.emp_photo : old?.Photo
            };
        }

        public override List<Employee> GetEmps()
        {
            return GetEmps(false);
        }

        public override List<Employee> GetEmps(bool withPhoto)
        {
            // Returns null, not an empty list, when the terminal does not answer.
            if (!IsConnected) return null;
            lock (conn) return conn.Users.Select(u => ToEmployee(u, withPhoto)).ToList();
        }

        public override int SetEmps(List<Employee> emps, bool highRateMode, bool setPhoto, out string message)
        {
            message = string.Empty;
            if (!IsConnected)
            {
                message = "Connect failed.";
                return -1;
            }
            int count = 0;
            foreach (Employee e in emps)
            {
                // Skips an empty PIN, and also a new user once the device holds UserCapacity
                // users. Existing users can always be updated.
                if (string.IsNullOrEmpty(e.emp_pin) || (conn.FindUser(e.emp_pin) == null && conn.Users.Count >= conn.UserCapacity))
                {
                    message += string.Format(setUserError, e.emp_pin);
                    continue;
                }
                conn.SetUser(ToUser(e, setPhoto));
                count++;
            }
            return count;
        }

        public override int DelEmps(List<Employee> emps, out string message, out List<string> deletedEmpPins)
        {
            message = string.Empty;
            deletedEmpPins = new List<string>();
            if (!IsConnected) return -1;
            foreach (Employee e in emps)
            {
                if (conn.DeleteUser(e.emp_pin))
                    deletedEmpPins.Add(e.emp_pin);
                else
                    message += string.Format(DeleteEmployeeFailed, e.emp_pin);
            }
            return deletedEmpPins.Count;
        }

        public override int uploadEmployeeInfo(Employee emp, List<Template> tmps, List<Template> faces, bool setPhoto, out string message, out int uploadFingers, out int uploadFaces)
        {
            uploadFingers = 0;
            uploadFaces = 0;
            // Templates are written only after the employee has been stored, and the method
            // returns 1 on success, 0 otherwise.
            if (SetEmps(new List<Employee> { emp }, false, setPhoto, out message) <= 0) return 0;
            // Count runs SetTemplate once per template and counts only the accepted ones.
            uploadFingers = tmps.Count(t => conn.SetTemplate(ToRecord(t, BiometricTypes.Fingerprint)));
            uploadFaces = faces.Count(t => conn.SetTemplate(ToRecord(t, BiometricTypes.Face)));
            return 1;
        }

        #endregion

        #region templates

        BioTemplate ToBioTemplate(TemplateRecord t, Employee emp)
        {
            return new BioTemplate
            {
                employee = emp,
                bio_type = t.BioType,
                template_no = t.No,
                template_no_index = t.Index,
                valid_flag = t.Valid,
                is_duress = t.Duress,
                version = t.MajorVer + "." + t.MinorVer,
                data_format = t.Format,
                template_data = t.Data,
                size = t.Data == null ? 0 : t.Data.Length
            };
        }

        TemplateRecord ToRecord(BioTemplate b)
        {
            // The version is "major.minor". A null version gives "10.0", and "12" gives major 12
            // and minor "0".
            var ver = (b.version ?? "10.0").Split('.');
            return new TemplateRecord
            {
                Pin = b.employee.emp_pin,
                BioType = b.bio_type,
                No = b.template_no,
                Index = b.template_no_index,
                Valid = b.valid_flag,
                Duress = b.is_duress,
                MajorVer = ver[0],
                MinorVer = ver.Length > 1 ? ver[1] : "0",
                Format = b.data_format,
                Data = b.template_data
            };
        }

        TemplateRecord ToRecord(Template t, BiometricTypes type)
        {
            return new TemplateRecord
            {
                Pin = t.employee.emp_pin,
                BioType = (int)type,
                No = t.template_index,
                Valid = t.effective,
                Duress = t.isForce == 3 ? 1 : 0,
                MajorVer = t.template_type > 0 ? t.template_type.ToString() : "10",
                Data = t.template_str
            };
        }

        public override List<BioTemplate> GetBioTemplates(List<Employee> employeeList, BiometricTypes aBioType, out int count)
        {
            count = 0;
            if (!IsConnected) return new List<BioTemplate>();
            List<BioTemplate> list;
            lock (conn)
                list = conn.Templates.Where(t => t.BioType == (int)aBioType)
                    .Select(t => ToBioTemplate(t, employeeList.Find(e => e.emp_pin == t.Pin)))
                    .Where(b => b.employee != null).ToList();
            count = list.Count;
            return list;
        }

        public override List<BioTemplate> BatchGetBioTemplates(List<Employee> employeeList, BiometricTypes aBioType, out int count)
        {
            return GetBioTemplates(employeeList, aBioType, out count);
        }

        public override List<BioTemplate> GetTmps(List<Employee> employeeList, bool getFace, out List<Template> faces)
        {
            int count;
            faces = new List<Template>();
            if (!IsConnected) return null;
            if (getFace)
                faces = GetBioTemplates(employeeList, BiometricTypes.Face, out count).ConvertAll(b => new Template
                {
                    employee = b.employee, template_index = b.template_no, effective = b.valid_flag,
                    template_str = b.template_data, template_len = b.size, template_type = b.algorithm_ver, flag = 2
                });
            return GetBioTemplates(employeeList, BiometricTypes.Fingerprint, out count);
        }

        /// <summary>
        /// needUploadBioTypes holds one flag character per bio type, at the index of the type
        /// ("011000011": fingerprint 1, face 2, finger vein 7, palm 8).
        /// </summary>
        public override UploadCount setBioTemplates(string needUploadBioTypes, List<BioTemplate> bioTemplateList, out string message, bool highSpeed = true)
        {
            message = string.Empty;
            var result = new UploadCount();
            if (!IsConnected) return result;
            foreach (BioTemplate b in bioTemplateList)
            {
                // A flag character is read at the index of the bio type. For example,
                // "011000011"[1] is '1', so fingerprints are sent. Types past the string's end or
                // with a flag other than '1' are skipped.
                if (b.employee == null || b.bio_type >= needUploadBioTypes.Length || needUploadBioTypes[b.bio_type] != '1')
                    continue;
                if (!conn.SetTemplate(ToRecord(b)))
                {
                    message += string.Format(setTemplateError, b.employee.emp_pin);
                    continue;
                }
                // Other types are uploaded but counted nowhere.
                switch ((BiometricTypes)b.bio_type)
                {
                    case BiometricTypes.Fingerprint: result.uploadFPCount++; break;
                    case BiometricTypes.Face: result.uploadFaceCount++; break;
                    case BiometricTypes.FingerVein: result.uploadFingerVeinCount++; break;
                    case BiometricTypes.Palm: result.uploadPalmCount++; break;
                }
            }
            return result;
        }

        public override int SetTmps(List<Template> tmps, bool highRateMode, out string message, bool setFace, out int uploadFaces)
        {
            message = string.Empty;
            uploadFaces = 0;
            if (!IsConnected) return -1;
            int count = 0;
            foreach (Template t in tmps)
            {
                // Only flag 2 with template_type 7 is a face, and everything else goes up as a
                // fingerprint. The return value counts fingerprints only.
                bool face = t.flag == 2 && t.template_type == 7;
                if (face && !setFace) continue;
                if (!conn.SetTemplate(ToRecord(t, face ? BiometricTypes.Face : BiometricTypes.Fingerprint)))
                    continue;
                if (face) uploadFaces++;
                else count++;
            }
            return count;
        }

        public bool GetEmployeeFPTemplate(string pin, int fingerIndex, out string template, out int flag, out int length)
        {
            template = string.Empty;
            flag = 0;
            length = 0;
            if (!IsConnected) return false;
            TemplateRecord t;
            lock (conn) t = conn.Templates.FirstOrDefault(x => x.Pin == pin && x.BioType == (int)BiometricTypes.Fingerprint && x.No == fingerIndex);
            if (t == null) return false;
            template = t.Data;
            // Mirrors ToRecord: duress 1 is reported as flag 3, and any other value as flag 1.
            flag = t.Duress == 1 ? 3 : 1;
            length = t.Data.Length;
            return true;
        }

        public bool DeleteEmployeeFPTemplate(string pin, int fingerIndex)
        {
            return IsConnected && conn.DeleteTemplates(pin, (int)BiometricTypes.Fingerprint, fingerIndex) > 0;
        }

        /// <summary>
        /// backupNumber: 0-9 one finger, 10 the password, 11 every finger, 12 all of the user's data.
        /// Returns how many employees had data removed.
        /// </summary>
        public int DeleteEmpsEnrollData(List<Employee> emps, int backupNumber, out int returnValue)
        {
            returnValue = 0;
            if (!IsConnected) return 0;
            int count = 0;
            foreach (Employee e in emps)
            {
                var user = conn.FindUser(e.emp_pin);
                if (user == null) continue;
                if (backupNumber == 10)
                {
                    user.Password = string.Empty;
                    conn.SetUser(user);
                }
                else if (backupNumber == 12)
                    conn.DeleteUser(e.emp_pin);
                else
                    conn.DeleteTemplates(e.emp_pin, (int)BiometricTypes.Fingerprint, backupNumber < 10 ? backupNumber : -1);
                // Counts every employee found on the device, whether or not anything was actually
                // removed.
                count++;
            }
            returnValue = count;
            return count;
        }

        public int DeleteUserFace(List<Employee> emps, out int returnValue)
        {
            returnValue = 0;
            if (!IsConnected) return 0;
            // Only employees who lost at least one face template are counted.
            int count = emps.Count(e => conn.DeleteTemplates(e.emp_pin, (int)BiometricTypes.Face) > 0);
            returnValue = count;
            return count;
        }

        #endregion

        #region enrolment on the terminal

        /// <summary>The terminal's enrolment is done by a person on the device; this only starts it.</summary>
        public bool StartEnroll(string pin, int fingerIndex, int flag)
        {
            return IsConnected && conn.BeginEnroll(pin, fingerIndex);
        }

        public bool StartIdentify()
        {
            return IsConnected;
        }

        public bool CancelOperation()
        {
            if (!IsConnected) return false;
            conn.CancelEnroll();
            return true;
        }

        #endregion

        #region workcodes and messages

        public override int SetWorkcode(List<Workcode> workcodes, out string message)
        {
            message = string.Empty;
            if (!IsConnected) return -1;
            workcodes.ForEach(w => conn.SetWorkcode(w.wc_code, w.wc_name));
            // Returns the number sent, not the number the terminal accepted.
            return workcodes.Count;
        }

        public override int SetSMS(List<Message> messages, out string message)
        {
            message = string.Empty;
            if (!IsConnected) return -1;
            messages.ForEach(m => conn.SetMessage(m.code, m.content));
            return messages.Count;
        }

        public override int SetUserSMS(List<Message2Entity> msg2Entity, out string message)
        {
            message = string.Empty;
            if (!IsConnected) return -1;
            int count = 0;
            // Entries without an employee or a message are skipped and not counted.
            foreach (var m in msg2Entity.Where(m => m.employee != null && m.message != null))
            {
                conn.SetUserMessage(m.employee.emp_pin, m.message.code);
                count++;
            }
            return count;
        }

        #endregion

        #region punches and photos

        public override List<Punches> GetPunches(Func<Device, Terminal> getTerminal, List<Employee> employeeList, DateTime? start = null, DateTime? end = null)
        {
            var list = new List<Punches>();
            if (!IsConnected) return list;
            Terminal terminal = getTerminal(device);
            List<LogRecord> logs;
            // Both bounds are inclusive, and a null bound leaves that side open.
            lock (conn) logs = conn.Logs.Where(l => (start == null || l.Time >= start) && (end == null || l.Time <= end)).ToList();
            foreach (var log in logs)
            {
                var emp = employeeList.Find(e => e.emp_pin == log.Pin);
                // Punches by PINs not in employeeList are dropped.
                if (emp == null) continue;
                list.Add(new Punches
                {
                    employee = emp,
                    punch_time = log.Time,
                    punch_type = "0",
                    terminal = terminal,
                    workstate = log.State,
                    workcode = log.Workcode,
                    verifycode = log.Verify.ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// Names (without ".jpg") of the photos taken from start to end ("yyyy-MM-dd HH:mm:ss"),
        /// split by tabs; flag 0 the photos of punches, 1 of refused ones (names ending "-0" hold no pin).
        /// </summary>
        public bool GetAttPhotoList(string start, string end, int flag, out string names)
        {
            names = string.Empty;
            if (!IsConnected) return false;
            // start and end are parsed with the current culture. A photo name's first 14
            // characters must read yyyyMMddHHmmss to be listed.
            DateTime s = DateTime.Parse(start), e = DateTime.Parse(end);
            lock (conn)
                names = string.Join("\t", conn.Photos.Keys.Where(n =>
                {
                    DateTime t;
                    return DateTime.TryParseExact(n.Substring(0, 14), "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out t) && t >= s && t <= e;
                }));
            // Also false when the terminal is connected but no photo falls in the range.
            return names.Length > 0;
        }

        public bool GetAttPhotoByName(string fileName, ref byte[] buffer, out int length)
        {
            length = 0;
            if (!IsConnected) return false;
            byte[] data;
            lock (conn)
                if (!conn.Photos.TryGetValue(fileName.Replace(".jpg", ""), out data)) return false;
            // The caller gets a copy, so changing the buffer leaves the stored photo untouched.
            buffer = (byte[])data.Clone();
            length = data.Length;
            return true;
        }

        public bool ClearAttPhotoByTime(string start, string end, int flag)
        {
            string names;
            if (!GetAttPhotoList(start, end, flag, out names)) return false;
            // Deletes the same set of names that GetAttPhotoList returns, and returns false when
            // none matched.
            foreach (var n in names.Split('\t')) conn.DeletePhoto(n);
            return true;
        }

        #endregion

        #region options and access control

        public bool GetSystemOption(int machineNumber, string key, ref string value)
        {
            if (!IsConnected) return false;
            var v = conn.GetOption(key);
            if (v == null) return false;
            value = v;
            return true;
        }

        public bool SetSystemOption(int machineNumber, Dictionary<string, string> options)
        {
            if (!IsConnected) return false;
            foreach (var kv in options) conn.SetOption(kv.Key, kv.Value);
            return true;
        }

        public string GetDeviceIP()
        {
            return IsConnected ? conn.IP : string.Empty;
        }

        public bool SetDeviceIP(string ip)
        {
            if (!IsConnected) return false;
            conn.IP = ip;
            return true;
        }

        public int GetDeviceInfo(StdOptions option)
        {
            if (!IsConnected) return -1;
            // Only DeviceID is supported, and any other option reads as -1.
            return option == StdOptions.DeviceID ? conn.DeviceID : -1;
        }

        public bool SetDeviceInfo(StdOptions option, int value)
        {
            if (!IsConnected || option != StdOptions.DeviceID) return false;
            conn.DeviceID = value;
            return true;
        }

        public Tuple<bool, string> SetCommPassword(string password)
        {
            if (!IsConnected) return new Tuple<bool, string>(false, "Connect failed.");
            conn.Password = password;
            return new Tuple<bool, string>(true, string.Empty);
        }

        public bool SetTZInfo(int index, string timeZone)
        {
            return SetOption("TZ" + index, timeZone);
        }

        public bool SSR_SetGroupTZ(int group, int tz1, int tz2, int tz3, int validHoliday, int verifyStyle)
        {
            // Stored as a comma list. For example, group 1 with time zones 1, 2 and 0, holiday 0
            // and verify 0 gives key "GroupTZ1" with value "1,2,0,0,0".
            return SetOption("GroupTZ" + group, string.Join(",", tz1, tz2, tz3, validHoliday, verifyStyle));
        }

        public bool SSR_SetUnLockGroup(int comb, int group1, int group2, int group3, int group4, int group5)
        {
            return SetOption("UnlockGroup" + comb, string.Join(",", group1, group2, group3, group4, group5));
        }

        public bool SetUnLockGroups(string groups)
        {
            return SetOption("UnlockGroups", groups);
        }

        public bool SSR_SetHoliday(int holiday, int beginMonth, int beginDay, int endMonth, int endDay, int timeZone)
        {
            return SetOption("Holiday" + holiday, string.Join(",", beginMonth, beginDay, endMonth, endDay, timeZone));
        }

        bool SetOption(string key, string value)
        {
            if (!IsConnected) return false;
            conn.SetOption(key, value);
            return true;
        }

        bool SetUser(string pin, Action<UserRecord> set)
        {
            if (!IsConnected) return false;
            var user = conn.FindUser(pin);
            if (user == null) return false;
            set(user);
            conn.SetUser(user);
            return true;
        }

        public bool EnableUser(int pin, bool enabled)
        {
            // The int PIN becomes its plain decimal text, so 7 matches "7" but never "007".
            return SetUser(pin.ToString(), u => u.Enabled = enabled);
        }

        public bool SetUserGroup(int pin, int group)
        {
            return SetUser(pin.ToString(), u => u.Group = group);
        }

        public bool SetUserTZStr(int pin, string timeZones)
        {
            return SetUser(pin.ToString(), u => u.TimeZones = timeZones);
        }

        public bool SetUserInfoEx(string pin, int verifyMode)
        {
            return SetUser(pin, u => u.VerifyMode = verifyMode);
        }

        #endregion

        #region device commands

        public override int SetTime()
        {
            if (!IsConnected) return -1;
            // Sets the terminal clock to this computer's local time.
            conn.Clock = DateTime.Now;
            return 1;
        }

        public override int SetDeviceDateFormat(int dateFmt)
        {
            if (!IsConnected) return -1;
            conn.DateFormat = dateFmt;
            return 1;
        }

        public override int SetFreeTime(int time)
        {
            return SetOption("IdleMinute", time.ToString()) ? 1 : -1;
        }

        public override int ClearAllData()
        {
            if (!IsConnected) return -1;
            conn.ClearAll();
            return 1;
        }

        public override int ClearAdmin()
        {
            if (!IsConnected) return -1;
            conn.ClearAdmins();
            return 1;
        }

        public override int ClearUsersTemplates()
        {
            if (!IsConnected) return -1;
            conn.ClearTemplates();
            return 1;
        }

        public override int ClearUsersAndTemplates()
        {
            if (!IsConnected) return -1;
            conn.ClearUsers();
            return 1;
        }

        public override int ClearAttLog()
        {
            if (!IsConnected) return -1;
            conn.ClearLogs();
            return 1;
        }

        public override bool Reboot()
        {
            if (!IsConnected) return false;
            conn.Reboot();
            // The connection is dropped after the command, and the caller must Connect again.
            Disconnect();
            return true;
        }

        public override bool PowerOFF()
        {
            if (!IsConnected) return false;
            conn.PowerOff();
            Disconnect();
            return true;
        }

        public override int OpenDoor()
        {
            if (!IsConnected) return -1;
            conn.OpenDoor();
            return 1;
        }

        public override bool BeginBatchUpdate()
        {
            // Nothing is queued, and every write goes to the terminal at once. The flag only lets
            // BatchUpdate report whether the batch is still connected.
            batchMode = IsConnected;
            return batchMode;
        }

        public override bool BatchUpdate()
        {
            bool ret = batchMode && IsConnected;
            // Ends the batch even when the terminal no longer answers.
            batchMode = false;
            return ret;
        }

        #endregion

        #region device facts

        protected override string GetSN()
        {
            return conn == null ? string.Empty : conn.SerialNumber;
        }

        protected override string getBiometricVersion()
        {
            // Eight colon-separated fields: fingerprint, face, four zeros, finger vein, palm. With
            // the fixed values, the last two fields are "3:12".
            return string.Format("{0}:{1}:0:0:0:0:{2}:{3}", para.fp_version, para.face_version, para.fingerVein_version, para.palm_version);
        }

        protected override string getBiometricCapacity()
        {
            return string.Format("{0}:{1}", para.fp_capacity, para.face_capacity);
        }

        protected override string getBiometricCount()
        {
            // Same field order as the version string, so counts line up with versions.
            return string.Format("{0}:{1}:0:0:0:0:{2}:{3}", para.template_count, para.faces, para.fingerVein, para.palms);
        }

        protected override string getBiometricType()
        {
            // Fixed flags: fingerprint, face, finger vein and palm at indices 1, 2, 7 and 8, as
            // read by setBioTemplates.
            return "011000011";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disconnect first, so the terminal events are unhooked before the base releases
            // anything.
            Disconnect();
            base.Dispose(disposing);
        }
    }
}
