using System;
using System.Collections.Generic;
using BelviFen.Global.Core;

namespace BelviFen.Global.Core
{
    /// <summary>
    /// Global Variables
    /// </summary>
    public class GlobaVaribles
    {
        /// <summary>
        /// License type
        /// </summary>
        public static LicenseType licenseType;
        /// <summary>
        /// License string
        /// </summary>
        public static string LicenseStr;

        /// <summary>
        /// It is an encrypted key.This key is used to encrypt the character string of the user's documents and device communication parameters.
        /// </summary>
        public const string EncryptKey = "<ENCRYPT_KEY>";

        /// <summary>
        /// The email string
        /// </summary>
        private const string EmailKey = "<EMAIL_KEY>";
        #region Data format

        /// <summary>
        /// Gets or sets the mask STR.
        /// </summary>
        /// <value>The mask STR.</value>
        /// <remarks>Default value is "0000-00-00".</remarks>
        public static string MaskStr
        {
            // This has no validation, so any string, including null, is accepted and handed to
            // callers unchanged.
            get { return _MaskStr; }
            set { _MaskStr = value; }
        }

        /// <summary>
        /// Gets or sets the date format STR.
        /// </summary>
        /// <value>The date format STR.</value>
        /// <remarks>Default value is "MM/dd/yyyy".</remarks>
        public static string DateFormatStr
        {
            // Callers format dates with whatever is stored here. An invalid pattern is not
            // rejected by this setter.
            get { return _dateFormatStr; }
            set { _dateFormatStr = value; }
        }
        /// <summary>
        /// Gets or sets the time format STR.
        /// </summary>
        /// <value>The time format STR.</value>
        /// <remarks>Default value is "HH:mm".</remarks>
        public static string TimeFormatStr
        {
            // This is stored as given. The default of "HH:mm" uses a 24-hour clock and omits
            // seconds. TimeFormatHasSStr is the variant that includes seconds.
            get { return _timeFormatStr; }
            set { _timeFormatStr = value; }
        }
        /// <summary>
        /// Gets or sets the time format HAS S STR.
        /// </summary>
        /// <value>The time format HAS S STR.</value>
        /// <remarks>Default value is "HH:mm:ss".</remarks>
        public static string TimeFormatHasSStr
        {
            // This shares its hour and minute layout with TimeFormatStr by default, with ":ss"
            // appended. If one is changed, the other keeps its old pattern.
            get { return _timeFormatHasSStr; }
            set { _timeFormatHasSStr = value; }
        }
        /// <summary>
        /// Gets or sets the duration format STR.
        /// </summary>
        /// <value>The duration format STR.</value>
        /// <remarks>Default value is "HH:mm".</remarks>
        public static string DurationFormatStr
        {
            // Durations default to the same "HH:mm" pattern as clock times, but this value is
            // stored separately from TimeFormatStr.
            get { return _DurationFormatStr; }
            set { _DurationFormatStr = value; }
        }

        /// <summary>
        /// Gets or sets the date time format photo STR.
        /// </summary>
        /// <value>The date time format photo STR.</value>
        /// <remarks>Default value is "yyyyMMddHHmmss".</remarks>
        public static string DateTimeFormatPhotoStr = "yyyyMMddHHmmss";

        /// <summary>
        /// Delete punches flag
        /// </summary>
        private static bool _DeletePunches = false;

        /// <summary>
        /// Gets or sets a value indicating whether [delete punches].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [delete punches]; otherwise, <c>false</c>.
        /// </value>
        public static bool DeletePunches
        {
            // This is a plain flag with no side effects. Setting it performs no deletion by
            // itself.
            get { return _DeletePunches; }
            set { _DeletePunches = value; }
        }

        /// <summary>
        /// Calendar type
        /// </summary>
        public static CalendarType _CalendType = CalendarType.Normal;

