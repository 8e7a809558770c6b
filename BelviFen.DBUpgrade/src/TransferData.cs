/*
 * Copies the contents of an older database into a newer one through two NHibernate session
 * factories, with one public step per kind of record. Each step reads every source entity, builds
 * a new entity from it and usually stores the batch through DBHelper. The new objects are also
 * kept in static lists so that later steps can find them by natural keys such as names, codes,
 * PINs and middleware ids. Those later steps build references from them, or read their ids into
 * raw insert statements for link tables. The steps must therefore run in dependency order: menus,
 * then roles and users, then timetables, breaks and shifts, then companies, departments and
 * employees, then terminals, punches, zones and messages. The Transfer methods log any exception
 * and return false, and most return true at once when the source table is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using BelviFen.DomainModel.Entities;
using Oa = BelviFen.Entities.Attendance;
using Oi = BelviFen.Entities.Terminals;
using Oh = BelviFen.Entities.HR;
using Os = BelviFen.Entities.System;
using Oac = BelviFen.Entities.Access;
using NHibernate;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.DBUpgrade;
using BelviFen.Log;

namespace BelviFen.DBUpgrade
{
    /// <summary>
    /// WDMS2000数据模型转换助手
    /// </summary>
    public class TransferData
    {
       /// <summary>
       /// Created on first use by LoadMenuFile and then reused. GetFirstMenu returns without
       /// producing menus while this is null, so TransferMenu only yields menus after LoadMenuFile
       /// has run.
       /// </summary>
       private static XmlDocument xmlDoc = null;
       /// <summary>
       /// Top-level menus parsed from the XML, each carrying its child menus in childMenuList.
       /// GetFirstMenu appends to this list and nothing in the class clears it, so calling
       /// TransferMenu twice in one process would add the parsed menus a second time.
       /// </summary>
       private static System.Collections.Generic.List<Os.Menu> systemMenuList = new System.Collections.Generic.List<Os.Menu>();
       /// <summary>
       /// Roles created by TransferRole. TransferRolePrivilege, TransferUserRole and
       /// SetRoleDataFilter look them up here by role_name, or iterate over them, and read their
       /// ids into link-table inserts.
       /// </summary>
       private static System.Collections.Generic.List<Os.Role> roleList = new System.Collections.Generic.List<Os.Role>();
       /// <summary>
       /// Users created by TransferUser, matched by UserName in TransferUserRole.
       /// </summary>
       private static System.Collections.Generic.List<Os.User> userList = new System.Collections.Generic.List<Os.User>();
       private static System.Collections.Generic.List<Os.Menu> menuList = new System.Collections.Generic.List<Os.Menu>();
       /// <summary>
       /// Privileges of every child menu, in XML order. TransferRole filters them for the default
       /// role, and TransferRolePrivilege matches them by menu flag and privilege name to grant old
       /// rights.
       /// </summary>
       private static System.Collections.Generic.List<Os.Privilege> privilegeList = new System.Collections.Generic.List<Os.Privilege>();

       /// <summary>
       /// Prefix for the names of generated unlock combinations, read by CreateACUnlockComb during
       /// TransferTerminal. If it is null when that runs, each name is just the number, since
       /// string concatenation treats null as empty.
       /// </summary>
       public static string UnLockCombName { get; set; }

       /// <summary>
       /// Prefix for the names of generated access groups, read by CreateACGroup during
       /// TransferTerminal. Example: a prefix "Group" gives the names "Group1" to "Group5".
       /// </summary>
       public static string ACGroupName { get; set; }

       /// <summary>
       /// Breaks created by TransferBreak; TransferTimetableBreak finds them by break_name to link
       /// them to timetables.
       /// </summary>
       private static System.Collections.Generic.List<Oa.Break> breakList = new System.Collections.Generic.List<Oa.Break>();
       /// <summary>
       /// Timetables built from old Shift rows. Every later lookup matches timetable_name against
       /// the old shift_name, so names must be unique for links to land on the right timetable.
       /// </summary>
       private static System.Collections.Generic.List<Oa.Timetable> timetableList = new System.Collections.Generic.List<Oa.Timetable>();
       /// <summary>
       /// Stored shifts, one per public schedule; found by shift_name or by the defaultShift flag.
       /// </summary>
       private static System.Collections.Generic.List<Oa.Shift> shiftList = new System.Collections.Generic.List<Oa.Shift>();
       /// <summary>
       /// Unsaved shifts holding only a name, one per private schedule; TransferShiftDetails uses
       /// them to group private schedule details by schedule name.
       /// </summary>
       private static System.Collections.Generic.List<Oa.Shift> tempShiftList = new System.Collections.Generic.List<Oa.Shift>();
       /// <summary>
       /// Schedule details that are not stored by TransferShiftDetails: type-1 details of public
       /// schedules and the kept details of private schedules. TransferEmployee turns matching
       /// entries into employee temporary shifts.
       /// </summary>
       private static System.Collections.Generic.List<Oa.ShiftDetails> tempShiftDetailsList = new System.Collections.Generic.List<Oa.ShiftDetails>();
       /// <summary>
       /// Statistic items built from old pay codes, matched by item_code against old pc_code
       /// values.
       /// </summary>
       private static System.Collections.Generic.List<Oa.StatisticItem> paycodeList = new System.Collections.Generic.List<Oa.StatisticItem>();
       /// <summary>
       /// Companies, matched by cmp_code; the first entry is also the fallback company for
       /// departments.
       /// </summary>
       private static System.Collections.Generic.List<Oh.Company> companyList = new System.Collections.Generic.List<Oh.Company>();
       private static System.Collections.Generic.List<Oh.Department> departmentList = new System.Collections.Generic.List<Oh.Department>();
       /// <summary>
       /// Employees. Templates, punches, day details, summaries and exceptions match them on
       /// emp_pin, the old PIN turned into a string. Zones and messages match them on middleware_id
       /// instead.
       /// </summary>
       private static System.Collections.Generic.List<Oh.Employee> employeeList = new System.Collections.Generic.List<Oh.Employee>();
       /// <summary>
       /// Workcodes, matched by wc_code in TransferDayDetails.
       /// </summary>
       private static System.Collections.Generic.List<Oi.Workcode> workcodeList = new System.Collections.Generic.List<Oi.Workcode>();
       /// <summary>
       /// Terminals, matched by terminal_name in TransferPunches and TransferZone.
       /// </summary>
       private static System.Collections.Generic.List<Oi.Terminal> terminalList = new System.Collections.Generic.List<Oi.Terminal>();
       /// <summary>
       /// Zones that were stored; TransferMessage skips any message whose zone_code is not found
       /// here.
       /// </summary>
       private static System.Collections.Generic.List<Oi.Zone> zoneList = new System.Collections.Generic.List<Oi.Zone>();
       /// <summary>
       /// Messages created by TransferMessage, matched by code in TransferMessageEntity.
       /// </summary>
       private static System.Collections.Generic.List<Oi.Message> messageList = new System.Collections.Generic.List<Oi.Message>();
       private static System.Collections.Generic.Dictionary<string, string> attendanceReportDictionary = new System.Collections.Generic.Dictionary<string, string>();
       private static System.Collections.Generic.Dictionary<string, string> employeeReportDictionary = new System.Collections.Generic.Dictionary<string, string>();

       /// <summary>
       /// Null until SetDefaultDataFilter runs; SetRoleDataFilter reads its id, so that call must
       /// come first and its insert must have produced the id.
       /// </summary>
       public static BelviFen.Entities.System.Datafilter dataFilter;

       /// <summary>
       /// 初始化默认数据范围
       /// </summary>
       /// <param name="_ToSessionFactory">目标数据库连接</param>
       /// <param name="_FromSessionFactory">源数据库连接</param>
       /// <returns>返回true,成功，否则失败</returns>
       public static bool SetDefaultDataFilter(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
       {
           // Builds one filter with range "all" and description "cmp", keeps it in the static
           // field and returns whatever AddEntity reports. The field is set even when the save
           // fails.
           dataFilter = new BelviFen.Entities.System.Datafilter();
           dataFilter.data_ranger = "all";
           dataFilter.datafilter_desc = "cmp";
           return DBHelper.AddEntity(_ToSessionFactory, dataFilter);
       }

        /// <summary>
        /// 加载菜单管理文件
        /// </summary>
        /// <param name="xmlFilePath">菜单权限配置文件</param>
        /// <returns>true，成功；false,失败</returns>
        public static bool LoadMenuFile(string xmlFilePath)
        {
            // Any exception from XmlDocument.Load, such as a missing file or malformed XML, is
            // swallowed and turned into a false result. The XmlDocument object itself is kept for
            // the next call.
            bool ret = false;
            if (xmlDoc == null)
            {
                xmlDoc = new XmlDocument();
            }
            try
            {
                xmlDoc.Load(xmlFilePath);
                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 取菜单树的所有子节点
        /// </summary>
        private static void GetFirstMenu()
        {
            // Walks a two-level tree. Each element under the root becomes a top-level menu, and
            // each of its child elements becomes a child menu with privileges built from its
            // AllowOperator attribute. Only the top level skips comment nodes.
            if (xmlDoc == null)
                return;
            Os.Menu menu = null, subMenu = null;
            // SelectSingleNode on the document selects the root element, so the file's root must
            // be named Menus. Otherwise this yields null, the ChildNodes access throws, and
            // TransferMenu's catch turns that into false.
            XmlNodeList nodelist = xmlDoc.SelectSingleNode("Menus").ChildNodes;
            foreach (XmlNode node in nodelist)
            {
                if (node.Name == "#comment")
                    continue;
                // At this level every non-comment node must be an element, because the cast throws
                // for any other node type.
                XmlElement xEl = (XmlElement)node;
                menu = new Os.Menu();
                menu.MenuNo = xEl.GetAttribute("MenuNo");
                menu.MenuFlag = xEl.GetAttribute("MenuFlag");
                // GetAttribute returns an empty string for a missing attribute, so UserFlag is
                // true only when the attribute is exactly "1".
                menu.UserFlag = xEl.GetAttribute("UserFlag")=="1";
                menu.childMenuList = new List<Os.Menu>();
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    // Child nodes are cast without the comment check used above, so a comment
                    // inside a menu element makes this cast throw and aborts the whole
                    // TransferMenu call.
                    XmlElement xEl2 = (XmlElement)node2;
                    subMenu = new Os.Menu();
                    subMenu.MenuNo = xEl2.GetAttribute("MenuNo");
                    subMenu.MenuFlag = xEl2.GetAttribute("MenuFlag");
                    subMenu.AllowOperator = xEl2.GetAttribute("AllowOperator");
                    // The privileges are built from AllowOperator alone, and each one points back
                    // to this submenu object. Later steps read p.menu.MenuFlag through that
                    // reference.
                    subMenu.privilegeList = GetSecondPrivilege(subMenu);
                    subMenu.ParentNo = menu.MenuNo;
                    menu.childMenuList.Add(subMenu);
                }
                systemMenuList.Add(menu);
            }
        }

        /// <summary>
        /// Splits AllowOperator on commas and creates one privilege per piece, each pointing to the
        /// given menu. Example: "Add,Update,Delete" gives three privileges named Add, Update and
        /// Delete. Pieces are not trimmed or filtered, so "Add,,Update" yields three entries, one
        /// with an empty name. A null or empty attribute gives an empty list.
        /// </summary>
        private static System.Collections.Generic.List<Os.Privilege> GetSecondPrivilege(Os.Menu menu)
        {
            string split = ",";
            string str = menu.AllowOperator;
            System.Collections.Generic.List<Os.Privilege> list = new System.Collections.Generic.List<Os.Privilege>();
            if (!string.IsNullOrEmpty(str))
            {
                string[] operators = str.Split(split.ToCharArray());
                Os.Privilege permission;
                for (int i = 0; i < operators.Length; i++)
                {
                    permission = new Os.Privilege();
                    permission.privilege_name = operators[i];
                    permission.menu = menu;
                    list.Add(permission);
                }
            }
            return list;
        }

        /// <summary>
        /// 菜单对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferMenu(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Only the derived lists are reset; systemMenuList keeps what earlier GetFirstMenu
                // calls added.
                menuList.Clear();
                privilegeList.Clear();
                GetFirstMenu();
                System.Collections.Generic.List<object> menus = new System.Collections.Generic.List<object>();
                foreach (Os.Menu item in systemMenuList)
                {
                    foreach (Os.Menu childitem in item.childMenuList)
                    {
                        // Ids are set to 0 on each child menu and its privileges before the
                        // insert. Only child menus go into the batch; top-level menus serve here
                        // only as containers.
                        childitem.id = 0;
                        foreach (Os.Privilege privilege in childitem.privilegeList)
                        {
                            privilege.id = 0;
                            privilegeList.Add(privilege);                           
                        }
                        menuList.Add(childitem);
                        menus.Add(childitem);
                    }
                }
                if (menus.Count > 0)
                {
                    // The result of BatchAddEntity is not checked, so the method reports true
                    // whenever no exception escapes.
                    DBHelper.BatchAddEntity(_ToSessionFactory, menus);
                    menus.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }


        /// <summary>
        /// 角色对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferRole(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                roleList.Clear();
                // Creates one role per source role. The source role with id 1 becomes the default
                // role, and only that role is granted a fixed set of privileges here. The grants
                // are raw inserts into sys_role_rights that use the ids of the saved role and
                // privileges.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Role> lstRole = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Role>(_FromSessionFactory);
                if (lstRole.Count == 0)
                    return true;
                System.Collections.Generic.List<object> roles = new System.Collections.Generic.List<object>();
                Os.Role role;
                foreach (BelviFen.DomainModel.Entities.Role item in lstRole)
                {
                    role = new Os.Role();
                    role.role_name = item.role_name;
                    role.remark = item.remark;
                    // Example: source roles with ids 1, 2 and 3 give defaultRole values 1, 0 and
                    // 0.
                    role.defaultRole = item.id == 1 ? 1 : 0;
                    roles.Add(role);
                    roleList.Add(role);
                }
                if (roles.Count > 0)
                {
                    // Grants are written only when the batch insert reports success, because they
                    // need the role's id and the privileges' ids.
                    if (DBHelper.BatchAddEntity(_ToSessionFactory, roles))
                    {
                        // Find returns the first role flagged as default; if no source role has id
                        // 1, no privileges are granted at this point.
                        role = roleList.Find(delegate(Os.Role r) { return r.defaultRole == 1; });
                        if (role != null)
                        {
                            string sql = string.Empty;
                            // The filter keeps every privilege of the whole menus listed first
                            // (System through Zone). For Export, Terminal, IClock, IClockZone and
                            // Device it keeps only the named operations. Example: a Terminal menu
                            // with "Add,Update,Delete,Assign" contributes Update, Delete and
                            // Assign but not Add.
                            System.Collections.Generic.List<Os.Privilege> temprole = privilegeList.FindAll(
                                delegate(Os.Privilege p)
                                {
                                    if (p.menu.MenuFlag == EnumSecondMenu.System.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.Options.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.Print.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.LogList.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.SecurityList.ToString())
                                        return true;

                                    if (p.menu.MenuFlag == EnumSecondMenu.MonitorList.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.MessageList.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.Countries.ToString())
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.Zone.ToString())
                                        return true;

                                    if (p.menu.MenuFlag == EnumSecondMenu.Export.ToString() && p.privilege_name == "DataSync")
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.Terminal.ToString() && (p.privilege_name == "Update" || p.privilege_name == "Delete" || p.privilege_name == "Assign"))
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.IClock.ToString() && p.privilege_name == "Update")
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.IClockZone.ToString() && p.privilege_name == "AssignEmployee")
                                        return true;
                                    if (p.menu.MenuFlag == EnumSecondMenu.Device.ToString() && (p.privilege_name == "DownloadPunches" || p.privilege_name == "SearchTerminal" || p.privilege_name == "DownloadPhotos"))
                                        return true;

                                    return false;
                                }
                                );
                            foreach (Os.Privilege aprivilege in temprole)
                            {
                                // Each grant is a separate SQL statement, so a failure part-way
                                // leaves the earlier rows in place before the catch returns false.
                                sql = string.Format("insert into sys_role_rights(role_pri_id,role_id) values({0},{1})", aprivilege.id, role.id);
                                DBHelper.CreateSQLQuery(_ToSessionFactory, sql, null);
                            }
                        }
                    }
                    roles.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 角色权限对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferRolePrivilege(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // HQL with distinct and a left join fetch returns each role once with its rights
                // already loaded. Roles with no rights are still returned, with an empty list.
                string sql = "select distinct a from Role as a left join fetch a.role_rightsList as b ";
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Role> lstRole = DBHelper.GetEntities<BelviFen.DomainModel.Entities.Role>(_FromSessionFactory, sql, null);
                if (lstRole.Count == 0)
                    return true;
                BelviFen.Entities.System.Privilege temprole=null;
                Os.Role role = null;
                foreach (BelviFen.DomainModel.Entities.Role item in lstRole)
                {
                    // Old roles are matched to new ones by role_name only. An old role with no
                    // counterpart in roleList is skipped, so TransferRole must have run earlier in
                    // the same process.
                    role = roleList.Find(delegate(Os.Role r) { return r.role_name == item.role_name; });
                    if (role != null)
                    {
                        string sqlp = string.Empty;
                        foreach (BelviFen.DomainModel.Entities.Privilege aprivilege in item.role_rightsList)
                        {
                            // Old menu flags are renamed to new ones before matching. The else-if
                            // chain ensures each flag is renamed at most once: "Schedule" becomes
                            // "Shifts" and stays so, and is not turned into "Timetable" as an
                            // original "Shifts" is. The rename changes the loaded source object in
                            // memory.
                            if (aprivilege.menu.MenuFlag == "Calendar")
                                aprivilege.menu.MenuFlag="Config";
                            else if (aprivilege.menu.MenuFlag == "Shifts")
                                aprivilege.menu.MenuFlag = "Timetable";
                            else if (aprivilege.menu.MenuFlag == "Schedule")
                                aprivilege.menu.MenuFlag = "Shifts";
                            // A right carries over only when both the renamed menu flag and the
                            // privilege name match an entry in privilegeList; any other old right
                            // is dropped without a log entry.
                            temprole = privilegeList.Find(delegate(Os.Privilege data) { return (data.menu.MenuFlag == aprivilege.menu.MenuFlag && data.privilege_name == aprivilege.privilege_name); });
                            if (temprole != null)
                            {
                                sqlp = string.Format("insert into sys_role_rights(role_pri_id,role_id) values({0},{1})", temprole.id, role.id);
                                DBHelper.CreateSQLQuery(_ToSessionFactory, sqlp, null);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 用户对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferUser(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                userList.Clear();
                // Copies user name, password and remark as stored; the password value is not
                // transformed.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.User> users = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.User>(_FromSessionFactory);
                if (users.Count == 0)
                    return true;
                System.Collections.Generic.List<object> suser = new System.Collections.Generic.List<object>();
                Os.User user;
                foreach (BelviFen.DomainModel.Entities.User item in users)
                {
                    user = new Os.User();
                    user.UserName = item.username;
                    user.Password = item.user_pwd;
                    user.remark = item.remark;
                    // Every user gets an email address derived from the user name, e.g. a user
                    // named admin gets admin followed by the fixed domain in the format string.
                    user.user_email = string.Format("{0}@example.com", item.username);
                    suser.Add(user);
                    userList.Add(user);
                }
                if (suser.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, suser);
                    suser.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 用户角色
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferUserRole(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // The join fetch loads each user's roles in the same query; distinct keeps one row
                // per user even when the user has several roles.
                string sql = "select  distinct a from User as a left join fetch a.roleList ";
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.User> users = DBHelper.GetEntities<BelviFen.DomainModel.Entities.User>(_FromSessionFactory,sql,null);
                if (users.Count == 0)
                    return true;
                BelviFen.Entities.System.Role temprole=null;
                Os.User user =null;
                foreach (BelviFen.DomainModel.Entities.User item in users)
                {
                    // Users and roles are both matched by name against the lists filled by
                    // TransferUser and TransferRole. Pairs where either side is missing produce no
                    // row in sys_user_role.
                    user = userList.Find(delegate(Os.User u) { return u.UserName == item.username; });
                    if (user != null)
                    {
                        string sqlp = string.Empty;
                        foreach (BelviFen.DomainModel.Entities.Role arole in item.roleList)
                        {
                            temprole = roleList.Find(delegate(Os.Role r) { return r.role_name == arole.role_name; });
                            if (temprole != null)
                            {
                                sqlp = string.Format("insert into sys_user_role(userid,role_id) values({0},{1})", user.id, temprole.id);
                                DBHelper.CreateSQLQuery(_ToSessionFactory, sqlp, null);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }


        /// <summary>
        /// 角色数据范围
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool SetRoleDataFilter(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            // Inserts one sys_role_datafilter row per role in roleList, all pointing to the single
            // default filter. There is no try/catch, so a null dataFilter or a failing insert
            // throws to the caller. An empty roleList inserts nothing and still returns true.
            foreach (Os.Role temprole in roleList)
            {
                string sqlp = string.Format("insert into sys_role_datafilter(role_df_id,role_id) values({0},{1})", dataFilter.id, temprole.id);
                DBHelper.CreateSQLQuery(_ToSessionFactory, sqlp, null);
            }
            return true;
        }

        public static bool TransferConfig(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Reads every source Config and deserializes its Data bytes. A deserialization
                // exception ends the loop and is logged, and the method returns false.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Config> configs = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Config>(_FromSessionFactory);
                if (configs.Count == 0)
                    return true;
                BelviFen.Entities.System.Config config;
                
                foreach (BelviFen.DomainModel.Entities.Config item in configs)
                {
                    config = new Os.Config();
                    config.ConfigType = item.ConfigType;
                    SerializationHelper.DeserializeFromBytes(item.Data);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 假期对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferBreak(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                breakList.Clear();
                // Each break starts from InitDefaultBreak, so any field not copied below keeps the
                // value that method sets.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Break> breaks = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Break>(_FromSessionFactory);
                if (breaks.Count == 0)
                    return true;
                System.Collections.Generic.List<object> soffwork = new System.Collections.Generic.List<object>();
                Oa.Break offduty;
                foreach (BelviFen.DomainModel.Entities.Break item in breaks)
                {
                    offduty = Oa.Break.InitDefaultBreak();
                    offduty.break_name = item.break_name;
                    offduty.break_start = item.break_start;
                    // The advance and delay limits are derived as one hour on either side of the
                    // break. Example: a break from 12:00 to 13:00 gets break_advance 11:00 and
                    // break_delay 14:00.
                    offduty.break_advance = item.break_start.AddHours(-1);
                    offduty.break_end = item.break_end;
                    offduty.break_delay = item.break_end.AddHours(1);
                    offduty.break_deductminute = item.break_deductminute;
                    offduty.break_autodeduct = item.break_autodeduct;
                    soffwork.Add(offduty);
                    breakList.Add(offduty);
                }
                if (soffwork.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, soffwork);
                    soffwork.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 班次对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferTimetable(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                timetableList.Clear();
                // Each old Shift becomes a timetable whose check-in and check-out windows are
                // centred on the shift start and end. Flexible shifts also get one
                // FlexibleTimetable child.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Shift> shifts = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Shift>(_FromSessionFactory);
                if (shifts.Count == 0)
                    return true;
                System.Collections.Generic.List<object> stimetable = new System.Collections.Generic.List<object>();
                Oa.Timetable timetable;
                foreach (BelviFen.DomainModel.Entities.Shift item in shifts)
                {
                    timetable = new Oa.Timetable();
                    timetable.timetable_info = new Oa.TimetableInfo();
                    // The ternary and the comparison reduce to item.id == 1, so only the source
                    // shift with id 1 becomes the default timetable.
                    timetable.isDefault = (item.id == 1 ? 1 : 0) == 1;
                    timetable.timetable_info.timetable_name = item.shift_info.shift_name;
                    timetable.timetable_info.timetable_start = item.shift_info.shift_start;
                    timetable.timetable_info.timetable_end = item.shift_info.shift_end;
                    // Each window spans the margin on both sides of its boundary. Example: start
                    // 09:00 with shift_beforestart 30 gives check-in 08:30 to 09:30, and end 18:00
                    // with shift_afterend 15 gives check-out 17:45 to 18:15.
                    timetable.timetable_info.timetable_checkin_begin = item.shift_info.shift_start.AddMinutes(-item.shift_beforestart);
                    timetable.timetable_info.timetable_checkin_end = item.shift_info.shift_start.AddMinutes(item.shift_beforestart);
                    timetable.timetable_info.timetable_checkout_begin = item.shift_info.shift_end.AddMinutes(-item.shift_afterend);
                    timetable.timetable_info.timetable_checkout_end = item.shift_info.shift_end.AddMinutes(item.shift_afterend);
                    timetable.timetable_color = item.shift_color;
                    
                    timetable.timetable_late = item.shift_late;
                    timetable.timetable_latecome = item.shift_latecome;
                    timetable.timetable_early = item.shift_early;
                    timetable.timetable_earlyout = item.shift_earlyout;

                    timetable.timetable_flexible = item.shift_flexible;
                    if (timetable.timetable_flexible)
                    {
                        BelviFen.Entities.Attendance.FlexibleTimetable flex = new Oa.FlexibleTimetable();
                        flex.timetable = timetable;
                        // RequireWork is read from the timetable after all the fields above are
                        // assigned. dayChangeAt is a fixed midnight value.
                        flex.requireWork = timetable.RequireWork;
                        flex.dayChangeAt = new DateTime(1970, 1, 1, 0, 0, 0);
                        timetable.flexibleTimetableList = new List<Oa.FlexibleTimetable>() { flex };
                    }
                    stimetable.Add(timetable);
                    timetableList.Add(timetable);
                }
                if (stimetable.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, stimetable);
                    stimetable.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 时间规整对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferTimetableRound(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.ShiftRoundRule> shiftrule = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.ShiftRoundRule>(_FromSessionFactory);
                if (shiftrule.Count == 0)
                    return true;
                System.Collections.Generic.List<object> stimetable = new System.Collections.Generic.List<object>();
                Oa.TimetableRoundRule ruler;
                Oa.Timetable timetable;
                foreach (BelviFen.DomainModel.Entities.ShiftRoundRule item in shiftrule)
                {
                    // Round rules attach to the timetable whose name equals the old shift's name;
                    // rules of shifts that were not migrated are skipped.
                    timetable = timetableList.Find(delegate(Oa.Timetable t) { return (t.timetable_info.timetable_name == item.shift.shift_info.shift_name); });
                    if (timetable != null)
                    {
                        ruler = new Oa.TimetableRoundRule();
                        ruler.timefrom = item.timefrom;
                        ruler.timeto = item.timeto;
                        ruler.roundtime = item.roundtime;
                        ruler.timetable = timetable;
                        stimetable.Add(ruler);
                    }
                }
                if (stimetable.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, stimetable);
                    stimetable.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 班次考勤对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferTimetableBreak(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // The shifts are loaded with their breaks in one query. There is no empty check,
                // because an empty result simply leaves the loop with nothing to insert.
                string sql = "select distinct s from Shift s  left join fetch s.break_shiftList";
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Shift> shifts = DBHelper.GetEntities<BelviFen.DomainModel.Entities.Shift>(_FromSessionFactory, sql, null);
                Oa.Timetable timetable = null;
                Oa.Break breaks = null;
                string sqlp = string.Empty;
                foreach (BelviFen.DomainModel.Entities.Shift item in shifts)
                {
                    // Shifts without breaks need no link rows.
                    if (item.break_shiftList.Count == 0)
                        continue;
                    timetable = timetableList.Find(delegate(Oa.Timetable t) { return (t.timetable_info.timetable_name == item.shift_info.shift_name); });
                    if (timetable != null)
                    {
                        foreach (BelviFen.DomainModel.Entities.Break abreak in item.break_shiftList)
                        {
                            breaks = breakList.Find(delegate(Oa.Break b) { return b.break_name == abreak.break_name; });
                            if (breaks != null)
                            {
                                // Both ids come from objects saved by TransferBreak and
                                // TransferTimetable, so those steps must run first in the same
                                // process.
                                sqlp = string.Format("insert into att_break_timetable(break_id,timetable_id) values({0},{1})", breaks.id, timetable.id);
                                DBHelper.CreateSQLQuery(_ToSessionFactory, sqlp, null);
                            }
                        }
                    }
                }                
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 排班对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferShift(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                shiftList.Clear();
                tempShiftList.Clear();
                // Public schedules become stored shifts. Private ones only get a name-only entry
                // in tempShiftList, which later steps use to group their details.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Schedule> shifts = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Schedule>(_FromSessionFactory);
                if (shifts.Count == 0)
                    return true;
                System.Collections.Generic.List<object> sshift = new System.Collections.Generic.List<object>();
                Oa.Shift shift;
                foreach (BelviFen.DomainModel.Entities.Schedule item in shifts)
                {
                    // Only public schedules become stored shifts. Private, per-employee schedules
                    // are kept in tempShiftList only, for TransferShiftDetails and TransferEmployee.
                    if (!item.is_public)
                    {
                        shift = new Oa.Shift();
                        shift.shift_name = item.schedule_name;
                        tempShiftList.Add(shift);
                        continue;
                    }
                    shift = new Oa.Shift();
                    shift.shift_name = item.schedule_name;
                    // start_date is nullable on the source. For a public schedule without one,
                    // .Value throws, the catch logs it and returns false, and since the batch
                    // insert comes after the loop none of this call's shifts is stored.
                    shift.start_date = item.start_date.Value;
                    shift.cycle_available = item.cycle_available;
                    shift.cycle_type = item.cycle_type;
                    shift.cycle_parameter = item.cycle_parameter;
                    // Only the schedule with source id 1 becomes the default shift, which
                    // departments and employees fall back to.
                    shift.defaultShift = item.id == 1 ? true : false;
                    sshift.Add(shift);
                    shiftList.Add(shift);
                }
                if (sshift.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sshift);
                    sshift.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }


        /// <summary>
        /// 排班对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferShiftDetails(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                Oa.Shift newShift;
                // Routes each schedule detail by its schedule's kind and detail type. Public
                // details of type 1 are held back in tempShiftDetailsList, other public details
                // are stored, and private details other than type 0 are held back once per
                // schedule and date.
                tempShiftDetailsList.Clear();
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Scheduledetails> shifts = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Scheduledetails>(_FromSessionFactory);
                if (shifts.Count == 0)
                    return true;
                System.Collections.Generic.List<object> sshift = new System.Collections.Generic.List<object>();
                Oa.ShiftDetails shiftdetails;
                Oa.Timetable timetable;
                foreach (BelviFen.DomainModel.Entities.Scheduledetails item in shifts)
                {
                    // A detail without an old shift gets a null timetable; otherwise the timetable
                    // is found by the shift's name and may still be null if none matches.
                    if (item.shift == null)
                        timetable = null;
                    else
                        timetable = timetableList.Find(delegate(Oa.Timetable t) { return (t.timetable_info.timetable_name == item.shift.shift_info.shift_name); });
                    if (item.schedule.is_public)
                    {
                        // Public details attach to the stored shift of the same schedule name and
                        // are dropped when there is none.
                        newShift = shiftList.Find(delegate(Oa.Shift s) { return s.shift_name == item.schedule.schedule_name; });
                        if (newShift != null)
                        {
                            shiftdetails = new Oa.ShiftDetails();
                            shiftdetails.shift = newShift;
                            shiftdetails.timetable = timetable;
                            shiftdetails.shift_date = item.schedule_date;
                            // Type-1 public details are held for TransferEmployee instead of being
                            // stored. Both paycode branches give the same day type and differ only
                            // in whether the pay code is copied.
                            if (item.detailtype == 1)
                            {
                                if (item.paycode_available)
                                {
                                    shiftdetails.dayTypeCode = 3;//类型待定，暂时置为holiday类型
                                    shiftdetails.timetable_paycode = item.shift_paycode;
                                }
                                else
                                {
                                    shiftdetails.dayTypeCode = 3;//类型待定，暂时置为holiday类型
                                }
                                tempShiftDetailsList.Add(shiftdetails);
                            }
                            else
                                sshift.Add(shiftdetails);
                        }
                    }
                    else
                    {
                        // Private details of type 0 are ignored entirely.
                        if (item.detailtype == 0)
                            continue;
                        newShift = tempShiftList.Find(delegate(Oa.Shift s) { return s.shift_name == item.schedule.schedule_name; });
                        if (newShift != null)
                        {
                            // Only the first private detail for a given schedule name and date is
                            // kept. Example: two rows for the same private schedule on the same
                            // day produce one entry, with the first row's timetable and pay code.
                            if (tempShiftDetailsList.Find(delegate(Oa.ShiftDetails d) { return (d.shift.shift_name == newShift.shift_name && d.shift_date == item.schedule_date); }) != null)
                                continue;
                            shiftdetails = new Oa.ShiftDetails();
                            shiftdetails.shift = newShift;
                            shiftdetails.timetable = timetable;
                            shiftdetails.shift_date = item.schedule_date;
                            if (item.paycode_available)
                            {
                                shiftdetails.dayTypeCode = 3;//类型待定，暂时置为holiday类型
                                shiftdetails.timetable_paycode = item.shift_paycode;
                            }
                            else
                            {
                                shiftdetails.dayTypeCode = 3;//类型待定，暂时置为holiday类型
                            }
                            shiftdetails.timetable_paycode = item.shift_paycode;
                            tempShiftDetailsList.Add(shiftdetails);
                        }
                    }
                }
                // Only public details with a detail type other than 1 reach the database here.
                if (sshift.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sshift);
                    sshift.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 工资代码
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferPaycode(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Each old pay code becomes a statistic item with its code, description, type and
                // deleted flag copied over.
                paycodeList.Clear();
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Paycode> paycodes = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Paycode>(_FromSessionFactory);
                if (paycodes.Count == 0)
                    return true;
                Oa.StatisticItem statistic;
                System.Collections.Generic.List<object> sstatistic = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.Paycode item in paycodes)
                {
                    statistic = new Oa.StatisticItem();
                    statistic.item_code = item.pc_code;
                    statistic.item_desc = item.pc_desc;
                    statistic.item_type = item.pc_type;
                    statistic.isDeleted = item.pc_delete;
                    sstatistic.Add(statistic);
                    paycodeList.Add(statistic);
                }
                if (sstatistic.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sstatistic);
                    sstatistic.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 公司对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferCompany(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                companyList.Clear();
                // Every company gets one payclass built from a single shared source payclass, plus
                // an attendance rule with a minimum time of 5.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Company> companys = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Company>(_FromSessionFactory);
                if (companys.Count == 0)
                    return true;
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Payclass> lstpay = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Payclass>(_FromSessionFactory);
                // The payclass with id 1 is preferred, otherwise the first one found. If the
                // source has no payclass at all, companies are saved without a payclass list.
                BelviFen.DomainModel.Entities.Payclass payclass = lstpay.FirstOrDefault(p => p.id == 1);
                if (payclass == null)
                {
                    payclass = lstpay.FirstOrDefault();
                }
                System.Collections.Generic.List<object> scompany = new System.Collections.Generic.List<object>();
                Oa.Payclass payinfo;
                Oa.AttendanceRule sattendanceRule;
                Oh.Company company;
                foreach (BelviFen.DomainModel.Entities.Company item in companys)
                {
                    company = new Oh.Company();
                    company.cmp_code = item.cmp_code;
                    company.cmp_name = item.cmp_name;
                    company.cmp_logo = item.cmp_logo;
                    company.cmp_address1 = item.cmp_address1;
                    company.cmp_address2 = item.cmp_address2;
                    company.cmp_city = item.cmp_city;
                    company.cmp_country = item.cmp_country;
                    company.cmp_email = item.cmp_email;
                    company.cmp_fax = item.cmp_fax;
                    company.cmp_phone = item.cmp_phone;
                    company.cmp_postal = item.cmp_postal;
                    company.cmp_state = item.cmp_state;

                    if (payclass != null)
                    {
                        payinfo = new Oa.Payclass();
                        payinfo.company = company;
                        // The single daily overtime limit is copied to all seven weekdays, once
                        // for each of the three limit levels. Example: DailyOT1Limit 2 gives
                        // MondayOT1Limit through SundayOT1Limit all equal to 2.
                        payinfo.MondayOT1Limit = payinfo.TuesdayOT1Limit = payinfo.WednesdayOT1Limit = payinfo.ThursdayOT1Limit = payinfo.FridayOT1Limit = payinfo.SaturdayOT1Limit = payinfo.SundayOT1Limit = (decimal)(payclass.DailyOT1Limit);
                        payinfo.MondayOT2Limit = payinfo.TuesdayOT2Limit = payinfo.WednesdayOT2Limit = payinfo.ThursdayOT2Limit = payinfo.FridayOT2Limit = payinfo.SaturdayOT2Limit = payinfo.SundayOT2Limit = (decimal)(payclass.DailyOT2Limit);
                        payinfo.MondayOT3Limit = payinfo.TuesdayOT3Limit = payinfo.WednesdayOT3Limit = payinfo.ThursdayOT3Limit = payinfo.FridayOT3Limit = payinfo.SaturdayOT3Limit = payinfo.SundayOT3Limit = (decimal)(payclass.DailyOT3Limit);
                        payinfo.WeekendSet = string.Empty;
                        // Each character of the old weekend set becomes a comma-terminated item.
                        // Example: "06" becomes "0,6,". A null or empty value leaves an empty
                        // string.
                        if (!string.IsNullOrEmpty(payclass.WeekendSet))
                        {
                            string weekset = payclass.WeekendSet;
                            foreach (char item1 in weekset.ToCharArray())
                            {
                                payinfo.WeekendSet += item1.ToString() + ",";
                            }
                        }
                        company.payclassList = new List<Oa.Payclass>() { payinfo };
                    }

                    sattendanceRule = new Oa.AttendanceRule();
                    // Every migrated company gets an attendance rule with minimumTime 5.
                    sattendanceRule.minimumTime = 5;
                    sattendanceRule.company = company;
                    company.attendanceRuleList = new List<Oa.AttendanceRule>() { sattendanceRule };

                    scompany.Add(company);
                    companyList.Add(company);
                }
                if (scompany.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, scompany);
                    scompany.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 公司假日
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferCompanyHoliday(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Collapses the holiday-to-company rows into one holiday detail per hor_code: the
                // first row supplies company, name and date, and each further row with the same
                // code adds one day.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Holiday2Company> companys = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Holiday2Company>(_FromSessionFactory);
                if (companys.Count == 0)
                    return true;
                System.Collections.Generic.List<object> scompany = new System.Collections.Generic.List<object>();
                System.Collections.Generic.List<Oa.HolidayDetails> holidays = new System.Collections.Generic.List<Oa.HolidayDetails>();
                Oa.HolidayDetails holidayDetails;
                Oh.Company company;
                foreach (BelviFen.DomainModel.Entities.Holiday2Company item in companys)
                {
                    // Rows whose company was not migrated are skipped.
                    company = companyList.Find(delegate(Oh.Company c) { return c.cmp_code == item.company.cmp_code; });
                    if(company == null)
                        continue;
                    // The lookup is keyed only by hor_code. Example: three rows with code "NY"
                    // give one detail with hor_days 3 dated at the first row's start date. Rows of
                    // another company with the same code also increase that first entry.
                    holidayDetails = holidays.Find(delegate(Oa.HolidayDetails h) { return h.hor_code == item.holiday_details.holiday_type.hor_code; });
                    if (holidayDetails == null)
                    {
                        holidayDetails = new Oa.HolidayDetails();
                        holidayDetails.company = company;
                        holidayDetails.hor_code = item.holiday_details.holiday_type.hor_code;
                        holidayDetails.hor_name = item.holiday_details.holiday_type.hor_name;
                        holidayDetails.hor_date = item.holiday_details.hod_startdate;
                        holidayDetails.hor_cycleType = 0;
                        holidayDetails.hor_days = 1;
                        scompany.Add(holidayDetails);
                        holidays.Add(holidayDetails);
                    }
                    else
                    {
                        holidayDetails.hor_days = holidayDetails.hor_days + 1;
                    }
                }
                if (scompany.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, scompany);
                    holidays.Clear();
                    scompany.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 部门对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferDepartment(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                departmentList.Clear();
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Department> departments = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Department>(_FromSessionFactory);
                if (departments.Count == 0)
                    return true;
                System.Collections.Generic.List<object> sdepartment = new System.Collections.Generic.List<object>();
                Oh.Department department;
                Oh.Company comw;
                Oa.Shift shift;
                foreach (BelviFen.DomainModel.Entities.Department item in departments)
                {
                    // Departments fall back to the first migrated company when their own cmp_code
                    // is not found. If no company was migrated, the department is saved with a
                    // null company.
                    comw = companyList.Find(delegate(Oh.Company c) { return c.cmp_code == item.company.cmp_code; });
                    if (comw == null && companyList.Count > 0)
                        comw = companyList[0];
                    // A department with no schedule, or whose schedule is not among the public
                    // shifts (private schedules never are), gets the default shift. That is null
                    // if no shift was flagged default.
                    if (item.schedule == null)
                    {
                        shift = shiftList.Find(delegate(Oa.Shift s) { return s.defaultShift; });
                    }
                    else
                    {
                        shift = shiftList.Find(delegate(Oa.Shift s) { return s.shift_name == item.schedule.schedule_name; });
                        if (shift == null)
                        {
                            shift = shiftList.Find(delegate(Oa.Shift s) { return s.defaultShift; });
                        }
                    }
                    department = new Oh.Department();
                    department.company = comw;
                    department.dept_code = item.dept_code;
                    department.dept_name = item.dept_name;
                    department.defaultDepartment = item.id == 1 ? 1 : 0;
                    // Every department is created with parent code 0.
                    department.dept_parentcode = 0;
                    department.defaultShift = shift;
                    sdepartment.Add(department);
                    departmentList.Add(department);
                }
                if (sdepartment.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sdepartment);
                    sdepartment.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 员工对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferEmployee(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                employeeList.Clear();
                // Creates employees, resolving each one's department. It also creates a shift
                // assignment for those whose old schedule maps to a stored shift, and a temporary
                // shift for private schedules with a held-back detail. The two dependent batches
                // are written only after the employee batch reports success.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Employee> employees = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Employee>(_FromSessionFactory);
                if (employees.Count == 0)
                    return true;
                System.Collections.Generic.List<object> semployee = new System.Collections.Generic.List<object>();
                System.Collections.Generic.List<object> sambinding = new System.Collections.Generic.List<object>();
                System.Collections.Generic.List<object> savailshift = new System.Collections.Generic.List<object>();
                Oh.Department department;
                Oh.Employee employee;
                Oa.Shift shift;
                Oa.EmployeeShift avShift;
                Oa.EmployeeTempShift emptempShift;
                foreach (BelviFen.DomainModel.Entities.Employee item in employees)
                {
                    // An employee with no department, or with a department code that was not
                    // migrated, goes to the default department. That is null if no source
                    // department had id 1.
                    if (item.department==null)
                    {
                        department = departmentList.Find(delegate(Oh.Department d) { return d.defaultDepartment == 1; });
                    }
                    else
                    {
                        department = departmentList.Find(delegate(Oh.Department d) { return d.dept_code == item.department.dept_code; });
                        if (department == null)
                        {
                            department = departmentList.Find(delegate(Oh.Department d) { return d.defaultDepartment == 1; });
                        }
                    }
                    employee = new Oh.Employee();
                    employee.emp_Name = new Oh.EmployeeName();
                    employee.department = department;
                    // The PIN is stored as a string; later steps match employees by comparing
                    // against the old PIN's ToString(), so both sides must format it the same way.
                    employee.emp_pin = item.emp_pin.ToString();
                    employee.emp_pin2 = item.emp_pin2;
                    employee.emp_Name.emp_firstname = item.emp_Name.emp_firstname;
                    employee.emp_Name.emp_lastname = item.emp_Name.emp_lastname;
                    // XOR with 1 flips the lowest bit of the operation mode. Example: 0 becomes 1
                    // and 1 becomes 0.
                    employee.emp_operationmode = item.emp_operationmode ^ 1;
                    employee.emp_hiredate = item.emp_hiredate;
                    employee.emp_active = item.emp_active;
                    employee.emp_cardNumber = item.emp_cardNumber;
                    employee.emp_pwd = item.emp_pwd;
                    employee.emp_email = item.emp_email;
                    employee.emp_photo = item.emp_photo;
                    employee.emp_privilege = "0";
                    employee.emp_city = item.emp_city;
                    employee.emp_state = item.emp_state;
                    employee.emp_country = item.emp_country;
                    employee.emp_address = item.emp_address;
                    employee.emp_phone = item.emp_phone;
                    employee.emp_postal = item.emp_postal;
                    employee.emp_fax = item.emp_fax;
                    employee.emp_birthday = item.emp_birthday;
                    employee.emp_gender = item.emp_gender;
                    employee.emp_firedate = item.emp_firedate;
                    employee.emp_firereason = item.emp_firereason;
                    employee.emp_title = item.emp_title;
                    employee.emp_ssn = item.emp_ssn;
                    employee.emp_reserve1 = item.emp_payroll_id;//将原有工号存入备份1
                    employee.emp_reserve2 = item.nationalID;//存入编号2
                    employee.emp_emergencyname = item.emp_emergencyname;
                    employee.emp_emergencyaddress = item.emp_emergencyaddress;
                    employee.emp_emergencyphone1 = item.emp_emergencyphone1;
                    employee.emp_emergencyphone2 = item.emp_emergencyphone2;
                    employee.middleware_id = item.middleware_id;
                    semployee.Add(employee);
                    employeeList.Add(employee);

                    // For a public schedule, the employee is assigned the stored shift of the same
                    // name.
                    if (item.schedule != null && item.schedule.is_public)
                    {
                        shift = shiftList.Find(delegate(Oa.Shift s) { return s.shift_name == item.schedule.schedule_name; });
                        if (shift != null)
                        {
                            avShift = new Oa.EmployeeShift();
                            avShift.employee = employee;
                            avShift.shift = shift;
                            avShift.startDate = shift.start_date;
                            // The assignment runs from the shift's start date to five years after
                            // it; modifyDate is the time of migration.
                            avShift.endDate = shift.start_date.AddYears(5);
                            avShift.modifyDate = DateTime.Now;
                            savailshift.Add(avShift);
                        }
                    }
                    else if (item.schedule != null && !item.schedule.is_public)
                    {
                        // A private schedule has no stored shift of its own, so the employee is
                        // given the first stored shift with the same start date, cycle type and
                        // cycle parameter, if any.
                        shift = shiftList.Find(delegate(Oa.Shift s) { return s.start_date == item.schedule.start_date && s.cycle_type == item.schedule.cycle_type && s.cycle_parameter == item.schedule.cycle_parameter; });
                        if (shift != null)
                        {
                            avShift = new Oa.EmployeeShift();
                            avShift.employee = employee;
                            avShift.shift = shift;
                            avShift.startDate = shift.start_date;
                            avShift.endDate = shift.start_date.AddYears(5);
                            avShift.modifyDate = DateTime.Now;
                            savailshift.Add(avShift);
                        }
                        // A temporary shift is added only when a held-back detail has the private
                        // schedule's name and its date equals the schedule's start date. A null
                        // start date never matches.
                        Oa.ShiftDetails tempShift = tempShiftDetailsList.Find(delegate(Oa.ShiftDetails t) { return (t.shift.shift_name == item.schedule.schedule_name && t.shift_date == item.schedule.start_date); });
                        if (tempShift != null)
                        {
                            emptempShift = new Oa.EmployeeTempShift();
                            emptempShift.employee = employee;
                            // The statistic item is found by the detail's pay code and may be null
                            // when no item has that code.
                            emptempShift.statisticItem = paycodeList.Find(delegate(BelviFen.Entities.Attendance.StatisticItem p) { return p.item_code == tempShift.timetable_paycode; });
                            emptempShift.schDate = tempShift.shift_date;
                            emptempShift.timetable = tempShift.timetable;
                            sambinding.Add(emptempShift);
                        }
                    }
                }
                if (semployee.Count > 0)
                {
                    // Shift assignments and temporary shifts refer to the new employees, so they
                    // are stored only when the employee batch succeeds; their own batch results
                    // are not checked.
                    if (DBHelper.BatchAddEntity(_ToSessionFactory, semployee))
                    {
                        DBHelper.BatchAddEntity(_ToSessionFactory, savailshift);

                        DBHelper.BatchAddEntity(_ToSessionFactory, sambinding);
                    }
                    semployee.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }


        /// <summary>
        /// 员工指纹
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferTemplate(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Fingerprint templates are attached to employees matched by PIN; templates of
                // employees who were not migrated are skipped.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Template> templates = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Template>(_FromSessionFactory);
                if (templates.Count == 0)
                    return true;
                System.Collections.Generic.List<object> stemplate = new System.Collections.Generic.List<object>();
                Oh.Template template;
                Oh.Employee employee;
                foreach (BelviFen.DomainModel.Entities.Template item in templates)
                {
                    employee = employeeList.Find(delegate(Oh.Employee e) { return e.emp_pin == item.employee.emp_pin.ToString(); });
                    if (employee == null)
                        continue;
                    template = new Oh.Template();
                    template.action_group = item.action_group;
                    template.effective = item.effective;
                    template.flag = item.flag;
                    template.isForce = 0;//将原有的强制录入对应为一般录入
                    template.pwd_str = item.pwd_str;
                    template.salt = item.salt;
                    // The old finger_id becomes the template index in the new model.
                    template.template_index = item.finger_id;
                    template.template_len = item.template_len;
                    template.template_str = item.template_str;
                    template.template_type = item.template_type;
                    template.employee = employee;
                    stemplate.Add(template);
                }
                if (stemplate.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, stemplate);
                    stemplate.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 终端对象
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferTerminal(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                terminalList.Clear();
                // Terminals start in connection model 0 and are marked for a first connection.
                // Terminals with a category below 10 also get five access groups and ten unlock
                // combinations, which are built in memory before the batch insert.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Terminal> terminals = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Terminal>(_FromSessionFactory);
                if (terminals.Count == 0)
                    return true;
                System.Collections.Generic.List<object> sterminal = new System.Collections.Generic.List<object>();
                Oi.Terminal terminal;
                foreach (BelviFen.DomainModel.Entities.Terminal item in terminals)
                {
                    terminal = new Oi.Terminal();
                    terminal.connection_model = 0;
                    terminal.first_connect = true;
                    terminal.isfromWDMS = 0;
                    terminal.policy = item.policy;
                    terminal.terminal_baudrate = item.terminal_baudrate;
                    terminal.terminal_connectpwd = item.terminal_connectpwd;
                    terminal.terminal_name = item.terminal_name;
                    terminal.terminal_punches = item.terminal_punches;
                    terminal.terminal_users = item.terminal_users;
                    terminal.terminal_fingerprints = item.terminal_fingerprints;
                    // Generic user fields of the old terminal carry the face count, date format
                    // and version: iuser1 becomes terminal_faces, cuser1 the date format and
                    // cuser2 AGR_version.
                    terminal.terminal_faces = item.iuser1;
                    terminal.terminal_dateformat = item.cuser1;
                    terminal.AGR_version = item.cuser2;
                    terminal.terminal_category = item.terminal_connecttype;
                    terminal.terminal_type = item.terminal_type;
                    terminal.terminal_tcpip = item.terminal_tcpip;
                    terminal.terminal_sns = item.terminal_sn.ToString();
                    // XOR with 1 flips the lowest bit of the status. Example: 1 becomes 0 and 0
                    // becomes 1.
                    terminal.terminal_status = 1 ^ item.terminal_status;
                    terminal.terminal_port = item.terminal_port;
                    // Groups must be created before unlock combinations, because the first
                    // combination takes the first group as its group1.
                    CreateACGroup(terminal);
                    CreateACUnlockComb(terminal);
                    sterminal.Add(terminal);
                    terminalList.Add(terminal);
                }
                if (sterminal.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sterminal);
                    sterminal.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// For terminals with a category below 10, builds ten unlock combinations numbered 1 to 10,
        /// named with UnLockCombName plus the number. Only combination 1 gets a group, and only
        /// when the terminal already has groups. Terminals of category 10 or more keep whatever
        /// acUnlockCombList they had.
        /// </summary>
        private static void CreateACUnlockComb(Oi.Terminal ter)
        {
            if (ter.terminal_category < 10)
            {
                List<Oac.ACUnlockComb> list = new List<Oac.ACUnlockComb>();

                Oac.ACUnlockComb ss;
                for (int cs = 1; cs <= 10; cs++)
                {
                    ss = new Oac.ACUnlockComb();
                    ss.unlockComb_id = cs;
                    ss.unlockComb_name = UnLockCombName + cs;
                    ss.terminal = ter;
                    if (cs == 1)
                    {
                        if (ter.acGroupList != null && ter.acGroupList.Count > 0)
                        {
                            ss.unlockComb_group1 = ter.acGroupList[0];
                        }
                    }
                    list.Add(ss);
                }

                ter.acUnlockCombList = list;
            }
        }

        /// <summary>
        /// For terminals with a category below 10, builds five access groups numbered 1 to 5, named
        /// with ACGroupName plus the number, and replaces the terminal's group list with them.
        /// </summary>
        private static void CreateACGroup(Oi.Terminal ter)
        {
            if (ter.terminal_category < 10)
            {
                List<Oac.ACGroup> list = new List<Oac.ACGroup>();

                Oac.ACGroup ss;
                for (int cs = 1; cs <= 5; cs++)
                {
                    ss = new Oac.ACGroup();
                    ss.acgroup_id = cs;
                    ss.acgroup_name = ACGroupName + cs;
                    ss.terminal = ter;
                    list.Add(ss);
                }

                ter.acGroupList = list;
            }
        }

        /// <summary>
        /// 工作状态
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferWorkstate(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Work states are copied by code and alias only and are not kept in a list, so no
                // later step looks them up.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Workstate> workstates = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Workstate>(_FromSessionFactory);
                if (workstates.Count == 0)
                    return true;
                System.Collections.Generic.List<object> sworkstate = new System.Collections.Generic.List<object>();
                Oi.Workstate workstate;
                foreach (BelviFen.DomainModel.Entities.Workstate item in workstates)
                {
                    workstate = new Oi.Workstate();
                    workstate.ws_code = item.ws_code;
                    workstate.ws_alias = item.ws_alias;
                    sworkstate.Add(workstate);
                }
                if (sworkstate.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sworkstate);
                    sworkstate.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 工作类型
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferWorkcode(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                workcodeList.Clear();
                // Workcodes are kept in workcodeList so TransferDayDetails can attach them by
                // wc_code.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Workcode> workstates = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Workcode>(_FromSessionFactory);
                if (workstates.Count == 0)
                    return true;
                Oi.Workcode workcode;
                System.Collections.Generic.List<object> sworkstate = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.Workcode item in workstates)
                {
                    workcode = new Oi.Workcode();
                    workcode.description = item.description;
                    workcode.middleware_code = item.middleware_code;
                    workcode.middleware_id = item.middleware_id;
                    workcode.wc_code = item.wc_code;
                    workcode.wc_name = item.wc_name;
                    sworkstate.Add(workcode);
                    workcodeList.Add(workcode);
                }
                if (sworkstate.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sworkstate);
                    sworkstate.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 签到记录
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferPunches(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Punches are linked to employees matched by PIN and skipped when the employee is
                // missing; the terminal is matched by name and left null when absent or unknown.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Punches> punches = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Punches>(_FromSessionFactory);
                if (punches.Count == 0)
                    return true;
                System.Collections.Generic.List<object> spunches = new System.Collections.Generic.List<object>();
                Oi.Punches punch;
                Oh.Employee emp;
                Oi.Terminal ter;
                foreach (BelviFen.DomainModel.Entities.Punches item in punches)
                {
                    emp = employeeList.Find(delegate(Oh.Employee e) { return e.emp_pin == item.employee.emp_pin.ToString(); });
                    if (emp == null)
                        continue;
                    if (item.terminal != null)
                    {
                        ter = terminalList.Find(delegate(Oi.Terminal t) { return t.terminal_name == item.terminal.terminal_name; });
                    }
                    else
                    {
                        ter = null;
                    }
                    punch = new Oi.Punches();
                    punch.annotation = item.annotation;
                    punch.attendance_event = item.attendance_event;
                    punch.login_combination = item.login_combination;
                    punch.middleware_id = item.middleware_id;
                    punch.operator_reason = item.operator_reason;
                    punch.operator_time = item.operator_time;
                    punch.operators = item.operators;
                    punch.processed = item.processed;
                    punch.punch_time = item.punch_time;
                    punch.punch_type = item.punch_type;
                    punch.status = item.status;
                    // Both conversions share one try. If workcode cannot be converted, for example
                    // the text "A1", the exception is swallowed and workstate is not set either;
                    // the punch is still kept.
                    try
                    {
                        punch.workcode = Convert.ToInt32(item.workcode);
                        punch.workstate = Convert.ToInt32(item.workstate);
                    }
                    catch { }
                    punch.employee = emp;
                    punch.terminal = ter;
                    spunches.Add(punch);
                }
                if (spunches.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, spunches);
                    spunches.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 分区信息
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferZone(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                zoneList.Clear();
                // Zones are loaded with their terminals in one query. Each zone is stored on its
                // own so its id is available for the employee-zone link rows that follow.
                string sql = "select distinct z from Zone z left join fetch z.terminalList b";
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Zone> zones = DBHelper.GetEntities<BelviFen.DomainModel.Entities.Zone>(_FromSessionFactory, sql, null);
                if (zones.Count == 0)
                    return true;
                Oi.Zone zone;
                Oi.Terminal ter;
                int zonew = 0;
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Employee> empList = null;
                Oh.Employee emp = null;
                foreach (BelviFen.DomainModel.Entities.Zone item in zones)
                {
                    // The old zone id is kept because the employee query below filters on the
                    // source zone, not the new one.
                    zonew = item.id;
                    zone = new Oi.Zone();
                    zone.description = item.description;
                    zone.zoneID = item.zoneID;
                    zone.zone_code = item.zone_code;
                    zone.zoneName = item.ZoneName;
                    zone.clientID = item.clientID;
                    // Only the source zone with id 1 becomes the default zone.
                    zone.defaultZone = item.id == 1 ? 1 : 0;
                    zone.terminalList = new System.Collections.Generic.List<Oi.Terminal>();
                    foreach (BelviFen.DomainModel.Entities.Terminal item1 in item.terminalList)
                    {
                        // Terminals are matched by name among those migrated; unknown ones are
                        // left out of the zone.
                        ter = terminalList.Find(delegate(Oi.Terminal t) { return t.terminal_name == item1.terminal_name; });
                        if (ter != null)
                        {
                            zone.terminalList.Add(ter);
                        }
                    }
                    // A zone whose insert fails is not added to zoneList, so its employee links
                    // are not written and TransferMessage later skips messages of that zone.
                    if (DBHelper.AddEntity(_ToSessionFactory, zone))
                    {
                        zoneList.Add(zone);
                        // Loads the source employees belonging to the old zone, then links each
                        // one whose middleware_id matches a migrated employee by a raw insert into
                        // att_employee_zone.
                        empList = DBHelper.GetEntities<BelviFen.DomainModel.Entities.Employee>(_FromSessionFactory, string.Format(" from Employee e left join fetch e.zoneList b where b.id={0}", zonew), null);
                        string sqlp=string.Empty;
                        if (empList.Count > 0)
                        {
                            for (int i = 0; i < empList.Count; i++)
                            {
                                emp = employeeList.Find(delegate(Oh.Employee e) { return e.middleware_id == empList[i].middleware_id; });
                                if (emp != null)
                                {
                                    sqlp = string.Format("insert into att_employee_zone(employee_id,zone_id) values({0},{1})", emp.id, zone.id);
                                    DBHelper.CreateSQLQuery(_ToSessionFactory, sqlp, null);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 短信息
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferMessage(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                messageList.Clear();
                // Messages are kept only when their zone, if any, was migrated and their employee,
                // if any, can be matched by middleware_id. Messages without an employee are stored
                // with a null employee.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Message> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Message>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oi.Message message;
                Oh.Employee emp = null;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.Message item in items)
                {
                    // emp is reset on every pass so a message without an employee does not inherit
                    // the previous message's employee.
                    emp = null;
                    if (item.zone != null)
                    {
                        if (zoneList.Find(delegate(Oi.Zone z) { return z.zone_code == item.zone.zone_code; }) == null)
                            continue;
                    }
                    if (item.employee != null)
                    {
                        emp = employeeList.Find(delegate(Oh.Employee e) { return e.middleware_id == item.employee.middleware_id; });
                        if (emp == null)
                            continue;
                    }
                    message = new Oi.Message();
                    message.code = item.code;
                    message.content = item.content;
                    message.employee = emp;
                    message.end_time = item.end_time;
                    message.message_type = item.message_type;
                    message.middle_message_id = item.middle_message_id;
                    message.start_time = item.start_time;
                    message.title = item.title;
                    sitems.Add(message);
                    messageList.Add(message);
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 短消息(人员)
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferMessageEntity(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Each message-to-employee row is rebuilt against the migrated message found by
                // code. If the row names an employee that was not migrated, it is skipped; a row
                // without an employee keeps a null employee.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.Message2Entity> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.Message2Entity>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oi.Message2Entity me;
                Oi.Message message =null;
                Oh.Employee emp = null;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.Message2Entity item in items)
                {
                    emp = null;
                    if (item.employee != null)
                    {
                        emp = employeeList.Find(delegate(Oh.Employee e) { return e.middleware_id == item.employee.middleware_id; });
                        if (emp == null)
                            continue;
                    }
                    // Find returns the first message with that code, so messages sharing a code
                    // all receive their rows through the first one.
                    message = messageList.Find(delegate(Oi.Message m) { return m.code == item.message.code; });
                    if (message != null)
                    {
                        me = new BelviFen.Entities.Terminals.Message2Entity();
                        me.employee = emp;
                        me.message = message;
                        me.readed = item.readed;
                        sitems.Add(me);
                    }
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 考勤日详细
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferDayDetails(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Day details are matched to employees by PIN, and rows of employees who were not
                // migrated are skipped. Workcode and timetable are resolved per row and become
                // null when the source has none or no match exists.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.DayDetails> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.DayDetails>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oi.Workcode workcode = null;
                Oa.Timetable timetable = null;
                Oh.Employee emp = null;
                Oa.DayDetails daydetails;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.DayDetails item in items)
                {
                    emp = employeeList.Find(delegate(Oh.Employee e) { return e.emp_pin == item.employee.emp_pin.ToString(); });
                    if (emp == null)
                        continue;
                    if (item.workcode != null)
                    {
                        workcode = workcodeList.Find(delegate(Oi.Workcode w) { return w.wc_code == item.workcode.wc_code; });
                    }
                    else
                        workcode = null;
                    if (item.shift != null)
                    {
                        timetable = timetableList.Find(delegate(Oa.Timetable t) { return (t.timetable_info.timetable_name == item.shift.shift_info.shift_name); });
                    }
                    else
                        timetable = null;
                    daydetails = new Oa.DayDetails();
                    daydetails.att_date = item.att_date;
                    daydetails.checkin = item.checkin;
                    daydetails.checkout = item.checkout;
                    daydetails.cuser1 = item.cuser1;
                    daydetails.cuser2 = item.cuser2;
                    daydetails.cuser3 = item.cuser3;
                    daydetails.employee = emp;
                    daydetails.iuser1 = item.iuser1;
                    daydetails.iuser2 = item.iuser2;
                    daydetails.iuser3 = item.iuser3;
                    daydetails.sortindex = item.sortindex;
                    daydetails.timetable = timetable;
                    daydetails.workcode = workcode;
                    sitems.Add(daydetails);
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 考勤汇总结果
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferDaySummary(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Day summaries follow the same matching as day details, with the pay code
                // resolved to a statistic item by code and pc_results copied into item_results.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.DaySummary> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.DaySummary>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oa.StatisticItem paycode = null;
                Oa.Timetable timetable = null;
                Oh.Employee emp = null;
                Oa.DaySummary daysummary;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.DaySummary item in items)
                {
                    emp = employeeList.Find(delegate(Oh.Employee e) { return e.emp_pin == item.employee.emp_pin.ToString(); });
                    if (emp == null)
                        continue;
                    if (item.paycode != null)
                    {
                        paycode = paycodeList.Find(delegate(Oa.StatisticItem p) { return p.item_code == item.paycode.pc_code; });
                    }
                    else
                        paycode = null;
                    if (item.shift != null)
                    {
                        timetable = timetableList.Find(delegate(Oa.Timetable t) { return (t.timetable_info.timetable_name == item.shift.shift_info.shift_name); });
                    }
                    else
                        timetable = null;
                    daysummary = new Oa.DaySummary();
                    daysummary.att_date = item.att_date;
                    daysummary.item_results = item.pc_results;
                    daysummary.cuser1 = item.cuser1;
                    daysummary.cuser2 = item.cuser2;
                    daysummary.cuser3 = item.cuser3;
                    daysummary.employee = emp;
                    daysummary.iuser1 = item.iuser1;
                    daysummary.iuser2 = item.iuser2;
                    daysummary.iuser3 = item.iuser3;
                    daysummary.timetable = timetable;
                    daysummary.statisticItem = paycode;
                    sitems.Add(daysummary);
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 考勤指派（例外）
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferException(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Exception assignments keep their date and time span and are linked to the
                // matched employee. The statistic item is found by pay code and becomes null when
                // the source row has none or no match exists.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.ExceptionAssign> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.ExceptionAssign>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oa.StatisticItem paycode = null;
                Oh.Employee emp = null;
                Oa.ExceptionAssign exac;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.ExceptionAssign item in items)
                {
                    emp = employeeList.Find(delegate(Oh.Employee e) { return e.emp_pin == item.employee.emp_pin.ToString(); });
                    if (emp == null)
                        continue;
                    if (item.paycode != null)
                        paycode = paycodeList.Find(delegate(Oa.StatisticItem p) { return p.item_code == item.paycode.pc_code; });
                    else
                        paycode = null;
                    exac = new Oa.ExceptionAssign();
                    exac.exception_date = item.exception_date;
                    exac.starttime = item.starttime;
                    exac.endtime = item.endtime;
                    exac.employee = emp;
                    exac.statisticItem = paycode;
                    sitems.Add(exac);
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 数据转换完成后的数据存储
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool SaveDefaultReportTemplate(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            return true;
        }

        /// <summary>
        /// Fills the attendance and employee report dictionaries with code-to-title pairs.
        /// Dictionary.Add throws on a duplicate key, so a second call without clearing them would
        /// throw at the first entry.
        /// </summary>
        private static void BuildReportTemplateDictionary()
        {
            #region 加载考勤报表
            attendanceReportDictionary.Add("AttendanceReport_01", "Transactions Report");
            attendanceReportDictionary.Add("AttendanceReport_02", "Daily Total Report");
            attendanceReportDictionary.Add("AttendanceReport_03", "TimeCard Report");
            attendanceReportDictionary.Add("AttendanceReport_04", "Total TimeCard Report");
            attendanceReportDictionary.Add("AttendanceReport_05", "Early Out Report");
            attendanceReportDictionary.Add("AttendanceReport_06", "Late Come Report");
            attendanceReportDictionary.Add("AttendanceReport_07", "Absence Report");
            attendanceReportDictionary.Add("AttendanceReport_08", "Employee Shift Report");
            attendanceReportDictionary.Add("AttendanceReport_09", "Exception Report");
            attendanceReportDictionary.Add("AttendanceReport_10", "Hours Summary Report");
            attendanceReportDictionary.Add("AttendanceReport_11", "TimeCard List Report");
            attendanceReportDictionary.Add("AttendanceReport_12", "Attendance Card Report");
            attendanceReportDictionary.Add("AttendanceReport_13", "Daily Attendance Report");
            attendanceReportDictionary.Add("AttendanceReport_14", "Monthly Summary Report");
            attendanceReportDictionary.Add("AttendanceReport_15", "Flexible Schedule Report");
            #endregion

            #region 加载人事报表
            employeeReportDictionary.Add("EmployeeReport_01", "Employee Report");
            employeeReportDictionary.Add("EmployeeReport_02", "Employee Information Report");
            #endregion
        }

        /// <summary>
        /// 数据转换完数据同步队列
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferSyncQueue(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Copies every sync queue row field by field, with the old group_id stored as
                // zone_clientID; rows are not filtered by zone or employee.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.OperationQueue> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.OperationQueue>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oi.ZenlaLorSyncQueue syncitem = null;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.OperationQueue item in items)
                {
                    syncitem = new Oi.ZenlaLorSyncQueue();
                    syncitem.action = item.action;
                    syncitem.info = item.info;
                    syncitem.op_id = item.op_id;
                    syncitem.pressedtime = item.pressedtime;
                    syncitem.return_flag = item.return_flag;
                    syncitem.return_time = item.return_time;
                    syncitem.sendout_time = item.sendout_time;
                    syncitem.zone_clientID = item.group_id;
                    sitems.Add(syncitem);
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }

        /// <summary>
        /// 数据转换完控制队列
        /// </summary>
        /// <param name="_ToSessionFactory">新数据表连接</param>
        /// <param name="_FromSessionFactory">老数据表连接</param>
        /// <returns>bool true,成功；false,失败</returns>
        public static bool TransferControlQueue(ISessionFactory _ToSessionFactory, ISessionFactory _FromSessionFactory)
        {
            try
            {
                // Copies every control queue row field by field without resolving any references,
                // so it does not depend on earlier steps.
                System.Collections.Generic.IList<BelviFen.DomainModel.Entities.ZenlaLorControlQueue> items = DBHelper.GetEntityAll<BelviFen.DomainModel.Entities.ZenlaLorControlQueue>(_FromSessionFactory);
                if (items.Count == 0)
                    return true;
                Oi.ZenlaLorControlQueue syncitem = null;
                System.Collections.Generic.List<object> sitems = new System.Collections.Generic.List<object>();
                foreach (BelviFen.DomainModel.Entities.ZenlaLorControlQueue item in items)
                {
                    syncitem = new Oi.ZenlaLorControlQueue();
                    syncitem.action = item.action;
                    syncitem.info = item.info;
                    syncitem.create_time = item.create_time;
                    syncitem.replace_zoneId = item.replace_zoneId;
                    syncitem.return_flag = item.return_flag;
                    syncitem.return_time = item.return_time;
                    syncitem.sendout_time = item.sendout_time;
                    syncitem.target = item.target;
                    sitems.Add(syncitem);
                }
                if (sitems.Count > 0)
                {
                    DBHelper.BatchAddEntity(_ToSessionFactory, sitems);
                    sitems.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                return false;
            }
        }
    }
}
