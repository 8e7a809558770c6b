using System;

namespace BelviFen.Global.Core
{
    #region Algorithm Type
    /// <summary>
    /// Algorithm Kind
    /// </summary>
    public enum Algorithm_FP
    {
        /// <summary>
        /// Each value equals the algorithm number itself, so casting to int gives 9, 10, 13 or 99,
        /// matching the CommonString constants.
        /// </summary>
        Alg9 = 9,
        Alg10 = 10,
        Alg13 = 13,
        Alg99 = 99
    }

    /// <summary>
    /// 生物识别类型
    /// </summary>
    public enum BiometricTypes
    {
        /// <summary>
        /// The numbers have gaps (3 to 6 unused). They act as codes rather than positions, so
        /// renumbering changes their meaning.
        /// </summary>
        Fingerprint = 1,
        Face = 2,
        FingerVein = 7,
        Palm = 8,
        Facial = 9
    }

    /// <summary>
    /// BioTemplate.bio_type codes under the names the template code uses (same codes as BiometricTypes).
    /// </summary>
    public enum BioType
    {
        FP = BiometricTypes.Fingerprint,
        BKN_Finger = BiometricTypes.Fingerprint,
        BKN_Face = BiometricTypes.Face,
        BKN_Palm = BiometricTypes.Palm
    }
    #endregion
   
    #region WorkType

    /// <summary>
    /// Calendar类型
    /// </summary>
    public enum CalendarType
    {
        /// <summary>
        /// 公历
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 伊斯兰历（伊朗历法）
        /// </summary>
        Iran = 1,
        /// <summary>
        /// 阿拉伯历（伊斯兰历法）
        /// </summary>
        Arabia = 2,
        /// <summary>
        /// 佛历（泰国历法）
        /// </summary>
        BuddhistCalendar = 3
    }

    /// <summary>
    /// 假期周期类型
    /// </summary>
    public enum HolidayCycleType
    {
        /// <summary>
        /// 年固定
        /// </summary>
        FixedDate = 0,
        /// <summary>
        /// 按年周期
        /// </summary>
        CycleYear = 1,
        /// <summary>
        /// 按月周期
        /// </summary>
        CycleDate = 2
    }

    /// <summary>
    /// 班次周期类型
    /// </summary>
    public enum ShiftCycleType
    {
        /// <summary>
        /// 按天周期
        /// </summary>
        Day = 0,
        /// <summary>
        /// 按周周期
        /// </summary>
        Week=1,
        /// <summary>
        /// 按月周期
        /// </summary>
        Month=2
    }

    /// <summary>
    /// 排班类别
    /// </summary>
    public enum ScheduleCategory
    {
        /// <summary>
        /// Values are explicit; if these are persisted as ints, changing a number reinterprets
        /// saved data.
        /// </summary>
        Schedule = 0,
        TempSchedule = 1,
        Holiday = 2,
        OFFday = 3
    }

    #endregion

    #region Software Support Verify
    public enum SoftwareSupportVerifyTypes
    {
        /// <summary>
        /// 密码
        /// </summary>
        Password = 0,
        /// <summary>
        /// 卡
        /// </summary>
        Card = 1,
        /// <summary>
        /// 指纹
        /// </summary>
        FingerPrintTemplate = 2,
        /// <summary>
        /// 人脸
        /// </summary>
        FaceTemplate = 3,
        /// <summary>
        /// 指静脉
        /// </summary>
        FingerVeinTemplate = 4,
        /// <summary>
        /// 掌静脉
        /// </summary>
        PalmTemplate = 5,
        /// <summary>
        /// 员工照片
        /// </summary>
        EmployeePhoto = 6
    }
    #endregion

    #region DataBase Type

    /// <summary>
    /// 设备加载类型
    /// </summary>
    public enum LoadDeviceType
    {
        /// <summary>
        /// 所有
        /// </summary>
        ALL = 0,
        /// <summary>
        /// 仅标准SDK设备
        /// </summary>
        OnlyStdDevice = 1,
        /// <summary>
        /// 仅PUSH设备
        /// </summary>
        OnlyPushDevice = 2
    }
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DatabaseKind
    {
        /// <summary>
        /// SQLite数据库
        /// </summary>
        SQLite = 0,
        /// <summary>
        /// Pg
        /// </summary>
        PostgreSQL = 1,
        /// <summary>
        /// MSSQL
        /// </summary>
        MSSQL = 2,
        /// <summary>
        /// MYSQL
        /// </summary>
        MYSQL = 3,
        /// <summary>
        /// ORACLE
        /// </summary>
        ORACLE = 4
    }
    #endregion
    #region Config Type

    /// <summary>
    /// 参数类型
    /// </summary>
    public enum ConfigType
    {
        /// <summary>
        /// 邮箱设置
        /// </summary>
        EmailSet = 1,
        /// <summary>
        /// 采集数据
        /// </summary>
        CollectionData = 2,
        /// <summary>
        /// 考勤计算
        /// </summary>
        AttCalculate = 3,
        /// <summary>
        /// 系统设置
        /// </summary>
        SystemOption = 4,
        /// <summary>
        /// 人事 
        /// </summary>
        EmployeeOption=5,
    }

