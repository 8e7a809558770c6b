/*
 * Reads and rewrites the NHibernate session-factory settings kept in the running program's own
 * .config file. ConnectionString and DBType read the driver and connection string. Save writes
 * driver, connection string and dialect back, passing the password through
 * ConnectionStringWithEncryptedPassword; ConnectionStringWithDecryptedPassword reverses that step
 * with DESEncryption and the same key literal, so the two must stay in step. MigrateConfiguration
 * copies the whole hibernate-configuration section from one config file into another.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Configuration;
using BelviFen.Global.Core;

namespace BelviFen.Global.Utilities
{
    public static class DBConfig
    {
        /// <summary>
        /// Driver class names are compared with ==, an exact, case-sensitive match against the
        /// connection.driver_class property.
        /// </summary>
        const string driverSqlDriver = "NHibernate.Driver.SqlClientDriver";
        const string driverSQLite20Driver = "NHibernate.Driver.SQLite20Driver";
        const string driverNpgsqlDriver = "NHibernate.Driver.NpgsqlDriver";
        const string driverMySqlDataDriver = "NHibernate.Driver.MySqlDataDriver";
        const string connectionDriverClass = "connection.driver_class";
        const string connectionConnectionString = "connection.connection_string";

        /// <summary>
        /// Returns the configured connection string, or an empty string when the driver or
        /// connection string property is absent. With no cfg, a fresh Configuration is loaded from
        /// the default configuration; a cfg that is passed in may be modified in place.
        /// </summary>
        public static string ConnectionString(NHibernate.Cfg.Configuration cfg = null)
        {
            if (cfg == null)
            {
                //Connection string whick is access by the program
                cfg = new NHibernate.Cfg.Configuration();
                cfg.Configure();
            }
            string connectionString = string.Empty;

            if (cfg.Properties.ContainsKey(connectionDriverClass))
            {
                if (cfg.Properties[connectionDriverClass] == driverSQLite20Driver)
                {
                    if (cfg.Properties.ContainsKey(connectionConnectionString))
                    {
                        connectionString = cfg.Properties[connectionConnectionString];
                        //Determine whether SQLite using a relative path with filename
                        string dbPath = "TimeNet.db";
                        // For SQLite, everything after the first '=' is taken as the file name.
                        // For example, "Data Source=TimeNet.db" gives pos 11 and dbPath
                        // "TimeNet.db"; the fallback name is used only when no '=' follows the
                        // first character.
                        int pos = connectionString.IndexOf("=");
                        if (pos > 0)
                        {
                            dbPath = connectionString.Substring(pos + 1);
                        }
                        // A connection string with no backslash is treated as relative, and cfg is
                        // rewritten to "Data Source=" plus the current directory, a backslash and
                        // dbPath. The method still returns the string as it was read before the
                        // rewrite.
                        if (connectionString.IndexOf(@"\") < 0)
                        {
                            cfg.Properties[connectionConnectionString] =
                                      "Data Source=" + Environment.CurrentDirectory + @"\" + dbPath;
                        }
                    }
                }
                else
                {
                    if (cfg.Properties.ContainsKey(connectionConnectionString))
                    {
                        connectionString = cfg.Properties[connectionConnectionString];
                    }
                }

            }

           
            return connectionString;
        }

        /// <summary>
        /// Scans configuration/hibernate-configuration/session-factory in the exe config file for
        /// the element whose markup mentions connection.driver_class, and maps its text to a
        /// DatabaseKind. SQLite is returned when no such element exists or when its driver is none
        /// of the three other known names.
        /// </summary>
        public static DatabaseKind DBType()
        {
            var dbType = DatabaseKind.SQLite;

            XmlDocument doc = new XmlDocument();
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            doc.Load(path);
            XmlNode nodeConfiguration = doc.SelectSingleNode("configuration");

            if (nodeConfiguration != null)
            {
                foreach (XmlNode childNode in nodeConfiguration.ChildNodes)
                {
                    if (childNode.Name == "#comment") continue;
                    if (childNode.Name == "hibernate-configuration")
                    {
                        foreach (XmlNode node in childNode.ChildNodes)
                        {
                            if (node.Name == "#comment") continue;
                            if (node.Name == "session-factory")
                            {
                                foreach (XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.Name == "#comment") continue;
                                    // Matching is a substring test on the whole element markup, so
                                    // it catches a property element named connection.driver_class.
                                    // The break stops at the first match within this
                                    // session-factory.
                                    if (subNode.OuterXml.IndexOf(connectionDriverClass) >= 0)
                                    {
                                        if (subNode.InnerText == driverNpgsqlDriver)
                                        {
                                            dbType = DatabaseKind.PostgreSQL;
                                            break;
                                        }
                                        else if (subNode.InnerText == driverSqlDriver)
                                        {
                                            dbType = DatabaseKind.MSSQL;
                                            break;
                                        }
                                        else if (subNode.InnerText == driverMySqlDataDriver)
                                        {
                                            dbType = DatabaseKind.MYSQL;
                                            break;
                                        }
                                        else
                                        {
                                            dbType = DatabaseKind.SQLite;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return dbType;
        }

        /// <summary>
        /// Writes driver class, connection string and dialect from cfg into the matching property
        /// elements of the exe config file, then saves the file in place. When cfg is null, every
        /// element is left as it was, but the file is still loaded and saved. A null newPassword
        /// makes the password already in cfg's connection string the one that is encrypted.
        /// </summary>
        public static void Save(NHibernate.Cfg.Configuration cfg, string newPassword)
        {
            XmlDocument doc = new XmlDocument();
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            doc.Load(path);
            XmlNode nodeConfiguration = doc.SelectSingleNode("configuration");

            if (nodeConfiguration != null)
            {
                foreach (XmlNode childNode in nodeConfiguration.ChildNodes)
                {
                    if (childNode.Name == "#comment") continue;
                    if (childNode.Name == "hibernate-configuration")
                    {
                        foreach (XmlNode node in childNode.ChildNodes)
                        {
                            if (node.Name == "#comment") continue;
                            if (node.Name == "session-factory")
                            {
                                foreach (XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.Name == "#comment") continue;
                                    if (cfg != null)
                                    {
                                        // The driver test comes first and each test is a substring
                                        // check on the element markup, so an element matching
                                        // several names is written only by the first branch that
                                        // matches. Any element whose markup contains "dialect"
                                        // gets the dialect value.
                                        if (subNode.OuterXml.IndexOf(connectionDriverClass) >= 0)
                                        {
                                            subNode.InnerText = cfg.Properties[connectionDriverClass];
                                        }
                                        else if (subNode.OuterXml.IndexOf(connectionConnectionString) >= 0)
                                        {
                                            subNode.InnerText = ConnectionStringWithEncryptedPassword(cfg.Properties[connectionConnectionString], newPassword);
                                        }
                                        else if (subNode.OuterXml.IndexOf("dialect") >= 0)
                                        {
                                            subNode.InnerText = cfg.Properties["dialect"];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            doc.Save(path);
        }

        /// <summary>
        /// Returns the connection string with its Password= value replaced by the DES-encrypted hex
        /// of newPassword, or of the current value when newPassword is null; Pwd= is used only when
        /// Password= is absent, and the key search is case-sensitive. For example,
        /// "Server=s;Password=abc;" with a null newPassword gives pwd "abc" and subSubStr
        /// "Password=", and "Password=abc" is replaced by "Password=" plus Encrypt("abc").
        /// </summary>
        public static string ConnectionStringWithEncryptedPassword(string connectionStr, string newPassword)
        {
          
            int pos = connectionStr.IndexOf("Password=");
            string encrypted = string.Empty;
            if (pos >= 0)
            {
                encrypted = connectionStr.Substring(pos + 9);
            }
            else 
            {
                pos = connectionStr.IndexOf("Pwd=");
                if (pos >= 0)
                {
                    encrypted = connectionStr.Substring(pos + 4);
                }
            }

            if (pos >= 0)
            {
                int ePos = encrypted.IndexOf(";");
                string pwd = ePos >= 0 ? encrypted.Substring(0, ePos) : encrypted;

                string encryptedSearch = DESEncryption.Encrypt(newPassword??pwd, "KEY_HERE");
                string subStr = connectionStr.Substring(pos);
                int positionEqualtation = subStr.IndexOf("=");
                string subSubStr = subStr.Substring(0, positionEqualtation + 1);
                // With an empty current value, pwd becomes the bare key text (for example
                // "Password=" when it is followed by ';'), so the replacement inserts the
                // encrypted text right after it.
                if (string.IsNullOrEmpty(pwd))
                {
                    int posEnd = subStr.IndexOf(";");
                    pwd = posEnd > 0 ? subStr.Substring(0, posEnd) : subStr;
                }
                else
                {
                    pwd = subSubStr + pwd;
                }

                // string.Replace replaces every occurrence of the old text, not only the one found
                // at pos.
                connectionStr = connectionStr.Replace(pwd, subSubStr + encryptedSearch);
            }
            else
            {
                // With no password key at all, a ';' is appended when the trimmed string does not
                // already end with one, followed by "Password=" and the encrypted text. Encrypt
                // returns an empty string unchanged, so a null or empty newPassword leaves
                // "Password=" with no value.
                connectionStr = connectionStr.Trim().EndsWith(";") ? connectionStr : connectionStr + ";";
                string encryptedSearch = DESEncryption.Encrypt(newPassword ?? "", "KEY_HERE");
                connectionStr = connectionStr + "Password=" + encryptedSearch;
            }

            return connectionStr;
        }

        /// <summary>
        /// Reverses ConnectionStringWithEncryptedPassword by finding the Password= or Pwd= value
        /// and swapping it for its DES decryption. Nothing changes when the key is missing or
        /// nothing follows it. A value that fails to decrypt, such as plain text that is not hex,
        /// is kept as it is because the exception is swallowed.
        /// </summary>
        public static string ConnectionStringWithDecryptedPassword(string connectionStr)
        {
            int pos = connectionStr.IndexOf("Password=");
            string encrypted = string.Empty;
            if (pos >= 0)
            {
                encrypted = connectionStr.Substring(pos + 9);
            }
            else
            {
                pos = connectionStr.IndexOf("Pwd=");
                if (pos >= 0)
                {
                    encrypted = connectionStr.Substring(pos + 4);
                }
            }

            if (!string.IsNullOrEmpty(encrypted))
            {
                
                string subStr = connectionStr.Substring(pos);
                int positionEqualtation = subStr.IndexOf("=");
                string subSubStr = subStr.Substring(0, positionEqualtation + 1);

                //处理;在指定Password中
                int ePos = encrypted.IndexOf(";");
                // When an empty value is directly followed by ';', ePos is 0 and pwd becomes the
                // whole remainder, for example ";Server=x". That text fails hex parsing in
                // Decrypt, so the string comes back unchanged.
                string pwd = ePos > 0 ? encrypted.Substring(0, ePos) : encrypted;
                
                string decryptedSearch = pwd;
                try
                {
                    decryptedSearch = DESEncryption.Decrypt(pwd, "KEY_HERE");
                }
                catch { }
                
                connectionStr = connectionStr.Replace(subSubStr + pwd, subSubStr + decryptedSearch);
            }

            return connectionStr;

        }

        /// <summary>
        /// Returns the raw text after Password= (or after Pwd= when Password= is absent) up to the
        /// next ';' or the end, without decrypting it, and an empty string when neither key is
        /// present. For example, "Uid=u;Pwd=x1;" returns "x1".
        /// </summary>
        public static string GetPassword(string connectionString)
        {
            
            int pos = connectionString.IndexOf("Password=");
            string encrypted = string.Empty;
            if (pos >= 0)
            {
                encrypted = connectionString.Substring(pos + 9);
            }
            else
            {
                pos = connectionString.IndexOf("Pwd=");
                if (pos >= 0)
                {
                    encrypted = connectionString.Substring(pos + 4);
                }
            }
            if (pos >= 0)
            {
                int ePos = encrypted.IndexOf(";");
                if (ePos < 0)
                {
                    return encrypted;
                }
                else
                {
                    return encrypted.Substring(0, ePos);
                }
            }
            return "";
        
        }

        /// <summary>
        /// Copies the hibernate-configuration section of srcFile into dstFile, replacing any
        /// existing one, and resets its mappings to a single assembly mapping. Returns false when
        /// srcFile is missing or any step throws. Also returns true when nothing was written
        /// because no configuration root or section was found.
        /// </summary>
        public static bool MigrateConfiguration(string srcFile, string dstFile)
        {
            if (string.IsNullOrWhiteSpace(srcFile) || !System.IO.File.Exists(srcFile))
            {
                return false;
            }
            bool bSuccess = false;
            if (string.IsNullOrWhiteSpace(dstFile) || !System.IO.File.Exists(dstFile))
            {
                // A missing or blank dstFile falls back to the running executable's path plus
                // ".Config".
                dstFile = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName + ".Config";
            }
            try
            {
                //取出原配置文件内容
                XmlDocument doc = new XmlDocument();
                doc.Load(srcFile);
                XmlNode nodeConfiguration = doc.SelectSingleNode("configuration");
                if (nodeConfiguration != null)
                {
                    XmlNode srcConfiguration = null;
                    foreach (XmlNode node in nodeConfiguration.ChildNodes)
                    {
                        if (node.Name == "hibernate-configuration")
                        {
                            srcConfiguration = node;
                            break;
                        }
                    }
                    if (srcConfiguration != null)
                    {

                        XmlDocument tgtDoc = new XmlDocument();
                        tgtDoc.Load(dstFile);
                        XmlNode nodeTgtRoot = tgtDoc.SelectSingleNode("configuration");
                        if (nodeTgtRoot != null)
                        {
                            //清除原Hibernate配置节点
                            XmlNode nodeTgtHibernate = null;
                            foreach (XmlNode node in nodeTgtRoot.ChildNodes)
                            {
                                if (node.Name == "hibernate-configuration")
                                {
                                    nodeTgtHibernate = node;
                                    break;
                                }
                            }
                            if (nodeTgtHibernate != null)
                            {
                                nodeTgtRoot.RemoveChild(nodeTgtHibernate);
                            }
                            //添加新Hibernate配置节点
                            XmlNode newHibernateNode = tgtDoc.ImportNode(srcConfiguration, true);
                            //处理资源节点
                            foreach (XmlNode node in newHibernateNode.ChildNodes)
                            {
                                if (node.Name == "session-factory")
                                {
                                    //清除全部 mapping 节点
                                    for (int i = node.ChildNodes.Count - 1; i >= 0; --i)
                                    {
                                        // Walking backwards keeps the remaining indices valid
                                        // while mapping children are removed.
                                        if (node.ChildNodes[i].Name == "mapping")
                                        {
                                            node.RemoveChild(node.ChildNodes[i]);
                                        }
                                    }
                                    //添加资源指定 Assembly
                                    XmlAttribute attr = tgtDoc.CreateAttribute("assembly");
                                    attr.Value = "TimeNet.Entities";
                                    XmlElement ele = tgtDoc.CreateElement("mapping");
                                    ele.Attributes.Append(attr);
                                    // The new mapping element is added by re-parsing its markup
                                    // into InnerXml, which rebuilds all of the session-factory's
                                    // children and leaves the mapping as the last child.
                                    node.InnerXml += ele.OuterXml;
                                }
                            }

                            // The imported section is added as the last child of the root, so its
                            // position in the file can differ from where the removed section was.
                            nodeTgtRoot.AppendChild(newHibernateNode);
                            tgtDoc.Save(dstFile);
                        }
                       }
                }
                bSuccess = true;
            }
            catch (Exception)
            {
            }
            return bSuccess;
        }
    }
}