        /// <summary>
        /// Gets or sets the type of the calend.
        /// </summary>
        /// <value>The type of the calend.</value>
        public static CalendarType CalendType
        {
            // This writes the public field _CalendType directly, so code that assigns the field
            // bypasses this property entirely.
            get { return _CalendType; }
            set { _CalendType = value; }
        }
        /// <summary>
        /// Gets a value indicating whether [use punch state_ salary].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [use punch state_ salary]; otherwise, <c>false</c>.
        /// </value>
        public static bool UsePunchState_Salary
        {
            get
            {
                // CurrentCompany is dynamic, so member lookups resolve at run time. A missing
                // member or a wrong shape throws, and the catch below turns that into the default.
                // A null company, an empty rule list and any failure all yield true, so punch
                // states count as active unless the first rule says otherwise.
                if(CurrentCompany!=null)
                    try
                    {
                        // Only the first attendance rule is consulted, and any later rules never
                        // influence this flag.
                        if(CurrentCompany.attendanceRuleList.Count>0)
                            return CurrentCompany.attendanceRuleList[0].activeAttStatus;
                        return true;
                    }catch
                    {
                        return true;
                    }
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [use punch state_ hor].
        /// </summary>
        /// <value><c>true</c> if [use punch state_ hor]; otherwise, <c>false</c>.</value>
        public static bool UsePunchState_Hourly
        {
            get
            {
                // This follows the same fallback as UsePunchState_Salary, but it reads the hourly
                // mode of the first rule. A null hourlyModeInfo throws inside the try and yields
                // true.
                if (CurrentCompany != null)
                    try
                    {
                        // If hourlyModeInfo is absent on the first rule, the access fails at run
                        // time and the catch returns true.
                        if (CurrentCompany.attendanceRuleList.Count > 0)
                            return CurrentCompany.attendanceRuleList[0].hourlyModeInfo.hourlyActiveAttStatus;
                        return true;
                    }
                    catch
                    {
                        return true;
                    }
                return true;
            }
        }
        /// <summary>
        /// Punch States Enum
        /// </summary>
        public enum PunchState
        {
            /// <summary>
            /// Check In
            /// </summary>
            CheckStatus1 = 0,
            /// <summary>
            /// check out
            /// </summary>
            CheckStatus2 = 1,
            /// <summary>
            /// Break out
            /// </summary>
            CheckStatus3 = 2,
            /// <summary>
            /// Break in
            /// </summary>
            CheckStatus4 = 3,
            /// <summary>
            /// overtime in
            /// </summary>
            CheckStatus5 = 4,
            /// <summary>
            /// overtime out
            /// </summary>
            CheckStatus6 = 5,
            /// <summary>
            /// self-service 7
            /// </summary>
            CheckStatus7 = 6,
            /// <summary>
            /// Self-service 8
            /// </summary>
            CheckStatus8 = 7
        }
        /// <summary>
        /// Strs the days.
        /// </summary>
        public static string[] strDays = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        /// <summary>
        /// Strs the days abbr.
        /// </summary>
        public static string[] strDaysAbbr = new string[] { "Sun", "Mon", "Tues", "Wed", "Thur", "Fri", "Sat" };
        /// <summary>
        /// Strs the months.
        /// </summary>
        public static string[] strMonths = new string[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        /// <summary>
        /// Strs the months abbr.
        /// </summary>
        public static string[] strMonthsAbbr = new string[] { "Jan.", "Feb.", "Mar.", "Apr.", "May.", "Jun.", "Jul.", "Aug.", "Sep.", "Oct.", "Nov.", "Dec." };
        /// <summary>
        /// Strs the month.
        /// </summary>
        public static string[] strMonth = new string[] { "1st", "2nd", "3rd", "4th", "5th" };
        /// <summary>
        /// This mask has four digit slots, a dash, two slots, a dash and two slots. It mirrors a
        /// yyyy-MM-dd layout rather than the default DateFormatStr of MM/dd/yyyy, so changing one
        /// does not update the other.
        /// </summary>
        private static string _MaskStr = @"0000-00-00";
        /// <summary>
        /// Is downloading
        /// </summary>
        public static bool IsDownloading = false;
        /// <summary>
        /// Opened real time monitor
        /// </summary>
        public static bool OpenedRealTimeMonitor = false;
        /// <summary>
        /// Is manager DB
        /// </summary>
        public static bool IsManagerDB = false;
        /// <summary>
        /// Frm popup notify showed
        /// </summary>
        public static bool FrmPopupNotifyShowed = false;
        /// <summary>
        /// Need distinct
        /// </summary>
        public static bool NeedDistinct = true;
        /// <summary>
        /// Is android
        /// </summary>
        public static bool IsAndroid = false;
        /// <summary>
        /// _date time format string
        /// </summary>
        private static string _dateFormatStr = "MM/dd/yyyy";
        /// <summary>
        /// _time format string
        /// </summary>
        private static string _timeFormatStr = "HH:mm";
        /// <summary>
        /// _time format has S string
        /// </summary>
        private static string _timeFormatHasSStr = "HH:mm:ss";
        /// <summary>
        /// _ duration format string
        /// </summary>
        private static string _DurationFormatStr = "HH:mm";
        #endregion
        /// <summary>
        /// obj
        /// </summary>
        public static object obj = new object();
        /// <summary>
        /// Is first start
        /// </summary>
        public static bool IsFirstStart = false;
        /// <summary>
        /// Is first run bio template
        /// </summary>
        public static bool IsFirstRunBioTemplate = false;
        #region storing location of file
        /// <summary>
        /// The path is built once, when the class is first initialised, from the process working
        /// directory at that moment. A later change of working directory does not move these
        /// folders. For example, a working directory of C:\App gives C:\App\UserPhoto.
        /// </summary>
        public static string UserPhotoDirectory = System.Environment.CurrentDirectory + "\\UserPhoto";
        /// <summary>
        /// This is resolved from the working directory at type initialisation, the same as
        /// UserPhotoDirectory.
        /// </summary>
        public static string AttPhotoDirectory = System.Environment.CurrentDirectory + "\\AttPhoto";
        /// <summary>
        /// This is resolved from the working directory at type initialisation, so a launch from a
        /// different folder points at a different Fonts folder.
        /// </summary>
        public static string FontDirectory = System.Environment.CurrentDirectory + "\\Fonts";

        #endregion


        /// <summary>
        /// This field is independent of GetPushContentsize, which returns a fixed 50 regardless of
        /// what is stored here.
        /// </summary>
        public static int PushContentsize = 50;
        /// <summary>
        /// Verify STYLES
        /// </summary>
        public static string[] VerifyStyles = new string[]{
"Any",
"FP",  //With FP/PIN ,not support、PW/RF
"PIN",//Basic Models
"PW",
"RF",
"FP/PW",
"FP/RF",
"PW/RF",
"PIN+FP",  //Only compatible FP firmware
"FP+PW",
"FP+RF",
"PW+RF",
"FP+PW+RF", //only compatible FP firmware
"PIN+FP+PW",//only compatible(lighter multi-biometric FP) FP firmware
"FP+(RF/PIN)",//only compatible(lighter multi-biometric FP) FP firmware
"FACE",//Face single biometric model
"FACE+FP", //face+PIN(not support）
"FACE+PW",
"FACE+RF",
"FACE+FP+RF",
"FACE+FP+PW",
"FV",//Only single vein module
"FV+PW",
"FV+RF",
"FV+PW+RF",
"Palm",//Palm
"Palm+RF",
"Palm+FACE",
"Palm+FP",
"Palm+FACE+FP"
        };
        /// <summary>
        /// Dic work state
        /// </summary>
        public static Dictionary<int, string> dicWorkState = new Dictionary<int, string>();

        /// <summary>
        /// Get the max num
        /// </summary>
        /// <returns></returns>
        public static int GetPushContentsize()
        {
            // This always returns 50 and does not read PushContentsize, so assigning that field
            // has no effect on this method's result.
            return 50;
        }
        #region TimeZone
        /// <summary>
        /// Time zone list
        /// </summary>
        public static List<string> TimeZoneList = new List<string>() { string.Empty,
"UTC-12:30",
"UTC-12:00",
"UTC-11:30",
"UTC-11:00",
"UTC-10:30",
"UTC-10:00",
"UTC-09:30",
"UTC-09:00",
"UTC-08:30",
"UTC-08:00",
"UTC-07:30",
"UTC-07:00",
"UTC-06:30",
"UTC-06:00",
"UTC-05:30",
"UTC-05:00",
"UTC-04:30",
"UTC-04:00",
"UTC-03:30",
"UTC-03:00",
"UTC-02:30",
"UTC-02:00",
"UTC-01:30",
"UTC-01:00",
"UTC-00:30",
"UTC",
"UTC+00:30",
"UTC+01:00",
"UTC+01:30",
"UTC+02:00",
"UTC+02:30",
"UTC+03:00",
"UTC+03:30",
"UTC+04:00",
"UTC+04:30",
"UTC+05:00",
"UTC+05:30",
"UTC+06:00",
"UTC+06:30",
"UTC+07:00",
"UTC+07:30",
"UTC+08:00",
"UTC+08:30",
"UTC+09:00",
"UTC+09:30",
"UTC+10:00",
"UTC+10:30",
"UTC+11:00",
"UTC+11:30",
"UTC+12:00",
"UTC+12:30",
"UTC+13:00",
"UTC+13:30"};
        #endregion
        /// <summary>
        /// Gets or sets the current company.
        /// </summary>
        /// <value>The current company.</value>
        public static dynamic CurrentCompany { get; set; }
        /// <summary>
        /// Gets the user PWD key.
        /// </summary>
        /// <value>The user PWD key.</value>
        public static string UserPwdKey { get { return "<USER_PWD_KEY>"; } }
        /// <summary>
        /// Gets the CFG user PWD key.
        /// </summary>
        /// <value>The CFG user PWD key.</value>
        public static string Cfg_UserPwdKey { get { return "<CFG_USER_PWD_KEY>"; } }
        /// <summary>
        /// Current role id
        /// </summary>
        public static int CurrentRoleID = 0;
        /// <summary>
        /// Check zk device
        /// </summary>
        public static bool CheckZKDevice = true;

        #region version

        /// <summary>
        /// Supports the P2P max
        /// </summary>
        public static int supportP2PMax = 10;//max count

        /// <summary>
        /// Gets or sets a value indicating whether [support P2P].
        /// </summary>
        /// <value><c>true</c> if [support P2P]; otherwise, <c>false</c>.</value>
        public static bool supportP2P { get { return false; } set { } }

        /// <summary>
        /// Is new SDK
        /// </summary>
        public static bool IsNewSDK = true;//用兼容新老SDK的统一控件
        /// <summary>
        /// Gets or sets a value indicating whether [has buffer interface].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [has buffer interface]; otherwise, <c>false</c>.
        /// </value>
        public static bool HasBufferInterface = false;//兼容SDK是否含有控制器内部的一次下发缓冲区的标识。

        #endregion

        #region Confirm warning message email

        /// <summary>
        /// Mail kind
        /// </summary>
        private static int mailKind=0;// 邮件类型
        /// <summary>
        /// Gets or sets the mail kind.
        /// </summary>
        /// <value>The mail kind.</value>
        public static int MailKind
        {
            // This is stored as any integer without range checks, and the default is 0.
            get { return mailKind; }
            set { mailKind = value; }
        }

        /// <summary>
        /// Products the email.
        /// </summary>
        private static string productEmail = "product.reports@vendor.example";
        /// <summary>
        /// Gets the product email.
        /// </summary>
        /// <value>The product email.</value>
        public static string ProductEmail
        {
            // This is read-only, so it can only be changed through SetProductEmail, which can
            // decrypt the value first.
            get { return productEmail; }
        }
        /// <summary>
        /// Set the product email.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="Decrypt">The decrypt.</param>
        public static void SetProductEmail(string content, ActionEx<string, string, string> Decrypt = null)
        {
            // When a decrypt delegate is supplied, the content is treated as ciphertext and
            // decrypted with EmailKey, and the result replaces the stored sender address. Without
            // a delegate the content is stored as given. Whatever the delegate returns, including
            // null, becomes the value that ProductEmail reports.
            productEmail = Decrypt == null ? content : Decrypt(content, EmailKey);
        }
        /// <summary>
        /// Products the password.
        /// </summary>
        private static string productPassword = "<PRODUCT_PASSWORD>";
        /// <summary>
        /// Gets the product password.
        /// </summary>
        /// <value>The product password.</value>
        public static string ProductPassword
        {
            // This can only be changed through SetProductPassword.
            get { return productPassword; }
        }
        /// <summary>
        /// Set the product password.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="Decrypt">The decrypt.</param>
        public static void SetProductPassword(string content, ActionEx<string, string, string> Decrypt = null)
        {
            // This uses the same rule as SetProductEmail. With a delegate the password is
            // decrypted with EmailKey before it is stored, and without one the text is kept
            // verbatim. Because the address and the password share one key, both must have been
            // encrypted with it.
            productPassword = Decrypt == null ? content : Decrypt(content, EmailKey);
        }
        /// <summary>
        /// Issue report email.
        /// </summary>
        private static string issueEmail = "issue.reports@vendor.example";
        /// <summary>
        /// Gets the issue email.
        /// </summary>
        /// <value>The issue email.</value>
        public static string IssueEmail
        {
            // This can only be changed through SetIssueEmail.
            get { return issueEmail; }
        }
        /// <summary>
        /// Set the issue email.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="Decrypt">The decrypt.</param>
        public static void SetIssueEmail(string content, ActionEx<string, string, string> Decrypt = null)
        {
            // Here the issue-report address is replaced. The content is decrypted with EmailKey
            // only when Decrypt is non-null, and otherwise it is stored unchanged.
            issueEmail = Decrypt == null ? content : Decrypt(content, EmailKey);
        }
        /// <summary>
        /// Issues the password.
        /// </summary>
        private static string issuePassword = "<ISSUE_PASSWORD>";
        /// <summary>
        /// Gets the issue password.
        /// </summary>
        /// <value>The issue password.</value>
        public static string IssuePassword
        {
            // This can only be changed through SetIssuePassword.
            get { return issuePassword; }
        }
        /// <summary>
        /// Set the issue password.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="Decrypt">The decrypt.</param>
        public static void SetIssuePassword(string content, ActionEx<string, string, string> Decrypt = null)
        {
            // Here the issue-report password is replaced. It is decrypted with EmailKey only when
            // Decrypt is non-null, and it follows the same pattern as the other three setters.
            issuePassword = Decrypt == null ? content : Decrypt(content, EmailKey);
        }

        /// <summary>
        /// Delegate for encrypt and decrypt.
        /// </summary>
        /// <typeparam name="T1">Input type of parameter1.</typeparam>
        /// <typeparam name="T2">Input type of parameter2.</typeparam>
        /// <typeparam name="T3">OutPut type of returning value.</typeparam>
        /// <param name="content">The content.</param>
        /// <param name="keyString">The key string.</param>
        /// <returns>T3.</returns>
        public delegate T3 ActionEx<in T1, in T2, out T3>(T1 content, T2 keyString);
        #endregion
    }
}
