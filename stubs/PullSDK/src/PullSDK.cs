// Stands in for the access panels' native "pull" SDK (plcommpro.dll) and the static wrapper
// BelviFen.PullSDK.PullSDK over it, which this machine lacks: an in-memory access panel
// (AccessPanel, registered under "USB" or its IP) holding tables (user, template, routelog, ...)
// and parameters, answering the wrapper's calls from that state with the SDK's text formats:
// zero-terminated ASCII, a header line of field names, then one row per line, fields split by
// commas; writes and deletes take "Key=Value" fields split by tabs, one row per line.
// Each panel is served by .NET Remoting over TCP at its address and port 4370 ("USB" at
// UsbAddress), in the process that adds it (the panel program, Program.cs, or a test); the wrapper
// reaches it there through a proxy, so it goes through the panel's methods only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;

namespace BelviFen.PullSDK
{
    public class AccessPanel : MarshalByRefObject
    {
        /// <summary>The loopback address at which the panel on "USB" is served.</summary>
        public const string UsbAddress = "127.0.0.12";
        public const int Port = 4370;
        static readonly Dictionary<string, AccessPanel> panels = new Dictionary<string, AccessPanel>();
        static readonly Dictionary<string, TcpChannel> channels = new Dictionary<string, TcpChannel>();

        static string Host(string address)
        {
            return address == "USB" ? UsbAddress : address;
        }

        /// <summary>The served object's URL: tcp://host:port/AccessPanel/host.</summary>
        internal static string Url(string address, int port)
        {
            return "tcp://" + Host(address) + ":" + port + "/AccessPanel/" + Host(address);
        }

        public static AccessPanel Add(string address, string serialNumber, string password = "")
        {
            var p = new AccessPanel { Address = address, Password = password ?? "" };
            p.Params["~SerialNumber"] = serialNumber;
            p.Params["DeviceID"] = "1";
            p.Params["CurrPatrolName"] = "";
            p.Params["DtFmt"] = "0";
            string host = Host(address);
            lock (panels)
            {
                AccessPanel old;
                if (panels.TryGetValue(host, out old)) RemotingServices.Disconnect(old);
                else
                {
                    var channel = new TcpChannel(new Hashtable { { "name", "AccessPanel " + host }, { "bindTo", host }, { "port", Port } }, null, null);
                    ChannelServices.RegisterChannel(channel, false);
                    channels[host] = channel;
                }
                panels[host] = p;
                RemotingServices.Marshal(p, "AccessPanel/" + host);
            }
            return p;
        }

        public static void Remove(string address)
        {
            string host = Host(address);
            lock (panels)
            {
                AccessPanel p;
                if (!panels.TryGetValue(host, out p)) return;
                RemotingServices.Disconnect(p);
                channels[host].StopListening(null);
                ChannelServices.UnregisterChannel(channels[host]);
                panels.Remove(host);
                channels.Remove(host);
            }
        }

        /// <summary>Served for as long as the process runs, idle or not.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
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

        /// <summary>Connect's check: the panel is on and the password is its own.</summary>
        public bool Open(string password)
        {
            return Online && Password == (password ?? "");
        }

        /// <summary>The header line and the rows that match the filter; returns how many rows.</summary>
        public int GetData(string table, string fieldNames, string filter, out string text)
        {
            lock (this)
            {
                var fields = string.IsNullOrEmpty(fieldNames) || fieldNames == "*" ? Columns(table) : fieldNames.Split('\t');
                var where = Pairs(filter, '\t');
                var rows = Table(table).Where(r => where.All(w => Get(r, w.Key) == w.Value)).ToList();
                var sb = new StringBuilder(string.Join(",", fields)).Append("\r\n");
                foreach (var r in rows)
                    sb.Append(string.Join(",", fields.Select(f => Get(r, f)))).Append("\r\n");
                text = sb.ToString();
                return rows.Count;
            }
        }

