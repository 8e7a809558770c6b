/*
 * Runs the pull SDK against a simulated access panel: `AccessPanel.Add` creates a panel with a
 * serial number, and the stored terminal row carries the same serial, so `GetSDK.CreatSDK`
 * connects to it. After connecting, the test writes users and templates, reads them and a punch
 * back, deletes the user, then disconnects and connects again.
 */
using System;
using System.Collections.Generic;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.PullSDK;
using BelviFen.SDKFactory;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class PullSDKTests
    {
        [Fact]
        public void AnAccessPanelTakesAndGivesUsersTemplatesAndLogs()
        {
            // The terminal row must use the same serial number as the panel.
            var panel = AccessPanel.Add("USB", "SN-PULL-1");
            var ter = new BelviFen.Entities.Terminals.Terminal { terminal_name = "Panel", terminal_sns = "SN-PULL-1", terminal_category = 2, connection_model = 1, terminal_connectpwd = "" };
            new TerminalDAL().Create(ter);
            // The employee is not stored in the database; its fields are only sent to the panel.
            var emp = new Employee { id = 7, emp_pin = "PA1", emp_pin2 = "71", emp_cardNumber = "4242", emp_Name = new EmployeeName { emp_firstname = "Pat" } };
            DateTime time = new DateTime(2024, 5, 6, 7, 8, 9);
            // The punch is made before the SDK connects and is read back afterwards with its state
            // 1.
            panel.Punch("PA1", time, 1);

            BaseSDK sdk = GetSDK.CreatSDK(ter);
            Assert.True(sdk.Connect(false, true) > 0);
            string message;
            int faces;
            Assert.Equal(1, sdk.SetEmps(new List<Employee> { emp }, false, false, out message));
            // The result counts both templates, including the one whose employee carries only an
            // ID.
            Assert.Equal(2, sdk.SetTmps(new List<Template> { new Template { employee = emp, template_index = 3, template_str = "ocoTEMPLATE" }, new Template { employee = new Employee { id = 8 }, template_index = 1, template_str = "ocoNOPIN2" } }, false, out message, false, out faces));

            var user = Assert.Single(sdk.GetEmps());
            Assert.Equal("PA1", user.emp_pin);
            Assert.Equal("4242", user.emp_cardNumber);
            List<Template> faceList;
            var tmp = Assert.Single(sdk.GetTmps(new List<Employee> { emp }, false, out faceList));
            // The template index written as 3 reads back as template number 3.
            Assert.Equal(3, tmp.template_no);
            Assert.Equal("9.0", tmp.version);
            // The delegate gives every punch read this terminal.
            var punch = Assert.Single(sdk.GetPunches(d => ter, new List<Employee> { emp }));
            Assert.Equal(time, punch.punch_time);
            Assert.Equal(1, punch.workstate);

            List<string> deleted;
            // The deleted list returns the pins removed from the panel.
            Assert.True(sdk.DelEmps(new List<Employee> { emp }, out message, out deleted) >= 0);
            Assert.Equal(new[] { "PA1" }, deleted);
            Assert.Empty(sdk.GetEmps());
            sdk.Disconnect();
            // A later connection gets another handle and still reports success.
            Assert.Equal(ConnectResult.Succeed, sdk.Connect(false, true));
            sdk.Disconnect();
        }
    }
}
