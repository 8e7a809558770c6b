// Stands in for a standalone attendance terminal (the category-1 device that the program's
// StandaloneSDK reaches over TCP port 4370, USB or P2P through the vendor's SDK), which this
// machine lacks: an in-memory terminal registered under its address (127.0.0.x in runs and
// tests) that keeps users, templates, attendance logs, photos, options and its clock, and answers
// every call from that state. Each terminal is served over .NET Remoting on a TCP channel bound to
// its address and port, so the driver reaches it across processes (TerminalDevice.exe is the
// program a user starts); a search is a UDP broadcast to 127.255.255.255 that each process
// holding terminals answers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Text;
using System.Threading;

namespace TerminalDevice
{
    [Serializable]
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
    [Serializable]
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

    [Serializable]
    public class LogRecord
    {
        public string Pin;
        public DateTime Time;
        public int State;
        public int Verify;
        public int Workcode;
    }

    /// <summary>What a driver hands the terminal to hear of its punches and enrolment presses (called back across the network).</summary>
    public class TerminalEvents : MarshalByRefObject
    {
        public event Action<LogRecord> Punched;
        /// <summary>A finger pressed during an enrolment (score 0: press refused).</summary>
        public event Action<int> FingerPressed;
        /// <summary>An enrolment ended: pin, finger, result (0 enrolled), template length.</summary>
        public event Action<string, int, int, int> Enrolled;

        public void OnPunched(LogRecord log) { Punched?.Invoke(log); }
        public void OnFingerPressed(int score) { FingerPressed?.Invoke(score); }
        public void OnEnrolled(string pin, int finger, int result, int length) { Enrolled?.Invoke(pin, finger, result, length); }
        public override object InitializeLifetimeService() { return null; }
    }

    public class StandaloneTerminal : MarshalByRefObject
    {
        const int SearchPort = 4370;
        static readonly IPAddress Broadcast = IPAddress.Parse("127.255.255.255");
        static readonly Dictionary<string, StandaloneTerminal> devices = new Dictionary<string, StandaloneTerminal>();
        static Socket searchSocket;
        static TcpChannel clientChannel;
        TcpChannel channel;

        /// <summary>
        /// Puts a terminal at an address (an IP such as 127.0.0.5, served there on its port, or
        /// "USB", reached only in this process); it replaces one already at the address.
        /// </summary>
        public static StandaloneTerminal Add(string address, string serialNumber, string password = "")
        {
            Remove(address);
            var t = new StandaloneTerminal { Address = address, SerialNumber = serialNumber, Password = password ?? "" };
            IPAddress ip;
            if (IPAddress.TryParse(address, out ip))
            {
                t.IP = address;
                t.channel = Serve(address, t.Port);
                RemotingServices.Marshal(t, address);
                AnswerSearches();
            }
            lock (devices) devices[address] = t;
            return t;
        }

