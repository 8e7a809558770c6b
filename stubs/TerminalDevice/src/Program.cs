// The terminal stand-in as a program a user starts beside BelviFen.exe (no real terminal here):
//   mono TerminalDevice.exe 127.0.0.11 SN1 [ADDRESS SERIAL ...]  terminals served at each address, port 4370
//   mono TerminalDevice.exe sensor                               the USB fingerprint sensor on 127.0.0.1
// It reads typed lines: punch PIN [yyyy-MM-dd HH:mm:ss] [photo] (photo: the camera takes a
// picture with it), finger FEATURES (a press during an enrolment), off, on and list; a line may
// start with a terminal's address or serial number to pick it, else the first one takes it.
// The sensor takes finger FEATURES lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZKFPEngXControl;

namespace TerminalDevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "sensor")
            {
                FingerSensor sensor = FingerSensor.Add();
                Console.WriteLine("fingerprint sensor at 127.0.0.1:" + FingerSensor.Port);
                for (string line; (line = Console.ReadLine()) != null;)
                {
                    string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 2 && w[0] == "finger") sensor.Place(w[1]);
                    else if (w.Length > 0) Console.WriteLine("finger FEATURES");
                }
                return 0;
            }
            if (args.Length == 0 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: TerminalDevice.exe ADDRESS SERIAL [ADDRESS SERIAL ...] | sensor");
                return 1;
            }
            var terminals = new List<StandaloneTerminal>();
            for (int i = 0; i < args.Length; i += 2)
            {
                terminals.Add(StandaloneTerminal.Add(args[i], args[i + 1]));
                Console.WriteLine("terminal {0} at {1}:{2}", args[i + 1], args[i], terminals.Last().Port);
            }
            for (string line; (line = Console.ReadLine()) != null;)
            {
                List<string> w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                StandaloneTerminal t = terminals.FirstOrDefault(x => w.Count > 0 && (x.Address == w[0] || x.SerialNumber == w[0]));
                if (t != null) w.RemoveAt(0);
                else t = terminals[0];
                try
                {
                    Run(t, w);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return 0;
        }

        static void Run(StandaloneTerminal t, List<string> w)
        {
            string command = w.Count > 0 ? w[0] : string.Empty;
            bool photo = command == "punch" && w.Last() == "photo";
            if (photo) w.RemoveAt(w.Count - 1);
            if (command == "punch" && (w.Count == 2 || w.Count == 4))
            {
                DateTime now = t.Clock;
                DateTime time = w.Count == 4 ? DateTime.ParseExact(w[2] + " " + w[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
                t.Punch(w[1], time, photo: photo);
                Console.WriteLine("{0} punched {1:yyyy-MM-dd HH:mm:ss}{2}", w[1], time, photo ? " with a photo" : "");
            }
            else if (command == "finger" && w.Count == 2)
                t.PressFinger(w[1]);
            else if (command == "off" || command == "on")
                t.Online = command == "on";
            else if (command == "list")
                lock (t)
                {
                    t.Users.ForEach(u => Console.WriteLine("user {0} {1} card={2} password={3} privilege={4}", u.Pin, u.Name, u.Card, u.Password, u.Privilege));
                    t.Templates.ForEach(p => Console.WriteLine("template {0} type={1} no={2} {3}", p.Pin, p.BioType, p.No, p.Data));
                    t.Logs.ForEach(l => Console.WriteLine("log {0} {1:yyyy-MM-dd HH:mm:ss} state={2} verify={3}", l.Pin, l.Time, l.State, l.Verify));
                    foreach (var p in t.Photos) Console.WriteLine("photo {0}.jpg {1} bytes", p.Key, p.Value.Length);
                }
            else if (command.Length > 0)
                Console.WriteLine("punch PIN [yyyy-MM-dd HH:mm:ss] [photo] | finger FEATURES | off | on | list");
        }
    }
}
