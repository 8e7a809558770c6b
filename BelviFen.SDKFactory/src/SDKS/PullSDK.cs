/*
 * Drives an attendance terminal through the static Pull SDK calls over a USB connection opened
 * with the device password, and maps the SDK's text tables to and from the application's employee,
 * fingerprint and punch entities. Connect opens a handle, checks the serial number and fills the
 * terminal parameters. The other operations read or write the "user", "template" and "routelog"
 * tables through that handle. Read results come back in a zero-terminated byte buffer that is
 * decoded as ASCII and split into comma-separated rows. All instances share one static handle,
 * where -1 means not connected, and most methods return early or fail when it is not positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelviFen.Entities;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.PullSDK;

namespace BelviFen.SDKFactory.SDKS
{
    public class PullSDK : BaseSDK
    {
        /// <summary>
        /// Treats the terminal as a Device, builds the connection string once, and marks the SDK as
        /// not supporting biometric integration.
        /// </summary>
        public PullSDK(Entities.Terminals.Terminal ter)
        {
            device = (Device)ter;
            Connect_Para = CreatConPara();
			sdk_supportBiometricIntegration = false;
        }

        private string CreatConPara()
        {
            // USB transport with a 5000 timeout value and the device's stored connection password
            // appended as the passwd value.
            return "protocol=USB,timeout=5000,passwd=" + device.terminal_connectpwd;
        }

        private string Connect_Para { get; set; }

        /// <summary>
        /// Connects the specified reg event.
        /// </summary>
        /// <param name="_registEvent">if set to <c>true</c> [reg event].</param>
        /// <param name="_checkSN">if set to <c>true</c> [check sn].</param>
        /// <returns></returns>
        public override ConnectResult Connect(bool _registEvent = false, bool _checkSN = true)
        {
            if (disposedValue)
            {
                Disconnect();
                LastConnectError = ConnectResult.Disposed;
                return LastConnectError;
            }

            if (IsConnected)
            {
                LastConnectError = ConnectResult.Succeed;
                return LastConnectError;
            }

            // The serial check runs when the caller asks for it, or when events are being
            // registered on a TCP/IP device, even if the caller passed false.
            checkSN = _checkSN || device.IsTCPIPConnection && _registEvent;
            CONNECT_DEVICE_HANDLE = BelviFen.PullSDK.PullSDK.Connect(Connect_Para);
            // A positive handle is success. On failure the raw code is kept in LastConnectError,
            // but the caller receives only Failed.
            if (CONNECT_DEVICE_HANDLE > 0)
            {
                //检测序列号是否相同
                para.terminal_sn = GetSN();
                // The serial read from the device must equal the stored terminal_sns. Otherwise
                // the freshly opened handle is closed, so a wrong device is never left connected.
                if (checkSN && device.terminal_sns != para.terminal_sn)
                {
                    para.terminal_sn = null;
                    Disconnect();
                    LastConnectError = ConnectResult.MismatchedSN;
                    return LastConnectError;
                }

                //获取终端参数
                GetParas();
                LastConnectError = ConnectResult.Succeed;
                return LastConnectError;
            }
            else
            {
                LastConnectError = (ConnectResult)CONNECT_DEVICE_HANDLE;
                return ConnectResult.Failed;
            }
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        public override void Disconnect()
        {
            // Resetting the handle to -1 makes IsConnected false and turns any later Disconnect
            // into a no-op.
            if (CONNECT_DEVICE_HANDLE <= 0)
            {
                return;
            }
            BelviFen.PullSDK.PullSDK.Disconnect(CONNECT_DEVICE_HANDLE);
            CONNECT_DEVICE_HANDLE = -1;
        }

        /// <summary>
        /// Gets the emps.
        /// </summary>
        /// <returns></returns>
        public override List<Employee> GetEmps()
        {
            // The withPhoto flag is not used by the overload below, so both overloads return the
            // same data.
            return GetEmps(false);
        }

        /// <summary>
        /// Gets the emps.
        /// </summary>
        /// <param name="withPhoto">if set to <c>true</c> [with photo].</param>
        /// <returns></returns>
        public override List<Employee> GetEmps(bool withPhoto)
        {
            if (!IsConnected)
            {
                return null;
            }

            // Each read allocates a fresh 10 MB buffer. The SDK writes a zero-terminated text
            // table into it, and Buffer2String stops at that terminator.
            int bufferLen = 10 * 1024 * 1024;
            byte[] buffer = new byte[bufferLen];
            string options = "";
            // Tab-separated field list. The returned rows keep this order: PIN, Name, Card, PIN2.
            string OptionName = "PIN\tName\tCard\tPIN2";
            string fieldStart = "";
            BelviFen.PullSDK.PullSDK.GetDeviceData(CONNECT_DEVICE_HANDLE, buffer, bufferLen, "user", OptionName, fieldStart, options);
            string sdata = Buffer2String(buffer);
            return Buffer2Emps(sdata);
        }

        /// <summary>
        /// Gets the tmps.
        /// </summary>
        /// <param name="employeeList">The employee list.</param>
        /// <param name="getFace">if set to <c>true</c> [get face].</param>
        /// <param name="faces">The faces.</param>
        /// <returns></returns>
        public override List<BioTemplate> GetTmps(List<Employee> employeeList, bool getFace, out List<Template> faces)
        {
            faces = new List<Template>(); // 这个设备上没有人脸
            if (!IsConnected)
            {
                return null;
            }
            int bufferLen = 10 * 1024 * 1024;
            byte[] buffer = new byte[bufferLen];
            string options = "";
            // "*" requests every template field. Buffer2Tmps reads field 0 as the length, field 1
            // as the PIN, field 2 as the finger index and field 4 as the template text.
            string OptionName = "*";
            string fieldStart = "";
            BelviFen.PullSDK.PullSDK.GetDeviceData(CONNECT_DEVICE_HANDLE, buffer, bufferLen, "template", OptionName, fieldStart, options);
            string sdata = Buffer2String(buffer);
            // 根据Pull SDK文档，返回的数据表格：PIN FingerID Valid Size template
            // 这里将这个数据转换为传统9/10版的指纹信息，因为考勤系统的其他代码都是基于9/10版建立的。
            return Buffer2Tmps(sdata, employeeList).ConvertAll<BioTemplate>(t =>
                new BioTemplate()
                {
                    bio_type = (int)BiometricTypes.Fingerprint,
                    data_format = (int)DataFormats.Elsafen,
                    employee = t.employee,
                    is_duress = t.isForce == 1 ? 1 : 0,
                    size = t.template_len,
                    template_data = t.template_str,
                    template_no = t.template_index,
                    template_no_index = 0,
                    valid_flag = t.effective,
                    version = ((int)t.template_type).ToString() + ".0"
                });
        }

        /// <summary>
        /// Gets the punches.
        /// </summary>
        /// <param name="getTerminal">The get terminal.</param>
        /// <param name="employeeList">The employee list.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <returns></returns>
        public override List<Punches> GetPunches(Func<Device, Terminal> getTerminal, List<Employee> employeeList, DateTime ? start = default(DateTime?), DateTime ? end = default(DateTime?))
        {
            // These fields come back in order, so Buffer2Punches reads the user PIN from column 0,
            // the packed time value from column 1 and the state from column 2.
            int bufferLen = 10 * 1024 * 1024;
            byte[] buffer = new byte[bufferLen];
            string options = "Userpin2\tDatetime\tAttState\tverified\tUserLOG";
            string logParam = "";
            string fieldStart = "";
            // Unlike the other readers, this method does not check IsConnected first. It passes
            // whatever handle is currently stored.
            BelviFen.PullSDK.PullSDK.GetDeviceData(CONNECT_DEVICE_HANDLE, buffer, bufferLen, "routelog", options, fieldStart, logParam);
            string sdata = Buffer2String(buffer);
            return Buffer2Punches(getTerminal(device), sdata, employeeList);
        }

        /// <summary>
        /// Sets the emps.
        /// </summary>
        /// <param name="emps">The emps.</param>
        /// <param name="highRateMode">if set to <c>true</c> [high rate mode].</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public override int SetEmps(List<Employee> emps, bool highRateMode, bool setPhoto, out string message)
        {
            message = string.Empty;
            if (!IsConnected)
            {
                message = "Connect failed.";
                return -1;
            }
            int retCount = 0;

            string sdata = string.Empty;
            string options = "";
            // One CRLF-terminated line per employee. The device PIN is emp_pin2, or the database
            // id when that is empty, and PIN2 carries emp_pin. Buffer2Emps reverses this mapping.
            string field = "PIN={0}\tName={1}\tCard={2}\tPIN2={3}\r\n";

            try
            {
                // All employees go to the device in a single SetDeviceData call. Any exception
                // while building or sending the data, such as a null name, returns -1.
                sdata = emps.Aggregate(sdata, (current, emp) => current + string.Format(field, (string.IsNullOrEmpty(emp.emp_pin2)) ? emp.id.ToString() : emp.emp_pin2, emp.emp_Name.Fullname, emp.emp_cardNumber, emp.emp_pin));
                if (BelviFen.PullSDK.PullSDK.SetDeviceData(CONNECT_DEVICE_HANDLE, "user", sdata, options) >= 0)
                {
                    return emps.Count;
                }
            }
            catch (Exception)
            {
                return -1;
            }
            // 执行刷新命令
            ControlDevice((int)DEVICE_OPERATION.RestartApp, 2, 0, 0, 0, "");

            return retCount;
        }

        /// <summary>
        /// Sets the tmps.
        /// </summary>
        /// <param name="tmps">The TMPS.</param>
        /// <param name="highRateMode">if set to <c>true</c> [high rate mode].</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public override int SetTmps(List<Template> tmps, bool highRateMode, out string message, bool setFace, out int uploadFaces)
        {
            message = string.Empty;
            uploadFaces = 0;
            // A non-positive handle returns -1 without a message. A handle that no longer answers
            // the serial query returns -1 with "Connect failed."
            if (CONNECT_DEVICE_HANDLE <= 0)
            {
                return -1;
            }
            if (!IsConnected)
            {
                message = "Connect failed.";
                return -1;
            }
            string field = "PIN={0}\tFingerID={1}\tValid={2}\tTemplate={3}";
            string options = "";
            int retCount = 0;
            foreach (Template tmp in tmps)
            {
                // Each template is written in its own call and always marked Valid=1. The PIN
                // follows the same emp_pin2-or-id rule as SetEmps, so templates attach to the
                // users written there.
                string sdata = string.Format(field, string.IsNullOrEmpty(tmp.employee.emp_pin2) ? tmp.employee.id.ToString() : tmp.employee.emp_pin2, tmp.template_index.ToString(), 1, tmp.template_str);
                if (BelviFen.PullSDK.PullSDK.SetDeviceData(CONNECT_DEVICE_HANDLE, "template", sdata, options) >= 0)
                {
                    // The return value counts only the writes the SDK accepted. Rejected templates
                    // are skipped silently.
                    retCount++;
                }
            }
            // 执行刷新命令
            ControlDevice((int)DEVICE_OPERATION.RestartApp, 2, 0, 0, 0, "");

            return retCount;
        }

        /// <summary>
        /// Dels the emps.
        /// </summary>
        /// <param name="emps">The emps.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public override int DelEmps(List<Employee> emps, out string message, out List<string> deletedEmpPins)
        {
            message = string.Empty;
            deletedEmpPins = new List<string>();
            if (!IsConnected)
            {
                return -1;
            }
            int retCount = -1;
            string options = "";
            string field = "PIN={0}\r\n";
            string sdata = string.Empty;
            foreach (Employee emp in emps)
            {
                // The device PIN is emp_pin2 (or the database id), as SetEmps writes it.
                sdata += string.Format(field, (string.IsNullOrEmpty(emp.emp_pin2)) ? emp.id.ToString() : emp.emp_pin2);
            }
            // An empty list leaves retCount at -1 and makes no device call.
            if (!string.IsNullOrEmpty(sdata)) 
                retCount = BelviFen.PullSDK.PullSDK.DeleteDeviceData(CONNECT_DEVICE_HANDLE, "user", sdata, options);
            if (retCount >= 0)
                deletedEmpPins = emps.ConvertAll(e => e.emp_pin);
            return retCount;
        }

		/// <summary>
		/// 更新工作类别
		/// </summary>
		/// <param name="workcodes"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public override int SetWorkcode(List<Workcode> workcodes, out string message)
		{
			// The terminal has no work-code support, so this and the two SMS methods below always
			// return -1 with a fixed message.
			message = "Not support WorkCode ";
			return -1;
		}

		/// <summary>
		/// 下载短消息
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public override int SetSMS(List<Message> messages, out string message)
		{
			message = "Not support SMS ";
			return -1;
		}

		/// <summary>
		/// 下载用户自定义短消息内容
		/// </summary>
		/// <param name="msg2Entity"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public override int SetUserSMS(List<Message2Entity> msg2Entity, out string message)
		{
			message = "Not support SMS";
			return -1;
		}

		/// <summary>
		/// Clears the att log.
		/// </summary>
		/// <returns></returns>
		public override int ClearAttLog()
        {
            if (CONNECT_DEVICE_HANDLE <= 0)
            {
                // Return convention shared by the clear methods: a missing handle gives the handle
                // minus one, so -1 becomes -2, and the SDK result is shifted up by one, so an SDK
                // result of 0 is reported as 1.
                return CONNECT_DEVICE_HANDLE - 1;
            }
            int ret = BelviFen.PullSDK.PullSDK.DeleteDeviceData(CONNECT_DEVICE_HANDLE, "routelog", string.Empty, string.Empty);
            return ret + 1;
        }

        /// <summary>
        /// Sets the device param.
        /// </summary>
        /// <param name="para">The para.</param>
        /// <returns></returns>
        public int SetDeviceParam(string para)
        {
            if (CONNECT_DEVICE_HANDLE <= 0)
            {
                return -1;
            }
            // Passes a "Key=value" string through unchanged, and returns -1 when no handle is
            // open.
            return BelviFen.PullSDK.PullSDK.SetDeviceParam(CONNECT_DEVICE_HANDLE, para);
        }

        /// <summary>
        /// Controls the device.
        /// </summary>
        /// <param name="opeartionId">The opeartion id.</param>
        /// <param name="para1">The para1.</param>
        /// <param name="para2">The para2.</param>
        /// <param name="para3">The para3.</param>
        /// <param name="para4">The para4.</param>
        /// <param name="para">The para.</param>
        /// <returns></returns>
        public int ControlDevice(int opeartionId, long para1, long para2, long para3, long para4, string para)
        {
            // No handle check here. Callers rely on their own checks or on the SDK rejecting a
            // non-positive handle.
            return BelviFen.PullSDK.PullSDK.ControlDevice(CONNECT_DEVICE_HANDLE, opeartionId, para1, para2, para3, para4, para);
        }
		#region Common methods

		/// <summary>
		/// Gets the SN.
		/// </summary>
		/// <returns></returns>
		protected override string GetSN()
		{
			if (CONNECT_DEVICE_HANDLE <= 0)
			{
				return string.Empty;
			}
			int bufferLen = 10 * 1024 * 1024;
			byte[] buffer = new byte[bufferLen];
			// The reply has the form "~SerialNumber=value", and string2Data keeps only the part
			// after the first "=".
			BelviFen.PullSDK.PullSDK.GetDeviceParam(CONNECT_DEVICE_HANDLE, buffer, bufferLen, "~SerialNumber");
			return string2Data(Buffer2String(buffer));
		}

		/// <summary>
		/// 获取终端参数
		/// </summary>
		/// <returns></returns>
		private int GetParas()
		{
			if (CONNECT_DEVICE_HANDLE <= 0)
			{
				return -1;
			}
			int bufferLen = 10 * 1024 * 1024;
			byte[] buffer = new byte[bufferLen];
			// Requests four parameters. The comma-separated reply is read by position for name,
			// serial and device id, and DtFmt is read but not used.
			string items = "CurrPatrolName,~SerialNumber,DeviceID,DtFmt";
			if (BelviFen.PullSDK.PullSDK.GetDeviceParam(CONNECT_DEVICE_HANDLE, buffer, bufferLen, items) >= 0)
			{
				string[] info = Buffer2String(buffer).Split(",".ToCharArray());
				para.TerminalName = string2Data(info[0]);
				para.terminal_sn = string2Data(info[1]);
				// Convert.ToInt32 throws if the device id value is not numeric. That exception
				// reaches Connect uncaught.
				para.terminal_id = Convert.ToInt32(string2Data(info[2]));
			}
			// The counts are read even when the parameter query failed, and the method returns 0
			// in both cases. -1 is returned only when there is no handle.
			para.user_count = BelviFen.PullSDK.PullSDK.GetDeviceDataCount(CONNECT_DEVICE_HANDLE, "user", string.Empty, string.Empty);
			para.template_count = BelviFen.PullSDK.PullSDK.GetDeviceDataCount(CONNECT_DEVICE_HANDLE, "template", string.Empty, string.Empty);
			// The algorithm version, date format and face fields are fixed values, not read from
			// the device.
			para.fp_version = CommonString.ALGORITHM10.ToString();
			para.punches_count = BelviFen.PullSDK.PullSDK.GetDeviceDataCount(CONNECT_DEVICE_HANDLE, "routelog", string.Empty, string.Empty);
			para.date_fmt = "YY-MM-DD";
			para.face_available = false;
			para.faces = 0;
			return 0;
		}

		/// <summary>
		/// Clears the admin.
		/// </summary>
		/// <returns></returns>
		public override int ClearAdmin()
		{
			// Nothing is sent to the device. The method always reports 0.
			return 0;
		}

		/// <summary>
		/// Clears all data.
		/// </summary>
		/// <returns></returns>
		public override int ClearAllData()
		{
			int Ret = -1;
			if (CONNECT_DEVICE_HANDLE <= 0)
			{
				return CONNECT_DEVICE_HANDLE - 1;
			}
			// Order is templates, then users, then attendance logs. Each step runs only when the
			// previous step's shifted result is non-negative.
			if (ClearUsersAndTemplates() >= 0) // 指纹图管理的信息全线清除
			{
				Ret = BelviFen.PullSDK.PullSDK.DeleteDeviceData(CONNECT_DEVICE_HANDLE, "routelog", "*", string.Empty);
			}
			return Ret + 1;
		}

		/// <summary>
		/// Clears the users and templates.
		/// </summary>
		/// <returns></returns>
		public override int ClearUsersAndTemplates()
		{
			int Ret = -1;
			if (CONNECT_DEVICE_HANDLE <= 0)
			{
				return CONNECT_DEVICE_HANDLE - 1;
			}
			Ret = ClearUsersTemplates();
			// Templates are removed before the users they belong to.
			if (Ret >= 0) // 指纹图管理的信息先清除
			{
				Ret = BelviFen.PullSDK.PullSDK.DeleteDeviceData(CONNECT_DEVICE_HANDLE, "user", "*", string.Empty);
			}
			return Ret + 1;
		}

		/// <summary>
		/// Clears the users templates.
		/// </summary>
		/// <returns></returns>
		public override int ClearUsersTemplates()
		{
			if (CONNECT_DEVICE_HANDLE <= 0)
			{
				return CONNECT_DEVICE_HANDLE - 1;
			}
			int Ret = BelviFen.PullSDK.PullSDK.DeleteDeviceData(CONNECT_DEVICE_HANDLE, "template", "*", string.Empty);
			return Ret + 1;
		}

		/// <summary>
		/// Sets the device date format.
		/// </summary>
		/// <param name="dateFmt">The date FMT.</param>
		/// <returns></returns>
		public override int SetDeviceDateFormat(int dateFmt)
		{
			string tmp = "DtFmt=" + dateFmt;
			// Shifted by one like the clear methods, so a missing handle gives 0 and an SDK result
			// of 0 gives 1.
			return SetDeviceParam(tmp) + 1;
		}

		/// <summary>
		/// Reboots this instance.
		/// </summary>
		/// <returns></returns>
		public override bool Reboot()
		{
			int Ret = BelviFen.PullSDK.PullSDK.ControlDevice(CONNECT_DEVICE_HANDLE, (int)DEVICE_OPERATION.RestartDevice, 0, 0, 0, 0, "");
			Disconnect();
			return Ret >= 0;
		}

		/// <summary>
		/// Sets the time.
		/// </summary>
		/// <returns></returns>
		public override int SetTime()
		{
			// Uses the local clock of this machine, packed into the device's numeric time format.
			string DateTimeNumStr = DateTime2TimeFlag(DateTime.Now);
			string tmp1 = "DateTime=" + DateTimeNumStr;
			return SetDeviceParam(tmp1) + 1;
		}

		/// <summary>
		/// Sets the free time.
		/// </summary>
		/// <param name="time">The time.</param>
		/// <returns></returns>
		public override int SetFreeTime(int time)
		{
			string tmp = "IdleMinute=" + time;
			return SetDeviceParam(tmp) + 1;
		}

		private string DateTime2TimeFlag(DateTime time)
		{
			// Packs the time into seconds on a calendar where every month has 31 days, counted
			// from 2000. Example: 2001-02-03 04:05:06 gives ((((1*12+1)*31+2)*24+4)*60+5)*60+6 =
			// 35006706. The result fits in an int only through year 2066, and years before 2000
			// give negative values.
			return (((((((time.Year - 2000) * 12 + time.Month - 1) * 31 + time.Day - 1) * 24 + time.Hour) * 60) + time.Minute) * 60 + time.Second).ToString();
		}

		/// <summary>
		/// Inverse of DateTime2TimeFlag, peeling off seconds, minutes, hours, days (mod 31), months
		/// (mod 12) and years. For example, 35006706 yields 2001-02-03 04:05:06. int.Parse throws
		/// on non-numeric text, and that exception is left for the caller to handle.
		/// </summary>
		private static DateTime TimeFlag2DateTime(string timeflag)
		{
			int NumTime = int.Parse(timeflag);
			int Second, Minute, Hour, Day, Month, Year;
			Second = NumTime % 60;
			int Temp = NumTime / 60;
			Minute = Temp % 60;
			int Temp2 = Temp / 60;
			Hour = Temp2 % 24;
			int Temp3 = Temp2 / 24;
			Day = Temp3 % 31 + 1;
			int Temp4 = Temp3 / 31;
			Month = Temp4 % 12 + 1;
			Year = Temp4 / 12 + 2000;
			DateTime tmp;

			try
			{
				tmp = new DateTime(Year, Month, Day, Hour, Minute, Second);
			}
			catch (Exception e)
			{
				// Impossible dates such as 31 February, which the 31-day packing can represent,
				// fall back to this fixed time and are logged instead of thrown.
				tmp = new DateTime(1970, 1, 1, 1, 1, 1);
				LogHelper.Error(e.Message, (Exception)null);
			}
						
			return tmp;
		}
		private List<Employee> Buffer2Emps(string data)
		{
			List<Employee> mylist = new List<Employee>();
			// Splitting on both '\r' and '\n' leaves empty entries between CRLF pairs. The blank
			// check below skips them, and index 0 is skipped as the header row.
			char[] spliter = "\r\n".ToCharArray();
			string[] strarray = data.Split(spliter);
			for (int i = 1; i < strarray.Length; i++)
			{
				string str = strarray[i];
				if (string.IsNullOrEmpty(str.Trim()))
				{
					continue;
				}

				// Each row needs at least four comma-separated fields. Device PIN becomes emp_pin2
				// and device PIN2 becomes emp_pin, and only the first name is filled.
				string[] temp = str.Split(',');
				Employee emp = new Employee()
				{
					emp_pin = temp[3],
					emp_Name = new EmployeeName { emp_firstname = temp[1] },
					emp_cardNumber = temp[2],
					emp_pin2 = temp[0]
				};
				mylist.Add(emp);
			}
			return mylist;
		}

		private List<Punches> Buffer2Punches(Terminal terminal, string data, List<Employee> employeeList)
		{
			List<Punches> mylist = new List<Punches>();
			char[] spliter = "\r\n".ToCharArray();
			string[] strarray = data.Split(spliter);
			for (int i = 1; i < strarray.Length; i++)
			{
				string str = strarray[i];
				if (string.IsNullOrEmpty(str.Trim()))
				{
					continue;
				}

				string[] temp = str.Split(',');
				try
				{
					// Punches are matched on emp_pin against the first column. Rows with no
					// matching employee are dropped, and any parse failure in a row is swallowed
					// so that the remaining rows still load.
					var emp = employeeList.Find(e => e.emp_pin == temp[0]);
					if (emp == null)
					{
						continue;
					}
					Punches punch = new Punches()
					{
						employee = emp,
						punch_time = TimeFlag2DateTime(temp[1]),
						punch_type = "0",
						terminal = terminal,
						workstate = temp[2].ToInt()
					};
					mylist.Add(punch);
				}
				catch (Exception)
				{
				}
			}
			return mylist;
		}

		private List<Template> Buffer2Tmps(string data, List<Employee> employeeList)
		{
			List<Template> mylist = new List<Template>();
			char[] spliter = "\r\n".ToCharArray();
			string[] strarray = data.Split(spliter);
			for (int i = 1; i < strarray.Length; i++)
			{
				string str = strarray[i];
				if (string.IsNullOrEmpty(str.Trim()))
				{
					continue;
				}

				string[] temp = str.Split(',');
				Template tmp = new Template()
				{
					employee = new Employee() { emp_pin2 = temp[1] },
					template_index = int.Parse(temp[2]),
					template_len = int.Parse(temp[0]),
					template_type = temp[4].Substring(0, 3) == "oco" ? (int)Algorithm_FP.Alg9 : (int)Algorithm_FP.Alg10,
					template_str = temp[4].Trim(),
					flag = Convert.ToInt32(TemplateType.FingerPrinter),
					effective = 1
				};

				// Only rows whose PIN matches an employee's emp_pin2 are returned, with that
				// employee attached. Rows for unknown PINs are discarded.
				foreach (Employee emp in employeeList.Where(e => tmp.employee.emp_pin2 == e.emp_pin2))
				{
					tmp.employee = emp;
					mylist.Add(tmp);
				}
			}
			return mylist;
		}

		private string Buffer2String(byte[] buffer)
		{
			int len = 0;
			// Finds the first zero byte. If the buffer is completely full with no terminator, len
			// stays 0 and an empty string is returned.
			for (int i = 0; i < buffer.Length; i++)
			{
				if (buffer[i] == 0)
				{
					len = i;
					break;
				}
			}
			return Encoding.ASCII.GetString(buffer, 0, len).Trim();
		}

		private string string2Data(string stringData)
		{
			try
			{
				// IndexOf returns -1 when there is no "=", so the whole string is kept. A null
				// input throws and yields an empty string.
				return stringData.Substring(stringData.IndexOf("=") + 1);
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		#endregion

		#region 未实现方法

		/// <summary>
		/// Nothing is uploaded. Both counters stay 0 and the method returns 0.
		/// </summary>
		public override int uploadEmployeeInfo(Employee emp, List<Template> tmps, List<Template> faces, bool setPhoto, out string message, out int uploadFingers, out int uploadFaces)
		{
			message = string.Empty;
			uploadFingers = 0;
			uploadFaces = 0;
			return 0;
		}

		public override List<BioTemplate> GetBioTemplates(List<Employee> employeeList, BiometricTypes aBioType, out int count)
		{
			List<Template> faces;
			// Only fingerprints are available. A null from GetTmps when disconnected becomes an
			// empty list, so count is 0 instead of an error.
			var list = aBioType == BiometricTypes.Fingerprint ? GetTmps(employeeList, false, out faces) ?? new List<BioTemplate>() : new List<BioTemplate>();
			count = list.Count;
			return list;
		}

		public override List<BioTemplate> BatchGetBioTemplates(List<Employee> employeeList, BiometricTypes aBioType, out int count)
		{
			return GetBioTemplates(employeeList, aBioType, out count);
		}

		public override UploadCount setBioTemplates(string needUploadBioTypes, List<BioTemplate> bioTemplateList, out string message, bool highSpeed = true)
		{
			int faces;
			// Fingerprints are uploaded only when the second character of needUploadBioTypes is
			// '1'. For example, "01" uploads fingerprints, while "1" or "10" uploads nothing.
			var fps = needUploadBioTypes.Length > 1 && needUploadBioTypes[1] == '1' ? bioTemplateList.FindAll(b => b.bio_type == (int)BiometricTypes.Fingerprint) : new List<BioTemplate>();
			// Only employee, finger index and template text are carried over. A negative SetTmps
			// result is reported as 0 uploaded.
			return new UploadCount { uploadFPCount = Math.Max(0, SetTmps(fps.ConvertAll(b => new Template { employee = b.employee, template_index = b.template_no, template_str = b.template_data }), highSpeed, out message, false, out faces)) };
		}

		protected override string getBiometricVersion() { return para.fp_version; }
		protected override string getBiometricCapacity() { return para.fp_capacity.ToString(); }
		protected override string getBiometricCount() { return para.template_count.ToString(); }
		/// <summary>
		/// Same position layout as needUploadBioTypes, with only the fingerprint flag at index 1
		/// set.
		/// </summary>
		protected override string getBiometricType() { return "01"; }

		#endregion

		#region 属性

		public int LastError
		{
			// Queried from the SDK on every read, so it reflects the most recent SDK call made
			// anywhere.
			get { return BelviFen.PullSDK.PullSDK.PullLastError(); }
		}

		public override bool IsConnected
		{
			get
			{
				if (CONNECT_DEVICE_HANDLE <= 0)
				{
					return false;
				}
				int bufferLen = 10 * 1024 * 1024;
				byte[] buffer = new byte[bufferLen];
				// Connected means a positive handle plus a successful live serial-number query.
				// Each check is a device round trip with a fresh 10 MB buffer.
				return BelviFen.PullSDK.PullSDK.GetDeviceParam(CONNECT_DEVICE_HANDLE, buffer, bufferLen, "~SerialNumber") >= 0;
			}
		}

		#endregion

		/// <summary>
		/// Static, so every PullSDK instance reads and overwrites this one handle. -1 means no open
		/// connection.
		/// </summary>
		private static int CONNECT_DEVICE_HANDLE = -1;
    }
}
