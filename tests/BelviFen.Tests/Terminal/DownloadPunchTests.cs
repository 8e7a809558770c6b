using System;
using System.Collections.Generic;
using BelviFen.BLL.Terminal;
using BelviFen.Tests.Data;
using TerminalDevice;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class DownloadPunchTests
    {
        [Fact]
        public void PunchesOnTheTerminalLandInAttPunchesAndADeadTerminalIsReported()
        {
            var emp = DatabaseFixture.NewEmployee("DP1");
            StandaloneTerminal device, dead;
            var ter = Devices.Register("127.0.0.11", "SN-DP-1", out device);
            var deadTer = Devices.Register("127.0.0.13", "SN-DP-2", out dead);
            dead.Online = false;
            DateTime time = DateTime.Now.AddHours(-1);
            // Ticks below a whole second are removed so the stored punch_time can equal time
            // exactly; for example, 10:15:30.4567 becomes 10:15:30.
            time = time.AddTicks(-(time.Ticks % TimeSpan.TicksPerSecond));
            device.Punch("DP1", time, 1);
            // This punch's pin matches no employee in DBEmployeeList.
            device.Punch("NOBODY", time);

            var messages = new List<string>();
            DownloadPunch.MessageEvent onMessage = (m, id, finished) => messages.Add(m);
            DownloadPunch.onMessage += onMessage;
            DownloadPunch.connectFailedStr = "cannot reach {0}";
            DownloadPunch.DBEmployeeList = new List<BelviFen.Entities.HR.Employee> { emp };
            DownloadPunch.terminalList = new List<BelviFen.Entities.Terminals.Terminal> { ter, deadTer };
            try
            {
                // Downloading twice must still leave a single saved punch for the employee, as
                // Assert.Single below requires.
                DownloadPunch.DownloadPunches();
                DownloadPunch.DownloadPunches();
            }
            finally
            {
                // onMessage is static, so the handler is removed in finally; otherwise it would
                // keep collecting messages in later tests.
                DownloadPunch.onMessage -= onMessage;
            }

            var saved = new PunchesBLL().GetPunchesByEmp(emp.id);
            Assert.Single(saved);
            Assert.Equal(time, saved[0].punch_time);
            Assert.Equal(1, saved[0].workstate);
            Assert.Equal(ter.id, saved[0].terminal.id);
            Assert.NotNull(ter.PunchStamp);
            // The {0} in connectFailedStr is compared against the Terminal's own string form.
            Assert.Contains("cannot reach " + deadTer, messages);
        }
    }
}
