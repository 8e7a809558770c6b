/*
 * Defines the abstract driver that every terminal SDK implements: connecting, pushing employees,
 * templates, work codes and messages to a device, pulling users, biometric templates and punches
 * back, clearing data and controlling the device. Subclasses supply the abstract members, while
 * the virtual ones fall back to a result that reports the operation as unavailable. State shared
 * with callers sits in public members: the error strings, the Parameters block in para that
 * describes the device, LastConnectError and device. GetSDK creates and caches instances, and
 * TerminalMonitorThread subscribes to NewPunch and NewPunchPhoto to relay punches.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Log;
using BelviFen.Global.Utilities;
using BelviFen.SDKFactory.SDKS;


namespace BelviFen.SDKFactory
{
    public abstract class BaseSDK : IDisposable
    {
        /// <summary>
        /// Handler shapes for the punch events below; the photo variant adds the image bytes and a
        /// separate length argument.
        /// </summary>
        public delegate void NewPunchEvent(MonitorDetail detail);
        public delegate void NewPunchPhotoEvent(MonitorDetail detail, byte[] photoData, int photoLength);
        /// <summary>
        /// Public text slots where implementations can leave failure details for user upload,
        /// template upload and employee deletion; they start empty.
        /// </summary>
        public string setUserError = string.Empty;
        public string setTemplateError = string.Empty;
        public string DeleteEmployeeFailed = string.Empty;

        /// <summary>
        /// Capability flags for subclasses: by default the FP13 algorithm and security password are
        /// off, and the serial check and biometric integration are on.
        /// </summary>
        protected bool sdk_supportAlgorithm_FP13 = false;
        protected bool sdk_supportSecurityPassword = false;
        protected bool checkSN = true;
        protected bool sdk_supportBiometricIntegration = true;

        /// <summary>
        /// Description of the device; TerminalMonitorThread sets para.connected and converts it to
        /// a Device for its connection reports.
        /// </summary>
        public Parameters para = new Parameters();
        #region /*服务器推送*/
        /// <summary>
        /// TerminalMonitorThread calls this with (true, false) and counts a result above zero as
        /// connected.
        /// </summary>
        public abstract ConnectResult Connect(bool _registEvent = false, bool _checkSN = true);
        public abstract void Disconnect();
        public abstract int uploadEmployeeInfo(Employee emp, List<Template> tmps, List<Template> faces,
            bool setPhoto, out string message,out int uploadFingers, out int uploadFaces);
        public abstract int SetWorkcode(List<Workcode> workcodes, out string message);
        public abstract int SetSMS(List<Message> messages, out string message);
        public abstract int SetUserSMS(List<Message2Entity> msg2Entity, out string message);
        #endregion
        /*机械钟功能*/
        #region
        public abstract List<Punches> GetPunches(Func<Device, Terminal> getTerminal, List<Employee> employeeList, DateTime? start = null, DateTime? end = null);
        #endregion
        /*服务端下载功能*/
        #region
        public abstract int SetEmps(List<Employee> emps, bool highRateMode, bool setPhoto, out string message);
        public abstract int SetTmps(List<Template> tmps, bool highRateMode, out string message, bool setFace, out int uploadFaces);
        public abstract List<Employee> GetEmps();
        public abstract List<Employee> GetEmps(bool withPhoto);
        public abstract List<BioTemplate> GetTmps(List<Employee> employeeList, bool getFace, out List<Template> faces);//old
        public abstract List<BioTemplate> GetBioTemplates(List<Employee> employeeList, BiometricTypes aBioType, out int count);
        public abstract List<BioTemplate> BatchGetBioTemplates(List<Employee> employeeList, BiometricTypes aBioType, out int count);
        public abstract SDKS.UploadCount setBioTemplates(string needUploadBioTypes, List<BioTemplate> bioTemplateList, out string message, bool highSpeed = true);
        #endregion
        /*通用功能*/
        #region
        public ConnectResult LastConnectError { get; protected set; }
       
        internal Device device { get; set; }//记录MonitorThread设备信息
       
        /// <summary>
        /// 用于听云埋点数据
        /// </summary>
        protected virtual Dictionary<BiometricTypes, List<TypeVersionValue>> GetTempNumDetail(List<BioTemplate> bioTemplates)
        {
            // Groups templates first by biometric type, then by algorithm version, and collects
            // each distinct pin_templateNo key once; null or empty input gives an empty
            // dictionary.
            Dictionary<BiometricTypes, List<TypeVersionValue>> dicTemp = new Dictionary<BiometricTypes, List<TypeVersionValue>>();
            if (bioTemplates != null && bioTemplates.CountExt() > 0)
            {
                foreach (BioTemplate tem in bioTemplates)
                {
                    if (!dicTemp.ContainsKey((BiometricTypes)tem.bio_type))
                        dicTemp.Add((BiometricTypes)tem.bio_type, new List<TypeVersionValue>());
                    // Reuses this version's entry if the type already has one, else builds a new
                    // one that is attached further down.
                    TypeVersionValue typeVersionValue = dicTemp[(BiometricTypes)tem.bio_type].Find(t => t.Version == tem.algorithm_ver);
                    if (typeVersionValue == null)
                    {
                        typeVersionValue = new TypeVersionValue();
                        typeVersionValue.Version = tem.algorithm_ver;
                    }
                    // Falls back to the template id when no employee or pin is attached. Example:
                    // templates 0 and 1 of pin 7 with the same type and version yield one entry
                    // whose Nos holds 7_0 and 7_1.
                    string pin = tem.employee != null && tem.employee.emp_pin != null ? tem.employee.emp_pin : tem.id.ToString();
                    if (!typeVersionValue.Nos.Contains(string.Format("{0}_{1}", pin, tem.template_no)))
                        typeVersionValue.Nos.Add(string.Format("{0}_{1}", pin, tem.template_no));
                    // A found entry is already in the list, so only a newly built one gets added.
                    if (!dicTemp[(BiometricTypes)tem.bio_type].Contains(typeVersionValue))
                        dicTemp[(BiometricTypes)tem.bio_type].Add(typeVersionValue);
                }
            }
            return dicTemp;
        }

        /// <summary>
        /// Both flags read the outcome of the last connect attempt held in LastConnectError, whose
        /// setter only subclasses can reach.
        /// </summary>
        public bool ReachedMaxConnection
        {
            get { return LastConnectError == ConnectResult.ConnectionLimited; }
        }
        public bool UnSupportedPlatform
        {
            get { return LastConnectError == ConnectResult.UnsupportPlatform; }
        }

        protected abstract string GetSN();
        protected abstract string getBiometricVersion();
        protected abstract string getBiometricCapacity();
        protected abstract string getBiometricCount();
        protected abstract string getBiometricType();
        public abstract int SetTime();
        public abstract int SetDeviceDateFormat(int dateFmt);
        /// <summary>
        /// Stays false unless a subclass overrides it; GetSDK relies on it to decide whether to
        /// reuse the USB instance.
        /// </summary>
        public virtual bool IsConnected { get { return false; } }
        #endregion
        #region /*清除数据*/
        public abstract int ClearAllData();
        public abstract int ClearAdmin();
        public abstract int ClearUsersTemplates();
        public abstract int ClearUsersAndTemplates();
        public abstract int ClearAttLog();
        public abstract int DelEmps(List<Employee> emps, out string message, out List<string> deletedEmpPins);/*删除用户*/
        #endregion

        /*批量更新数据*/
        #region
        public virtual bool BatchUpdate() { return false; }
        /// <summary>
        /// Defaults for drivers without the feature: false for the bool operations, -1 from
        /// SetFreeTime and 0 from OpenDoor.
        /// </summary>
        public virtual bool BeginBatchUpdate() { return false; }
        public virtual int SetFreeTime(int time) { return -1; }
        public virtual bool Reboot() { return false; }
        public virtual bool PowerOFF() { return false; }
        public virtual int OpenDoor() { return 0; }

        #endregion 
        /* 与硬件相关全局参数 */
        /*状态*/
        #region
        public virtual bool IsWorking { get { return false; } }
        #endregion
        /*Events*/
        #region
        public virtual event NewPunchEvent NewPunch;
        /// <summary>
        /// TerminalMonitorThread removes and re-adds its handlers on every read of its driver, so
        /// each handler stays attached once.
        /// </summary>
        public virtual event NewPunchPhotoEvent NewPunchPhoto;
        #endregion

        #region 自动销毁资源
        // 要检测冗余的调用
        protected bool disposedValue = false; // 要检测冗余调用
        // 跟一次性引起释放：dispose(ture);
        // 跟GC自动回收释放：dispose(false);
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeated calls into no-ops; this base releases nothing itself, so
            // overrides do the cleanup and can check the flag.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }
        // 资源使用 using(){因为继承了IDisposable,里面自动调用dispose,无须显式}
        public void Dispose() 
        {
            Dispose(true);
        }
        #endregion
    }
}
