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
                monitor.Stop();
            }

            var punch = Assert.Single(punches);
            Assert.Equal("M1", punch.pin);
            Assert.Equal(2, punch.attstate);
            Assert.Equal("SN-MON-1", punch.device.terminal_sns);
        }

        [Fact]
        public void DeviceCommandsReachTheTerminal()
        {
            StandaloneTerminal device;
            var ter = Devices.Register("127.0.0.32", "SN-CMD-1", out device);
            device.ClockOffset = TimeSpan.FromHours(-3);
            device.Punch("C1", DateTime.Now);
            var monitor = new TerminalMonitorThread(ter);
            Assert.True(monitor.Connect() > 0);

            Assert.True(monitor.SyncTime() > 0);
            Assert.True(Math.Abs((device.Clock - DateTime.Now).TotalSeconds) < 5);
            Assert.True(monitor.OpenDoor() > 0);
            Assert.Equal(1, device.DoorOpenCount);
            BaseSDK sdk = GetSDK.CreatSDK(ter);
            Assert.True(sdk.ClearAttLog() > 0);
            Assert.Empty(device.Logs);
            Assert.True(monitor.Reboot());
            Assert.Equal(1, device.RebootCount);
            Assert.False(sdk.IsConnected);
        }
    }
}