        /// <summary>A TCP channel on the address and port that also takes call-backs (the events' objects).</summary>
        static TcpChannel Serve(string address, int port)
        {
            var props = new Hashtable { { "name", "terminal " + address + ":" + port }, { "port", port }, { "bindTo", address }, { "machineName", address } };
            var channel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full });
            ChannelServices.RegisterChannel(channel, false);
            return channel;
        }

        /// <summary>Answers each search broadcast with a line "address port serial" for each terminal switched on.</summary>
        static void AnswerSearches()
        {
            lock (devices)
            {
                if (searchSocket != null) return;
                searchSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                searchSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                searchSocket.Bind(new IPEndPoint(Broadcast, SearchPort));
            }
            new Thread(() =>
            {
                var buffer = new byte[64];
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    searchSocket.ReceiveFrom(buffer, ref from);
                    List<StandaloneTerminal> on;
                    lock (devices) on = devices.Values.Where(t => t.channel != null && t.Online).ToList();
                    foreach (var t in on)
                        searchSocket.SendTo(Encoding.UTF8.GetBytes(t.Address + " " + t.Port + " " + t.SerialNumber), from);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The terminals that answer a search of the LAN (those switched on), as their address, port and serial number.</summary>
        public static List<StandaloneTerminal> Search()
        {
            var found = new List<StandaloneTerminal>();
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                udp.EnableBroadcast = true;
                udp.Client.ReceiveTimeout = 1000;
                udp.Send(new byte[] { 1 }, 1, new IPEndPoint(Broadcast, SearchPort));
                try
                {
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        var a = Encoding.UTF8.GetString(udp.Receive(ref from)).Split(' ');
                        found.Add(new StandaloneTerminal { Address = a[0], Port = int.Parse(a[1]), SerialNumber = a[2] });
                    }
                }
                catch (SocketException) { }
            }
            return found;
        }

        public static void Remove(string address)
        {
            StandaloneTerminal t;
            lock (devices)
            {
                if (!devices.TryGetValue(address, out t)) return;
                devices.Remove(address);
            }
            if (t.channel == null) return;
            RemotingServices.Disconnect(t);
            ChannelServices.UnregisterChannel(t.channel);
        }

        /// <summary>The terminal at the address, or null when none is there, it is off, or the password differs.</summary>
        public static StandaloneTerminal Connect(string address, int port, string password)
        {
            StandaloneTerminal t;
            IPAddress ip;
            if (address == null) return null;
            if (!IPAddress.TryParse(address, out ip))
            {
                lock (devices) devices.TryGetValue(address, out t);
                return t != null && t.Answers(port, password) ? t : null;
            }
            try
            {
                lock (devices)
                    if (clientChannel == null) clientChannel = Serve("127.0.0.1", 0);
                t = (StandaloneTerminal)Activator.GetObject(typeof(StandaloneTerminal), string.Format("tcp://{0}:{1}/{0}", address, port));
                return t.Answers(port, password) ? t : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Whether the terminal is switched on and takes connections at the port with the password.</summary>
        public bool Answers(int port, string password)
        {
            return Online && (port == 0 || port == Port) && (Password ?? "") == (password ?? "");
        }

        public override object InitializeLifetimeService() { return null; }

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

        readonly List<TerminalEvents> listeners = new List<TerminalEvents>();

        /// <summary>The events' object hears of each punch (the real-time event feed) and enrolment press from now on.</summary>
        public void Listen(TerminalEvents events)
        {
            lock (listeners) if (!listeners.Exists(e => ReferenceEquals(e, events))) listeners.Add(events);
        }

        /// <summary>Told apart by reference: Equals on a proxy would call the listener's program.</summary>
        public void Unlisten(TerminalEvents events)
        {
            lock (listeners) listeners.RemoveAll(e => ReferenceEquals(e, events));
        }

        /// <summary>Calls each listener; one that cannot be reached (its program gone) is dropped.</summary>
        void Raise(Action<TerminalEvents> raise)
        {
            TerminalEvents[] all;
            lock (listeners) all = listeners.ToArray();
            foreach (var e in all)
                try { raise(e); }
                catch (Exception ex) when (ex is RemotingException || ex is SocketException || ex is System.IO.IOException) { Unlisten(e); }
        }

        public StandaloneTerminal()
        {
            Options["IPAddress"] = "";
        }

        /// <summary>Someone punches on the terminal; with photo its camera also takes a picture (stored under the punch's name).</summary>
        public LogRecord Punch(string pin, DateTime time, int state = 0, int verify = 1, int workcode = 0, bool photo = false)
        {
            var log = new LogRecord { Pin = pin, Time = time, State = state, Verify = verify, Workcode = workcode };
            lock (this)
            {
                Logs.Add(log);
                if (photo) Photos[time.ToString("yyyyMMddHHmmss") + "-" + pin] = Picture(pin, time);
            }
            Raise(e => e.OnPunched(log));
            return log;
        }

        /// <summary>The camera's picture of a punch: a small JPEG drawn in memory with the pin and the time.</summary>
        static byte[] Picture(string pin, DateTime time)
        {
            using (var bitmap = new Bitmap(96, 72))
            using (var ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.SlateGray);
                    g.DrawString(pin + "\n" + time.ToString("HH:mm:ss"), SystemFonts.DefaultFont, Brushes.White, 4, 4);
                }
                bitmap.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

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
            Raise(e => e.OnFingerPressed(string.IsNullOrEmpty(features) ? 0 : 100));
            if (pin == null || string.IsNullOrEmpty(features)) return;
            lock (this) enrollPin = null;
            SetTemplate(new TemplateRecord { Pin = pin, BioType = 1, No = enrollFinger, Data = features });
            Raise(e => e.OnEnrolled(pin, enrollFinger, 0, features.Length));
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

        public void SetWorkcode(int code, string name)
        {
            lock (this) Workcodes[code] = name;
        }

        public void SetMessage(int code, string content)
        {
            lock (this) Messages[code] = content;
        }

        public void SetUserMessage(string pin, int code)
        {
            lock (this) UserMessages[pin] = code;
        }

        public void DeletePhoto(string name)
        {
            lock (this) Photos.Remove(name);
        }
    }
}
