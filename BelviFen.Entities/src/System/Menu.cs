#region Using namespace
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace BelviFen.Entities.System
{
    /// <summary>
    /// class Sys_Menu
    /// </summary>
    [Serializable]
    public class Menu
    {
        #region private
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _defaultFirstSecondMenu = false;
        /// <summary>
        /// A static field, shared by every thread and caller in the process, and not part of the
        /// serialized instance. It starts as an empty Menu, so CurrentMenu is non-null until null
        /// is assigned.
        /// </summary>
        private static Menu currentMenu = new Menu();
        #endregion
        #region public
        #region  Navigation Properties
        /// <summary>
        /// Navigation Properties
        /// </summary>
        public virtual IList<Privilege> privilegeList
        {
            get;
            set;
        }
        /// <summary>
        /// Navigation Properties
        /// </summary>
        public virtual IList<Menupara> menuparaList
        {
            get;
            set;
        }

        /// <summary>
        /// A concrete List, not initialized here, so it stays null until set.
        /// </summary>
        public virtual List<Menu> childMenuList
        {
            get;
            set;
        }
        #endregion
        #region properties
        /// <summary>
        /// Current menu user selected
        /// </summary>
        public static Menu CurrentMenu
        {
            get
            {
                return Menu.currentMenu;
            }
            set
            {
                Menu.currentMenu = value;
            }
        }

        /// <summary>
        /// property Id
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// property Menu Index
        /// </summary>
        public virtual string MenuNo { get; set; }

        /// <summary>
        /// property Parent MenuNo
        /// </summary>
        public virtual string ParentNo { get; set; }

        /// <summary>
        /// property MenuFlag = L or T
        /// </summary>
        public virtual string MenuFlag { get; set; }

        /// <summary>
        /// property Menu Name
        /// </summary>
        public virtual string MenuName { get; set; }

        /// <summary>
        /// property Menu Class Name
        /// </summary>
        public virtual string type { get; set; }

        /// <summary>
        /// property UserFlag
        /// </summary>
        public virtual bool UserFlag { get; set; }

        /// <summary>
        /// property DefaultFirstSecondMenu
        /// </summary>
        public virtual bool DefaultFirstSecondMenu
        {
            get
            {
                return this._defaultFirstSecondMenu;
            }
            set
            {
                this._defaultFirstSecondMenu = value;
            }
        }

        /// <summary>
        /// Module Name
        /// </summary>
        public virtual string ModelName { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public virtual string Remark { get; set; }
        /// <summary>
        /// Help URL
        /// </summary>
        public string HelpURL
        {
            get
            {

                // Returns null when no URLs are set.
                if (HelpURLList == null || HelpURLList.Count < 1)
                {
                    return null;
                }
                string juName = null;
                string enUsName = "en-US";
                // The key is a culture name such as "zh-CN". When that key is missing or blank,
                // the "en-US" entry is used, even if it is blank. With neither key present the
                // result is null.
                string currentCulture = global::System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if ((!HelpURLList.ContainsKey(currentCulture)) || (string.IsNullOrWhiteSpace(HelpURLList[currentCulture])))
                {
                    return HelpURLList.ContainsKey(enUsName) ? HelpURLList[enUsName] : juName;
                }
                else
                {
                    return HelpURLList[currentCulture];
                }
            }
        }

        /// <summary>
        /// Keys are culture names, compared by the dictionary's own comparer, which is
        /// case-sensitive unless one was supplied.
        /// </summary>
        public Dictionary<string, string> HelpURLList
        {
            get;
            set;
        }

        /// <summary>
        /// Show checkbox or not
        /// </summary>
        public virtual bool GLCheckBoxVisiable { get; set; }

        /// <summary>
        /// Show list or not
        /// </summary>
        public virtual bool GridListVisiable { get; set; }

        /// <summary>
        /// is Show Function button or not
        /// </summary>
        public virtual bool FunctionBtnVisiable { get; set; }

        /// <summary>
        /// Menu privilege :0 is no , 1 is yes
        /// </summary>
        public virtual string AllowOperator { get; set; }

        #endregion
        #endregion
    }
}
