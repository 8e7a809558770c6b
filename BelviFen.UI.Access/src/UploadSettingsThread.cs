/*
 * Pushes access-control settings from the database to a list of networked terminals, reporting
 * progress through a popup callback and collecting a summary in a shared StringBuilder.
 * BeginUpload loads every needed dataset once, then for each terminal connects through a
 * StandaloneSDK and runs only the categories whose static bUpload* flags are set. Each category is
 * sent by one of the Upload*2Terminal helpers, which return how many items the device accepted.
 * All state, including flags, message formats and the terminal list, is static, so callers set it
 * before calling BeginUpload and read Result afterwards.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelviFen.BLL.Access;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.SDKFactory;
using BelviFen.UI.Base.PopMessage;
using BelviFen.Entities.Access;
using BelviFen.Entities.HR;
using BelviFen.BLL.HR;
using BelviFen.SDKFactory.SDKS;
using BelviFen.Global.Utilities;

namespace BelviFen.UI.Access
{
    /// <summary>
    /// 保存终端用于线程的参数
    /// </summary>
    public class UploadSettingsThread
    {
        /// <summary>
        /// Gates every PopupMsg call; when false, no popup messages are sent and only the Result
        /// text is built.
        /// </summary>
        public static bool ShowPopForm = true;
        /// <summary>
        /// Format string with {0} as the item count, {1} as a category label such as empInfo or
        /// acGroup, and {2} as the terminal's text.
        /// </summary>
        public static string uploadData2Terminal = string.Empty;
        /// <summary>
        /// Format string whose {0} is the terminal's text; appended to Result once per terminal
        /// that connected.
        /// </summary>
        public static string uploadData2TerSuccess = string.Empty;
        /// <summary>
        /// 是否下载员工信息
        /// </summary>
        public static bool bUploadUserInfo = false;
        /// <summary>
        /// 是否下载指纹
        /// </summary>
        public static bool bUploadTemplate = false;
        /// <summary>
        /// Category labels placed into slot {1} of uploadData2Terminal when reporting counts.
        /// </summary>
        public static string empInfo = string.Empty;
        public static string TemFingerprint = string.Empty;
        public static string TemFace = string.Empty;
        public static string TemFingerVein = string.Empty;
        public static string TemPalm = string.Empty;

        /// <summary>
        /// 是否下载门禁时间段
        /// </summary>
        public static bool bUploadTimeZone = false;
        /// <summary>
        /// 是否下载门禁组
        /// </summary>
        public static bool bUploadAccGroup = false;
        /// <summary>
        /// 是否下载多门多组
        /// </summary>
        public static bool bUploadUnlockComb = false;
        /// <summary>
        /// 是否下载门禁用户/组设置
        /// </summary>
        public static bool bUploadUserPriviledge = false;
        /// <summary>
        /// 是否下载节假日信息
        /// </summary>
        public static bool bUploadHolidaySetting = false;
        /// <summary>
        /// More slot {1} labels; connectFailedStr and connect2Ter are formats taking only the
        /// terminal's text as {0}.
        /// </summary>
        public static string acTimezone = string.Empty;
        public static string acGroup = string.Empty;
        public static string acUnlockComb = string.Empty;
        public static string acUserGroup = string.Empty;
        public static string acHoliday = string.Empty;
        public static string connectFailedStr = string.Empty;
        public static string connect2Ter = string.Empty;
        /// <summary>
        /// 保存下载结果字符串
        /// </summary>
        static StringBuilder sb_msg = new StringBuilder();
        /// <summary>
        /// Terminals to process; BeginUpload iterates it directly, so it must be non-null before
        /// the call.
        /// </summary>
        public static List<Terminal> lst_TerList { get; set; }
        /// <summary>
        /// Progress callback taking the message, the terminal id and false; it is invoked without a
        /// null check whenever ShowPopForm is true.
        /// </summary>
        public static PopMessage.AddItemsToPopWindow PopupMsg { get; set; }

        /// <summary>
        /// 获取下载结果
        /// </summary>
        public static string Result
        {
            // Holds only the output of the last BeginUpload, since that method clears the builder
            // first.
            get { return sb_msg.ToString(); }
        }

        /// <summary>
        /// 向所选终端上传门禁设置
        /// </summary>
        public static void BeginUpload()
        {
            // Clearing first keeps Result limited to this run; the flag set next stays true until
            // the loop ends.
            sb_msg.Clear();
            GlobaVaribles.IsDownloading = true;
            ACTimezoneBLL bllACTimezone = new ACTimezoneBLL();
            ACGroupBLL bll_ACGroup = new ACGroupBLL();
            UserACPrivilegeBLL bll_UserACPri = new UserACPrivilegeBLL();
            ACUnlockCombBLL bll_ACUnlockComb = new ACUnlockCombBLL();
            ACHolidaySettingBLL bll_Holiday = new ACHolidaySettingBLL();
            EmployeeBLL bll_Employee = new EmployeeBLL();
            BioTemplateBLL bll_Template = new BioTemplateBLL();
            // Every dataset is read once up front and then filtered per terminal in memory,
            // instead of querying per device.
            List<ACTimezone> lstAcTimeZones = bllACTimezone.GetAllACTimezone();
            List<ACGroup> lstAcGroups = bll_ACGroup.GetAllACGroup();
            List<UserACPrivilege> lstUserPrivileges = bll_UserACPri.GetAllUserACPrivilege();
            List<ACUnlockComb> lstAcUnlockCombs = bll_ACUnlockComb.GetAllACUnlockComb();
            List<ACHolidaySetting> lstAcHolidays = bll_Holiday.GetAllACHoliday();
            List<Employee> allEmployee = bll_Employee.GetAllEmployeeWithZone(false);
            List<BioTemplate> allTemplate = bll_Template.GetAllBioTemplate(1);

            //对一组终端进行循环
            int upcount = 0;
            // err receives SetEmps' error text but is not reported anywhere in this method.
            string err = string.Empty;
            TerminalBLL terBLL = new TerminalBLL();
            foreach (Terminal terItem in lst_TerList)
            {
                // Reloads the terminal by id so that its zoneList is filled; the entry from
                // lst_TerList is used only for its id.
                Terminal ter = terBLL.GetTerminalZoneByID(terItem.id);
                // Missing terminals and non-TCP/IP terminals are skipped silently, with no line
                // added to Result.
                if (ter == null
                || !ter.IsTCPIPConnection)
                {
                    continue;
                }

                // A terminal with no zones is also skipped silently; the employee filter below
                // reads zoneList[0] and needs at least one zone.
                if (GlobalExtend.CountExt(ter.zoneList) == 0)
                {
                    continue;
                }

                StandaloneSDK ssdk = GetSDK.CreatSDK(ter) as StandaloneSDK;
                err = string.Empty;
                if (ShowPopForm)
                    PopupMsg(string.Format(connect2Ter, ter.ToString()), terItem.id, false);
                // Connect must return a positive value for any upload to run; otherwise the
                // failure is reported and Disconnect is still called.
                if (ssdk.Connect(false, true) > 0)
                {
                    if (bUploadUserInfo)
                    {
                        //员工下发，只能下给自己的区域下的设备。
                        List<Employee> empList = allEmployee.FindAll(
                                delegate (Employee emp)
                                {
                                    // Only the terminal's first zone is checked, so employees
                                    // assigned to its other zones are not sent.
                                    return emp.zoneList.Contains(ter.zoneList[0]);
                                });
                        upcount = ssdk.SetEmps(empList, true, false, out err);
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, upcount, empInfo, ter.ToString()), terItem.id, false);
                    }
                    if (bUploadTemplate)
                    {
                        // Because this branch only runs when bUploadTemplate is true, the string
                        // is always the nine digits "010000000".
                        string CheckTamplate = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", 0, bUploadTemplate ? 1 : 0, 0, 0, 0, 0, 0, 0, 0);
                        string useSdkDescription = string.Empty;
                        // allTemplate is passed unfiltered, so every template fetched is offered
                        // to each terminal; only uploadFPCount is reported.
                        UploadCount uploadCount = ssdk.setBioTemplates(CheckTamplate, allTemplate, out useSdkDescription, true);
                        if (!string.IsNullOrWhiteSpace(useSdkDescription))
                        {
                            if (ShowPopForm)
                                PopupMsg(useSdkDescription, terItem.id, false);
                        }
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, uploadCount.uploadFPCount, TemFingerprint, ter.ToString()), terItem.id, false);
                    }
                    if (bUploadTimeZone)
                    {
                        // Time zones and holidays are sent in full to every terminal, unlike
                        // groups, combinations and privileges, which are filtered by terminal id.
                        upcount = UploadAllTZ2Terminal(ssdk, lstAcTimeZones);
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, upcount, acTimezone, ter.ToString()), terItem.id, false);
                    }

                    if (bUploadAccGroup)
                    {
                        List<ACGroup> searcACGroups = lstAcGroups.FindAll(delegate (ACGroup group)
                        {
                            return group.terminal.id == ter.id;
                        });
                        upcount = UploadAllGroup2Terminal(ssdk, searcACGroups);
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, upcount, acGroup, ter.ToString()), terItem.id, false);
                    }

                    if (bUploadUnlockComb)
                    {
                        List<ACUnlockComb> searcACUnlockCombs = lstAcUnlockCombs.FindAll(delegate (ACUnlockComb unlock)
                        {
                            return unlock.terminal.id == ter.id;
                        });
                        upcount = UploadAllUnlockComb2Terminal(ssdk, searcACUnlockCombs);
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, upcount, acUnlockComb, ter.ToString()), terItem.id, false);
                    }

                    if (bUploadUserPriviledge)
                    {
                        List<UserACPrivilege> searUserACPris = lstUserPrivileges.FindAll(delegate (UserACPrivilege pri)
                        {
                            return pri.terminal.id == ter.id;
                        });
                        upcount = UploadAllAccUserGroup2Terminal(ssdk, searUserACPris);
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, upcount, acUserGroup, ter.ToString()), terItem.id, false);
                    }

                    if (bUploadHolidaySetting)
                    {
                        upcount = UploadAllHoliday2Terminal(ssdk, lstAcHolidays);
                        if (ShowPopForm)
                            PopupMsg(string.Format(uploadData2Terminal, upcount, acHoliday, ter.ToString()), terItem.id, false);
                    }
                    // The success line means the connection worked; it is appended even if every
                    // category count was zero.
                    sb_msg.AppendLine(string.Format(uploadData2TerSuccess, ter.ToString()));
                }
                else
                {
                    if (ShowPopForm)
                        PopupMsg(string.Format(connectFailedStr, ter.ToString()), terItem.id, false);
                    sb_msg.AppendLine(string.Format(connectFailedStr, ter.ToString()));
                }
                // Runs for both the connected and the failed branch, before moving on to the next
                // terminal.
                ssdk.Disconnect();
            }

            GlobaVaribles.IsDownloading = false;
        }


        /// <summary>
        /// 上传所有门禁时间段到设备
        /// </summary>
        /// <param name="sdk"></param>
        /// <param name="acTimeZone"></param>
        public static int UploadAllTZ2Terminal(StandaloneSDK sdk, List<ACTimezone> acTimeZone)
        {
            // Counts only time zones whose SetTZInfo call returned true; failures are skipped, not
            // retried.
            int count = 0;
            foreach (ACTimezone acTimezone in acTimeZone)
            {
                if (sdk.SetTZInfo(acTimezone.timezone_id, acTimezone.ToAccString()))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 上传所有的门禁组 
        /// </summary>
        /// <param name="sdk"></param>
        /// <param name="acGroups"></param>
        public static int UploadAllGroup2Terminal(StandaloneSDK sdk, List<ACGroup> acGroups)
        {
            // Null time zone slots are sent as 0, and the holiday flag is sent as 1 or 0.
            int count = 0;
            foreach (ACGroup acGroup in acGroups)
            {
                // Values up to 20 are sent unchanged; 22, for example, is sent as 26, and the new
                // value is stored on the ACGroup object itself.
                if (acGroup.acgroup_verifystytle > 20)//20130222 add 验证方式不再从界面传过来，要加上4
                    acGroup.acgroup_verifystytle = acGroup.acgroup_verifystytle + 4;
                if (sdk.SSR_SetGroupTZ(acGroup.acgroup_id,
                    acGroup.acgroup_timezone1 == null ? 0 : acGroup.acgroup_timezone1.timezone_id,
                    acGroup.acgroup_timezone2 == null ? 0 : acGroup.acgroup_timezone2.timezone_id,
                    acGroup.acgroup_timezone3 == null ? 0 : acGroup.acgroup_timezone3.timezone_id,
                    acGroup.acgroup_holidayValid ? 1 : 0,
                    acGroup.acgroup_verifystytle))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 上传所有的多门多组 
        /// </summary>
        /// <param name="sdk"></param>
        /// <param name="ACUnlockComb"></param>
        public static int UploadAllUnlockComb2Terminal(StandaloneSDK sdk, List<ACUnlockComb> ACUnlockComb)
        {
            // On TFT devices each combination is sent with its own call and counted one by one; on
            // other devices all combinations are joined into one string and sent with a single
            // call.
            int count = 0;
            string terAllUnlocks = string.Empty;
            foreach (var unlock in ACUnlockComb)
            {
                if (sdk.para.IsTFT)
                {
                    if (sdk.SSR_SetUnLockGroup(unlock.unlockComb_id,
                        unlock.unlockComb_group1 == null ? 0 : unlock.unlockComb_group1.acgroup_id,
                        unlock.unlockComb_group2 == null ? 0 : unlock.unlockComb_group2.acgroup_id,
                        unlock.unlockComb_group3 == null ? 0 : unlock.unlockComb_group3.acgroup_id,
                        unlock.unlockComb_group4 == null ? 0 : unlock.unlockComb_group4.acgroup_id,
                        unlock.unlockComb_group5 == null ? 0 : unlock.unlockComb_group5.acgroup_id
                        ))
                    {
                        count++;
                    }
                }
                else
                {
                    // Group ids are joined with no separator and null groups are dropped; for
                    // example, groups 1 and 2 give "12".
                    string terUnlock = string.Empty;
                    terUnlock += unlock.unlockComb_group1 == null ? "" : unlock.unlockComb_group1.acgroup_id.ToString();
                    terUnlock += unlock.unlockComb_group2 == null ? "" : unlock.unlockComb_group2.acgroup_id.ToString();
                    terUnlock += unlock.unlockComb_group3 == null ? "" : unlock.unlockComb_group3.acgroup_id.ToString();
                    terUnlock += unlock.unlockComb_group4 == null ? "" : unlock.unlockComb_group4.acgroup_id.ToString();
                    terUnlock += unlock.unlockComb_group5 == null ? "" : unlock.unlockComb_group5.acgroup_id.ToString();

                    // Combinations are joined with ":", so a second combination holding only group
                    // 3 makes "12:3".
                    if (string.IsNullOrEmpty(terAllUnlocks))
                        terAllUnlocks = terUnlock;
                    else
                        terAllUnlocks = string.Format("{0}:{1}", terAllUnlocks, terUnlock);
                }
            }

            // For non-TFT devices the count is all or nothing: the full list count if the single
            // call succeeds, otherwise 0; an empty list still makes one call with an empty string.
            if (!sdk.para.IsTFT && sdk.SetUnLockGroups(terAllUnlocks))
            {
                count = ACUnlockComb.Count;
            }

            return count;
        }

        /// <summary>
        /// 上传所有用户的门禁设置
        /// </summary>
        /// <param name="sdk"></param>
        /// <param name="UserACPri"></param>
        public static int UploadAllAccUserGroup2Terminal(StandaloneSDK sdk, List<UserACPrivilege> UserACPri)
        {
            // Only the final SetUserInfoEx result is counted; the enable, group and time-zone
            // calls before it do not affect the count.
            int count = 0;
            int emp_pin = 0;
            foreach (UserACPrivilege userACPri in UserACPri)
            {
                // A pin that converts to 0 or less skips the enable, group and time-zone calls,
                // yet the raw pin string is still passed to SetUserInfoEx below.
                emp_pin = userACPri.employee.emp_pin.ToInt();
                if (emp_pin > 0)
                {
                    sdk.EnableUser(emp_pin, !userACPri.disable);
                    //如果该用户是员工组下的用户,不再下载单独的门禁数据
                    if (userACPri.isUserGroup)
                    {
                        // A user who belongs to a group gets only the group id; otherwise the
                        // user's own time-zone string is sent.
                        sdk.SetUserGroup(emp_pin, userACPri.acGroup.acgroup_id);
                    }
                    else
                    {
                        sdk.SetUserTZStr(emp_pin, userACPri.ToAccString());
                    }
                }

                int tempVeruMode;
                // Maps the stored style to a device mode: 1 to 20 give 0x80 + style - 1 (5 gives
                // 132); 21 to 40 add 4 more (21 gives 152); anything else, including 0, gives 0.
                if (userACPri.verifystytle > 0 & userACPri.verifystytle <= 20)
                    tempVeruMode = (int)(0x80) + userACPri.verifystytle - 1;
                else if (userACPri.verifystytle > 20 & userACPri.verifystytle <= 40)
                    tempVeruMode = (int)(0x80) + userACPri.verifystytle - 1 + 4;
                else
                {
                    tempVeruMode = 0;
                }
                if (sdk.SetUserInfoEx(userACPri.employee.emp_pin, tempVeruMode))
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// 上传所有节假日到设备
        /// </summary>
        /// <param name="sdk"></param>
        /// <param name="holidaySettings"></param>
        public static int UploadAllHoliday2Terminal(StandaloneSDK sdk, List<ACHolidaySetting> holidaySettings)
        {
            // Only the month and day of the start and end are sent, so the year is dropped;
            // acTimezoneId must be non-null because its timezone_id is read directly.
            int count = 0;
            foreach (ACHolidaySetting setting in holidaySettings)
            {
                if (sdk.SSR_SetHoliday(setting.holiday_id,
                    setting.holidayStart.Month,
                    setting.holidayStart.Day,
                    setting.holidayEnd.Month,
                    setting.holidayEnd.Day,
                    setting.acTimezoneId.timezone_id))
                {
                    count++;
                }
            }

            return count;
        }
    }
}
