/*
 * Copies the data of an older installation's database into a newly created database on a
 * background thread. The source connection is read from hibernate.cfg.xml in a fixed install
 * folder, parsed into static fields and rebuilt as a fresh NHibernate configuration. The
 * destination comes from the application's default hibernate configuration, with schema creation
 * forced on. Once both session factories are built, Transfer copies tables in a fixed sequence
 * through TransferData and raises onIncrement with each table name. After that the install folder
 * is deleted. Every step reads and overwrites the same static fields.
 */
using System;
using System.IO;

using NHibernate;
using NHibernate.Cfg;

using BelviFen.Global.Core;
using BelviFen.Log;

using System.Threading;


namespace BelviFen.DBUpgrade
{
    public class DatabaseUpgrade
    {
        //事件传递消息
        public delegate void IncrementEvent(string message);
        /// <summary>
        /// When the run is started by TransferReady, this event fires on the background transfer
        /// thread, not on the thread that subscribed.
        /// </summary>
        public static event IncrementEvent onIncrement;


        private static Configuration cfgSource = null;
        private static Configuration cfgDestination = null;

        /// <summary>
        /// These are set by ConnectSourceDatabase and ConnectDestinationDatabase and handed to
        /// Transfer; each keeps its previous value (initially null) if building its factory throws.
        /// </summary>
        private static ISessionFactory FromSessionFactory = null;
        private static ISessionFactory ToSessionFactory = null;

        //源数据库类型 SQLite,PostgreSQL,MS SQL,MySQL
        private static DatabaseKind SourceDBKind = DatabaseKind.SQLite;

        //执行数据转移的线程
        private static Thread transferThread = null;


        /// <summary>
        /// The path must end with a backslash, because file names are appended by plain
        /// concatenation. The whole folder is deleted recursively after a successful transfer.
        /// </summary>
        private static string BelviFen2InstallPath = @"C:\Temp\";
        //应该源数据库名称(SQLite路径)
        private static string DBName = string.Empty;
        //应该源数据库服务器地址
        private static string DBServer = string.Empty;
        //应该源数据库登陆用户名
        private static string DBUsername = string.Empty;
        //应该源数据库登陆密码
        private static string DBPassword = string.Empty;
        //应该源数据库端口
        private static string DBPort = string.Empty;

        //解锁组合名
        public static string UnLockCombName = "Combination";
        //人员组名
        public static string colGroup = "Group";

        /// <summary>
        /// 初始化MSSQL数据库配置
        /// </summary>
        /// <param name="connectString"></param>
        /// <returns></returns>
        private static Configuration GetMSSQLConfiguration(string connectString,bool IsSourceDB)
        {
            // The four Get*Configuration helpers differ only in driver and dialect names; every
            // connection detail comes from connectString.
            string strProviderClasses ="NHibernate.Driver.SqlClientDriver";
            string strDialect = "NHibernate.Dialect.MsSql2005Dialect";

            return GetConfiguration(strProviderClasses, strDialect, connectString, IsSourceDB);

        }

        /// <summary>
        /// 初始化MySQL数据库配置
        /// </summary>
        /// <param name="connectString"></param>
        /// <returns></returns>
        private static Configuration GetMySQLConfiguration(string connectString,bool IsSourceDB)
        {
            string strProviderClasses = "NHibernate.Driver.MySqlDataDriver";
            string strDialect = "NHibernate.Dialect.MySQLDialect";

            return GetConfiguration(strProviderClasses, strDialect, connectString, IsSourceDB);

        }

        /// <summary>
        /// 初始化PostgreSQL数据库配置
        /// </summary>
        /// <param name="connectString"></param>
        /// <returns></returns>
        private static Configuration GetPostgreSQLConfiguration(string connectString, bool IsSourceDB)
        {
            string strProviderClasses = "NHibernate.Driver.NpgsqlDriver";
            string strDialect = "NHibernate.Dialect.PostgreSQLDialect";

            return GetConfiguration(strProviderClasses, strDialect, connectString, IsSourceDB);

        }

