/*
 * Loads a language configuration section, maps the current thread's UI culture to a short suffix,
 * and loads the matching .resx file into a cached ResourcesManagement that localizes forms. The
 * static constructor reads the section before it builds the cache, because the file name depends
 * on that section. Setting CurrentCulture or calling ReGetLanguageRes rebuilds the cache.
 * ReloadLanguageSettings alone only replaces the section. SetFormLanguage then walks a control
 * tree and applies "<control name>.Text" entries from the cache. Report-preview files are loaded
 * separately and are never cached.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace BelviFen.Language
{
    /// <summary>
    /// Multi language support
    /// 主要是使用windows里的支持实现
    /// 提取到每个Form窗体，动态加载
    /// </summary>
    public static class Language
    {
        //配置文件里语言部分的名字
        private static string LanguageSectionName = "BelviFenLanguage";
        
        //在具体的web.config/app.config中查找语言相关配置节点
        private static LanguageSection lanSection = new LanguageSection();

        /// <summary>
        /// Cached main resource set, shared by SetLanguage and SetFormLanguage; GetLanguageRes
        /// fills it only when it is null, and ReGetLanguageRes always replaces it.
        /// </summary>
        private static ResourcesManagement crm = null;
        private static ResourcesManagement reportPriviewcrm = null;

        /// <summary>
        /// 当前语言
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            // Culture is per thread, so the resource file picked depends on which thread reads or
            // sets this property.
            get { return Thread.CurrentThread.CurrentUICulture; }

            set
            {
                // A null culture is ignored, which leaves both the thread culture and the cached
                // resources unchanged.
                if (value == null)
                {
                    return;
                }

                // The culture must be set before reloading, because GetResourceFileString reads it
                // to choose the file suffix.
                Thread.CurrentThread.CurrentUICulture = value;
                //更新具体的resource文件
                ReGetLanguageRes();
            }
        }

        /// <summary>
        /// Order matters here: lanSection must be loaded first, or GetResourceFileString would
        /// always fall back to the "US" suffix.
        /// </summary>
        static Language()
        {
            //1 先根据规则获取语言配置节点
            lanSection = GetLanguageSetting();

            //2 根据对应的语言配置节点，获取其对应的Language.cs文件
            crm = GetLanguageRes();
        }

        /// <summary>
        /// 重新加载语言配置节点，重新从配置文件里获取
        /// </summary>
        public static void ReloadLanguageSettings(string exePath = null)
        {
            // Only the section is replaced; the cached crm keeps the old file until
            // ReGetLanguageRes runs or CurrentCulture is set.
            lanSection = GetLanguageSetting(exePath);
        }

        /// <summary>
        /// 配置部分配置参考
        /// 配置节点名称：
        /// 重新加载配置节点
        /// </summary>
        /// <returns></returns>
        private static LanguageSection GetLanguageSetting(string exePath = null)
        {
            //配置文件对象
            System.Configuration.Configuration cfg = null;
            // With a blank path, the running program's own config file is read; otherwise the
            // config file of the given executable is read.
            if (string.IsNullOrWhiteSpace(exePath))
            {
                cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            else
            {
                cfg = ConfigurationManager.OpenExeConfiguration(exePath);
            }

            LanguageSection lanChecker = null;
            //获取配置节点
            try
            {
                // The "as" cast yields null when the section is absent or of another type, and
                // read errors also end as null; a null section makes every lookup use built-in
                // defaults.
                lanChecker = cfg.GetSection(LanguageSectionName) as LanguageSection;
            }
            catch (Exception)
            {
                //报错的话，先不处理
                lanChecker = null;
            }

            return lanChecker;
        }

        
        /// <summary>
        /// 根据当前语言字符串，拿到Resource字符串
        /// </summary>
        /// <param name="additionString"></param>
        /// <returns></returns>
        private static string GetResourceFileString(string additionString)
        {
            // Builds prefix plus suffix; for example, with prefix "Resource" and a setting
            // zh-CN=CN under a zh-CN culture, the result is "ResourceCN".
            string resourceStringChecker = additionString;
            //没有配置文件，默认当前路径下区美语
            if (lanSection == null)
            {
                // With no section, the suffix is always "US", giving "ResourceUS".
                return resourceStringChecker + "US";
            }
            //有匹配项
            else if (lanSection.Settings.AllKeys.Contains(CurrentCulture.TextInfo.CultureName))
            {
                // Culture names are matched exactly, case included, against the configured keys.
                return resourceStringChecker + GetCultureShortName(CurrentCulture.TextInfo.CultureName);
            }
            else//有配置文件，但是没有对应项，返回默认选项
            {
                //默认路径下的资源文件
                return resourceStringChecker + lanSection.DefaultLan;
            }
        }

        /// <summary>
        /// Returns the cached set if one exists; otherwise it loads &lt;base
        /// directory&gt;\Resources\&lt;prefix&gt;&lt;suffix&gt;.resx once.
        /// </summary>
        public static ResourcesManagement GetLanguageRes()
        {
            if (crm != null)
            {
                return crm;
            }
            else
            {
                try
                {
                    string resourceStringChecker = GetResourceFileString("Resource");
                    // Full path is <program folder>\Resources\<prefix><suffix>.resx (the folder of BelviFen.exe,
                    // or of the assembly a test host loads it with).
                    crm = new ResourcesManagement(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\" + resourceStringChecker + ".resx");
                }
                catch (Exception)
                {
                    // If loading throws, the thread is forced to en-US and an empty set is cached,
                    // so GetString returns keys or defaults and ApplyResources changes nothing.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    crm = new ResourcesManagement();
                }

                return crm;
            }
        }

        //应用软件工具里的【【首选项】】 需要改变之后，重新加载Resource
        public static ResourcesManagement ReGetLanguageRes()
        {
            try
            {
                string resourceStringChecker = GetResourceFileString("Resource");
                // Unlike GetLanguageRes, this always reloads from disk, so a changed culture or
                // section takes effect.
                crm = new ResourcesManagement(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\" + resourceStringChecker + ".resx");
            }
            catch (Exception)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                crm = new ResourcesManagement();
            }

            return crm;
        }

        //外部默认调用接口
        [Obsolete("Change to GetReportPreviewRes")]
        public static ResourcesManagement GetReportPreviewLanguageRes()
        {
            // Uses the "ReportPreviewResource" prefix and Application.StartupPath rather than the
            // AppDomain base directory; the result is not stored in crm.
            string resourceStringChecker = GetResourceFileString("ReportPreviewResource");

            //这里需要特殊情况特殊处理
            var res =
                GetReportPreviewRes(Application.StartupPath + "\\Resources\\" + resourceStringChecker + ".resx");

            return res;
        }

        /// <summary>
        /// 根据传进来的path，判断有没有
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static ResourcesManagement GetReportPreviewRes(string path = null)
        {
            // A blank path or a missing file gives an empty set instead of an exception; load
            // failures below do the same, and the thread culture is never touched.
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                return new ResourcesManagement();
            }

            try
            {
                return new ResourcesManagement(path);
            }
            catch
            {
                return new ResourcesManagement();
            }
        }

        /// <summary>
        /// 根据当前区域的简称，获取其全称
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public static string GetCultureName(string shortName)
        {
            // Reverse lookup from a short name to a culture key, comparing values
            // case-insensitively; "cn" with zh-CN=CN gives "zh-CN", and no match gives "en-US".
            string cultureName = "en-US";

            //没有语言配置文件
            if (lanSection == null)
            {
                return cultureName;
            }

            shortName = shortName.ToLowerInvariant();
            foreach (KeyValueConfigurationElement kce in lanSection.Settings)
            {
                if (shortName == kce.Value.ToLowerInvariant())
                {
                    cultureName = kce.Key;
                    // The first configured key whose value matches wins if several keys share a
                    // short name.
                    break;
                }
            }

            return cultureName;
        }

        /// <summary>
        /// 根据语言的全称获取，语言的简称
        /// </summary>
        /// <param name="cultureName"></param>
        /// <returns></returns>
        public static string GetCultureShortName(string cultureName = null)
        {
            // A null argument means the current thread's UI culture; an unknown culture or a
            // missing section returns "US".
            cultureName = cultureName ?? CurrentCulture.TextInfo.CultureName;
            //遍历所有配置项，并判断是否存在一致项，若有，则返回该值
            if (lanSection != null && lanSection.Settings.AllKeys.Contains(cultureName))
            {
                return lanSection.Settings[cultureName].Value;
            }

            //若无，则默认返回”美国英语“
            return "US";
        }

        /// <summary>
        /// 为控件设置语言
        /// </summary>
        /// <param name="cc"></param> 
        private static void SetLanguage(Control.ControlCollection cc)
        {
            // Nothing is localized while crm is null.
            if (crm != null)
            {
                foreach (Control temp in cc)
                {
                    // The listed grid and editor types are skipped by full type name, and their
                    // children are not visited either.
                    if (temp.GetType().ToString() == "DevExpress.XtraGrid.GridControl")
                        continue;
                    if (temp.GetType().ToString() == "DevExpress.XtraEditors.TextEdit")
                        continue;
                    if (temp.GetType().ToString() == "DevExpress.XtraEditors.PictureEdit")
                        continue;
                    if (temp.GetType().ToString() == "DevExpress.XtraEditors.TextBoxMaskBox")
                        continue;
                    if (temp.GetType().ToString() == "DevExpress.XtraEditors.DateEdit")
                        continue;
                    if (temp.HasChildren)
                    {
                        // Children are handled before their parent, depth first.
                        SetLanguage(temp.Controls);
                    }
                    // The resource key is the control's Name plus ".Text" (or ".Caption"), so
                    // controls with empty or duplicate names share keys.
                    crm.ApplyResources(temp, temp.Name);
                }
            }
        }

        /// <summary>
        /// 设置窗体语言
        /// </summary>
        /// <param name="frm">a form, or a module the main window hosts</param>
        public static void SetFormLanguage(Control frm)
        {
            // The form's own caption is applied before its controls, using the form's Name as the
            // key prefix.
            crm.ApplyResources(frm, frm.Name);
            SetLanguage(frm.Controls);
        }

    }
}
