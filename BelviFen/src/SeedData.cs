// Loads the rows that a new database needs (menus, company, day types, ...) from the XML files in
// the program's Data folder, in one transaction. Each element under a file's root is one row: the
// element's name is the table, its attributes are the columns (values as text, turned into the
// column's type). Key columns left out take their serial default; where rows give them, the
// column's sequence is moved past the highest. Files load in name order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using NHibernate;
using BelviFen.DAL.Base;
using BelviFen.DAL.System;

namespace BelviFen
{
    /// <summary>
    /// LoadIfEmpty looks only at the menu table, so a database with other rows but no menu rows
    /// still gets every seed file loaded.
    /// </summary>
    public static class SeedData
    {
        /// <summary>Loads the files when sys_menu is empty; returns whether it did.</summary>
        public static bool LoadIfEmpty(string folder)
        {
            // A missing folder also returns false, before any session is opened, and the database
            // is left as it is.
            if (new MenuDAL().FindAll().Count > 0 || !Directory.Exists(folder))
            {
                return false;
            }
            using (ISession session = SessionManager.GetSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                // The column maps, keyed by lower-case table name, are filled at each table's
                // first row, so information_schema is asked once per table; only the tables that
                // got rows have their sequences reset afterwards.
                Dictionary<string, Dictionary<string, object[]>> tables = new Dictionary<string, Dictionary<string, object[]>>();
                // Ordinal order does not depend on the culture: "B.xml" loads before "a.xml", and
                // "02_x.xml" before "10_y.xml".
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    // ChildNodes also holds comments and whitespace text nodes, which the element
                    // check below skips.
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        XmlElement row = node as XmlElement;
                        if (row == null)
                        {
                            continue;
                        }
                        // PostgreSQL folds unquoted names to lower case and information_schema
                        // lists them so, which lets an element such as Sys_Menu match the table
                        // sys_menu.
                        string table = row.Name.ToLowerInvariant();
                        if (!tables.ContainsKey(table))
                        {
                            tables[table] = Columns(session, table);
                        }
                        // Any exception here (an unknown table or column, a value that does not
                        // parse) leaves the using blocks before Commit, and NHibernate rolls back
                        // the open transaction on disposal, so nothing from any file is kept.
                        InsertRow(session, table, row, tables[table]);
                    }
                }
                foreach (KeyValuePair<string, Dictionary<string, object[]>> table in tables)
                {
                    // c[2] is column_default; a serial column's default starts with "nextval(",
                    // and a null default becomes an empty string through Convert.ToString, so it
                    // is skipped.
                    foreach (object[] column in table.Value.Values.Where(c => Convert.ToString(c[2]).StartsWith("nextval(")))
                    {
                        // If the seed rows gave ids 1 to 12, the sequence is set to 12 and the
                        // next insert gets 13; when MAX is null the HAVING leaves no row, so
                        // setval is not called.
                        session.CreateSQLQuery(string.Format("SELECT setval(pg_get_serial_sequence(:t, :c), MAX({1})) FROM {0} HAVING MAX({1}) IS NOT NULL", table.Key, column[0]))
                            .SetParameter("t", table.Key).SetParameter("c", column[0]).List();
                    }
                }
                transaction.Commit();
            }
            return true;
        }

        /// <summary>
        /// Only the attributes given become columns, and the parameters are named by position: an
        /// element with attributes menuno and menuname gives INSERT INTO sys_menu (menuno,
        /// menuname) VALUES (:p0, :p1).
        /// </summary>
        private static void InsertRow(ISession session, string table, XmlElement row, Dictionary<string, object[]> columns)
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (XmlAttribute attr in row.Attributes)
            {
                string column = attr.Name.ToLowerInvariant();
                if (!columns.ContainsKey(column))
                {
                    throw new InvalidDataException(string.Format("Seed data: table {0} has no column {1}", table, attr.Name));
                }
                names.Add(column);
                // columns[column][1] is the data_type that information_schema reports, which picks
                // the conversion.
                values.Add(ToColumnType(attr.Value, (string)columns[column][1]));
            }
            ISQLQuery query = session.CreateSQLQuery(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(", ", names), string.Join(", ", names.Select((n, i) => ":p" + i))));
            for (int i = 0; i < values.Count; i++)
            {
                query.SetParameter("p" + i, values[i]);
            }
            query.ExecuteUpdate();
        }

        /// <summary>The table's columns by name: name, data type, default.</summary>
        private static Dictionary<string, object[]> Columns(ISession session, string table)
        {
            // current_schema() limits the lookup to the first schema on the search path; a table
            // that exists only in another schema counts as missing.
            IList<object[]> rows = session.CreateSQLQuery(
                "SELECT column_name, data_type, column_default FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = :t")
                .SetParameter("t", table).List<object[]>();
            if (rows.Count == 0)
            {
                throw new InvalidDataException("Seed data: no table " + table);
            }
            // The keys are the column names as stored, in lower case, which the lower-cased
            // attribute names are looked up against.
            return rows.ToDictionary(r => (string)r[0]);
        }

        /// <summary>
        /// The values are parsed with the invariant culture, so "1.5" reads the same under any
        /// Windows locale. For boolean only "1" or "true" in any case give true, and "yes" or "0"
        /// give false. Types not listed, such as character varying and text, pass through as
        /// strings.
        /// </summary>
        private static object ToColumnType(string value, string dataType)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (dataType)
            {
                case "integer": return int.Parse(value, inv);
                case "smallint": return short.Parse(value, inv);
                case "bigint": return long.Parse(value, inv);
                case "boolean": return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
                case "numeric": return decimal.Parse(value, inv);
                case "double precision": return double.Parse(value, inv);
                case "real": return float.Parse(value, inv);
                case "date":
                case "timestamp without time zone": return DateTime.Parse(value, inv);
                case "time without time zone": return TimeSpan.Parse(value, inv);
                case "bytea": return Convert.FromBase64String(value);
                default: return value;
            }
        }
    }
}
