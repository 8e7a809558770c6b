/*
 * Pulls attendance punches from each terminal in terminalList and stores the new ones, reporting
 * progress through the static onMessage event. For each active terminal it builds an SDK object
 * and connects. It then picks a time window from downloadMode or from the terminal's PunchStamp
 * and fetches punches against the employee list set through DBEmployeeList. PunchesBLL checks the
 * punches and batch-inserts them. A successful insert advances PunchStamp and can clear the device
 * log. The format strings, DBEmployeeList and downloadMode are static and are read during
 * DownloadPunches, so they must be set before it runs.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Log;
using BelviFen.SDKFactory;

namespace BelviFen.BLL.Terminal
{
    public class DownloadPunch
    {
        /// <summary>
        /// Handlers receive the text, the terminal id (0 when a call passes none) and whether a
        /// terminal or the whole run has finished.
        /// </summary>
        public delegate void MessageEvent(string message, int terminal_id, bool finished);
        public static event MessageEvent onMessage;
        static List<BelviFen.Entities.HR.Employee> list_DBEmployees = new List<BelviFen.Entities.HR.Employee>();

        /// <summary>
        /// Format strings: most take the terminal's ToString() as {0}, while downloadedPunches
        /// takes the device punch count as {0} and the stored-new count as {1}.
        /// </summary>
        public static string notActived = string.Empty;
        public static string downloadFailedStr = string.Empty;
        public static string connectFailedStr = string.Empty;
        public static string downloadSuccessStr = string.Empty;
        public static string downloadedPunches = string.Empty;
        public static string deviceIsWorking = string.Empty;
        public static string reachedMaxConnection = string.Empty;
        public static string unSupportedPlatform = string.Empty;
        public static string beginDownload = string.Empty;
        public static string connect2Ter = string.Empty;
        public static string mismatchedSN = string.Empty;
        public static string StringDisConnect = "Disconnect with device";

        public static List<BelviFen.Entities.Terminals.Terminal> terminalList = new List<BelviFen.Entities.Terminals.Terminal>();
        /// <summary>
        /// Null is accepted here; DownloadPunches then falls back to the PunchStamp-based window.
        /// </summary>
        private static DownloadMode dMode = new DownloadMode();
        public static DownloadMode downloadMode
        {
            get { return DownloadPunch.dMode; }
            set { DownloadPunch.dMode = value; }
        }
        

        /// <summary>
        /// download punch
        /// </summary>
        public static void DownloadPunches()
        {
            PunchesBLL punchesBLL = new PunchesBLL();
            List<Punches> listTerminalPunch = new List<Punches>();
            List<object> listNewPunch = new List<object>();
            foreach (BelviFen.Entities.Terminals.Terminal ter in terminalList)
            {
                // Inactive terminals are skipped before the try block, so they get no per-terminal
                // finished message.
                if (ter.terminal_status == 0)
                {
                    SendMessage(string.Format(notActived, ter.ToString()), ter.id);
                    continue;
                }
                try
                {
                    BaseSDK sdk = (BaseSDK)GetSDK.CreatSDK(ter);
                    // Continuing inside the try still runs the finally block, so this terminal's
                    // finished message is sent.
                    if (sdk == null) continue;
                    
                    SendMessage(string.Format(connect2Ter, ter.ToString()));

                    if (sdk.Connect(false, true) > 0)
                    {
                        int count = 0;
                        // A busy device is not read; count stays 0 and the report shows zero
                        // punches.
                        if (sdk.IsWorking)
                        {
                            SendMessage(string.Format(deviceIsWorking, ter.ToString()));
                        }
                        else
                        {
                            SendMessage(string.Format(beginDownload, ter.ToString()));
                            // The default window starts three days before the last successful
                            // stamp and ends one day after now; a stamp at day 10 08:00 asks from
                            // day 7 08:00. With no stamp the start is null.
                            var startTime = ter.PunchStamp != null ? ter.PunchStamp.Value.AddDays(-3) : (DateTime?)null;
                            var endTime = DateTime.Now;
                            // DownloadAll wins over an explicit range, and the range is used only
                            // when both bounds are set.
                            if (dMode != null && dMode.DownloadAll)
                                listTerminalPunch = sdk.GetPunches(device => ter, list_DBEmployees);
                            else if (dMode != null && dMode.StartTime != null && dMode.EndTime != null)
                                listTerminalPunch = sdk.GetPunches(device => ter, list_DBEmployees, dMode.StartTime, dMode.EndTime);
                            else
                                listTerminalPunch = sdk.GetPunches(device => ter, list_DBEmployees, startTime, endTime.AddDays(1));

                            count = listTerminalPunch.Count;
                            if (listTerminalPunch.Count > 0)
                            {
                                List<Punches> punches0;
                                // Only the list returned by CheckPunches is stored.
                                List<Punches> list0 = punchesBLL.CheckPunches(listTerminalPunch, out punches0);
                                listNewPunch.AddRange(list0);
                                if (listNewPunch.Count > 0)
                                {
                                    try
                                    {
                                        // PunchStamp moves to the time taken before the download,
                                        // and the device log is cleared, only after the insert
                                        // succeeds. A failed write therefore leaves the punches on
                                        // the device and the window unchanged. When no new punches
                                        // come back, the stamp is not advanced either.
                                        if (punchesBLL.BatchCreatePunhces(listNewPunch))
                                        {
                                            ter.PunchStamp = endTime;
                                            new TerminalBLL().UpdateTerminal(ter);
                                            if (GlobaVaribles.DeletePunches && count > 0)
                                                sdk.ClearAttLog();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Insert errors are logged and swallowed, so the loop
                                        // carries on with the next terminal.
                                        LogHelper.Error(ex.Message, ex);
                                    }
                                }
                            }
                        }

                        SendMessage(string.Format(downloadedPunches, count, listNewPunch.Count), ter.id);
                    }
                    else
                    {
                        // Failure causes are checked in this order, and only the generic case
                        // reports the terminal id.
                        if (sdk.ReachedMaxConnection)
                        {
                            SendMessage(string.Format(reachedMaxConnection, ter.ToString()));
                        }
                        else if (sdk.UnSupportedPlatform)
                        {
                            SendMessage(string.Format(unSupportedPlatform, ter.ToString()));
                        }
                        else if (sdk.LastConnectError == ConnectResult.MismatchedSN)
                        {
                            SendMessage(string.Format(mismatchedSN, ter.ToString()));
                        }
                        else
                        {
                            SendMessage(string.Format(connectFailedStr, ter.ToString()), ter.id);
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    SendMessage(ex.Message);
                    // Any other exception ends the whole run; finally still sends this terminal's
                    // finished message before the final one below.
                    break;
                }
                finally
                {
                    if (ter.id > 0)
                    {
                        SendMessage("", ter.id, true);
                    }
                }
                // Reset per terminal so the counts reported for the next terminal exclude this
                // one's punches.
                listTerminalPunch.Clear();
                listNewPunch.Clear();
            }
           // Terminal id 0 with finished set to true signals the end of the whole run.
           SendMessage("", 0, true);
        }
        /// <summary>
        /// Write-only; the list is handed to every GetPunches call.
        /// </summary>
        public static List<Employee> DBEmployeeList
        {
            set { list_DBEmployees = value; }
        }

        #region private methods
        private static void SendMessage(string msg, int terminal_id = 0, bool finised = false)
        {
            if (onMessage != null)
                onMessage(msg, terminal_id, finised);
        }
        #endregion
    }
}