        public void SetData(string table, string data)
        {
            lock (this)
                foreach (var line in (data ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    Write(table, Pairs(line, '\t'));
        }

        /// <summary>data "*" or empty deletes every row; else each line's fields select the rows to delete.</summary>
        public void DeleteData(string table, string data)
        {
            lock (this)
            {
                if (string.IsNullOrEmpty(data) || data.Trim() == "*")
                {
                    Table(table).Clear();
                    return;
                }
                foreach (var line in data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    Delete(table, Pairs(line, '\t'));
            }
        }

        public int Count(string table)
        {
            lock (this) return Table(table).Count;
        }

        /// <summary>items "A,B" gives "A=a,B=b".</summary>
        public string GetParams(string items)
        {
            lock (this) return string.Join(",", items.Split(',').Select(i => i + "=" + Get(Params, i)));
        }

        public void SetParams(string itemValues)
        {
            lock (this)
                foreach (var kv in Pairs(itemValues, ','))
                    Params[kv.Key] = kv.Value;
        }

        public void Control(int operationId)
        {
            lock (this) Controls.Add(operationId);
        }

        internal static Dictionary<string, string> Pairs(string text, char split)
        {
            var d = new Dictionary<string, string>();
            foreach (var part in (text ?? "").Split(split))
            {
                int i = part.IndexOf('=');
                if (i > 0) d[part.Substring(0, i).Trim()] = part.Substring(i + 1).Trim();
            }
            return d;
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

        static int Fill(byte[] buffer, int len, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            if (bytes.Length + 1 > Math.Min(len, buffer.Length)) { lastError = -4; return -4; }
            Array.Copy(bytes, buffer, bytes.Length);
            buffer[bytes.Length] = 0;
            return 0;
        }

        /// <summary>Runs a call on the handle's panel; -2 when the handle is unknown or the panel is off or gone.</summary>
        static int Call(int h, Func<AccessPanel, int> call)
        {
            AccessPanel p;
            lock (handles) handles.TryGetValue(h, out p);
            try
            {
                if (p != null && p.Online) return call(p);
            }
            catch (Exception) { }
            lastError = -2;
            return -2;
        }

        /// <summary>"protocol=USB|TCP,ipaddress=..,port=..,timeout=..,passwd=.." gives a handle above 0, or 0.</summary>
        public static int Connect(string parameters)
        {
            var p = AccessPanel.Pairs(parameters, ',');
            string address = p.ContainsKey("ipaddress") ? p["ipaddress"] : "USB";
            int port;
            if (!int.TryParse(AccessPanel.Get(p, "port"), out port)) port = AccessPanel.Port;
            AccessPanel panel;
            try
            {
                if (ChannelServices.GetChannel("AccessPanel client") == null)
                    ChannelServices.RegisterChannel(new TcpClientChannel("AccessPanel client", null), false);
                panel = (AccessPanel)Activator.GetObject(typeof(AccessPanel), AccessPanel.Url(address, port));
                if (!panel.Open(AccessPanel.Get(p, "passwd"))) panel = null;
            }
            catch (Exception)
            {
                panel = null;
            }
            if (panel == null)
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
            return Call(h, panel =>
            {
                string text;
                int rows = panel.GetData(table, fieldNames, filter, out text);
                int ret = Fill(buffer, bufferSize, text);
                return ret < 0 ? ret : rows;
            });
        }

        public static int SetDeviceData(int h, string table, string data, string options)
        {
            return Call(h, panel => { panel.SetData(table, data); return 0; });
        }

        /// <summary>data "*" or empty deletes every row; else each line's fields select the rows to delete.</summary>
        public static int DeleteDeviceData(int h, string table, string data, string options)
        {
            return Call(h, panel => { panel.DeleteData(table, data); return 0; });
        }

        public static int GetDeviceDataCount(int h, string table, string filter, string options)
        {
            return Call(h, panel => panel.Count(table));
        }

        /// <summary>items "A,B" gives "A=a,B=b".</summary>
        public static int GetDeviceParam(int h, byte[] buffer, int bufferSize, string items)
        {
            return Call(h, panel => Fill(buffer, bufferSize, panel.GetParams(items)));
        }

        public static int SetDeviceParam(int h, string itemValues)
        {
            return Call(h, panel => { panel.SetParams(itemValues); return 0; });
        }

        public static int ControlDevice(int h, int operationId, long param1, long param2, long param3, long param4, string options)
        {
            return Call(h, panel => { panel.Control(operationId); return 0; });
        }

        public static int PullLastError()
        {
            return lastError;
        }
    }
}