    #endregion
    #region Main Interface Is Show View

    /// <summary>
    /// Values run from 0 to 54 without gaps. A new menu should take 55 onward so that existing
    /// values keep their meaning.
    /// </summary>
    [Serializable]
    public enum EnumSecondMenu
    {
        Guide = 0,
        Config = 1,
        EmailSet = 2,
        PlanTask = 3,
        User = 4,
        Role = 5,
        OperatorLog = 6,
        Database = 7,
        DeleteLogsData = 8,
        Companies = 9,
        Employees = 10,
        Departments = 11,
        Position = 12,
        PayCode = 13,
        Group = 14,
        Timetable = 15,
        Shifts = 16,
        Schedule = 17,
        ExceptionAssign = 18,
        Calculate = 19,
        DeviceManagement = 20,
        TerminalGroup = 21,
        RealTime = 22,
        DataSync=23,
        ImportExport=24,
        workcode=25,
        Punches=26,
        Message=27,
        ACTimezone=28,
        ACGroup=29,
        ACUnlockComb=30,
        UserACPrivilege=31,
        UploadACPrivilege=32,
        OpenDoor=33,
        AccessSettings=34,
        SalaryExport=35,
        DayType=36,
        Rules=37,
        TemporarySchedule=38,
        AttCalculation=39,

        /// <summary>
        /// Values 40 to 49 form the payroll group.
        /// </summary>
        PayrollSettings=40,
        PayDetail=41,
        PayFormula=42,
        PaySalaryStructure = 43,
        ReimbursementDetail=44,
        LoanDetail=45,
        SalaryAdvance= 46,
        PayrollRecords=47,
        PayrollReport=48,
        OtherComponents=49,

        /// <summary>
        /// Values 50 to 54 form the dashboard and report group.
        /// </summary>
        Dashboard=50, 
        HRReport=51,
        AttReport = 52,
        AccessReport=53,
        MonthlyScheduleReport=54,
    }
    #endregion

    #region Global Control Public Enum
    public enum ProgressType
    {
        LoadLangueLanguage = 0,
        Loading = 1,
        Calculating = 2,
        Sending = 3,
        Searching = 4,
        Canceling = 5,
        Adding = 6,
        Updating = 7,
        Deleting = 8,
        Completed = 9
    }

    public enum RoleType
    {
        /// <summary>
        /// 普通      
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 管理员
        /// </summary>
        Admin = 1
    }

    #endregion
    #region Report Setting
    public enum GridType
    {
        Grid = 0,
        Card = 1
    }

    /// <summary>
    /// 薪资报表类型
    /// </summary>
    public enum ReportTypeEnum
    {
        /// <summary>
        /// The values are zero-based despite the names: PayrollReport_01 is 0 and PayrollReport_04
        /// is 3.
        /// </summary>
        PayrollReport_01 = 0,
        PayrollReport_02 = 1,
        PayrollReport_03 = 2,
        PayrollReport_04 = 3
    }

