/*
 * Keeps this client in step with a WDMS server over HTTP. A background check thread probes
 * /iclock/cdata for the connection and polls /iclock/getrequest for pending data, while a second
 * thread posts queued Pushqueue rows back to /iclock/cdata. Each pulled line with a DataID is
 * routed by its prefix to a handler that creates, updates or deletes employees, templates,
 * terminals, punches or departments through the BLL and DAL classes, and the per-line results are
 * posted to /iclock/devicecmd. Both threads share the connected, pushing, pulling and authorized
 * flags, and pulling pauses while pushing is true. StartListen loads the defaults the handlers
 * rely on before starting the check thread, and StopListen sets the stop flag both loops watch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.BLL.Terminal;
using BelviFen.BLL.HR;
using BelviFen.Global.Core;
using BelviFen.DAL.HR;
using BelviFen.DAL.WDMS;
using BelviFen.Entities.WDMS;
using BelviFen.Log;
using System.Net;
using System.IO;
using BelviFen.Global.Utilities;
using System.Globalization;
using System.Windows.Forms;

namespace BelviFen.WDMSControler
{
    /// <summary>
    /// WDMS
    /// </summary>
    public class WDMSFunction
    {
        /// <summary>
        /// Signature of the status callback; ChangeDataSyncStatus passes the connected, pushing,
        /// pulling and authorized flags in that order, so the third argument carries isPulling.
        /// </summary>
        public delegate void StatusEventHandle(bool isconnected, bool ispushing, bool isdataprecessing, bool isAuthorized);

        #region Veriable
        string WDMSPort;
        string WDMSIP;
        /// <summary>
        /// Runs CheckWDMS, the poll loop that probes the connection and pulls data; StartCheck
        /// replaces it, and StopCheck only signals it through stopDataSync.
        /// </summary>
        Thread checkThread;
        /// <summary>
        /// Runs Push2ADMS; created by StartPush after a successful connection check, suspended by
        /// the push loop itself while disconnected, resumed by StartPush, and cleared by StopPush.
        /// </summary>
        Thread pushThread;
        WDMSSettings settings = new WDMSSettings();
        /// <summary>
        /// Set true by the ClearAllData command. While it is true, DepartmentProcess writes the
        /// next unknown incoming department onto the default department's record instead of
        /// creating a new one, and clears the flag once that write succeeds.
        /// </summary>
        bool isDefaultDeptModified = false;//The status of default department has changed
        /// <summary>
        /// Request timeout in milliseconds for every HTTP call; the constructor and the
        /// WDMSSettings setter replace this start value through getTimeOut.
        /// </summary>
        int connectTimeout = 1000000;

        /// <summary>
        /// Read by both thread loops on each pass; volatile so that a write made by StopCheck on
        /// the caller's thread is seen by them.
        /// </summary>
        public volatile bool stopDataSync = false;
        public bool isDataSync = false;
        public bool IsListening = false;
        private bool _isWDMSconnected = false;
        /// <summary>
        /// Wrapper over _isWDMSconnected. Unlike isPulling it raises no event on change, so code
        /// that changes it raises the status event itself, as CheckConnection and GetRequest do in
        /// their finally blocks.
        /// </summary>
        private bool isWDMSconnected
        {
            get
            {
                return _isWDMSconnected;
            }
            set
            {
                if (value != _isWDMSconnected)
                {
                    _isWDMSconnected = value;
                }
            }
        }
        /// <summary>
        /// True while Push2ADMS has queued rows to send; CheckWDMS then probes the connection
        /// instead of pulling, and DataProcess stops handling further lines.
        /// </summary>
        private bool ispushing = false;
        /// <summary>
        /// Set by DataProcess for the length of one pulled payload; CheckWDMS skips GetRequest
        /// while it is true.
        /// </summary>
        public bool IsDataProcessing;
        private bool _isPulling = false;
        /// <summary>
        /// Setting a different value raises the status event at once, so the start and end of each
        /// pull are reported without an explicit call.
        /// </summary>
        private bool isPulling
        {
            get
            {
                return _isPulling;
            }
            set
            {
                if (value != _isPulling)
                {
                    _isPulling = value;
                    ChangeDataSyncStatus();
                }
            }
        }
        /// <summary>
        /// Starts true. It is cleared when the server answers a connection check without OK or
        /// answers a pull with UNKNOWN Device, after which CheckWDMS waits an extra 8 seconds on
        /// each pass.
        /// </summary>
        bool isAuthorized = true;

        /// <summary>
        /// Maximum number of queued rows that Push2ADMS concatenates into one POST body.
        /// </summary>
        public int pushcontentsize = GlobaVaribles.PushContentsize;

        /// <summary>
        /// Defaults loaded by updateInitData and used when incoming records need a company,
        /// department or zone; CreatTempEmployee can also load defaultDepartment lazily.
        /// </summary>
        Company defaultCompany;
        Department defaultDepartment;
        Zone defaultZone;

        /// <summary>
        /// Filled by Getupk and appended as the upk query parameter to every request URL.
        /// </summary>
        string upk = string.Empty;
        readonly Encoding encoding = System.Text.Encoding.UTF8;

        public StatusEventHandle OnStatusChangeEvent;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public WDMSFunction()
        {
            // Assigning through the property rather than the field runs the setter, so WDMSIP,
            // WDMSPort, the timeout and isDataSync are derived before first use.
            WDMSSettings = AppSettingHelper.GetWDMSSettings();
            // A failure to read the upk is only logged, which leaves upk at its initial value so
            // the object can still be built.
            try
            {
                upk = Getupk();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
            }
            getTimeOut();
        }

        /// <summary>
        /// Converts ConnectTimeout from seconds to milliseconds with a floor of 5 seconds: 0
        /// becomes 5 and then 5000 ms, and 30 becomes 30000 ms. Any value above 1000 jumps straight
        /// to 1000000 ms instead of being multiplied.
        /// </summary>
        private void getTimeOut()
        {
            connectTimeout = settings.ConnectTimeout < 5 ? 5 : settings.ConnectTimeout;
            connectTimeout = connectTimeout > 1000 ? 1000000 : connectTimeout * 1000;
        }

        /// <summary>
        /// Invokes OnStatusChangeEvent synchronously on whichever thread changed the state, usually
        /// the check thread. An exception from a handler is logged and rethrown to the caller.
        /// </summary>
        public void ChangeDataSyncStatus()
        {
            try
            {
                if (OnStatusChangeEvent != null)
                {
                    OnStatusChangeEvent(isWDMSconnected, ispushing, isPulling, isAuthorized);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, null);
                throw;
            }
        }

        #endregion

        #region Common method

        /// <summary>
        ///  WDMS settings
        /// </summary>
        public WDMSSettings WDMSSettings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
                WDMSIP = string.IsNullOrEmpty(WDMSSettings.WDMSIP) ? "127.0.0.1" : WDMSSettings.WDMSIP;
                if (WDMSIP.ToLower().StartsWith("http://"))
                {
                    WDMSIP = WDMSIP.Substring(7);
                }
                WDMSPort = string.IsNullOrEmpty(WDMSSettings.WDMSPort.ToString()) || WDMSSettings.WDMSPort == 0 ? "8081" : WDMSSettings.WDMSPort.ToString();
                getTimeOut();

                // isDataSync follows WDMSAutodatasync: a positive value enables the loops, and 0
                // or less keeps them from running.
                isDataSync = settings.WDMSAutodatasync > 0 ? true : false;
            }
        }

        #endregion

        #region WDMS
        /// <summary>
        /// Starts syncing only when WDMSAutodatasync is positive. It clears the stop flag, reloads
        /// the default company, department and zone that the record handlers fall back on, and then
        /// starts the check thread. With syncing disabled it returns true without starting
        /// anything.
        /// </summary>
        public bool StartListen()
        {
            if (settings.WDMSAutodatasync > 0)
            {
                stopDataSync = false;
                isDataSync = true;
                updateInitData();
                return StartCheck();
            }
            return true;
        }
        /// <summary>
        /// Does nothing unless isDataSync is set; otherwise it signals the check loop to end and
        /// tears down the push thread.
        /// </summary>
        public void StopListen()
        {
            if (isDataSync)
            {
                StopCheck();
                StopPush();
            }
        }


        #region Thread

        /// <summary>
        /// Creates and starts a new background CheckWDMS thread when there is none, or when the
        /// current one's state equals Background or Stopped; any other state leaves the existing
        /// thread in place. It either returns true or rethrows, so StartListen never reports a
        /// failure through this value.
        /// </summary>
        private bool StartCheck()
        {


            bool canConnect = true;
            try
            {
                if (checkThread == null || checkThread.ThreadState == System.Threading.ThreadState.Background || checkThread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    checkThread = null;
                    checkThread = new Thread(CheckWDMS) { IsBackground = true };
                    checkThread.Start();
                }
            }
            catch (Exception)
            {

                throw;
            }

            return canConnect;
        }

        /// <summary>
        /// Each pass of the poll loop first waits 8 s when unauthorized. It then probes the
        /// connection if disconnected or pushing (after a further 2 s while pushing); otherwise it
        /// pulls pending data unless a payload is still being processed. Every pass ends with a 600
        /// ms rest. Because pulling is skipped while ispushing is true, queued outbound data is
        /// sent before new inbound data is fetched.
        /// </summary>
        private void CheckWDMS()
        {
            while (isDataSync && !stopDataSync)
            {
                if (!isAuthorized)
                {
                    Thread.Sleep(8000);
                }

                if (!isWDMSconnected || ispushing)
                {
                    if (ispushing)
                    {
                        Thread.Sleep(2000);
                    }
                    CheckConnection();
                }
                else
                {
                    if (!IsDataProcessing)
                    {
                        GetRequest();
                    }
                }
                Thread.Sleep(600);
            }
        }

        /// <summary>
        /// Ends the check loop cooperatively: it only sets stopDataSync and never joins the thread,
        /// so the loop may finish its current pass. The finally block resets every status flag, and
        /// resetting isPulling raises the status event if that flag was set.
        /// </summary>
        private void StopCheck()
        {
            if (checkThread != null)
            {
                try
                {
                    stopDataSync = true;
                    return;
                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    isWDMSconnected = false;
                    ispushing = false;
                    IsListening = false;
                    IsDataProcessing = false;
                    isPulling = false;
                }
            }
        }

        /// <summary>
        /// Called after each successful connection check. It creates and starts the push thread if
        /// none exists and the server is connected. It resumes the thread when that thread has
        /// suspended itself while disconnected, tested as the exact combined Suspended and
        /// Background state.
        /// </summary>
        private void StartPush()
        {
            if (pushThread == null && isWDMSconnected)
            {
                pushThread = new Thread(Push2ADMS) { IsBackground = true };
                pushThread.Start();
            }
            if (pushThread.ThreadState == (ThreadState.Suspended | ThreadState.Background) && isWDMSconnected)
            {
                pushThread.Resume();
            }
        }

        /// <summary>
        /// Aborts the push thread only when its state is exactly Running. The reference is always
        /// cleared so that a later StartPush creates a fresh thread; a thread that is not aborted
        /// leaves its loop once it sees stopDataSync.
        /// </summary>
        private void StopPush()
        {
            if (pushThread != null)
            {
                try
                {
                    if (pushThread.ThreadState == ThreadState.Running)
                    {
                        pushThread.Abort();
                    }
                    pushThread = null;
                }
                catch (Exception)
                {

                }
            }
        }
        #endregion

        #region Push2ADMS
        /// <summary>
        /// Sends the Pushqueue table to the server. It keeps an in-memory list of up to 1000 rows
        /// and sends a batch of at most pushcontentsize rows per POST to /iclock/cdata. After a
        /// success reply it deletes the sent rows by id, and it refills the list from the table
        /// when fewer than a batch remain. ispushing is true whenever rows are pending and false
        /// while waiting on an empty queue.
        /// </summary>
        private void Push2ADMS()
        {
            PushqueueDAL prDAL = new PushqueueDAL();
            // Only the first 1000 rows from FindAll are held in memory; later reloads fetch the
            // rest.
            List<Pushqueue> pqs = prDAL.FindAll().Take(1000).ToList();
            // The URL is built once per thread, so a changed IP, port or upk takes effect only
            // when a new push thread starts.
            string url = "http://" + WDMSIP + ":" + WDMSPort + "/iclock/cdata?upk=" + upk;
            string strResult = string.Empty;
            string ids = string.Empty;
            while (!stopDataSync && settings.WDMSAutodatasync > 0)
            {
                // Empty queue: clear ispushing so CheckWDMS may pull again, wait 5 s, then reload.
                if (pqs.Count <= 0)
                {
                    ispushing = false;
                    Thread.Sleep(5000);
                    pqs = prDAL.FindAll().Take(1000).ToList();
                }
                else
                {
                    ispushing = true;
                    strResult = string.Empty;
                    // ids begins with "0" so each row id can be appended as ",id"; rows 15 and 16
                    // give "0,15,16" for DeletePushqueues.
                    ids = "0";
                    List<Pushqueue> listAll = pqs.Take(pushcontentsize).ToList();
                    for (int j = 0; j < listAll.Count; j++)
                    {
                        Pushqueue pq = pqs[j];
                        if (!string.IsNullOrEmpty(pq.Destination) && !string.IsNullOrEmpty(pq.Content))
                        {
                            // Only rows addressed to /SyncData/ that have content are concatenated
                            // and recorded for deletion. Other rows count toward the batch and
                            // leave the in-memory list with it, but they stay in the table and
                            // return on the next reload.
                            if (pq.Destination == "/SyncData/")
                            {
                                strResult += pq.Content;
                                ids += "," + pq.id.ToString();
                            }
                            // When a row containing "template" appears in a batch of more than 20,
                            // the batch is cut to the first 10 rows and the scan restarts: j = -1
                            // becomes 0 after the increment. With pushcontentsize 50, the body
                            // then holds at most 10 rows, and since the new batch size is 10 this
                            // cannot trigger again.
                            if (pq.Content.Contains("template") && listAll.Count > 20)
                            {
                                listAll = pqs.Take(10).ToList();
                                j = -1;
                                strResult = string.Empty;
                                ids = "0";
                            }
                        }
                    }
                    // Up to 10 send attempts for the same body.
                    for (int i = 0; i < 10; i++)
                    {
                        // If the connection drops, the thread suspends itself here and continues
                        // this attempt once StartPush resumes it after a good connection check.
                        if (!isWDMSconnected)
                        {
                            if (pushThread != null)
                                pushThread.Suspend();
                            else
                                break;
                        }

                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                        request.Timeout = connectTimeout;
                        byte[] bytReq = System.Text.Encoding.UTF8.GetBytes(strResult);
                        string res = string.Empty;
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = bytReq.Length;
                        try
                        {
                            using (Stream newStream = request.GetRequestStream())
                            {
                                newStream.Write(bytReq, 0, bytReq.Length);
                                newStream.Close();
                            }
                            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                            {
                                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                                {
                                    res = reader.ReadToEnd();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A network failure waits 1.5 s and retries; only the tenth failure is
                            // logged. The batch then stays in the list and is sent again on the
                            // next pass of the outer loop.
                            if (i == 9)
                            {
                                LogHelper.Error(ex.Message + "PUSH2WDMS Error,PUSH2WDMS content:" + strResult, null);
                            }
                            Thread.Sleep(1500);
                            continue;
                        }
                        //checkResponse
                        if (res.Contains("success"))
                        {
                            // A reply containing "success" ends the attempts. The rows leave the
                            // in-memory list only when their table rows were deleted; otherwise
                            // the same batch is sent again on the next pass.
                            if (prDAL.DeletePushqueues(ids))
                            {
                                pqs.RemoveRange(0, listAll.Count);
                            }
                            else
                            {
                                break;
                            }
                            break;
                        }
                        else
                        {
                            // After ten replies without "success", the batch is logged and deleted
                            // anyway, so a rejected body is not retried forever; earlier replies
                            // wait 25 ms before the next attempt.
                            if (i == 9)
                            {
                                LogHelper.Error("PUSH2WDMS Failure ,content:" + strResult, null);
                                if (prDAL.DeletePushqueues(ids))
                                {
                                    pqs.RemoveRange(0, listAll.Count);
                                }
                            }
                            Thread.Sleep(25);
                        }


                    }
                    // Refill from the table once fewer rows than a full batch remain in memory,
                    // which also brings back rows that were skipped or not yet loaded.
                    if (pqs.Count < pushcontentsize)
                    {
                        pqs = prDAL.FindAll().Take(1000).ToList();
                    }
                }

            }
        }


        #endregion

        #region DataProcess


        /// <summary>
        /// Handles one pulled payload. It returns at once when syncing is disabled, and if the
        /// payload mentions commands in any case it returns early unless CommandsProcess reports a
        /// ClearAllData. Otherwise it handles each line carrying a DataID and posts one result line
        /// per handled line to /iclock/devicecmd. IsDataProcessing stays true meanwhile, so
        /// CheckWDMS does not pull again.
        /// </summary>
        private void DataProcess(string data)
        {
            if (WDMSSettings.WDMSAutodatasync <= 0)
            {
                return;
            }
            IsDataProcessing = true;
            if (data.ToLower().Contains("commands"))
            {
                if (!CommandsProcess(data))
                {
                    IsDataProcessing = false;
                    return;
                }
            }
            // Splitting on \r and \n separately leaves empty entries between CRLF pairs; they have
            // no DataID and are skipped.
            string[] vs = data.Split("\r\n".ToCharArray());
            StringBuilder strRT = new StringBuilder();
            string strID = string.Empty;
            foreach (string srt in vs)
            {


                if (srt.Contains("DataID"))
                {
                    bool flag = true;
                    // strID is everything after "DataID=" up to the end of the line; for example,
                    // "userinfo add PIN=7\tDataID=42" gives "42".
                    strID = srt.Substring(srt.IndexOf("DataID=") + 7);
                    // If pushing has started, handling stops for the rest of the payload. Results
                    // already gathered are still posted, but this line and the ones after it get
                    // no result line.
                    if (ispushing)
                    {
                        flag = false;
                        break;
                    }
                    try
                    {
                        // Lines are routed by a case-sensitive prefix, except client, which is
                        // matched in any case. A line matching no prefix keeps flag true and is
                        // reported as success.
                        if (srt.StartsWith("userinfo"))
                        {
                            flag = UserinfoProcess(srt);//Userinfo
                        }
                        else if (srt.StartsWith("template") || srt.StartsWith("DATA UPDATE FINGERTMP"))
                        {
                            flag = templateProcess(srt);
                        }
                        else if (srt.StartsWith("DATA UPDATE FACE"))
                        {
                            flag = faceProcess(srt);
                        }
                        else if (srt.StartsWith("DATA UPDATE BIODATA"))
                        {
                            flag = palmProcess(srt);
                        }
                        else if (srt.StartsWith("device"))
                        {
                            flag = DeviceProcess(srt);//device
                        }
                        else if (srt.StartsWith("punches"))
                        {
                            flag = PunchesProcess(srt);//punches
                        }
                        else if (srt.StartsWith("department"))
                        {
                            flag = DepartmentProcess(srt);
                        }
                        else if ((srt.ToLower().StartsWith("client")))
                        {
                            flag = AliasProcess(srt);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from a handler, including one from parsing a field value,
                        // is logged and reported as Return=-1 for that line.
                        LogHelper.Error(ex.Message, null);
                        flag = false;
                    }
                    // Produces for example "DataID=42\tReturn=0" for success and
                    // "DataID=42\tReturn=-1" for failure; AppendLine adds another line break after
                    // the explicit \r\n.
                    strRT.AppendLine("DataID=" + strID + "\tReturn=" + (flag ? "0" : "-1") + "\r\n");
                }
            }
            if (strRT.Length > 0)
            {
                PostResult(strRT);
            }
            IsDataProcessing = false;
            Thread.Sleep(200);
        }

        /// <summary>
        /// Loads the defaults the record handlers fall back on: the default company from
        /// CompanyBLL, the first department whose defaultDepartment flag is 1 (null when none is
        /// flagged), and the default zone. StartListen calls it before starting the check thread.
        /// </summary>
        private void updateInitData()
        {
            CompanyBLL cBLL = new CompanyBLL();
            defaultCompany = cBLL.GetDefaultCompany();

            #region defaultDepartment
            DepartmentDAL dDAL = new DepartmentDAL();
            defaultDepartment = dDAL.FindAll().FirstOrDefault(e => e.defaultDepartment == 1);
            #endregion
            ZoneBLL zBLL = new ZoneBLL();
            defaultZone = zBLL.GetDefaultZone();
        }

        /// <summary>
        /// Posts the per-line results, making up to three attempts that stop at the first reply
        /// containing OK. Only an exception on the third attempt is logged, and the result is true
        /// only after an OK reply.
        /// </summary>
        private bool PostResult(System.Text.StringBuilder strResult)
        {
            byte[] bytReq = System.Text.Encoding.UTF8.GetBytes(strResult.ToString());
            string res = string.Empty;
            bool isok = false; ;
            for (int i = 0; i < 3 && !isok; i++)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + WDMSIP + ":" + WDMSPort + "/iclock/devicecmd?upk=" + upk);
                request.Timeout = connectTimeout;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytReq.Length;
                try
                {
                    using (Stream newStream = request.GetRequestStream())
                    {
                        newStream.Write(bytReq, 0, bytReq.Length);
                        newStream.Close();
                    }
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            res = reader.ReadToEnd();
                        }
                    }
                    //checkResponse
                    isok = res.Contains("OK");
                }
                catch (Exception ex)
                {
                    if (i == 2)
                    {
                        LogHelper.Error(ex.Message, null);
                    }
                }
            }
            return isok;
        }

        private bool DeviceProcess(string content)
        {
            if (!content.Contains("SN"))
                return false;
            TerminalBLL tBLL = new TerminalBLL();
            tBLL.GetAllTerminal();
            bool isinDB = false;
            bool isModified = false;
            string sn = content.Substring(content.IndexOf("SN=") + 3);
            // Each value is the text between its key and the next tab; for "device add
            // SN=A1\tAlias=Gate\t", SNString is "A1" and Alias is "Gate". An empty serial is
            // stored as "0".
            string SNString = sn.Replace(sn.Substring(sn.IndexOf("\t")), "");
            string cN = content.Substring(content.IndexOf("Alias=") + 6);
            string Alias = cN.Replace(cN.Substring(cN.IndexOf("\t")), "");
            string IP = string.Empty;
            Terminal t = new Terminal();
            Terminal t1 = new Terminal();
            if (content.Contains("IP"))
            {
                string ip = content.Substring(content.IndexOf("IP=") + 3);
                IP = ip.Replace(ip.Substring(ip.IndexOf("\t")), "");
            }
            else
            {
                IP = "127.0.0.1";
            }
            SNString = string.IsNullOrEmpty(SNString) ? "0" : SNString;
            Terminal tNew = new Terminal()
            {
                terminal_sns = SNString,
                terminal_name = Alias,
                terminal_tcpip = string.IsNullOrEmpty(IP) ? "127.0.0.1" : IP,
                terminal_port = 4370,
                terminal_status = 1,
                terminal_category = 1,
                isfromWDMS = 1,
            };

            t = tBLL.GetTerminalBySN(SNString);
            if (t == null)
            {
                isinDB = false;
                isModified = false;
            }
            else
            {
                // t1 is the same object as t, so the name and IP copied onto t1 also change the
                // instance that DeleteTerminal receives.
                t1 = t;
                isinDB = true;
                // isModified is true here when the name and IP already match, and in that case the
                // line succeeds with no write; it is false when the stored record needs the new
                // values.
                if (tNew.terminal_name == t.terminal_name && tNew.terminal_tcpip == t.terminal_tcpip)
                {
                    isModified = true;
                }
                else
                {
                    isModified = false;
                    t1.terminal_name = tNew.terminal_name;
                    t1.terminal_tcpip = tNew.terminal_tcpip;
                }
            }


            if (content.Contains("add") || content.Contains("updata"))
            {
                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tBLL.UpdateTerminal(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tBLL.CreateTerminal(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (content.Contains("delete"))
            {
                if (isinDB)
                {
                    if (tBLL.DeleteTerminal(t, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Syncs one template line keyed by PIN and FID; the line must contain both PIN and TMP. An
        /// unknown PIN gets a placeholder employee first, so a line rejected afterwards can still
        /// add an employee. The version is 9.0 when the data starts with "oco" and 10.0 otherwise,
        /// and data starting with "apUB" returns false. The stored template is found by employee
        /// id, bio type 1, version, FID as the number and index 0.
        /// </summary>
        private bool templateProcess(string content)
        {
            BioTemplateBLL tmpBLL = new BioTemplateBLL();
            bool isinDB = false;
            bool isModified = false;
            if (!content.Contains("PIN") || !content.Contains("TMP")) return false;
            string pn = content.Substring(content.IndexOf("PIN=") + 4);
            string PIN = pn.Replace(pn.Substring(pn.IndexOf("\t")), "");
            string idx = content.Substring(content.IndexOf("FID=") + 4);
            int FingerIDx = StringExtendMethod.ToInt(idx.Replace(idx.Substring(idx.IndexOf("\t")), ""));
            string sz = content.Substring(content.IndexOf("Size=") + 5);
            int Size = StringExtendMethod.ToInt(sz.Replace(sz.Substring(sz.IndexOf("\t")), ""));
            string tp = content.Substring(content.IndexOf("TMP=") + 4);
            tp = tp.Replace(tp.Substring(tp.IndexOf("\t")), "");
            Employee emp = new EmployeeBLL().GetEmployeeByPin(PIN);

            if (emp == null)
            {
                if (!CreatTempEmployee(PIN))
                {
                    return false;
                }
                emp = new EmployeeBLL().GetEmployeeByPin(PIN);
            }
            if (tp.StartsWith("apUB"))
            {
                return false;
            }
            string tempVer = tp.StartsWith("oco") ? "9.0" : "10.0";
            BioTemplate tmpDB = tmpBLL.GetTemplateByIndex(emp.id, 1, tempVer, FingerIDx, 0);
            BioTemplate t1 = tmpDB;
            BioTemplate tNew = new BioTemplate
            {
                template_no = FingerIDx,
                template_no_index = 0,
                employee = emp,
                version = tempVer,
                template_data = tp,
                valid_flag = 1,
                is_duress = 0,
                data_format = 0,
                bio_type = 1,
            };
            // Only template_data is compared. When it equals the stored data the line succeeds
            // without a write; otherwise every field is copied onto the stored record, which is
            // the same object as tmpDB.
            if (tmpDB == null)
            {
                isinDB = false;
                isModified = false;
            }
            else
            {
                isinDB = true;
                if (tNew.template_data.Equals(tmpDB.template_data))
                {
                    isModified = true;
                }
                else
                {
                    t1.template_no = tNew.template_no;
                    t1.template_no_index = tNew.template_no_index;
                    t1.employee = tNew.employee;
                    t1.version = tNew.version;
                    t1.template_data = tNew.template_data;
                    t1.valid_flag = tNew.valid_flag;
                    t1.is_duress = tNew.is_duress;
                    t1.data_format = tNew.data_format;
                    t1.bio_type = tNew.bio_type;
                }
            }


            // add and update follow the same path: write when the data differs and create when no
            // template exists. update also matches uppercase UPDATE, as in "DATA UPDATE FINGERTMP"
            // lines, and delete matches DELETE; a line with none of these words succeeds without
            // changes.
            if (content.Contains("add"))
            {

                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tmpBLL.UpdateTemplate(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tmpBLL.CreateNewTemplate(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (content.Contains("delete") || content.Contains("delete".ToUpper()))
            {
                if (isinDB)
                {
                    if (tmpBLL.DeleteTemplate(tmpDB, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (content.Contains("update") || content.Contains("update".ToUpper()))
            {
                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tmpBLL.UpdateTemplate(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tmpBLL.CreateNewTemplate(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same flow as templateProcess for DATA UPDATE FACE lines, without the prefix check on the
        /// data. The version is fixed at 7.0 and the bio type is 2. The FID value goes into
        /// template_no_index with template_no 0, so the lookup passes 0 as the number and FID as
        /// the index.
        /// </summary>
        private bool faceProcess(string content)
        {
            BioTemplateBLL tmpBLL = new BioTemplateBLL();
            bool isinDB = false;
            bool isModified = false;
            if (!content.Contains("PIN") || !content.Contains("TMP")) return false;
            string pn = content.Substring(content.IndexOf("PIN=") + 4);
            string PIN = pn.Replace(pn.Substring(pn.IndexOf("\t")), "");
            string idx = content.Substring(content.IndexOf("FID=") + 4);
            int FingerIDx = StringExtendMethod.ToInt(idx.Replace(idx.Substring(idx.IndexOf("\t")), ""));
            string sz = content.Substring(content.IndexOf("Size=") + 5);
            int Size = StringExtendMethod.ToInt(sz.Replace(sz.Substring(sz.IndexOf("\t")), ""));
            string tp = content.Substring(content.IndexOf("TMP=") + 4);
            tp = tp.Replace(tp.Substring(tp.IndexOf("\t")), "");
            Employee emp = new EmployeeBLL().GetEmployeeByPin(PIN);

            if (emp == null)
            {
                if (!CreatTempEmployee(PIN))
                {
                    return false;
                }
                emp = new EmployeeBLL().GetEmployeeByPin(PIN);
            }
            string tempVer = "7.0";
            BioTemplate tmpDB = tmpBLL.GetTemplateByIndex(emp.id, 2, tempVer, 0, FingerIDx);
            BioTemplate t1 = tmpDB;
            BioTemplate tNew = new BioTemplate
            {
                template_no = 0,
                template_no_index = FingerIDx,
                employee = emp,
                version = tempVer,
                template_data = tp,
                valid_flag = 1,
                is_duress = 0,
                data_format = 0,
                bio_type = 2,
            };
            if (tmpDB == null)
            {
                isinDB = false;
                isModified = false;
            }
            else
            {
                isinDB = true;
                if (tNew.template_data.Equals(tmpDB.template_data))
                {
                    isModified = true;
                }
                else
                {
                    t1.template_no = tNew.template_no;
                    t1.template_no_index = tNew.template_no_index;
                    t1.employee = tNew.employee;
                    t1.version = tNew.version;
                    t1.template_data = tNew.template_data;
                    t1.valid_flag = tNew.valid_flag;
                    t1.is_duress = tNew.is_duress;
                    t1.data_format = tNew.data_format;
                    t1.bio_type = tNew.bio_type;
                }
            }


            if (content.Contains("add"))
            {

                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tmpBLL.UpdateTemplate(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tmpBLL.CreateNewTemplate(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (content.Contains("delete") || content.Contains("delete".ToUpper()))
            {
                if (isinDB)
                {
                    if (tmpBLL.DeleteTemplate(tmpDB, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (content.Contains("update") || content.Contains("update".ToUpper()))
            {
                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tmpBLL.UpdateTemplate(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tmpBLL.CreateNewTemplate(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Same flow for DATA UPDATE BIODATA lines, but the keys are mixed case (Pin, Tmp, Index,
        /// MajorVer). The version comes from MajorVer, the Index value goes into template_no_index
        /// with template_no 0, and records use bio type 8. The presence check looks for Pin and Tmp
        /// only.
        /// </summary>
        private bool palmProcess(string content)
        {
            BioTemplateBLL tmpBLL = new BioTemplateBLL();
            bool isinDB = false;
            bool isModified = false;
            if (!content.Contains("Pin") || !content.Contains("Tmp")) return false;
            string pn = content.Substring(content.IndexOf("Pin=") + 4);
            string PIN = pn.Replace(pn.Substring(pn.IndexOf("\t")), "");
            string idx = content.Substring(content.IndexOf("Index=") + 6);
            int FingerIDx = StringExtendMethod.ToInt(idx.Replace(idx.Substring(idx.IndexOf("\t")), ""));
            string sz = content.Substring(content.IndexOf("Type=") + 5);
            int Size = StringExtendMethod.ToInt(sz.Replace(sz.Substring(sz.IndexOf("\t")), ""));
            string tVer = content.Substring(content.IndexOf("MajorVer=") + 9);
            string tempVer = tVer.Replace(tVer.Substring(tVer.IndexOf("\t")), "");
            string tp = content.Substring(content.IndexOf("Tmp=") + 4);
            tp = tp.Replace(tp.Substring(tp.IndexOf("\t")), "");
            Employee emp = new EmployeeBLL().GetEmployeeByPin(PIN);

            if (emp == null)
            {
                if (!CreatTempEmployee(PIN))
                {
                    return false;
                }
                emp = new EmployeeBLL().GetEmployeeByPin(PIN);
            }
            BioTemplate tmpDB = tmpBLL.GetTemplateByIndex(emp.id, 8, tempVer, 0, FingerIDx);
            BioTemplate t1 = tmpDB;
            BioTemplate tNew = new BioTemplate
            {
                template_no = 0,
                template_no_index = FingerIDx,
                employee = emp,
                version = tempVer,
                template_data = tp,
                valid_flag = 1,
                is_duress = 0,
                data_format = 0,
                bio_type = 8,
            };
            if (tmpDB == null)
            {
                isinDB = false;
                isModified = false;
            }
            else
            {
                isinDB = true;
                if (tNew.template_data.Equals(tmpDB.template_data))
                {
                    isModified = true;
                }
                else
                {
                    t1.template_no = tNew.template_no;
                    t1.template_no_index = tNew.template_no_index;
                    t1.employee = tNew.employee;
                    t1.version = tNew.version;
                    t1.template_data = tNew.template_data;
                    t1.valid_flag = tNew.valid_flag;
                    t1.is_duress = tNew.is_duress;
                    t1.data_format = tNew.data_format;
                    t1.bio_type = tNew.bio_type;
                }
            }


            if (content.Contains("add"))
            {

                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tmpBLL.UpdateTemplate(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tmpBLL.CreateNewTemplate(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (content.Contains("delete") || content.Contains("delete".ToUpper()))
            {
                if (isinDB)
                {
                    if (tmpBLL.DeleteTemplate(tmpDB, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (content.Contains("update") || content.Contains("update".ToUpper()))
            {
                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (tmpBLL.UpdateTemplate(t1, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (tmpBLL.CreateNewTemplate(tNew, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Syncs one userinfo line. PIN, Name, Pri, Passwd, Card and an optional DeptCode each run
        /// from after their key to the next tab. The department is matched by its code and falls
        /// back to the default department. Name is split at '.', so "Ann.Lee" gives first name Ann
        /// and last name Lee, and any third part is dropped.
        /// </summary>
        private bool UserinfoProcess(string content)
        {
            if (!content.Contains("PIN"))
            {
                return false;
            }
            EmployeeBLL eBLL = new EmployeeBLL();
            bool isinDB = false;
            bool isModified = false;
            string name = content.Substring(content.IndexOf("PIN=") + 4);
            string PIN = name.Replace(name.Substring(name.IndexOf("\t")), "");
            string nm = content.Substring(content.IndexOf("Name=") + 5);
            string Name = nm.Replace(nm.Substring(nm.IndexOf("\t")), "");
            string pr = content.Substring(content.IndexOf("Pri=") + 4);
            string Privilege = pr.Replace(pr.Substring(pr.IndexOf("\t")), "");
            string ps = content.Substring(content.IndexOf("Passwd=") + 7);
            string Passwd = ps.Replace(ps.Substring(ps.IndexOf("\t")), "");
            string car = content.Substring(content.IndexOf("Card=") + 5);
            string Card = car.Replace(car.Substring(car.IndexOf("\t")), "");
            string DeptCode = null;
            Department dept = null;
            if (content.Contains("DeptCode="))
            {
                DeptCode = content.Substring(content.IndexOf("DeptCode=") + 9);
                DeptCode = DeptCode.Replace(DeptCode.Substring(DeptCode.IndexOf("\t")), "");
                DepartmentDAL dDAL = new DepartmentDAL();
                // The match is made on the code's text form, so "007" finds no department stored
                // with code 7 and the default department is used.
                dept = dDAL.FindAll().FirstOrDefault(d => d.dept_code.ToString() == DeptCode);
            }
            if (dept == null)
            {
                dept = defaultDepartment;
            }
            string[] names = Name.Split('.');
            Employee empDB = eBLL.GetEmployeeByPin(PIN);

            Employee e = new Employee
            {
                emp_pin = PIN,
                emp_Name = new EmployeeName
                {
                    emp_firstname = names[0],
                    emp_lastname = names.Length > 1 ? names[1] : string.Empty
                },
                emp_pwd = Passwd,
                emp_privilege = Privilege,
                emp_cardNumber = Card,
                emp_hiredate = new DateTime(1970, 1, 1),
                emp_active = 1,
                department = dept,
                emp_operationmode = Convert.ToInt32(OperationMode.Salary),
                zoneList = new List<Zone>() { defaultZone }
            };

            // An empty privilege becomes "0", and an empty first name is replaced by the PIN, so
            // "PIN=7\tName=\t" stores first name "7".
            if (e.emp_privilege == string.Empty)
            {
                e.emp_privilege = "0";
            }
            e.emp_gender = -1;
            e.emp_pin = PIN;
            if (e.emp_Name.emp_firstname.Trim() == string.Empty)
            {
                e.emp_Name.emp_firstname = e.emp_pin;
            }
            Employee emp = new Employee();
            if (empDB == null)
            {
                isinDB = false;
                isModified = false;
            }
            else
            {
                isinDB = true;
                // A stored employee without a department is given the default one, so the code
                // comparison below has an object to read.
                if (empDB.department == null)
                {
                    empDB.department = defaultDepartment;
                }

                // For an existing employee, when name, privilege, password and card all match and
                // DeptCode is absent or equals the stored department code, isModified is set and
                // the line succeeds without a write. Otherwise the incoming values are copied onto
                // the stored object, including the hire date of 1970-01-01. The department is
                // replaced only when a DeptCode was sent, and it is the default department if the
                // code matched none.
                if (e.emp_Name.emp_firstname == empDB.emp_Name.emp_firstname && e.emp_Name.emp_lastname == empDB.emp_Name.emp_lastname && e.emp_privilege == empDB.emp_privilege && e.emp_pwd == empDB.emp_pwd && e.emp_cardNumber == empDB.emp_cardNumber)
                {
                    if (string.IsNullOrEmpty(DeptCode) || (empDB.department.dept_code == StringExtendMethod.ToInt(DeptCode)))
                    {
                        isModified = true;
                    }
                    else
                    {
                        emp = empDB;
                        emp.emp_pin = e.emp_pin;
                        emp.emp_Name = e.emp_Name;
                        emp.emp_pwd = e.emp_pwd;
                        emp.emp_privilege = e.emp_privilege;
                        emp.emp_cardNumber = e.emp_cardNumber;
                        emp.emp_hiredate = e.emp_hiredate;

                        if (!string.IsNullOrEmpty(DeptCode))
                        {
                            emp.department = dept;
                        }
                    }
                }
                else
                {
                    emp = empDB;
                    emp.emp_pin = e.emp_pin;
                    emp.emp_Name = e.emp_Name;
                    emp.emp_pwd = e.emp_pwd;
                    emp.emp_privilege = e.emp_privilege;
                    emp.emp_cardNumber = e.emp_cardNumber;
                    emp.emp_hiredate = e.emp_hiredate;

                    if (!string.IsNullOrEmpty(DeptCode))
                    {
                        emp.department = dept;
                    }
                }
            }

            // New employees are created from e, which also carries gender -1, the default zone and
            // operation mode Salary; updates of an existing employee do not apply these fields.
            // delete removes a known employee and succeeds for an unknown PIN.
            if (content.Contains("add") || content.Contains("updata"))
            {
                if (isinDB)
                {
                    if (isModified)
                    {
                        return true;
                    }
                    else
                    {
                        if (eBLL.UpdateEmployee(emp, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (eBLL.CreateEmployee(e, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (content.Contains("delete"))
            {
                if (isinDB)
                {
                    if (eBLL.DeleteEmployee(empDB, false) == ErrorCode.SAVESUCCEED)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Syncs one punches line: PIN, Time, Checktype, Verify, WorkCode and Reserved are read up
        /// to the next tab, and an unknown PIN gets a placeholder employee first. A non-numeric
        /// Checktype throws, which DataProcess reports as -1, while a non-numeric WorkCode becomes
        /// 0. add creates the punch and delete removes it; an exception from either call returns
        /// false.
        /// </summary>
        private bool PunchesProcess(string content)
        {
            if (!content.Contains("PIN"))
            {
                return false;
            }
            PunchesBLL pBLL = new PunchesBLL();
            string sn = string.Empty;
            string name = content.Substring(content.IndexOf("PIN=") + 4);
            string PIN = name.Replace(name.Substring(name.IndexOf("\t")), "");
            string tm = content.Substring(content.IndexOf("Time=") + 5);
            DateTime Time = StringExtendMethod.ToDateTimeParse(tm.Replace(tm.Substring(tm.IndexOf("\t")), ""));
            string cTb = content.Substring(content.IndexOf("Checktype=") + 10);
            string Checktype = cTb.Replace(cTb.Substring(cTb.IndexOf("\t")), "");
            string vf = content.Substring(content.IndexOf("Verify=") + 7);
            string Verify = vf.Replace(vf.Substring(vf.IndexOf("\t")), "");
            string wk = content.Substring(content.IndexOf("WorkCode=") + 9);
            string WorkCode = wk.Replace(wk.Substring(wk.IndexOf("\t")), "");
            string rs = content.Substring(content.IndexOf("Reserved=") + 9);
            string Reserved = rs.Replace(rs.Substring(rs.IndexOf("\t")), "");
            if (content.Contains("SN="))
            {
                // The optional SN is cut at "(", so "A1(2)" gives serial "A1". If parsing fails,
                // sn stays empty and the punch is stored without a terminal.
                try
                {
                    string tnl = content.Substring(content.IndexOf("SN=") + 3);
                    sn = tnl.Replace(tnl.Substring(tnl.IndexOf("\t")), "");
                    if (sn.Contains("("))
                    {
                        sn = sn.Substring(0, sn.IndexOf("("));
                    }
                }
                catch (Exception)
                {
                }
            }

            Employee emp = new EmployeeBLL().GetEmployeeByPin(PIN);
            if (emp == null)
            {
                if (!CreatTempEmployee(PIN))
                {
                    return false;
                }
                else
                {
                    emp = new EmployeeBLL().GetEmployeeByPin(PIN);
                }
            }
            // punch_type is set to "0", and the terminal is looked up by serial only when an SN
            // was parsed.
            Punches punch = new Punches
            {
                punch_time = Time,
                punch_type = "0",
                workstate = Convert.ToInt32(Checktype),
                verifycode = Verify,
                employee = emp,
                terminal = !string.IsNullOrEmpty(sn) ? new TerminalBLL().GetTerminalBySN(sn) : null
            };
            int _WorkCode = 0;
            try
            {
                _WorkCode = Convert.ToInt32(WorkCode);

            }
            catch
            {

            }
            punch.workcode = _WorkCode;
            try
            {
                if (content.Contains("add"))
                {
                    if (pBLL.CreatePunch(punch) == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (content.Contains("delete"))
                {
                    if (pBLL.DeletePunches(punch) == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Syncs one department line. DeptName, DeptCode and DeptParentcode are read up to the next
        /// tab, and the stored department is looked up by the numeric code. A match with an
        /// identical name and code text needs no write, and any difference updates name and code.
        /// An unknown code is created under the default company. If a ClearAllData command is
        /// pending, the default department's record is overwritten with the new name and code
        /// instead.
        /// </summary>
        private bool DepartmentProcess(string content)
        {
            DepartmentBLL dBLL = new DepartmentBLL();
            bool isinDB = false;
            bool isModified = false;
            bool flag = false;
            string name = content.Substring(content.IndexOf("DeptName=") + 9);
            string DeptName = name.Replace(name.Substring(name.IndexOf("\t")), "");
            string nm = content.Substring(content.IndexOf("DeptCode=") + 9);
            string DeptCode = nm.Replace(nm.Substring(nm.IndexOf("\t")), "");
            string pr = content.Substring(content.IndexOf("DeptParentcode=") + 15);
            string DeptParentcode = pr.Replace(pr.Substring(pr.IndexOf("\t")), "");
            Department newDpt = new Department
            {
                dept_name = DeptName,
                dept_code = StringExtendMethod.ToInt(DeptCode),
                dept_operationmode = 0,
                company = defaultCompany
            };
            Department preDpt = new DepartmentBLL().GetDepartmentByCode(StringExtendMethod.ToInt(DeptCode));
            if (preDpt != null)
            {
                if (preDpt.dept_name == DeptName)
                {
                    // The code text is compared as well as the number, so "007" finds stored code
                    // 7 in the lookup but still counts as changed and triggers an update.
                    if (preDpt.dept_code.ToString() == DeptCode)
                    {
                        // When the default department already holds this name and code, any
                        // pending reuse of its record is cancelled.
                        if (preDpt.defaultDepartment == 1)
                        {
                            isDefaultDeptModified = false;
                        }
                        isinDB = isModified = true;
                    }
                    else
                    {
                        isinDB = true;
                        isModified = false;
                    }
                }
                else
                {
                    isinDB = true;
                    isModified = false;
                }
            }

            if (content.Contains("add") || content.Contains("updata"))
            {
                if (isinDB)
                {
                    if (isModified)
                    {
                        flag = true;
                    }
                    else
                    {
                        preDpt.dept_code = newDpt.dept_code;
                        preDpt.dept_name = newDpt.dept_name;
                        flag = dBLL.UpdateDepartment(preDpt, false) == ErrorCode.SAVESUCCEED;

                        if (preDpt.defaultDepartment == 1 && flag)
                        {
                            isDefaultDeptModified = false;
                        }
                    }
                }
                else
                {
                    // After ClearAllData, the first unknown department takes over the default
                    // department's id and keeps defaultDepartment = 1. The flag is cleared only
                    // when that update succeeds, so a failed write is retried with the next
                    // unknown department.
                    if (isDefaultDeptModified)
                    {
                        newDpt.id = defaultDepartment.id;
                        newDpt.defaultDepartment = 1;
                        flag = dBLL.UpdateDepartment(newDpt, false) == ErrorCode.SAVESUCCEED;
                        isDefaultDeptModified = !flag;
                    }
                    else
                    {
                        flag = dBLL.CreateDepartment(newDpt, false) == ErrorCode.SAVESUCCEED;
                    }
                }
            }
            // Deleting the default department only renames it to "Default", passing true to
            // UpdateDepartment, so the record remains. Other departments are deleted. A failed
            // delete or an unknown code returns flag, which stays false unless the add branch set
            // it.
            if (content.Contains("delete"))
            {
                if (isinDB)
                {
                    if (preDpt.defaultDepartment == 1)
                    {
                        preDpt.dept_name = "Default";
                        return dBLL.UpdateDepartment(preDpt, true) == ErrorCode.SAVESUCCEED;
                    }
                    else
                    {
                        if (dBLL.DeleteDepartment(preDpt, false) == ErrorCode.SAVESUCCEED)
                        {
                            return true;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Only ClearAllData is acted on. It arms the default-department reuse, deletes local sync
        /// data through DeleteDataForWDMSDataSync, and queues a "Client add name=" line with the
        /// client alias for /SyncData/, which the push thread then sends. Any other command text
        /// returns false, and DataProcess then drops the whole payload without handling its lines
        /// or posting results.
        /// </summary>
        private bool CommandsProcess(string content)
        {
            if (content.Contains("ClearAllData"))
            {
                isDefaultDeptModified = true;
                PushqueueDAL pDAL = new PushqueueDAL();
                pDAL.DeleteDataForWDMSDataSync();
                pDAL.CreatePushqueue("/SyncData/", "Client add name=" + settings.ClientAlias + "\r\n");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Takes the text from one character after "Name" up to the next tab, so "client
        /// Name=Office\t" sets ClientAlias to "Office". It then saves the settings through
        /// AppSettingHelper, and later connection checks send the new alias as the name parameter.
        /// A line without Name succeeds unchanged, and a parsing or saving failure returns false.
        /// </summary>
        private bool AliasProcess(string content)
        {
            if (content.Contains("Name"))
            {
                try
                {
                    string name = content.Substring(content.IndexOf("Name") + 5);
                    string Alias = name.Replace(name.Substring(name.IndexOf("\t")), "");
                    settings.ClientAlias = Alias;
                    AppSettingHelper.SetWDMSSettings(settings);
                }
                catch (Exception)
                {

                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Creates a placeholder employee with only the PIN, empty names and password, privilege
        /// "1" and the default department, loaded through DepartmentBLL when none is held. This
        /// gives punches and templates for an unknown PIN an owner, and callers fetch the employee
        /// again by PIN after a successful create.
        /// </summary>
        private bool CreatTempEmployee(string PIN)
        {
            Employee emp;
            if (defaultDepartment == null)
            {
                DepartmentBLL dBLL = new DepartmentBLL();
                defaultDepartment = dBLL.GetDefaultDepartment();
            }
            EmployeeBLL eBLL = new EmployeeBLL();
            emp = new Employee
            {
                emp_pin = PIN,
                emp_Name = new EmployeeName
                {
                    emp_firstname = string.Empty,
                    emp_lastname = string.Empty
                },
                emp_pwd = string.Empty,
                emp_hiredate = new DateTime(1970, 1, 1),
                emp_privilege = "1",
                department = defaultDepartment,
                emp_active = 1
            };
            if (eBLL.CreateEmployee(emp, false) == ErrorCode.SAVESUCCEED)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Connection probe: a GET to /iclock/cdata with the upk and client alias. A reply
        /// containing OK in any case marks the client connected and authorized, passes the server
        /// time to TimeHelper.CheckAndSyncTime, and starts or resumes pushing when that returns
        /// true, then waits 4 s. Any other reply marks the client disconnected and unauthorized,
        /// and a network failure only marks it disconnected and returns false. The status event
        /// fires in every case.
        /// </summary>
        private bool CheckConnection()
        {
            DateTime serverTime = DateTime.Now;
            bool canconect = true;
            //Create the webRequest
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + WDMSIP + ":" + WDMSPort + "/iclock/cdata?upk=" + upk + "&name=" + WDMSSettings.ClientAlias);
            byte[] bytReq = new Byte[0];
            string res = string.Empty;
            request.Method = "GET";
            request.Timeout = connectTimeout;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytReq.Length;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        res = reader.ReadToEnd();
                        serverTime = response.LastModified;
                        // The Date header replaces LastModified and is parsed with the invariant
                        // culture; an unparsable header throws into the catch, which counts as a
                        // failed connection.
                        serverTime = Convert.ToDateTime(response.Headers.Get("Date"), CultureInfo.InvariantCulture);
                    }
                }

                if (res.Trim().ToUpper().Contains("OK"))
                {
                    isWDMSconnected = true;
                    isAuthorized = true;
                    if (TimeHelper.CheckAndSyncTime(serverTime))
                    {
                        StartPush();
                    }
                    Thread.Sleep(4000);
                }
                else
                {

                    isWDMSconnected = false;
                    isAuthorized = false;
                }
            }
            catch (Exception)
            {
                isWDMSconnected = false;
                canconect = false;
            }
            finally
            {
                ChangeDataSyncStatus();
            }
            return canconect;
        }

        /// <summary>
        /// Pull request: a GET to /iclock/getrequest. A reply starting with OK means nothing is
        /// pending: isPulling is cleared and the thread waits 4 s. UNKNOWN Device marks the client
        /// disconnected and unauthorized, so CheckWDMS probes again after its 8 s wait. Any other
        /// non-empty reply sets isPulling and goes to DataProcess on this same thread, while a
        /// network failure marks the client disconnected. The status event fires in every case.
        /// </summary>
        private bool GetRequest()
        {
            //Create the webRequest
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + WDMSIP + ":" + WDMSPort + "/iclock/getrequest?upk=" + upk);
            byte[] bytReq = new Byte[0];
            string res = string.Empty;
            request.Method = "GET";
            request.Timeout = connectTimeout;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytReq.Length;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        res = reader.ReadToEnd();
                    }
                }

                if (res.Trim().StartsWith("OK"))
                {
                    isAuthorized = true;
                    isPulling = false;
                    Thread.Sleep(4000);
                    return true;
                }
                if (res.Trim().Contains("UNKNOWN Device"))
                {
                    isWDMSconnected = false;
                    isAuthorized = false;
                    IsDataProcessing = false;
                    isPulling = false;
                    return false;
                }

                if (!string.IsNullOrEmpty(res))
                {
                    isPulling = true;
                    DataProcess(res);
                }

            }
            catch (Exception)
            {
                isWDMSconnected = false;
                IsDataProcessing = false;
            }
            finally
            {
                ChangeDataSyncStatus();
            }
            return true;
        }

        /// <summary>
        /// Passes the path of License.lic in the application's startup folder to
        /// VelleRo.GalneLix.GetUPK; the constructor logs any failure.
        /// </summary>
        private string Getupk()
        {
            return VelleRo.GalneLix.GetUPK(Application.StartupPath + "\\License.lic");
        }
        #endregion
        #endregion
    }
}
