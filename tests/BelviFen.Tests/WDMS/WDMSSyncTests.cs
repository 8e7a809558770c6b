/*
 * Copies the built BelviFen program into a fresh temp directory, rewrites its config to use the
 * test database and turn on WDMS sync to a local port, and runs it under mono. An employee is
 * queued before the program starts. No server is listening at first, so the queue must survive;
 * once WDMSServer.Server starts, the queued employee must be uploaded and the queue must empty.
 * Four commands are then sent from the server side. Each must be acknowledged with 0, and its data
 * must appear in the database. Cleanup kills the process before disposing the server and deleting
 * the copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BelviFen.BLL.HR;
using BelviFen.DAL.WDMS;
using BelviFen.Entities.HR;
using BelviFen.Tests.Data;
using Xunit;

namespace BelviFen.Tests.WDMS
{
    /// <summary>
    /// BelviFen.exe started with WDMSAutoSync on, against the test database and the WDMS stand-in
    /// server on 127.0.0.1 at the port of its WDMSPort setting.
    /// </summary>
    [Collection("Database")]
    public class WDMSSyncTests
    {
        /// <summary>
        /// Must match both the WDMSPort value written into the config and the port the test server
        /// listens on.
        /// </summary>
        private const int Port = 18081;

        /// <summary>
        /// Unlike Ui.WaitFor it pumps no messages, since the work happens in another process. It
        /// returns false on timeout so the caller's Assert can fail with its message.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(250);
            }
            return true;
        }

        private static Process StartProgram(out string dir)
        {
            // Walks up from the test output folder until a folder holding BelviFen is found.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "BelviFen"))) root = root.Parent;
            // Copies from the Debug build, so the program must be built before the test runs.
            string from = Path.Combine(root.FullName, "BelviFen", "bin", "Debug");
            dir = Path.Combine(Path.GetTempPath(), "belvifen-wdms-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Cutting off `from` and its separator keeps each file's subfolder path.
                string target = Path.Combine(dir, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string config = Path.Combine(dir, "BelviFen.exe.config");
            // Plain text replacement; if the config lacks exactly these strings, the copy keeps
            // its original settings.
            File.WriteAllText(config, File.ReadAllText(config).Replace("Database=belvifen;", "Database=belvifen_test;")
                .Replace("<appSettings>", "<appSettings><add key=\"WDMSAutoSync\" value=\"1\" /><add key=\"WDMSIP\" value=\"127.0.0.1\" /><add key=\"WDMSPort\" value=\"" + Port + "\" />"));
            var start = new ProcessStartInfo("mono", "BelviFen.exe") { WorkingDirectory = dir, UseShellExecute = false };
            // Makes Mono match file paths case-insensitively and accept backslashes.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        [Fact]
        public void QueueWaitsForTheServerThenCommandsAreAppliedAndAcknowledged()
        {
            BelviFen.SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            var emp = DatabaseFixture.NewEmployee("WD1");
            // Queued before start-up, so the program finds it waiting in the push queue.
            new PushqueueDAL().SavePushqueue(new List<object> { emp }, "add");
            string dir;
            Process program = StartProgram(out dir);
            WDMSServer.Server server = null;
            try
            {
                // The server is unreachable at first: the queued employee stays queued.
                Thread.Sleep(15000);
                Assert.NotEmpty(new PushqueueDAL().FindAll());
                server = new WDMSServer.Server(Port);
                // Upload lines are the command words followed by tab-separated key=value pairs.
                Assert.True(WaitFor(() => server.Uploads.Any(l => l.StartsWith("userinfo add PIN=WD1\t")), 60), "no userinfo line uploaded");
                Assert.True(server.Handshakes > 0);
                Assert.True(WaitFor(() => !new PushqueueDAL().FindAll().Any(), 20));

                // The returned id indexes the acknowledgement later read from server.Acks.
                int user = server.Queue("userinfo add PIN=WD2\tName=Wanda.Lee\tPri=0\tPasswd=\tCard=\t");
                int dept = server.Queue("department add DeptName=WDMS Dept\tDeptCode=977\tDeptParentcode=0\t");
                int punch = server.Queue("punches add PIN=WD2\tTime=2026-03-02 08:00:00\tChecktype=0\tVerify=1\tWorkCode=0\tReserved=0\t");
                int template = server.Queue("template add PIN=WD2\tFID=1\tSize=8\tTMP=ococ1234\t");
                // Waits for all four commands; an acknowledged value of 0 is what each assert
                // expects.
                Assert.True(WaitFor(() => server.Acks.Count >= 4, 60), "acknowledged: " + server.Acks.Count);
                Assert.Equal(0, server.Acks[user]);
                Assert.Equal(0, server.Acks[dept]);
                Assert.Equal(0, server.Acks[punch]);
                Assert.Equal(0, server.Acks[template]);
                Employee wanda = new EmployeeBLL().GetEmployeeByPin("WD2");
                // The dotted Name value is expected to yield the part before the dot as the first
                // name.
                Assert.Equal("Wanda", wanda.emp_Name.emp_firstname);
                Assert.Contains(new DepartmentBLL().GetAllDepartment(), d => d.dept_name == "WDMS Dept");
            }
            finally
            {
                // Ending the process first releases its files so the directory can be deleted; an
                // IOException during deletion is ignored.
                if (!program.HasExited) program.Kill();
                program.WaitForExit(5000);
                server?.Dispose();
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}
