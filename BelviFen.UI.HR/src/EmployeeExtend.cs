/*
 * Runs bulk deletions on terminals for a set of employees. Callers first fill the static
 * properties: the zones to visit, the employees to act on, the message formats and the PopupMsg
 * callback. Every method reads these, so they must be set before any call. Each method walks the
 * terminals of each zone and keeps only TCP/IP ones that yield a StandaloneSDK. It connects, runs
 * one deletion for all employees, disconnects and reports each terminal's outcome through
 * PopupMsg. The four methods differ only in the SDK call and the message formats.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BelviFen.UI.Base.PopMessage;
using BelviFen.Entities.HR;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.SDKFactory.SDKS;
using BelviFen.SDKFactory;

namespace BelviFen.UI.HR
{
    /// <summary>
    /// 人员资料扩展功能类
    /// </summary>
    public class EmployeeExtend
    {
        /// <summary>
        /// Zones whose terminals are visited, in list order.
        /// </summary>
        public static List<Zone> zones { get; set; }
        /// <summary>
        /// Employees acted on. Exactly one entry switches the messages to the single-employee
        /// format, which reads emps[0].emp_Name.Fullname.
        /// </summary>
        public static List<Employee> emps { get; set; }
        /// <summary>
        /// Format with {0} for the employee's full name and {1} for the terminal name; shared by
        /// DeleteFingerprint and DeleteFaceTemplate.
        /// </summary>
        public static string DeleteTemplateStr { get; set; }
        /// <summary>
        /// Format with {0} for the count returned by the SDK call and {1} for the terminal name;
        /// also shared by DeleteFingerprint and DeleteFaceTemplate.
        /// </summary>
        public static string BatchDeleteTemplateStr { get; set; }
        public static string ClearPasswordStr { get; set; }
        public static string BatchClearPasswordStr { get; set; }
        public static string ClearCardStr { get; set; }
        public static string BatchClearCardStr { get; set; }
        /// <summary>
        /// Called with the message text, the terminal id, and true after a terminal was processed
        /// or false when connecting to it failed.
        /// </summary>
        public static AddItemsToPopWindow PopupMsg { get; set; }
        /// <summary>
        /// Format whose {0} receives the terminal's terminal_tcpip value.
        /// </summary>
        public static string connectTerminalFailed { get; set; }

        public static void DeleteFingerprint()
        {
            TerminalBLL tbll = new TerminalBLL();
            int returnValue = 0;
            string displayMsg = string.Empty;
            int count = 0;

            foreach (var zoneEntity in zones)
            {
                foreach (var terminalEntity in tbll.GetTerminalByZone(zoneEntity.id))
                {
                    // Only TCP/IP terminals are contacted; the others are passed over without any
                    // message.
                    if (terminalEntity.IsTCPIPConnection == false) continue;
                    StandaloneSDK sdk = GetSDK.CreatSDK(terminalEntity) as StandaloneSDK;
                    // Terminals of other kinds in the zone (access panels, Android devices) have no
                    // standalone driver and are skipped like the non-TCP ones.
                    if (sdk == null) continue;
                    // A result of zero or less from Connect counts as failure. The terminal is
                    // reported with false and the loop moves on, so one unreachable terminal does
                    // not stop the rest.
                    if (sdk.Connect(false, true) <= 0)
                    {
                        PopupMsg(string.Format(connectTerminalFailed, terminalEntity.terminal_tcpip), terminalEntity.id, false);
                        continue;
                    }
                    // count holds the value returned for this terminal alone and is overwritten on
                    // the next, so each batch message reports a per-terminal figure.
                    count = sdk.DeleteEmpsEnrollData(emps, 11, out returnValue);
                    // Disconnect comes before PopupMsg, so the terminal is no longer connected
                    // when the result is reported.
                    sdk.Disconnect();
                    // With one employee, the message names that person; with zero or several, it
                    // uses the batch format with count. For example, two employees and a return of
                    // 2 give BatchDeleteTemplateStr filled with 2 and the terminal name.
                    if (emps.Count == 1)
                    {
                        displayMsg = string.Format(DeleteTemplateStr, emps[0].emp_Name.Fullname, terminalEntity.terminal_name);
                    }
                    else
                    {
                        displayMsg = string.Format(BatchDeleteTemplateStr, count, terminalEntity.terminal_name);
                    }
                    PopupMsg(displayMsg, terminalEntity.id, true);
                }
            }
        }

        public static void EmptyCardNumber()
        {
            TerminalBLL tbll = new TerminalBLL();
            int returnValue = 0;
            string displayMsg = string.Empty;
            int count = 0;

            foreach (var zoneEntity in zones)
            {
                foreach (var terminalEntity in tbll.GetTerminalByZone(zoneEntity.id))
                {
                    if (terminalEntity.IsTCPIPConnection == false) continue;
                    StandaloneSDK sdk = GetSDK.CreatSDK(terminalEntity) as StandaloneSDK;
                    if (sdk == null) continue;

                    if (sdk.Connect(false, true) <= 0)
                    {
                        PopupMsg(string.Format(connectTerminalFailed, terminalEntity.terminal_tcpip), terminalEntity.id, false);
                        continue;
                    }
                    // Same flow as DeleteFingerprint, but passes 9 to DeleteEmpsEnrollData and
                    // reports with ClearCardStr or BatchClearCardStr.
                    count = sdk.DeleteEmpsEnrollData(emps, 9, out returnValue);
                    sdk.Disconnect();
                    if (emps.Count == 1)
                    {
                        displayMsg = string.Format(ClearCardStr, emps[0].emp_Name.Fullname, terminalEntity.terminal_name);
                    }
                    else
                    {
                        displayMsg = string.Format(BatchClearCardStr, count, terminalEntity.terminal_name);
                    }
                    PopupMsg(displayMsg, terminalEntity.id, true);
                }
            }
        }

        public static void ClearPassword()
        {
            TerminalBLL tbll = new TerminalBLL();
            int returnValue = 0;
            string displayMsg = string.Empty;
            int count = 0;

            foreach (var zoneEntity in zones)
            {
                foreach (var terminalEntity in tbll.GetTerminalByZone(zoneEntity.id))
                {
                    if (terminalEntity.IsTCPIPConnection == false) continue;
                    StandaloneSDK sdk = GetSDK.CreatSDK(terminalEntity) as StandaloneSDK;
                    if (sdk == null) continue;

                    if (sdk.Connect(false, true) <= 0)
                    {
                        PopupMsg(string.Format(connectTerminalFailed, terminalEntity.terminal_tcpip), terminalEntity.id, false);
                        continue;
                    }
                    // Same flow again, passing 10 to DeleteEmpsEnrollData and using the
                    // ClearPassword formats for the messages.
                    count = sdk.DeleteEmpsEnrollData(emps, 10, out returnValue);
                    sdk.Disconnect();
                    if (emps.Count == 1)
                    {
                        displayMsg = string.Format(ClearPasswordStr, emps[0].emp_Name.Fullname, terminalEntity.terminal_name);
                    }
                    else
                    {
                        displayMsg = string.Format(BatchClearPasswordStr, count, terminalEntity.terminal_name);
                    }
                    PopupMsg(displayMsg, terminalEntity.id, true);
                }
            }
        }

        public static void DeleteFaceTemplate()
        {
            TerminalBLL tbll = new TerminalBLL();
            int returnValue = 0;
            string displayMsg = string.Empty;
            int count = 0;
            foreach (var zoneEntity in zones)
            {
                foreach (var terminalEntity in tbll.GetTerminalByZone(zoneEntity.id))
                {
                    if (terminalEntity.IsTCPIPConnection == false) continue;
                    StandaloneSDK sdk = GetSDK.CreatSDK(terminalEntity) as StandaloneSDK;
                    if (sdk == null) continue;
                    if (sdk.Connect(false, true) <= 0)
                    {
                        PopupMsg(string.Format(connectTerminalFailed, terminalEntity.terminal_tcpip), terminalEntity.id, false);
                        continue;
                    }
                    // Uses DeleteUserFace instead of DeleteEmpsEnrollData, yet reports with the
                    // same DeleteTemplateStr formats as DeleteFingerprint, so both popups read
                    // alike.
                    count = sdk.DeleteUserFace(emps, out returnValue);
                    sdk.Disconnect();
                    if (emps.Count == 1)
                    {
                        displayMsg = string.Format(DeleteTemplateStr, emps[0].emp_Name.Fullname, terminalEntity.terminal_name);
                    }
                    else
                    {
                        displayMsg = string.Format(BatchDeleteTemplateStr, count, terminalEntity.terminal_name);
                    }
                    PopupMsg(displayMsg, terminalEntity.id, true);
                }
            }
        }
    }
}
