/*
 * Reads and writes keys of the appSettings section in the running executable's own configuration
 * file through ConfigurationManager. Single values go through GetAppSetElement and
 * SetConfigurations, and SetConfigurations also records each value it writes in the static saved
 * dictionary, so later reads in the same process return it. The typed getters for ints, colors,
 * flags and dates are built on that pair. The grouped settings (WDMS connection, local task plan,
 * showPayroll) are read straight from ConfigurationManager.AppSettings, so they bypass saved.
 * Writers open the file, remove the affected keys, add any new values, save with
 * ConfigurationSaveMode.Modified and then refresh the section.
 */
using System;
using System.Collections.Generic;
using BelviFen.Global.Core;
using System.Configuration;
using System.Drawing;

namespace BelviFen.Global.Utilities
{
    public class AppSettingHelper
    {
        /// <summary>
        /// app.config中appSetting节点名称
        /// </summary>
        public const string AppSettingsString = "appSettings";
        /// <summary>
        /// app.config中appSetting节点下反馈邮件的key
        /// </summary>
        private const string feedbackEmail = "Supports";
        /// <summary>
        /// The values SetConfigurations saved in this session: RefreshSection does not reload the
        /// section under Mono.
        /// </summary>
        private static readonly Dictionary<string, string> saved = new Dictionary<string, string>();