        /// <summary>
        /// 初始化SQLite数据库配置
        /// </summary>
        /// <param name="connectString"></param>
        /// <returns></returns>
        private static Configuration GetSQLiteConfiguration(string connectString, bool IsSourceDB)
        {
            string strProviderClasses = "NHibernate.Driver.SQLite20Driver";
            string strDialect = "NHibernate.Dialect.SQLiteDialect";

            return GetConfiguration(strProviderClasses, strDialect, connectString, IsSourceDB);

        }

        /// <summary>
        /// 初始化数据库配置
        /// </summary>
        /// <param name="DriverClass">数据库驱动类</param>
        /// <param name="dialect">对应数据库版本，如MS SQL2005、MYSQL3.23、MyODBC3.51</param>
        /// <param name="connectString">数据库连接字符串</param>
        /// <returns></returns>
        private static Configuration GetConfiguration(string DriverClass, string dialect,string connectString,bool IsSourceDB)
        {
            ///新建并构造数据库连接
            Configuration cfg = new Configuration();
            // Properties are set by key, so no configuration file is read for these settings.
            cfg.Properties["connection.driver_class"] = DriverClass;
            cfg.Properties["connection.connection_string"] = connectString;
            cfg.Properties["dialect"] = dialect;
            // show_sql makes NHibernate log every SQL statement it runs.
            cfg.Properties["show_sql"] = "true";
            // Up to 20 inserts or updates are sent per round trip where the driver supports
            // batching.
            cfg.Properties["adonet.batch_size"] = "20";

            // With "update", building the factory adds missing tables and columns to the existing
            // schema. With "create", it drops and recreates the mapped schema, discarding existing
            // data.
            if (IsSourceDB)
            {
                cfg.Properties["hbm2ddl.auto"] = "update";
                // AddAssembly loads the mapping files embedded in the named assembly, so that
                // assembly must be loadable at run time.
                cfg.AddAssembly("BelviFen.DomainModel");
            }
            else
            {
                cfg.Properties["hbm2ddl.auto"] = "create";
                cfg.AddAssembly("TimeNet.Entities");
            }

            return cfg;
        }

