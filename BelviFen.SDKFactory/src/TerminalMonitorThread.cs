/*
 * Watches one terminal on a background thread, reconnects when the driver reports a lost link and
 * announces each change of connection state. Every use of the driver goes through the SDK
 * property, which fetches it from GetSDK and re-subscribes the punch relays. Punches are forwarded
 * with this monitor as the extra argument. Callers set handlers, then call StartThread or Reset;
 * Stop disconnects, drops the relays and clears Active. Control methods return false or 0 when no
 * driver can be obtained.
 */
using System;
using BelviFen.Entities.Terminals;
using System.Threading;
using BelviFen.SDKFactory.SDKS;
using BelviFen.Log;


namespace BelviFen.SDKFactory
{
    public class TerminalMonitorThread
    {
        public delegate void ConnectedEvent(Tuple<Terminal, Device> terminal_device, bool result, object @object = null);
        public delegate void NewPunchEvent(MonitorDetail detail, object @object = null);
        public delegate void NewPunchPhotoEvent(MonitorDetail detail, byte[] photoData, int photoLength, object @object = null);
        public delegate void ErrorEvent(object @object = null);

        ConnectedEvent onConnected;
        NewPunchEvent newPunch;
        NewPunchPhotoEvent newPunchPhoto;
        ErrorEvent onInitlizeFailed;
        /// <summary>
        /// Each event holds one handler: add replaces the current one, and remove clears it
        /// whatever handler is passed.
        /// </summary>
        public event ConnectedEvent OnConnected
        {
            add { onConnected = value; }
            remove { onConnected = null; }
        }
        public event NewPunchEvent NewPunch
        {
            add { newPunch = value; }
            remove { newPunch = null; }
        }
        public event NewPunchPhotoEvent NewPunchPhoto
        {
            add { newPunchPhoto = value; }
            remove { newPunchPhoto = null; }
        }
        public event ErrorEvent OnInitializeFailed
        {
            add { onInitlizeFailed = value; }
            remove { onInitlizeFailed = null; }
        }
        /// <summary>
        /// Starts true so StartThread runs the loop without a prior Reset.
        /// </summary>
        public bool Active { get; private set; } = true;
        /// <summary>
        /// 监控间隔秒数
        /// </summary>
        public int PollInterval { get; set; } = 90;

        /// <summary>
        /// Item2 stays null until the first connection report fills it from the driver's
        /// Parameters.
        /// </summary>
        public Tuple<Terminal, Device> Terminal_Device { get; private set; }

        Thread monitorThread;

        /// <summary>
        /// Every read fetches the instance again and subscribes again; the earlier subscription is
        /// dropped first, so a cached driver raises each punch once.
        /// </summary>
        BaseSDK SDK
        {
            get
            {
                try
                {
                    BaseSDK sdk = GetSDK.GetInstance(Terminal_Device.Item1);
                    sdk.NewPunch -= monitor_NewPunch;
                    sdk.NewPunch += monitor_NewPunch;
                    sdk.NewPunchPhoto -= SDK_NewPunchPhoto;
                    sdk.NewPunchPhoto += SDK_NewPunchPhoto;
                    return sdk;
                }
                catch
                {
                    onInitlizeFailed?.BeginInvoke(this, null, null);
                    return null;
                }
            }
        }

        public bool IsOnline
        {
            get { return (SDK?.IsConnected).Val(); }
        }
        public int SyncTime() { return (SDK?.SetTime()).Val(); }
        public int OpenDoor() { return (SDK?.OpenDoor()).Val(); }
        public int Connect()
        {
            // Uses the same argument pair as the poll loop; a result above zero is reported as
            // connected.
            var result = (SDK?.Connect(true, false)).Val();
            this.monitor_OnConnected(result > 0);
            return (int)result;
        }
        public bool Reboot() { return (SDK?.Reboot()).Val(); }
        public bool PowerOFF() { return (SDK?.PowerOFF()).Val(); }

        public TerminalMonitorThread(Terminal ter)
        {
            this.Terminal_Device = new Tuple<Terminal, Device>(ter, null);
        }

        private void Start()
        {
            // Null at first, so the first pass always reports the state and later passes report
            // only a change.
            bool? connected = null;
            while (Active)
            {
                try
                {
                    // Each SDK read goes through GetInstance and re-subscribes, so these calls can
                    // reach a newly created driver.
                    bool? _connected = SDK?.IsConnected;
                    if (!_connected.Val())
                    {
                        SDK?.Disconnect();
                        var result = (SDK?.Connect(true, false)).Val();
                        _connected = (int)result > 0;
                    }
                    if (connected != _connected.Val())
                    {
                        monitor_OnConnected(_connected.Val());
                        connected = _connected.Val();
                    }
                    Thread.Sleep(1000 * PollInterval);
                }
                catch (Exception emm)
                {
                    LogHelper.Error(emm.Message,null);
                    // Any exception ends the loop and with it the thread; Reset starts a new one.
                    break;
                }
            }
        }
        public void StartThread()
        {
            // Any earlier loop is aborted before the new thread replaces it, so one loop runs per
            // monitor.
            if (monitorThread != null)
                monitorThread.Abort();
            monitorThread = new Thread(this.Start);
            // Background, so the thread does not keep the process alive.
            monitorThread.IsBackground = true;
            monitorThread.Start();
        }
        public void Stop()
        {
            BaseSDK sdk = SDK;
            if ((sdk?.IsConnected).Val())
                sdk.Disconnect();
            // A stopped monitor no longer hears the cached driver; Reset subscribes it again.
            if (sdk != null)
            {
                sdk.NewPunch -= monitor_NewPunch;
                sdk.NewPunchPhoto -= SDK_NewPunchPhoto;
            }
            // Cleared last, so a monitor found inactive has stopped. The loop sees the cleared flag
            // only after its current sleep, so it can wait up to PollInterval seconds before it exits.
            Active = false;
        }
        public void Reset()
        {
            // Set before starting; otherwise, after Stop, the new thread would skip the loop and
            // end at once.
            Active = true;
            StartThread();
        }

        void monitor_OnConnected(bool result)
        {
            // Without a driver (none can be created) the state is reported with no device.
            BaseSDK sdk = SDK;
            if (sdk != null)
                sdk.para.connected = result;
            Terminal_Device = new Tuple<Terminal, Device>(this.Terminal_Device.Item1, sdk == null ? null : (Device)sdk.para);
            // Raised asynchronously with this monitor as the extra argument, so the handler does
            // not hold up the poll loop.
            onConnected?.BeginInvoke(Terminal_Device, result, this, null, null);
        }

        void monitor_NewPunch(MonitorDetail detail)
        {
            // The punch relays run synchronously, unlike the asynchronous connection report.
            newPunch?.Invoke(detail, this);
        }

        void SDK_NewPunchPhoto(MonitorDetail detail, byte[] photoData, int photoLength)
        {
            newPunchPhoto?.Invoke(detail, photoData, photoLength, this);
        }
    }
}