        /// <summary>
        /// 获取app.config配置文件中，appSetting节点的某个元素值
        /// </summary>
        public static string GetAppSetElement(string key)
        {
            try
            {
                // The lock pairs with the one in SetConfigurations, because saved is a plain
                // Dictionary shared by every caller; a key found there answers the call without
                // reading the file.
                lock (saved)
                    if (saved.ContainsKey(key))
                        return saved[key];
                // An absent key yields null here, not the empty string; only an exception is
                // turned into string.Empty.
                return ConfigurationManager.AppSettings.Get(key);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取配置项并检查是否是期望的值（如：appconfig中示Isvalid，value不为true或false，检查大小写等问题）
        /// </summary>
        public static bool GetAppSetElement(string key, string checkValue)
        {
            // The comparison is case-sensitive, so with a stored "True" a checkValue of "true"
            // gives false; an absent key reads as null and matches no non-null checkValue.
            string value = GetAppSetElement(key);
            return string.Compare(value, checkValue) == 0 ? true : false;
        }

        /// <summary>
        /// 获取app.config配置文件中，appSetting节点的某个元素值
        /// </summary>
        /// <param name="key">节点key</param>
        /// <param name="defaultValue">取不到或者取到的值非法，则取默认值</param>
        public static int GetAppSetElement(string key, int defaultValue)
        {
            string node = GetAppSetElement(key);
            int nodeValue = defaultValue;

            // An absent key arrives as null, which passes the empty check but fails TryParse, so a
            // missing key and an empty one both give defaultValue. A failed TryParse has already
            // set nodeValue to 0, which is why it is reset. Example: "42" returns 42, "abc"
            // returns defaultValue.
            if (node != string.Empty && !int.TryParse(node, out nodeValue))
            {
                nodeValue = defaultValue;
            }
            return nodeValue;
        }

        /// <summary>
        /// 读取Color
        /// </summary>
        public static Color GetColor(string key, Color defaultColor)
        {
            string colorString = AppSettingHelper.GetAppSetElement(key);
            int argb = 0;
            // Colors are stored as the signed ARGB integer that SetColor writes, so opaque red is
            // kept as "-65536"; a blank or non-integer value returns defaultColor.
            if (string.IsNullOrWhiteSpace(colorString) || !int.TryParse(colorString, out argb))//值为空  或者解析失败
            {
                return defaultColor;
            }
            else
            {
                try
                {
                    return Color.FromArgb(argb);
                }
                catch
                {
                    return defaultColor;
                }
            }
        }

        /// <summary>
        /// 存储Color
        /// </summary>
        public static void SetColor(string key, Color color)
        {
            try
            {
                // The catch swallows any failure opening or saving the file, so a color that could
                // not be stored is dropped without notice.
                AppSettingHelper.SetConfigurations(key, color.ToArgb().ToString());
            }
            catch { }
        }

        /// <summary>
        /// 设置app.config配置文件中，appSetting节点的某个元素值
        /// </summary>
        public static void SetConfigurations(string key, string value)
        {
            System.Configuration.Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing before adding leaves the key holding only the new value.
            c.AppSettings.Settings.Remove(key);
            c.AppSettings.Settings.Add(key, value);

            c.Save(ConfigurationSaveMode.Modified);
            // RefreshSection drops the cached section, so the next AppSettings read goes back to
            // the saved file.
            ConfigurationManager.RefreshSection(AppSettingsString);
            // saved is updated only after Save returns, so a failed save throws to the caller and
            // leaves the cache as it was.
            lock (saved)
                saved[key] = value;
        }

        /// <summary>
        /// 初始化使节点自动删除
        /// </summary>
        public static void InitAllNode()
        {
            // Only the task-plan keys are cleared here.
            InitTaskPlan();
        }

        //清空转相片所用到的配置信息
        public static void InitTransePhoto()
        {
            // Only the file is changed: values that SetConfigurations already placed in saved stay
            // there, so GetAppSetElement can still return them in this session.
            System.Configuration.Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            c.AppSettings.Settings.Remove("WDMSAutoSync");
            c.AppSettings.Settings.Remove("WDMSIP");
            c.AppSettings.Settings.Remove("WDMSPort");
            c.AppSettings.Settings.Remove("PhotoDirectory");
            c.AppSettings.Settings.Remove("ClientAlias");
            c.AppSettings.Settings.Remove("Timezone");
            c.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(AppSettingsString);
        }

        /// <summary>
        /// 获取WDMS功能设置
        /// </summary>
        public static WDMSSettings GetWDMSSettings()
        {
            // Each key is read in its own try. Calling ToString on the null returned for an absent
            // key throws, and the catch turns that into an empty string, which then selects the
            // default.
            WDMSSettings setting = new WDMSSettings();
            string autodatasync, wdmsip, wdmsport;
            try
            {
                autodatasync = ConfigurationManager.AppSettings.Get("WDMSAutoSync").ToString();
            }
            catch
            {
                autodatasync = string.Empty;
            }
            if (string.IsNullOrEmpty(autodatasync))
            {
                setting.WDMSAutodatasync = 0;
            }
            else
            {
                setting.WDMSAutodatasync = autodatasync.ToInt();
            }
            try
            {
                wdmsport = ConfigurationManager.AppSettings.Get("WDMSPort").ToString();
            }
            catch
            {
                wdmsport = string.Empty;
            }
            //默认使用公共的wdms服务端口号 8081
            setting.WDMSPort = string.IsNullOrEmpty(wdmsport) ? 8081 : int.Parse(wdmsport);
            try
            {
                wdmsip = ConfigurationManager.AppSettings.Get("WDMSIP").ToString();
            }
            catch
            {
                wdmsip = string.Empty;
            }
            setting.WDMSIP = string.IsNullOrEmpty(wdmsip) ? "127.0.0.1" : wdmsip;

            try
            {
                // ClientAlias falls back to the empty string through ??, so an absent key does not
                // need the catch.
                setting.ClientAlias = ConfigurationManager.AppSettings.Get("ClientAlias") ?? string.Empty;
            }
            catch
            {
                wdmsip = string.Empty;
            }

            try
            {
                // wdmsport is reused here to hold the WDMSConnectTimeOut text.
                wdmsport = ConfigurationManager.AppSettings.Get("WDMSConnectTimeOut").ToString();
            }
            catch
            {
                wdmsport = string.Empty;
            }

            if (!string.IsNullOrEmpty(wdmsport))
            {
                setting.ConnectTimeout = wdmsport.ToInt();
            }
            else
            {
                setting.ConnectTimeout = 5;
            }
            return setting;
        }

        /// <summary>
        /// 保存WDMS设置
        /// </summary>
        public static void SetWDMSSettings(WDMSSettings settings)
        {
            // Four keys are written; ConnectTimeout is read by GetWDMSSettings but not written
            // here, so the file keeps whatever value it already has.
            System.Configuration.Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            c.AppSettings.Settings.Remove("WDMSAutoSync");
            c.AppSettings.Settings.Remove("WDMSIP");
            c.AppSettings.Settings.Remove("WDMSPort");
            c.AppSettings.Settings.Remove("ClientAlias");
            c.AppSettings.Settings.Add("WDMSAutoSync", settings.WDMSAutodatasync.ToString());
            c.AppSettings.Settings.Add("WDMSIP", settings.WDMSIP);
            c.AppSettings.Settings.Add("WDMSPort", settings.WDMSPort.ToString());
            c.AppSettings.Settings.Add("ClientAlias", settings.ClientAlias);
            c.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(AppSettingsString);
        }

        /// <summary>
        /// 清空本地任务计划配置
        /// </summary>
        public static void InitTaskPlan()
        {
            // With these keys gone, GetLocaleTaskPlan falls back to false, false and 5.
            System.Configuration.Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            c.AppSettings.Settings.Remove("StartUpEnable");
            c.AppSettings.Settings.Remove("ReCheckEnable");
            c.AppSettings.Settings.Remove("MinutesInterval");
            c.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(AppSettingsString);
        }
        /// <summary>
        /// 设置本地任务计划配置
        /// </summary>
        /// <param name="localTaskPlan">本地任务计划对象</param>
        public static void SetLocaleTaskPlan(LocalTaskPlan localTaskPlan)
        {
            System.Configuration.Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            c.AppSettings.Settings.Remove("StartUpEnable");
            c.AppSettings.Settings.Remove("ReCheckEnable");
            c.AppSettings.Settings.Remove("MinutesInterval");
            // bool.ToString writes "True" or "False"; GetLocaleTaskPlan lowercases the value
            // before comparing, so the pair round-trips.
            c.AppSettings.Settings.Add("StartUpEnable", localTaskPlan.StartUpEnable.ToString());
            c.AppSettings.Settings.Add("ReCheckEnable", localTaskPlan.ReCheckEnable.ToString());
            c.AppSettings.Settings.Add("MinutesInterval", localTaskPlan.MinutesInterval.ToString());
            c.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(AppSettingsString);
        }
        /// <summary>
        /// 获取本地任务计划配置
        /// </summary>
        public static LocalTaskPlan GetLocaleTaskPlan()
        {
            LocalTaskPlan plan = new LocalTaskPlan();
            string startUpEnable;
            try
            {
                startUpEnable = ConfigurationManager.AppSettings.Get("StartUpEnable").ToString();
            }
            catch
            {
                startUpEnable = string.Empty;
            }
            if (string.IsNullOrEmpty(startUpEnable))
            {
                plan.StartUpEnable = false;
            }
            else
            {
                // Any text other than "true" in some letter case, such as "yes" or "1", reads as
                // false.
                plan.StartUpEnable = (startUpEnable.ToLower() == "true" ? true : false);
            }

            string reCheckEnable;
            try
            {
                reCheckEnable = ConfigurationManager.AppSettings.Get("ReCheckEnable").ToString();
            }
            catch
            {
                reCheckEnable = string.Empty;
            }
            if (string.IsNullOrEmpty(reCheckEnable))
            {
                plan.ReCheckEnable = false;
            }
            else
            {
                plan.ReCheckEnable = (reCheckEnable.ToLower() == "true" ? true : false);
            }


            string minutesInterval;
            try
            {
                minutesInterval = ConfigurationManager.AppSettings.Get("MinutesInterval").ToString();
            }
            catch
            {
                minutesInterval = string.Empty;
            }
            // An absent interval defaults to 5 minutes; a non-numeric value makes int.Parse throw
            // out of this method.
            if (string.IsNullOrEmpty(minutesInterval))
            {
                plan.MinutesInterval = 5;
            }
            else
            {
                plan.MinutesInterval = int.Parse(minutesInterval);
            }
            return plan;
        }
        /// <summary>
        /// 记忆操作，保存计算的起止日期
        /// </summary>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        public static void SetCalculateDate(string StartDate, string EndDate)
        {
            // Each call opens, saves and refreshes the file separately and stores its value in
            // saved, so if the second call fails the start date is already saved.
            AppSettingHelper.SetConfigurations("StartDate", StartDate);
            AppSettingHelper.SetConfigurations("EndDate", EndDate);
        }

        /// <summary>
        /// 记忆操作，获取计算的起止日期
        /// </summary>
        public static void GetCalculateDate(out string StartDate, out string EndDate)
        {
            StartDate = string.Empty;
            EndDate = string.Empty;
            // The empty starting values are overwritten by these reads, so an absent key comes
            // back as null.
            StartDate = AppSettingHelper.GetAppSetElement("StartDate");
            EndDate = AppSettingHelper.GetAppSetElement("EndDate");
        }

        /// <summary>
        /// 获取反馈邮件
        /// </summary>
        private static string GetFeedbackEmail()
        {
            // Goes through the cached path, so a value set earlier in this session through
            // SetConfigurations wins over the file.
            return GetAppSetElement(feedbackEmail);
        }        

        /// <summary>
        /// 控制新员工页面是否显示"我的-薪资"功能。是：1； 否：0
        /// </summary>
        public static bool GetShowPayRoll()
        {
            int value = 1;
            string node = string.Empty;
            try
            {
                node = ConfigurationManager.AppSettings.Get("showPayroll").ToString();
            }
            catch
            {
                node = string.Empty;
            }

            // A missing, blank or non-integer value writes "1" back to the file and returns true.
            // A stored integer gives true only when it is 1, so "0" or "2" return false and are
            // left unchanged.
            if (string.IsNullOrWhiteSpace(node) || !int.TryParse(node, out value))//值为空或者解析失败
            {
                value = 1;

                Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                c.AppSettings.Settings.Remove("showPayroll");
                c.AppSettings.Settings.Add("showPayroll", "1");
                c.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(AppSettingsString);
            }
            return value == 1;
        }
    }
}
