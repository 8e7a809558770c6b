// Stands in for the access panels' native "pull" SDK (plcommpro.dll) and the static wrapper
// BelviFen.PullSDK.PullSDK over it, which this machine lacks: an in-memory access panel
// (AccessPanel, registered under "USB" or its IP) holding tables (user, template, routelog, ...)
// and parameters, answering the wrapper's calls from that state with the SDK's text formats:
// zero-terminated ASCII, a header line of field names, then one row per line, fields split by
// commas; writes and deletes take "Key=Value" fields split by tabs, one row per line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BelviFen.PullSDK
{
    public class AccessPanel
    {
        static readonly Dictionary<string, AccessPanel> panels = new Dictionary<string, AccessPanel>();

        public static AccessPanel Add(string address, string serialNumber, string password = "")
        {
            var p = new AccessPanel { Address = address, Password = password ?? "" };
            p.Params["~SerialNumber"] = serialNumber;
            p.Params["DeviceID"] = "1";
            p.Params["CurrPatrolName"] = "";
            p.Params["DtFmt"] = "0";
            lock (panels) panels[address] = p;
            return p;
        }

        public static void Remove(string address)
        {
            lock (panels) panels.Remove(address);
        }

        internal static AccessPanel Find(string address)
        {
            AccessPanel p;
            lock (panels) return panels.TryGetValue(address, out p) ? p : null;
        }

        /// <summary>The columns each known table has, in the order "*" returns them.</summary>
        static readonly Dictionary<string, string[]> columns = new Dictionary<string, string[]>
        {
            { "user", new[] { "PIN", "Name", "Card", "PIN2", "Password", "Group" } },
            { "template", new[] { "Size", "PIN", "FingerID", "Valid", "Template" } },
            { "routelog", new[] { "Userpin2", "Datetime", "AttState", "verified", "UserLOG" } },
        };

        /// <summary>The key columns that make a row unique (a write replaces the row with the same key).</summary>
        static readonly Dictionary<string, string[]> keys = new Dictionary<string, string[]>
        {
            { "user", new[] { "PIN" } },
            { "template", new[] { "PIN", "FingerID" } },
        };

        public string Address { get; private set; }
        public string Password { get; set; }
        public bool Online { get; set; } = true;
        public readonly Dictionary<string, string> Params = new Dictionary<string, string>();
        public readonly Dictionary<string, List<Dictionary<string, string>>> Tables = new Dictionary<string, List<Dictionary<string, string>>>();
        /// <summary>Operation ids of ControlDevice calls, in order.</summary>
        public readonly List<int> Controls = new List<int>();

        public List<Dictionary<string, string>> Table(string name)
        {
            List<Dictionary<string, string>> t;
            if (!Tables.TryGetValue(name, out t)) Tables[name] = t = new List<Dictionary<string, string>>();
            return t;
        }

        internal string[] Columns(string table)
        {
            string[] c;
            if (columns.TryGetValue(table, out c)) return c;
            return Table(table).SelectMany(r => r.Keys).Distinct().ToArray();
        }

        internal void Write(string table, Dictionary<string, string> row)
        {
            if (table == "template" && !row.ContainsKey("Size") && row.ContainsKey("Template"))
                row["Size"] = row["Template"].Length.ToString();
            string[] k;
            var rows = Table(table);
            if (keys.TryGetValue(table, out k))
                rows.RemoveAll(r => k.All(c => Get(r, c) == Get(row, c)));
            rows.Add(row);
        }

        internal int Delete(string table, Dictionary<string, string> where)
        {
            var removed = Table(table).RemoveAll(r => where.All(w => Get(r, w.Key) == w.Value));
            if (table == "user" && where.ContainsKey("PIN"))
                Table("template").RemoveAll(r => Get(r, "PIN") == where["PIN"]);
            return removed;
        }

        internal static string Get(Dictionary<string, string> row, string key)
        {
            string v;
            return row.TryGetValue(key, out v) ? v : "";
        }

        /// <summary>Someone passes a card or finger: the panel logs it in its own time format (see TimeFlag).</summary>
        public void Punch(string pin, DateTime time, int state = 0, int verify = 1)
        {
            lock (this)
                Table("routelog").Add(new Dictionary<string, string>
                {
                    { "Userpin2", pin }, { "Datetime", TimeFlag(time).ToString() }, { "AttState", state.ToString() },
                    { "verified", verify.ToString() }, { "UserLOG", "0" }
                });
        }

        /// <summary>The panels' time format: seconds since 2000 counting every month as 31 days.</summary>
        public static int TimeFlag(DateTime t)
        {
            return ((((t.Year - 2000) * 12 + t.Month - 1) * 31 + t.Day - 1) * 24 + t.Hour) * 3600 + t.Minute * 60 + t.Second;
        }
    }

    public static class PullSDK
    {
        static readonly Dictionary<int, AccessPanel> handles = new Dictionary<int, AccessPanel>();
        static int nextHandle = 1;
        static int lastError;

        static Dictionary<string, string> Pairs(string text, char split)
        {
            var d = new Dictionary<string, string>();
            foreach (var part in (text ?? "").Split(split))
            {
                int i = part.IndexOf('=');
                if (i > 0) d[part.Substring(0, i).Trim()] = part.Substring(i + 1).Trim();
            }
            return d;
        }

        static AccessPanel Panel(int h)
        {
            AccessPanel p;
            lock (handles)
                if (handles.TryGetValue(h, out p) && p.Online) return p;
            lastError = -2;
            return null;
        }

        static int Fill(byte[] buffer, int len, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            if (bytes.Length + 1 > Math.Min(len, buffer.Length)) { lastError = -4; return -4; }
            Array.Copy(bytes, buffer, bytes.Length);
            buffer[bytes.Length] = 0;
            return 0;
        }

        /// <summary>"protocol=USB|TCP,ipaddress=..,timeout=..,passwd=.." gives a handle above 0, or 0.</summary>
        public static int Connect(string parameters)
        {
            var p = Pairs(parameters, ',');
            string address = p.ContainsKey("ipaddress") ? p["ipaddress"] : "USB";
            var panel = AccessPanel.Find(address);
            if (panel == null || !panel.Online || panel.Password != AccessPanel.Get(p, "passwd"))
            {
                lastError = -2;
                return 0;
            }
            lock (handles)
            {
                handles[nextHandle] = panel;
                return nextHandle++;
            }
        }

        public static void Disconnect(int h)
        {
            lock (handles) handles.Remove(h);
        }

        public static int GetDeviceData(int h, byte[] buffer, int bufferSize, string table, string fieldNames, string filter, string options)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel)
            {
                var fields = string.IsNullOrEmpty(fieldNames) || fieldNames == "*" ? panel.Columns(table) : fieldNames.Split('\t');
                var where = Pairs(filter, '\t');
                var rows = panel.Table(table).Where(r => where.All(w => AccessPanel.Get(r, w.Key) == w.Value)).ToList();
                var text = new StringBuilder(string.Join(",", fields)).Append("\r\n");
                foreach (var r in rows)
                    text.Append(string.Join(",", fields.Select(f => AccessPanel.Get(r, f)))).Append("\r\n");
                int ret = Fill(buffer, bufferSize, text.ToString());
                return ret < 0 ? ret : rows.Count;
            }
        }

        public static int SetDeviceData(int h, string table, string data, string options)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel)
                foreach (var line in (data ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    panel.Write(table, Pairs(line, '\t'));
            return 0;
        }

        /// <summary>data "*" or empty deletes every row; else each line's fields select the rows to delete.</summary>
        public static int DeleteDeviceData(int h, string table, string data, string options)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel)
            {
                if (string.IsNullOrEmpty(data) || data.Trim() == "*")
                {
                    panel.Table(table).Clear();
                    return 0;
                }
                foreach (var line in data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    panel.Delete(table, Pairs(line, '\t'));
            }
            return 0;
        }

        public static int GetDeviceDataCount(int h, string table, string filter, string options)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel) return panel.Table(table).Count;
        }

        /// <summary>items "A,B" gives "A=a,B=b".</summary>
        public static int GetDeviceParam(int h, byte[] buffer, int bufferSize, string items)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel)
                return Fill(buffer, bufferSize, string.Join(",", items.Split(',').Select(i => i + "=" + AccessPanel.Get(panel.Params, i))));
        }

        public static int SetDeviceParam(int h, string itemValues)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel)
                foreach (var kv in Pairs(itemValues, ','))
                    panel.Params[kv.Key] = kv.Value;
            return 0;
        }

        public static int ControlDevice(int h, int operationId, long param1, long param2, long param3, long param4, string options)
        {
            var panel = Panel(h);
            if (panel == null) return -2;
            lock (panel) panel.Controls.Add(operationId);
            return 0;
        }

        public static int PullLastError()
        {
            return lastError;
        }
    }
}
