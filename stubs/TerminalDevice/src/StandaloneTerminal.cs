// Stands in for a standalone attendance terminal (the category-1 device that the program's
// StandaloneSDK reaches over TCP port 4370, USB or P2P through the vendor's SDK), which this
// machine lacks: an in-memory terminal registered under its address (127.0.0.x in runs and
// tests) that keeps users, templates, attendance logs, photos, options and its clock, and answers
// every call from that state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TerminalDevice
{
    public class UserRecord
    {
        public string Pin;
        public string Name;
        public string Password;
        public string Card;
        public int Privilege;
        public int Group = 1;
        public bool Enabled = true;
        public string TimeZones;
        public int VerifyMode;
        public byte[] Photo;
    }

    /// <summary>bio type 1 fingerprint, 2 face, 7 finger vein, 8 palm.</summary>
    public class TemplateRecord
    {
        public string Pin;
        public int BioType;
        public int No;
        public int Index;
        public int Valid = 1;
        public int Duress;
        public string MajorVer = "10";
        public string MinorVer = "0";
        public int Format;
        public string Data;
    }

    public class LogRecord
    {
        public string Pin;
        public DateTime Time;
        public int State;
        public int Verify;
        public int Workcode;
    }

    public class StandaloneTerminal
    {
        static readonly Dictionary<string, StandaloneTerminal> devices = new Dictionary<string, StandaloneTerminal>();

        /// <summary>Puts a terminal at an address (an IP such as 127.0.0.5, or "USB").</summary>
        public static StandaloneTerminal Add(string address, string serialNumber, string password = "")
        {
            var t = new StandaloneTerminal { Address = address, SerialNumber = serialNumber, Password = password ?? "" };
            lock (devices) devices[address] = t;
            return t;
        }

        /// <summary>The terminals that answer a search of the LAN: those switched on.</summary>
        public static List<StandaloneTerminal> Search()
        {
            lock (devices) return devices.Values.Where(t => t.Online).ToList();
        }

        public static void Remove(string address)
        {
            lock (devices) devices.Remove(address);
        }

        /// <summary>The terminal at the address, or null when none is there, it is off, or the password differs.</summary>
        public static StandaloneTerminal Connect(string address, int port, string password)
        {
            StandaloneTerminal t;
            lock (devices)
                if (address == null || !devices.TryGetValue(address, out t)) return null;
            if (!t.Online || (port != 0 && port != t.Port) || (t.Password ?? "") != (password ?? "")) return null;
            return t;
        }

        public string Address { get; private set; }
        public string SerialNumber { get; set; }
        public string Password { get; set; }
        public int Port { get; set; } = 4370;
        public bool Online { get; set; } = true;
        public string ProductCode { get; set; } = "TerminalStandIn";
        public string FirmwareVersion { get; set; } = "Ver 6.60";
        public string FpVersion { get; set; } = "10";
        public string FaceVersion { get; set; } = "7";
        public int DeviceID { get; set; } = 1;
        public string IP { get { return Options["IPAddress"]; } set { Options["IPAddress"] = value; } }
        public int UserCapacity { get; set; } = 3000;
        public int FpCapacity { get; set; } = 3000;
        public int FaceCapacity { get; set; } = 400;
        public int LogCapacity { get; set; } = 100000;
        /// <summary>Difference between the terminal's clock and this machine's.</summary>
        public TimeSpan ClockOffset { get; set; }
        public DateTime Clock { get { return DateTime.Now + ClockOffset; } set { ClockOffset = value - DateTime.Now; } }
        public int DateFormat { get; set; }
        public int RebootCount { get; private set; }
        public int DoorOpenCount { get; private set; }
        public bool PoweredOff { get; private set; }
        /// <summary>True while someone works on the terminal's keypad (then the program leaves it alone).</summary>
        public bool Working { get; set; }

        public readonly List<UserRecord> Users = new List<UserRecord>();
        public readonly List<TemplateRecord> Templates = new List<TemplateRecord>();
        public readonly List<LogRecord> Logs = new List<LogRecord>();
        /// <summary>Attendance photos by name without ".jpg" ("yyyyMMddHHmmss-pin"), JPEG bytes.</summary>
        public readonly Dictionary<string, byte[]> Photos = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, string> Options = new Dictionary<string, string>();
        public readonly Dictionary<int, string> Workcodes = new Dictionary<int, string>();
        public readonly Dictionary<int, string> Messages = new Dictionary<int, string>();
        public readonly Dictionary<string, int> UserMessages = new Dictionary<string, int>();

        /// <summary>Raised for each punch made on the terminal (the real-time event feed).</summary>
        public event Action<LogRecord> Punched;

        public StandaloneTerminal()
        {
            Options["IPAddress"] = "";
        }

        /// <summary>Someone punches on the terminal.</summary>
        public LogRecord Punch(string pin, DateTime time, int state = 0, int verify = 1, int workcode = 0)
        {
            var log = new LogRecord { Pin = pin, Time = time, State = state, Verify = verify, Workcode = workcode };
            lock (this) Logs.Add(log);
            Punched?.Invoke(log);
            return log;
        }

        /// <summary>Raised for each finger pressed during an enrolment (score 0: press refused).</summary>
        public event Action<int> FingerPressed;
        /// <summary>Raised when an enrolment ends: pin, finger, result (0 enrolled), template length.</summary>
        public event Action<string, int, int, int> Enrolled;
        string enrollPin;
        int enrollFinger, enrollPresses;

        /// <summary>The terminal waits for three presses of the user's finger; false when no such user.</summary>
        public bool BeginEnroll(string pin, int finger)
        {
            lock (this)
            {
                if (!Users.Any(u => u.Pin == pin)) return false;
                enrollPin = pin;
                enrollFinger = finger;
                enrollPresses = 0;
                return true;
            }
        }

        public void CancelEnroll()
        {
            lock (this) enrollPin = null;
        }

        /// <summary>Someone presses a finger on the terminal while it enrolls; the third press stores the template.</summary>
        public void PressFinger(string features)
        {
            string pin;
            lock (this)
            {
                if (enrollPin == null) return;
                if (!string.IsNullOrEmpty(features) && ++enrollPresses < 3) pin = null;
                else pin = enrollPin;
            }
            FingerPressed?.Invoke(string.IsNullOrEmpty(features) ? 0 : 100);
            if (pin == null || string.IsNullOrEmpty(features)) return;
            lock (this) enrollPin = null;
            SetTemplate(new TemplateRecord { Pin = pin, BioType = 1, No = enrollFinger, Data = features });
            Enrolled?.Invoke(pin, enrollFinger, 0, features.Length);
        }

        public UserRecord FindUser(string pin)
        {
            lock (this) return Users.FirstOrDefault(u => u.Pin == pin);
        }

        /// <summary>Adds or replaces the user with the same pin.</summary>
        public void SetUser(UserRecord user)
        {
            lock (this)
            {
                Users.RemoveAll(u => u.Pin == user.Pin);
                Users.Add(user);
            }
        }

        /// <summary>Removes the user with the template data; false when no such user.</summary>
        public bool DeleteUser(string pin)
        {
            lock (this)
            {
                Templates.RemoveAll(t => t.Pin == pin);
                return Users.RemoveAll(u => u.Pin == pin) > 0;
            }
        }

        /// <summary>Adds or replaces the template with the same pin, type, number and index.</summary>
        public bool SetTemplate(TemplateRecord tmp)
        {
            lock (this)
            {
                if (!Users.Any(u => u.Pin == tmp.Pin)) return false;
                Templates.RemoveAll(t => t.Pin == tmp.Pin && t.BioType == tmp.BioType && t.No == tmp.No && t.Index == tmp.Index);
                Templates.Add(tmp);
                return true;
            }
        }

        public int DeleteTemplates(string pin, int bioType, int no = -1)
        {
            lock (this) return Templates.RemoveAll(t => t.Pin == pin && t.BioType == bioType && (no < 0 || t.No == no));
        }

        public void ClearUsers()
        {
            lock (this) { Users.Clear(); Templates.Clear(); }
        }

        public void ClearTemplates()
        {
            lock (this) Templates.Clear();
        }

        public void ClearLogs()
        {
            lock (this) Logs.Clear();
        }

        public void ClearAdmins()
        {
            lock (this) Users.ForEach(u => u.Privilege = 0);
        }

        public void ClearAll()
        {
            lock (this) { Users.Clear(); Templates.Clear(); Logs.Clear(); Photos.Clear(); }
        }

        public void Reboot()
        {
            RebootCount++;
        }

        public void PowerOff()
        {
            PoweredOff = true;
            Online = false;
        }

        public void OpenDoor()
        {
            DoorOpenCount++;
        }

        public string GetOption(string key)
        {
            string v;
            lock (this) return Options.TryGetValue(key, out v) ? v : null;
        }

        public void SetOption(string key, string value)
        {
            lock (this) Options[key] = value;
        }
    }
}
