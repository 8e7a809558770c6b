// Stands in for ZKFPEngXControl.ZKFPEngX, the ZKFinger ActiveX engine of the desktop USB
// fingerprint sensor, which this machine lacks. The sensor (FingerSensor) is served over .NET
// Remoting on 127.0.0.1 at FingerSensor.Port by the process it is "plugged into" (TerminalDevice.exe
// sensor, where typed lines press fingers, or a test); InitEngine finds no sensor while none is
// served. A finger is "placed" with FingerSensor.Place(features) (ZKFPEngX.PlaceFinger in the
// sensor's process); every engine that is enrolling takes the press on the thread that started
// it, and after EnrollCount presses raises OnEnroll with the template (the features of the last
// press). Templates kept in a cache are matched by equal features.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace ZKFPEngXControl
{
    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(bool ActionResult, object ATemplate);
    public delegate void IZKFPEngXEvents_OnFeatureInfoEventHandler(int AQuality);

    /// <summary>The USB sensor, served on 127.0.0.1 at Port by the process it is plugged into.</summary>
    public class FingerSensor : MarshalByRefObject
    {
        public const int Port = 4380;
        static readonly object sync = new object();
        static FingerSensor served;
        static TcpChannel clientChannel;
        readonly List<ZKFPEngX> engines = new List<ZKFPEngX>();

        /// <summary>Plugs the sensor into this process (once).</summary>
        public static FingerSensor Add()
        {
            lock (sync)
            {
                if (served != null) return served;
                Serve("fingerprint sensor", Port);
                served = new FingerSensor();
                RemotingServices.Marshal(served, "FingerSensor");
                return served;
            }
        }

        static TcpChannel Serve(string name, int port)
        {
            var props = new Hashtable { { "name", name }, { "port", port }, { "bindTo", "127.0.0.1" }, { "machineName", "127.0.0.1" } };
            var channel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full });
            ChannelServices.RegisterChannel(channel, false);
            return channel;
        }

        /// <summary>The sensor plugged in here or in another process, with the engine attached; null when none answers.</summary>
        internal static FingerSensor Attach(ZKFPEngX engine)
        {
            try
            {
                lock (sync)
                    if (clientChannel == null) clientChannel = Serve("fingerprint sensor client", 0);
                var sensor = (FingerSensor)Activator.GetObject(typeof(FingerSensor), "tcp://127.0.0.1:" + Port + "/FingerSensor");
                sensor.Add(engine);
                return sensor;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // Engines are told apart by reference: Equals on a proxy would call the engine's program.
        public void Add(ZKFPEngX engine)
        {
            lock (engines) if (!engines.Exists(e => ReferenceEquals(e, engine))) engines.Add(engine);
        }

        public void Remove(ZKFPEngX engine)
        {
            lock (engines) engines.RemoveAll(e => ReferenceEquals(e, engine));
        }

        /// <summary>A finger pressed on the sensor: each enrolling engine takes one press; one that cannot be reached (its program gone) is dropped.</summary>
        public void Place(string features)
        {
            ZKFPEngX[] all;
            lock (engines) all = engines.ToArray();
            foreach (var e in all)
                try { e.FingerPlaced(features); }
                catch (Exception ex) when (ex is RemotingException || ex is System.Net.Sockets.SocketException || ex is System.IO.IOException) { Remove(e); }
        }

        public override object InitializeLifetimeService() { return null; }
    }

    public class ZKFPEngX : MarshalByRefObject
    {
        FingerSensor sensor;
        SynchronizationContext context;
        int thread;
        readonly Dictionary<int, Dictionary<int, string>> caches = new Dictionary<int, Dictionary<int, string>>();
        int nextCache;
        string template = string.Empty;

        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;
        public event IZKFPEngXEvents_OnFeatureInfoEventHandler OnFeatureInfo;

        public string FPEngineVersion { get; set; } = "10";
        public bool Active { get; private set; }
        public int EnrollCount { get; set; } = 3;
        /// <summary>Presses still needed while enrolling.</summary>
        public int EnrollIndex { get; private set; }
        public bool IsRegister { get; private set; }

        public void SetOneToOnePara(int level, int securityLevel) { }

        /// <summary>0 ready, 2 no sensor found.</summary>
        public int InitEngine()
        {
            context = SynchronizationContext.Current;
            thread = Thread.CurrentThread.ManagedThreadId;
            sensor = FingerSensor.Attach(this);
            if (sensor == null) return 2;
            Active = true;
            return 0;
        }

        public void EndEngine()
        {
            Active = false;
            IsRegister = false;
            try { sensor?.Remove(this); }
            catch (Exception) { }
            sensor = null;
        }

        public int CreateFPCacheDB()
        {
            caches[++nextCache] = new Dictionary<int, string>();
            return nextCache;
        }

        public void FreeFPCacheDB(int handle) { caches.Remove(handle); }

        public void AddRegTemplateStrToFPCacheDB(int handle, int id, string tmp)
        {
            if (caches.ContainsKey(handle)) caches[handle][id] = tmp;
        }

        public void RemoveRegTemplateFromFPCacheDB(int handle, int id)
        {
            if (caches.ContainsKey(handle)) caches[handle].Remove(id);
        }

        /// <summary>The id of the cached template with the same features, -1 when none matches.</summary>
        public int IdentificationFromStrInFPCacheDB(int handle, string tmp, ref int fid, ref int score)
        {
            if (caches.ContainsKey(handle))
                foreach (var pair in caches[handle])
                    if (pair.Value == tmp)
                    {
                        fid = pair.Key;
                        score = 100;
                        return pair.Key;
                    }
            fid = -1;
            score = 0;
            return -1;
        }

        public void BeginEnroll()
        {
            if (!Active) return;
            IsRegister = true;
            EnrollIndex = EnrollCount;
        }

        public void CancelEnroll()
        {
            IsRegister = false;
        }

        public string GetTemplateAsString() { return template; }

        /// <summary>A finger pressed on the sensor plugged into this process.</summary>
        public static void PlaceFinger(string features)
        {
            FingerSensor.Add().Place(features);
        }

        /// <summary>The sensor's call for a press: taken on the thread that started the engine, as the control's events are.</summary>
        public void FingerPlaced(string features)
        {
            if (context == null || Thread.CurrentThread.ManagedThreadId == thread) Press(features);
            else context.Post(_ => Press(features), null);
        }

        public override object InitializeLifetimeService() { return null; }

        void Press(string features)
        {
            if (!IsRegister) return;
            OnFeatureInfo?.Invoke(string.IsNullOrEmpty(features) ? 1 : 0);
            if (string.IsNullOrEmpty(features)) return;
            EnrollIndex--;
            if (EnrollIndex > 0) return;
            IsRegister = false;
            template = features;
            OnEnroll?.Invoke(true, features);
        }
    }
}
