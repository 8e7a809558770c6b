/*
 * Builds and caches one static NHibernate session factory from the application configuration and
 * hands out sessions opened from it. GetInstance reads the configuration, replaces its connection
 * string with the one processed by DBConfig, and can override the schema-update mode with a value
 * set through hbm2ddl. The firstConnect flag and the cached factory are shared by all callers;
 * GetSession and TryConnect both go through GetInstance.
 */
using NHibernate;
using NHibernate.Cfg;
using BelviFen.Global.Utilities;

namespace BelviFen.DAL.Base
{
    /// <summary>
    /// 建配置、启动Hibernate，返回Session会话对象
    /// </summary>
    public class SessionManager
    {
        private static bool firstConnect = true;
        private static hbm2ddl_enum _hbm2ddl = hbm2ddl_enum.configset;

        /// <summary>
        /// 首次连接
        /// </summary>
        public static bool FirstConnect
        {
            set
            {
                // Any assignment, whatever the value, makes the next GetInstance call rebuild the
                // factory.
                firstConnect = true;
            }
        }

        internal static hbm2ddl_enum hbm2ddl
        {
            set
            {
                _hbm2ddl = value;
            }
        }

        private static ISessionFactory _sessionFactory;
        /// <summary>
        /// 初始化建立session工厂
        /// </summary>
        /// <returns>session工厂</returns>
        public static ISessionFactory GetInstance()
        {
            // The factory is built on the first call, or again after FirstConnect was set;
            // otherwise the cached one is returned.
            if (_sessionFactory == null || firstConnect)
            {
                Configuration cfg = new Configuration();
                cfg.Configure();
                string ConnectionStrings = DBConfig.ConnectionStringWithDecryptedPassword(DBConfig.ConnectionString(cfg));
                // The configured connection string is overwritten, so the factory uses the
                // processed value.
                cfg.Properties["connection.connection_string"] = ConnectionStrings;

                // configset keeps the configured value, and the key is only replaced if it already
                // exists; for example update becomes the text "update".
                if(_hbm2ddl!= hbm2ddl_enum.configset && cfg.Properties.ContainsKey("hbm2ddl.auto"))
                {
                    cfg.Properties["hbm2ddl.auto"] = _hbm2ddl.ToString();
                }
                
                _sessionFactory = cfg.BuildSessionFactory();
                firstConnect = false;
            }
            return _sessionFactory;
        }
        /// <summary>
        /// 获取当前会话
        /// </summary>
        /// <returns>当前会话</returns>
        public static ISession GetSession()
        {
            ISessionFactory factory = GetInstance();
            // Each call opens a new session that the caller must dispose.
            ISession session = factory.OpenSession();
            return session;
        }

        internal static void TryConnect(ISessionFactory isf = null)
        {
            if (isf == null)
            {
                isf = SessionManager.GetInstance();
            }
            using (ISession sn = isf.OpenSession())
            {
                // Beginning a transaction forces a real connection, so connection failures throw
                // here.
                using (var transaction = sn.BeginTransaction())
                {

                }
            }
        }
    }

    internal enum hbm2ddl_enum
    {
        configset = -1,

        /// <summary>
        /// 就是hibernate在运行时不会更新数据库。
        /// </summary>
        none = 0,

        /// <summary>
        ///就是hibernate在运行时会先把原来的表结构drop掉，然后再重新根据hbm文件生成新表结构，这样的话，
        ///原来的表里的数据会被全部清空。在第一次运行时使用。
        /// </summary>
        create = 1,

        /// <summary>
        /// hibernate会更新数据库结构，更新的原则：
        ///①先根据hbm映射文件中的数据库结构，和已有的数据库进行比较，如果有不同，则进行更新，如果没有，则创建一个。
        ///②update不会去根据hbm文件删除一个表中的字段。这就是update和create的区别
        /// </summary>
        update = 2,

        /// <summary>
        /// 相对不怎么用
        /// </summary>
        validate = 3
    }
}