        /// <summary>
        /// 判断BelviFen2.0安装目录下的数据库是否存在
        /// </summary>
        /// <returns></returns>
        public static bool CheckBelviFen2DBConfig()
        {
            // Only the presence of the configuration file is checked; neither the database nor its
            // connection is tested.
            string hibernatecfgpath = BelviFen2InstallPath + "hibernate.cfg.xml";
            if (File.Exists(hibernatecfgpath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取旧版BelviFen数据库配置信息
        /// </summary>
        /// <returns></returns>
        private static void GetBelviFen2DBConfig()
        {

            // Configure(path) reads the whole hibernate-configuration XML, both properties and
            // mappings, into this new object.
            cfgSource = new Configuration();

            //从hibernate.cfg.xml文件中读取所有本色文件
            //返回关系数据库的连接字符串
            cfgSource.Configure(BelviFen2InstallPath + "hibernate.cfg.xml");
            // Setting "none" means this file-based configuration requests no schema action on the
            // old database.
            cfgSource.Properties["hbm2ddl.auto"] = "none";

            // The ContainsKey checks avoid a KeyNotFoundException when the file omits the key,
            // since the Properties indexer throws for a missing key.
            if (cfgSource.Properties.ContainsKey("connection.driver_class") && cfgSource.Properties["connection.driver_class"] == "NHibernate.Driver.SQLite20Driver")
            {
                // For SQLite, the stored path is replaced with BelviFen.db inside the install
                // folder, so the database file is found even if the installation was moved.
                if (cfgSource.Properties.ContainsKey("connection.connection_string"))
                {
                    // This local DBName hides the static field of the same name; the static field
                    // is filled later by SetDBConfig from the rewritten string.
                    string DBName = "BelviFen.db";
                    cfgSource.Properties["connection.connection_string"] = "Data Source=" + BelviFen2InstallPath + DBName;
                }
            }
        }

        /// <summary>
        /// 分析获取的数据库配置信息
        /// </summary>
        /// <returns></returns>
        private static void SetDBConfig()
        {
            // With no loaded configuration, SourceDBKind and the DB* fields keep their earlier
            // values, which start as SQLite and empty strings.
            if (cfgSource == null)
            {
                return;
            }
            if (cfgSource.Properties["connection.driver_class"] == "NHibernate.Driver.SQLite20Driver")
            {
                SourceDBKind = DatabaseKind.SQLite;

                // Removing "Data Source=" leaves the file path, e.g. "Data
                // Source=C:\Temp\BelviFen.db" becomes "C:\Temp\BelviFen.db".
                DBName = cfgSource.Properties["connection.connection_string"].Replace("Data Source=","");
            }
            else
            {
                // Each ';'-separated part keeps only the text after its first '='.
                // "Server=h;Database=d;User Id=u;Password=p" becomes ["h","d","u","p"]. A part
                // with no '=' stays whole, because IndexOf returns -1 and Substring(0) keeps
                // everything. A trailing ';' adds an empty last part.
                string[] strArr = cfgSource.Properties["connection.connection_string"].ToString().Split(';');
                for (int i = 0; i < strArr.Length; i++)
                {
                    strArr[i] = strArr[i].Substring(strArr[i].IndexOf("=") + 1);
                }

                // The parts are read by position, not by key name, so the values must appear in
                // the order the old file wrote them. With fewer than four parts, the kind and the
                // fields are left unchanged.
                if (strArr.Length >= 4)
                {
                    if (cfgSource.Properties["connection.driver_class"] == "NHibernate.Driver.NpgsqlDriver")
                    {
                        SourceDBKind = DatabaseKind.PostgreSQL;

                        // PostgreSQL and SQL Server share the order server, database, user,
                        // password.
                        DBServer = strArr[0];
                        DBName = strArr[1];
                        DBUsername = strArr[2];
                        DBPassword = strArr[3];
                    }
                    else if (cfgSource.Properties["connection.driver_class"] == "NHibernate.Driver.SqlClientDriver")
                    {
                        SourceDBKind = DatabaseKind.SQLServer;

                        DBServer = strArr[0];
                        DBName = strArr[1];
                        DBUsername = strArr[2];
                        DBPassword = strArr[3];
                    }
                    else if (cfgSource.Properties["connection.driver_class"] == "NHibernate.Driver.MySqlDataDriver")
                    {
                        SourceDBKind = DatabaseKind.MySQL;

                        // MySQL strings are read with the database before the server.
                        DBName = strArr[0];
                        DBServer = strArr[1];
                        // Five or more parts are read as database, server, port, user, password.
                        if (strArr.Length > 4)
                        {
                            DBPort = strArr[2];
                            DBUsername = strArr[3];
                            DBPassword = strArr[4];
                        }
                        else
                        {
                            // Without a port the parts are database, server, user, password.
                            DBPort = string.Empty;
                            DBUsername = strArr[2];
                            DBPassword = strArr[3];
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 构建数据源配置，源数据库
        /// </summary>
        private static void BuildSourceConfiguration()
        {
            //源数据库配置
            bool bolIsSourceDB = true;
            // The connection string is rebuilt from the parsed fields using each provider's own
            // key names. A kind without a case here leaves cfgSource as it was loaded from the
            // file.
            switch (SourceDBKind)
            {
                case DatabaseKind.SQLite:
                    // A DBName of "C:\Temp\x.db" gives "Data Source=C:\Temp\x.db;".
                    cfgSource = GetSQLiteConfiguration(string.Format("Data Source={0};", DBName), bolIsSourceDB);
                    break;
                case DatabaseKind.SQLServer:
                    cfgSource = GetMSSQLConfiguration(string.Format("Server={0};initial catalog={1};User Id={2};Password={3};Persist Security Info=true;", DBServer, DBName, DBUsername, DBPassword), bolIsSourceDB);
                    break;
                case DatabaseKind.PostgreSQL:
                    cfgSource = GetPostgreSQLConfiguration(string.Format("Server={0};Database={1};User Id={2};Password={3};", DBServer, DBName, DBUsername, DBPassword), bolIsSourceDB);
                    break;
                case DatabaseKind.MySQL:
                    // An empty DBPort leaves Port out of the string, so the driver uses its
                    // default port.
                    if (string.IsNullOrEmpty(DBPort))
                    {
                        cfgSource = GetMySQLConfiguration(string.Format("Database={0};Server={1};Uid={2};Pwd={3}", DBName, DBServer, DBUsername, DBPassword), bolIsSourceDB);
                    }
                    else
                    {
                        cfgSource = GetMySQLConfiguration(string.Format("Database={0};Server={1};Port={2};Uid={3};Pwd={4}", DBName, DBServer, DBPort, DBUsername, DBPassword), bolIsSourceDB);
                    }
                    break;

            }
        }

        /// <summary>
        /// 构建数据源配置，目标数据库
        /// </summary>
        private static void BuildDestinationConfiguration()
        {
            //目的数据库配置

            cfgDestination = new Configuration();

            //从hibernate.cfg.xml文件中读取所有本色文件
            //返回关系数据库的连接字符串
            cfgDestination.Configure();

            // Add would throw on a key that already exists, hence the branch. In both cases the
            // destination schema is dropped and recreated when its factory is built.
            if (cfgDestination.Properties.ContainsKey("hbm2ddl.auto"))
            {
                cfgDestination.Properties["hbm2ddl.auto"] = "create";
            }
            else
            {
                cfgDestination.Properties.Add("hbm2ddl.auto", "create");
            }
        }

        /// <summary>
        /// 连接源数据库
        /// </summary>
        /// <returns></returns>
        private static bool ConnectSourceDatabase()
        {
            bool bolIsConnected = false;
            try
            {
                BuildSourceConfiguration();
                // Building the factory is where hbm2ddl "update" runs, so this step connects to
                // the source database and may alter its schema to match the mapping assembly.
                FromSessionFactory = cfgSource.BuildSessionFactory();
                // Any exception from building or connecting is swallowed, and the caller only sees
                // false.
                bolIsConnected = true;

            }
            catch
            {

            }
            return bolIsConnected;
        }

        /// <summary>
        /// 连接目的数据库
        /// </summary>
        /// <returns></returns>
        private static bool ConnectDestinationDatabase()
        {

            bool bolIsConnected = false;
            try
            {
                BuildDestinationConfiguration();
                // Building this factory runs hbm2ddl "create", which recreates the destination
                // tables before any data is copied.
                ToSessionFactory = cfgDestination.BuildSessionFactory();
                bolIsConnected = true;

            }
            catch
            {

            }
            return bolIsConnected;
        }


        /// <summary>
        /// 数据转移准备，创建线程以执行数据转移
        /// </summary>
        private static void TransferReady()
        {
            try
            {
                // The try only covers creating and starting the thread; an exception thrown inside
                // BeginTransfer is not caught here.
                transferThread = new Thread(BeginTransfer);
                // A background thread does not keep the process alive, so closing the application
                // ends a transfer that is still running.
                transferThread.IsBackground = true;
                transferThread.Start();
            }
            catch
            {
               
            }


        }

        /// <summary>
        /// 执行数据库传输
        /// </summary>
        public static void BeginTransfer()
        {
            // The order matters. GetBelviFen2DBConfig fills cfgSource from the old
            // hibernate.cfg.xml, and SetDBConfig reads it into the static fields.
            // BuildSourceConfiguration then replaces cfgSource with a configuration rebuilt from
            // those fields.
            GetBelviFen2DBConfig();
            SetDBConfig();
            // The && stops at the first false: if the source cannot be reached, the destination is
            // not built or recreated. Either failure makes the method return without raising
            // onIncrement.
            if (ConnectSourceDatabase() && ConnectDestinationDatabase())
            {

                Transfer(FromSessionFactory, ToSessionFactory);
                // The folder is deleted only after Transfer returns without throwing; an exception
                // during any table leaves it in place.
                System.IO.Directory.Delete(BelviFen2InstallPath, true);
            }
        }

        /// <summary>
        /// 刷新界面提示的当前传输的表名
        /// </summary>
        /// <param name="msg">表名</param>
        private static void RefreshTransferMessage(string msg)
        {
            // The null check avoids a NullReferenceException when no handler is subscribed.
            if (onIncrement != null)
            {
                onIncrement(msg);
            }
        }


        /// <summary>
        /// 从一种数据库类型传输数据到另一种数据库
        /// </summary>
        /// <param name="FromSessionFactory"></param>
        /// <param name="ToSessionFactory"></param>
        private static void Transfer(ISessionFactory FromSessionFactory, ISessionFactory ToSessionFactory)
        {
            // These names are set on TransferData before any transfer step runs.
            TransferData.UnLockCombName = UnLockCombName;
            TransferData.ACGroupName = colGroup;

            // Every TransferData call takes the destination factory first and the source second,
            // the reverse of this method's parameter order.
            TransferData.SetDefaultDataFilter(ToSessionFactory, FromSessionFactory);

            // Each message names the table about to be copied, and is raised before that step
            // starts.
            RefreshTransferMessage("sys_menu");
            // The menu file is resolved against the process's current working directory, not the
            // executable's folder.
            TransferData.LoadMenuFile(Environment.CurrentDirectory + "\\Menus.xml");
            TransferData.TransferMenu(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("sys_role");
            TransferData.TransferRole(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("sys_role_rights");
            TransferData.TransferRolePrivilege(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("sys_user");
            TransferData.TransferUser(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("sys_user_role");
            TransferData.TransferUserRole(ToSessionFactory, FromSessionFactory);

            // This filter step runs only after roles, rights, users and user-role links are in the
            // destination, and before any attendance tables are copied.
            TransferData.SetRoleDataFilter(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_break");
            TransferData.TransferBreak(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_timetable");
            TransferData.TransferTimetable(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_timetable_round");
            TransferData.TransferTimetableRound(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_break_timetable");
            TransferData.TransferTimetableBreak(ToSessionFactory, FromSessionFactory);

            // The steps run strictly one after another on this thread; an exception in any step
            // stops every step after it.
            RefreshTransferMessage("att_shift");
            TransferData.TransferShift(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_shift_details");
            TransferData.TransferShiftDetails(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("hr_paycode");
            TransferData.TransferPaycode(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("hr_company");
            TransferData.TransferCompany(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("hr_holiday");
            TransferData.TransferCompanyHoliday(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("hr_department");
            TransferData.TransferDepartment(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("hr_employee");
            // Companies, holidays and departments are copied before employees in this sequence.
            TransferData.TransferEmployee(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("hr_template");
            TransferData.TransferTemplate(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_terminal");
            TransferData.TransferTerminal(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_workcode");
            TransferData.TransferWorkcode(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_workstate");
            TransferData.TransferWorkstate(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_punches");
            // Punches are copied after employees, templates, terminals, work codes and work
            // states.
            TransferData.TransferPunches(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_zone");
            TransferData.TransferZone(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("message");
            TransferData.TransferMessage(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("message2Entity");
            TransferData.TransferMessageEntity(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_day_details");
            // Day details and summaries come near the end, after punches, messages and zones.
            TransferData.TransferDayDetails(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_day_summary");
            TransferData.TransferDaySummary(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("att_exceptionassign");
            TransferData.TransferException(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("zenlalor_sync_queue");
            TransferData.TransferSyncQueue(ToSessionFactory, FromSessionFactory);

            RefreshTransferMessage("zenlalor_control_queue");
            // This is the last step; returning from here lets BeginTransfer delete the install
            // folder.
            TransferData.TransferControlQueue(ToSessionFactory, FromSessionFactory);
        }

      

       
    }
}