    #endregion
    #region Fingert Device
    /// <summary>
    /// The codes are not ordered by meaning: INVALIDOPERATION is 110 though declared last,
    /// DataNotExist is 404 and SAVEFAILED is 999. Test for a specific member, never for a numeric
    /// range.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 数据无效
        /// </summary>
        INVALIDDATA = -1,
        /// <summary>
        /// 保存成功
        /// </summary>
        SAVESUCCEED = 0,
        /// <summary>
        /// 数据有效
        /// </summary>
        VALIDDATA = 1,
        /// <summary>
        /// 工号已存在
        /// </summary>
        REPEATPIN = 101,
        /// <summary>
        /// 卡号重复
        /// </summary>
        REPEATCARDNUMBER = 102,
        /// <summary>
        /// 序列号重复
        /// </summary>
        REPEATID = 103,
        /// <summary>
        /// IP重复
        /// </summary>
        REPEATIP = 104,
        /// <summary>
        /// 域名重复
        /// </summary>
        REPEATDOMAIN = 105,
        /// <summary>
        /// 名称重复
        /// </summary>
        REPEATNAME = 106,
        /// <summary>
        /// 门禁权限重复
        /// </summary>
        REPEATACPRIVILEGE = 107,
        /// <summary>
        /// 操作重复
        /// </summary>
        HadAssigned = 108,
        /// <summary>
        /// 记录重复
        /// </summary>
        RepeatData = 109,
        /// <summary>
        /// 记录不存在
        /// </summary>
        DataNotExist = 404,
        /// <summary>
        /// 保存失败
        /// </summary>
        SAVEFAILED = 999,
        /// <summary>
        /// 无效操作
        /// </summary>
        INVALIDOPERATION = 110,
    }
    #endregion
    #region Employee Photo Type
   /// <summary>
   /// 照片类型
   /// </summary>
    public enum EmpPhotoType
    {
        /// <summary>
        /// 清空文本
        /// </summary>
        ClearText = 0,
        /// <summary>
        /// 加载
        /// </summary>
        Load = 1,
        /// <summary>
        /// 导入图片
        /// </summary>
        Import = 2,
        /// <summary>
        /// 拍照
        /// </summary>
        Camera = 3,
        /// <summary>
        /// 清除图片
        /// </summary>
        ClearPhoto = 4
    }
    #endregion

    #region Employee and enrolment
    /// <summary>hr_employee.emp_active</summary>
    public enum EmployeeState
    {
        Disactived = 0,
        Actived = 1
    }

    /// <summary>Where fingerprints are enrolled: on a terminal or on the desktop USB sensor.</summary>
    public enum EnrollMode
    {
        Sensor = 0,
        Terminal = 1
    }

    /// <summary>BioTemplate.valid_flag</summary>
    public enum Emp_Tmp_status
    {
        Tmp_Invalid = 0,
        Tmp_Valid = 1
    }

    /// <summary>BioTemplate.is_duress</summary>
    public enum TmplLevel
    {
        General = 0,
        Duress = 1
    }

    /// <summary>BioTemplate.data_format</summary>
    public enum DataFormat
    {
        ZK = 0
    }

    /// <summary>What the employee editor clears on the terminals of the employees' zones.</summary>
    public enum OperateType
    {
        DeleteFingerprint = 0,
        ClearCardNumber = 1,
        ClearPassword = 2,
        DeleteFaceTemplate = 3
    }
    #endregion

    #region Operation Mode
    public enum OperationMode
    { 
       Salary=0,
       Hours=1
    }
    #endregion
    #region Wdms类型
    public enum ST_ErrorCode
    {
        Correct = 0,       // 正确
        NotOpenZenlaLor = 1, // 没有打开zkem.dll
        ConnectZenlaLorFailed = 2 // 连接时zkem调用出错
    }
    /// <summary>How a searched terminal is reached (Terminal.connection_model).</summary>
    public enum ST_ConnectMode
    {
        TCP = 0,
        /// <summary>Addressed by its machine number (Terminal.IsUSBConnection)</summary>
        USB = 1
    }
    #endregion
    #region Template类型
    public enum TemplateType
    {
        /// <summary>
        /// Numbering starts at 1, so default(TemplateType), which is 0, is not a named member.
        /// </summary>
        Password = 1,
        FingerPrinter = 2,
        Card = 3,
    }
    #endregion
    #region Terminal类型
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum TerminalStatus
    {
        /// <summary>
        /// Numbering starts at 1, so an uninitialized status of 0 matches no member.
        /// </summary>
        Disabled = 1,
        Enabled = 2,
        Disconnected = 3,
        Connected = 4,
        Downloading = 5,
        Alarming = 6,
        DoorOpen=7,
        DoorClose=8,
        Connecting=9,
        Synchronizing=10,
        Uploading=11
    }
    /// <summary>
    /// 设备指令
    /// </summary>
    public enum TerminalOrder
    {
        /// <summary>
        /// This enum is zero-based, unlike TerminalStatus; don't cast between the two.
        /// </summary>
        Enable = 0, //启用设备，启用后设备与服务器正常通讯
        Disable = 1, //禁用设备，禁用后设备只与服务器保持通讯，不上传数据
        Connect = 2, //连接设备
        Disconnect = 3, //断开设备
        Reboot = 4, //重启设备
        PowerOff = 5, //关闭电源
        SyncTime = 6, //校准时间  同步上位机时间到设备
        SyncData = 7,  //           从设备中拉取用户数据
        DownloadLogs = 8,//         获取考勤记录
        DownloadAttPhoto = 9,//      获取抓拍的照片
        OpenDoor = 10,
        OpenSync = 11, //自动同步
        CloseSync = 12, //关闭自动同步
        ResetPolicy = 13, //重置策略
        MergePolicy = 14  //合并策略
    }
    /// <summary>
    /// 设备动作
    /// </summary>
    public enum TerminalAction
    {
        Door = 0,
        Alarm = 1,
        NewUser = 2,
        DeleteFinger = 3,
        EnrollFinger = 4,
        /// <summary>
        /// 触发人脸登记
        /// </summary>
        EnrollFace = 5,
        /// <summary>
        /// 触发用户识别
        /// </summary>
        Identify=6
    }

    public enum TerminalCategory
    {
        /// <summary>
        /// The values jump from 2 to 11, so they are codes and should not be renumbered.
        /// </summary>
        Linux = 1,
        MT100 = 2,
        ZPad = 11
    }
    #endregion
    #region License Type
    public enum LicenseType 
    {
        /// <summary>
        /// DEMO is 0, so an unset LicenseType field reads as DEMO.
        /// </summary>
        DEMO = 0,
        PROFESSIONAL = 1,
        ADVANCED = 2
    }
    #endregion

    /// <summary>
    /// 数据初始化情况
    /// </summary>
    public enum InitState
    { 
       /// <summary>
       /// Normal is 0 and is therefore the default state.
       /// </summary>
       Normal=0,
       MainInit=1,
       ControlsInit=2,
       ControlsDataInit=3,
       OtherInit=4,
       NoInit=5
    }
}
