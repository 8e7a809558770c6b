// The access panel stand-in as a program to start beside BelviFen.exe:
//   mono BelviFen.PullSDK.exe ADDRESS [SERIAL] [ADDRESS [SERIAL]] ...
// puts up an AccessPanel at each address (an IPv4 address or USB, which is served at
// AccessPanel.UsbAddress), port 4370, and keeps its tables while it runs. Console lines:
//   card NUMBER [yyyy-MM-dd HH:mm:ss]   the user holding that card passes: a routelog row
//   pin PIN [yyyy-MM-dd HH:mm:ss]       a passage by PIN (the program's employee number)
//   list                                users, templates, logs and parameters of each panel
//   off / on                            the panels stop / start answering
// An address argument starts a panel; a following other word is its serial number (default AP1, AP2, ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace BelviFen.PullSDK
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var panels = new List<AccessPanel>();
            IPAddress ip;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != "USB" && !IPAddress.TryParse(args[i], out ip))
                {
                    Console.Error.WriteLine("not an address: " + args[i]);
                    return 1;
                }
                bool serial = i + 1 < args.Length && args[i + 1] != "USB" && !IPAddress.TryParse(args[i + 1], out ip);
                panels.Add(AccessPanel.Add(args[i], serial ? args[i + 1] : "AP" + (panels.Count + 1)));
                Console.WriteLine("access panel " + panels.Last().Params["~SerialNumber"] + " at " + AccessPanel.Url(args[i], AccessPanel.Port));
                if (serial) i++;
            }
            if (panels.Count == 0)
            {
                Console.Error.WriteLine("usage: BelviFen.PullSDK.exe ADDRESS [SERIAL] [ADDRESS [SERIAL]] ...");
                return 1;
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                string rest = words.Length > 1 ? words[1].Trim() : "";
                switch (words[0])
                {
                    case "card":
                    case "pin":
                        Pass(panels, words[0] == "card", rest);
                        break;
                    case "list":
                        foreach (var p in panels) List(p);
                        break;
                    case "off":
                    case "on":
                        foreach (var p in panels) p.Online = words[0] == "on";
                        Console.WriteLine("panels " + words[0]);
                        break;
                    default:
                        Console.WriteLine("commands: card NUMBER [time], pin PIN [time], list, off, on");
                        break;
                }
            }
            return 0;
        }

        static void Pass(List<AccessPanel> panels, bool card, string rest)
        {
            string[] words = rest.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            DateTime time = DateTime.Now;
            if (words.Length == 0 || words.Length > 1 && !DateTime.TryParseExact(words[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                Console.WriteLine(card ? "card NUMBER [yyyy-MM-dd HH:mm:ss]" : "pin PIN [yyyy-MM-dd HH:mm:ss]");
                return;
            }
            string pin = words[0];
            foreach (var p in panels)
            {
                if (card)
                {
                    string text;
                    p.GetData("user", "PIN2", "Card=" + words[0], out text);
                    string[] rows = text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (rows.Length < 2)
                    {
                        Console.WriteLine(p.Address + ": no user with card " + words[0]);
                        continue;
                    }
                    pin = rows[1];
                }
                p.Punch(pin, time);
                Console.WriteLine(p.Address + ": logged " + pin + " at " + time.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        static void List(AccessPanel p)
        {
            Console.WriteLine("panel " + p.Address + (p.Online ? "" : " (off)") + ": " + p.GetParams(string.Join(",", p.Params.Keys)));
            foreach (string table in new[] { "user", "template", "routelog" })
            {
                string text;
                Console.WriteLine(table + " (" + p.GetData(table, "*", "", out text) + "):");
                foreach (string row in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    Console.WriteLine("  " + (table == "template" ? Shorten(row) : table == "routelog" ? Time(row) : row));
            }
        }

        /// <summary>A template row cut to 60 characters.</summary>
        static string Shorten(string row)
        {
            return row.Length > 60 ? row.Substring(0, 60) + "..." : row;
        }

        /// <summary>A routelog row with its Datetime (see AccessPanel.TimeFlag) written out.</summary>
        static string Time(string row)
        {
            string[] f = row.Split(',');
            int t;
            if (f.Length < 2 || !int.TryParse(f[1], out t)) return row;
            int s = t % 86400, d = t / 86400;
            f[1] = new DateTime(2000 + d / 372, d / 31 % 12 + 1, d % 31 + 1, s / 3600, s / 60 % 60, s % 60).ToString("yyyy-MM-dd HH:mm:ss");
            return string.Join(",", f);
        }
    }
}
