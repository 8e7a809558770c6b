/*
 * Checks `TerminalMonitorThread`: the monitor is started on a registered simulated terminal, the
 * test waits for `OnConnected` to report success, makes a punch on the device and stops the
 * monitor, then checks the one `NewPunch` event. A second monitor on a terminal category no driver
 * serves must fail to connect and report itself offline.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BelviFen.Entities.Terminals;
using BelviFen.SDKFactory;
using TerminalDevice;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class TerminalMonitorTests
    {
        [Fact]
        public void TheMonitorRaisesAPunchMadeOnTheTerminal()
        {
            StandaloneTerminal device;
            var ter = Devices.Register("127.0.0.31", "SN-MON-1", out device);
            var monitor = new TerminalMonitorThread(ter);
            // The monitor connects on its own thread, so the test waits on this event for up to 10
            // seconds.
            var connected = new ManualResetEvent(false);
            var punches = new List<MonitorDetail>();
            monitor.OnConnected += (td, ok, o) => { if (ok) connected.Set(); };
            monitor.NewPunch += (d, o) => punches.Add(d);
            monitor.StartThread();
            try
            {
                Assert.True(connected.WaitOne(10000));
                DateTime time = DateTime.Now;
                device.Punch("M1", time, 2, 15);
            }
            finally
            {
                // Stopping in `finally` ends the thread even when the wait fails. The punches are
                // read only after `Stop` returns.
                monitor.Stop();
            }

            var punch = Assert.Single(punches);
            Assert.Equal("M1", punch.pin);
            Assert.Equal(2, punch.attstate);
            Assert.Equal("SN-MON-1", punch.device.terminal_sns);

            // A terminal that no driver serves (an Android pad) is reported offline.
            var pad = new TerminalMonitorThread(new Terminal { terminal_category = 11, connection_model = 0, terminal_tcpip = "127.0.0.32" });
            bool? online = null;
            pad.OnConnected += (td, ok, o) => online = ok;
            // A result of zero or less means the connection failed.
            Assert.True(pad.Connect() <= 0);
            // `OnConnected` may be raised after `Connect` returns, so the test polls for up to 5
            // seconds.
            Assert.True(SpinWait.SpinUntil(() => online == false, 5000));
        }
    }
}
