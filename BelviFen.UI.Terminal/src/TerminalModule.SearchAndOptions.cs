/*
 * Searches for terminals, lets the user pick some from a list, and saves them as updates to stored
 * records or as new records; it also reads and writes door, Wiegand, duress and communication
 * options on the selected terminal. SearchTerminal runs the search under a waiting dialog and
 * shows SearchTerminalList. It hands the chosen items to Adding, which sorts them into updated and
 * added lists, and then saves each one through terminalBLL. The get and set button handlers share
 * the mSdk field and the systemOptions dictionary. Each handler builds an SDK for _terminal,
 * connects, dispatches on the button name to one Get or Set helper, logs, and disconnects. Every
 * Set helper clears systemOptions before filling it, so the dictionary holds only the keys of the
 * current write.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen.BLL.System;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Language;
using BelviFen.Log;
using BelviFen.SDKFactory;
using BelviFen.SDKFactory.SDKS;
using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;
using BelviFen.UI.Terminal;
using BelviFen.LorriNo;
using VelleRo;

namespace BelviFen.UI.Terminal
{
    using Terminal = BelviFen.Entities.Terminals.Terminal;

    public partial class TerminalModule : ModuleBase, IActionBase, ICheckData
    {
        /// <summary>
        /// The callback runs only when at least one terminal was saved, after the log entry and the
        /// refresh message and before the summary box. A null search result ends the method without
        /// any message, while an empty list shows the no-data error.
        /// </summary>
        public void SearchTerminal(ISearchTerminal search, MethodInvoker callback = null)
        {
            // The search lambda assigns this variable, and the checks after ShowDialog read
            // whatever the search stored in it.
            List<object> terminal_list = null;
            FormWaiter fw = new FormWaiter(true);
            fw.SetMessage(GetText("TextSearching", "Searching [TNA],Please Wait..."));
            fw.ShowDialog(
                () =>
                {
                    ST_ErrorCode errorCode;
                    terminal_list = search.SearchTerminal(out errorCode);
                    return true;
                }, () => { return 0; });
            if (terminal_list == null)
            {
                return;
            }
            if (terminal_list.Count < 1)
            {
                XtraMessageBoxHelper.Error(crm.GetString("PromptNoData"));
                return;
            }
            SearchTerminalList searchTerminalList = new SearchTerminalList(terminal_list);
            if (searchTerminalList.ShowDialog() == DialogResult.OK)
            {
                
                List<object> devsToBeAdd = searchTerminalList.SelectedTerminal;
                // Closing the list with OK but no selection ends the method without saving
                // anything.
                if (devsToBeAdd == null || devsToBeAdd.Count < 1)
                {
                    return;
                }

                FormWaiter fwAdd = new FormWaiter(true);
                fwAdd.SetMessage(crm.GetString("TextAdding"));
                fwAdd.ShowDialog(
                    () =>
                    {
                        List<Terminal> updated = new List<Terminal>();
                        List<Terminal> added = new List<Terminal>();
                        // Both lists are created here and passed by ref, so Adding only appends to
                        // them and they are never null below.
                        Adding(devsToBeAdd, ref updated, ref added);
                        int countUpdate = 0, countAdd = 0;
                        foreach (var item in updated)
                        {
                            // Only saves that return SAVESUCCEED are counted. For example, three
                            // updated terminals with one failed save give countUpdate 2.
                            countUpdate += terminalBLL.UpdateTerminal(item, true) == ErrorCode.SAVESUCCEED ? 1 : 0;
                        }
                        foreach (var item in added)
                        {
                            countAdd += terminalBLL.CreateTerminal(item, true) == ErrorCode.SAVESUCCEED ? 1 : 0;
                        }
                        // When nothing was saved, no log entry, refresh message, callback or info
                        // box is produced.
                        if (countAdd + countUpdate > 0)
                        {
                            LogBLL.CreateLog("Terminal", "Search", string.Format(crm.GetString("logSearchTerminal"), countAdd, countUpdate));
                            ObserverMidModule.SendMessage(null, "refreshTerminal");
                            if (callback != null)
                            {
                                callback();
                            }
                            ShowInfo(string.Format(crm.GetString("downloadTerminalInfo"), countAdd, countUpdate));
                        }
                        return true;
                    }, () => { return 0; });
            }

        }

        /// <summary>
        /// Each candidate is matched against stored terminals by serial number when
        /// GlobaVaribles.IsAndroid is set, and by IP otherwise. A match gets its stored record
        /// refreshed and goes to updated. A new candidate must pass the device limit, get a number,
        /// and pass a live connection probe before it goes to added. Reaching the limit ends the
        /// whole loop, so no later candidate is looked at, whether it would have been an update or
        /// an addition.
        /// </summary>
        void Adding(List<object> devsToBeAdd, ref List<Terminal> updated, ref List<Terminal> added)
        {
            // count starts at the stored total and rises for each new candidate, so the limit
            // covers stored and newly accepted terminals together. With 9 stored and a limit of
            // 10, the first new candidate raises count to 10, and the next new one reaches the
            // limit branch and stops the loop.
            int count = terminalBLL.GetTerminalCount();
            ZoneBLL zoneBLL = new ZoneBLL();
            // New non-Android terminals are put in this default zone. When it is null, their
            // zoneList is left as the search returned it.
            Zone zone = zoneBLL.GetDefaultZone();
            // A number is taken before the probe, so a skipped candidate still uses one up. With a
            // stored maximum of 5, three new candidates get 6, 7 and 8 even if the one given 7
            // fails to connect.
            int terminal_no = terminalBLL.GetMaxNumber();
            int index = -1;
            // The foreach casts each object to Terminal, so an item of any other type throws
            // InvalidCastException.
            foreach (Terminal terminal in devsToBeAdd)
            {
                if (terminal == null)
                {
                    continue;
                }
                Terminal entity = null;

                if (GlobaVaribles.IsAndroid)
                {
                    entity = terminalBLL.GetTerminalBySN(terminal.terminal_sn);
                }
                else
                {
                    if (terminal == null)
                    {
                        continue;
                    }
                    // The IP text can carry a NUL character and trailing bytes, so it is cut at
                    // the first one before the lookup. For example, "abc\0\0" has index 3 and
                    // becomes "abc". Because the test is index > 0, text that starts with NUL is
                    // left unchanged.
                    index = terminal.terminal_tcpip.IndexOf("\0");
                    if (index > 0)
                    {
                        terminal.terminal_tcpip = terminal.terminal_tcpip.Substring(0, index);
                    }
                    entity = terminalBLL.GetTerminalByIP(terminal.terminal_tcpip);
                }
                // An existing record keeps its stored name if that name passes CheckDataIsNoNull.
                // Only the name, IP, policy, port and status are copied from the search result,
                // and every other stored field stays as it was.
                if (entity != null)
                {
                    //update
                    entity.terminal_name = GetTerminalName(entity.terminal_name, terminal);
                    entity.terminal_tcpip = terminal.terminal_tcpip;
                    entity.policy = terminal.policy;
                    entity.terminal_port = terminal.terminal_port;
                    entity.terminal_status = terminal.terminal_status;
                    updated.Add(entity);
                }
                else if (count < GalneLix.limitDevices)
                {
                    count++;
                    if (!GlobaVaribles.IsAndroid && zone != null)
                    {
                        terminal.zoneList = new List<Zone>() { zone };
                    }
                    terminal.terminal_name = GetTerminalName(terminal.terminal_name, terminal);
                    if (!GlobaVaribles.IsAndroid)
                    {
                        // New non-Android terminals are always set to TCP connection mode before
                        // the SDK is created from them.
                        terminal.connection_model = (int)ST_ConnectMode.TCP;
                    }
                    // Numbers are handed out one after another, starting just after the stored maximum
                    // that GetMaxNumber returns.
                    terminal.terminal_no = ++terminal_no;
                    try
                    {
                        BaseSDK bizSDK;
                        try
                        {
                            bizSDK = GetSDK.CreatSDK(terminal);
                        }
                        catch
                        {
                            continue;//不支持打开的SDK机器跳过
                        }
                        // A result above zero counts as a connection. Only then is the serial
                        // number checked: a blank value, "0" or "null" rejects the device.
                        var result = bizSDK.Connect(false, false);
                        string msg = string.Empty;
                        // A non-empty msg at the end shows an error and skips the candidate. msg
                        // stays empty only when the connection worked, the serial number is usable
                        // and the device is not busy, the one path that copies device data.
                        if (result > 0)
                        {
                            if (string.IsNullOrWhiteSpace(bizSDK.para.terminal_sn) || bizSDK.para.terminal_sn.Trim() == "0" || bizSDK.para.terminal_sn.ToLowerInvariant().Trim() == "null")
                            {
                                msg = crm.GetString("InvalidDevice", "Invalid Device") + string.Format(" : \" SN \" {0}", crm.GetString("RequiredField"));
                            }
                            else
                            {
                                if (bizSDK.IsWorking)
                                {
                                    msg = string.Format(crm.GetString("DeviceIsWorking", "\'{0}\' is communication,please wait a moment..."), terminal.ToString());
                                }
                                else
                                {
                                    // The device-reported model, counts, formats, serial number
                                    // and firmware are copied into the new record so that
                                    // CreateTerminal later stores them.
                                    terminal.terminal_type = bizSDK.para.product_code;
                                    terminal.AGR_version = bizSDK.para.fp_version;
                                    terminal.terminal_users = bizSDK.para.user_count;
                                    terminal.terminal_fingerprints = bizSDK.para.template_count;
                                    terminal.terminal_punches = bizSDK.para.punches_count;
                                    terminal.terminal_faces = bizSDK.para.faces;
                                    terminal.terminal_palms = bizSDK.para.palms;
                                    terminal.terminal_fvs = bizSDK.para.fingerVein;
                                    terminal.terminal_dateformat = bizSDK.para.date_fmt;
                                    terminal.terminal_sns = bizSDK.para.terminal_sn;
                                    terminal.terminal_admins = bizSDK.para.admin_count;
                                    terminal.terminal_firmversion = bizSDK.para.firmwareVersion;
                                    terminal.terminal_zem = bizSDK.para.ZEM;
                                }
                            }
                        }
                        else if (bizSDK.ReachedMaxConnection)
                        {
                            msg = string.Format(crm.GetString("reachedMaxConnection", "Can not connect to '{0}',over the max connection of the machin"), terminal.ToString());
                        }
                        else if (bizSDK.UnSupportedPlatform)
                        {
                            msg = string.Format(crm.GetString("UnSupportedPlatform", "UnSupported Platform"), terminal.ToString());
                        }
                        else if (bizSDK.LastConnectError==ConnectResult.MismatchedSN)
                        {
                            msg = string.Format(crm.GetString("MismatchedSN", "The target device is not the specified device"), terminal.ToString());
                        }
                        else
                        {
                            msg = string.Format(connect_failed, terminal.ToString());
                        }
                        // Disconnect runs for every connection outcome before the msg check, so
                        // the probe connection is closed whether the candidate is kept or skipped.
                        bizSDK.Disconnect();
                        if (!string.IsNullOrWhiteSpace(msg))
                        {
                            ShowError(msg);
                            continue;
                        }

                    }
                    catch (Exception)
                    {
                        // Any exception while probing skips the candidate without a message.
                        continue;
                    }
                    // The access-control group and unlock combination are created only for
                    // candidates that passed the probe. They are created before the terminal
                    // record itself, which SearchTerminal saves later.
                    CreateACGroup(terminal);
                    CreateACUnlockComb(terminal);
                    added.Add(terminal);
                }
                else
                {
                    // Returning here leaves the lists collected so far in place, and
                    // SearchTerminal still saves them.
                    LogHelper.Error("because the license limit,can not search more device!", null);
                    return;
                }
            }
        }

        #region 通讯参数的设置
        /// <summary>
        /// The first value that passes CheckDataIsNoNull wins, tried in this order: the given name,
        /// MAC address, serial number, IP. For example, name "0", an empty MAC and serial "ABC"
        /// give "ABC". If none pass, an empty string is returned.
        /// </summary>
        string GetTerminalName(string name, Terminal terminal)
        {
            if (CheckDataIsNoNull(name))
            {
                return name;
            }
            if (CheckDataIsNoNull(terminal.macAddress))
            {
                return terminal.macAddress;
            }
            if (CheckDataIsNoNull(terminal.terminal_sns))
            {
                return terminal.terminal_sns;
            }
            if (CheckDataIsNoNull(terminal.terminal_tcpip))
            {
                return terminal.terminal_tcpip;
            }
            return string.Empty;
        }
        /// <summary>
        /// True only when the text is not blank, its trimmed form is not "0", and it does not
        /// contain "null" anywhere, compared case-insensitively. So a value such as "xNULLx" is
        /// also rejected.
        /// </summary>
        bool CheckDataIsNoNull(string data)
        {
            if (!string.IsNullOrWhiteSpace(data))
            {
                if (data.Trim() != "0" && !data.ToLower().Contains("null"))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the named option from the device. When the read fails or the trimmed device value
        /// differs from paramValue, the pair is queued in systemOptions and the method returns
        /// false. True means the device already holds paramValue. Only the device value is trimmed
        /// before the comparison.
        /// </summary>
        bool CheckPushDeviceParam(StandaloneSDK stdSDK, Terminal terminal, string paramName, string paramValue)
        {
            string stdValue = string.Empty;
            if (stdSDK.GetSystemOption(terminal.terminal_no, paramName, ref stdValue))
            {
                if (stdValue.Trim() != paramValue)
                {
                    systemOptions.Add(paramName, paramValue);
                    return false;
                }
            }
            else
            {
                systemOptions.Add(paramName, paramValue);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A terminal with a TCP/IP connection must be selected first. The button name is matched
        /// by substring in the order Door, Wiegand, Duress, Communication, and the first match
        /// wins. A name matching none of them just connects and disconnects. Exceptions from the
        /// Get helpers are logged and reported, and Disconnect runs after the try/catch either way.
        /// </summary>
        private void btnGetAccessOption_Click(object sender, EventArgs e)
        {
            string btnName = (sender as SimpleButton2).Name;
            if (_terminal == null || !_terminal.IsTCPIPConnection)
            {
                XtraMessageBoxHelper.Error(crm.GetString("SelectTerminal"));
                return;
            }
            // mSdk is replaced on every click, and the Get helpers read through this field, so
            // they run only after this assignment and a successful Connect.
            mSdk = GetSDK.CreatSDK(_terminal) as StandaloneSDK;
            Cursor = Cursors.WaitCursor;
            if (mSdk.Connect(false, true) == ConnectResult.Succeed)
            {
                try
                {
                    if (btnName.IndexOf("Door") >= 0)
                    {
                        GetDoorOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logReadDoorOption"), _terminal.terminal_name));
                    }
                    else if (btnName.IndexOf("Wiegand") >= 0)
                    {
                        GetWiegandOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logReadWiegandOption"), _terminal.terminal_name));
                    }
                    else if (btnName.IndexOf("Duress") >= 0)
                    {
                        GetDuressOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logReadDuressOption"), _terminal.terminal_name));
                    }
                    else if (btnName.IndexOf("Communication") >= 0)
                    {
                        GetCommOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logSetCommOption"), _terminal.terminal_name));
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message, ex);
                    XtraMessageBoxHelper.Error(crm.GetString("GetOptionFailed"));
                }
                mSdk.Disconnect();
            }
            else
            {
                XtraMessageBoxHelper.Error(string.Format(crm.GetString("CanNotConnect2Terminal"), _terminal.terminal_name));
            }
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Returns defaultValue when parsing fails. For example, "3" gives 3, while "" or "x" gives
        /// -1, which as a SelectedIndex leaves no item selected.
        /// </summary>
        private static int ToInt(string str, int defaultValue = -1)
        {
            int value;
            return int.TryParse(str, out value) ? value : defaultValue;
        }

        /// <summary>
        /// The device IP comes from GetDeviceIP and the device ID from GetDeviceInfo. The mask,
        /// gateway and communication key are read as system options. The same str is passed by ref
        /// to each read, and each text box is filled from whatever str holds after the call. The
        /// read results are not checked.
        /// </summary>
        private bool GetCommOption()
        {
            int terminal_no = _terminal.terminal_no;
            string str = string.Empty;

            txtCommTerminalIP.Text = mSdk.GetDeviceIP();

            mSdk.GetSystemOption(terminal_no, "NetMask", ref str);
            txtSubnetMask.Text = str;

            mSdk.GetSystemOption(terminal_no, "GATEIPAddress", ref str);
            txtGateway.Text = str;

            txtDeviceNum.Text = mSdk.GetDeviceInfo(StdOptions.DeviceID).ToString();

            mSdk.GetSystemOption(terminal_no, "COMKey", ref str);
            txtPassword.Text = str;
            // After a read, the IP box is enabled so its value can be edited and then written by
            // SetCommOption.
            txtCommTerminalIP.Enabled = true;
            return true;
        }

        /// <summary>
        /// Plain values go into text boxes as read. Index-like values are parsed with ToInt into
        /// SelectedIndex, so unparsable text leaves that combo without a selection.
        /// </summary>
        private bool GetDoorOption()
        {

            int terminal_no = _terminal.terminal_no;
            string str = string.Empty;
            mSdk.GetSystemOption(terminal_no, "LockOn", ref str);
            txtDoorRelay.Text = str;

            mSdk.GetSystemOption(terminal_no, "ODD", ref str);
            txtSensorRelay.Text = str;

            mSdk.GetSystemOption(terminal_no, "DSM", ref str);
            cmbSensorMode.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "DoorSensorTimeout", ref str);
            txtAlarmRelay.Text = str;

            mSdk.GetSystemOption(terminal_no, "ERRTimes", ref str);
            txtRetryTimes.Text = str;

            mSdk.GetSystemOption(terminal_no, "~DOTZ", ref str);
            cmbNOTZ.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "~DCTZ", ref str);
            cmbNCTZ.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "AntiPassbackOn", ref str);
            cmbAntiPassMode.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "MasterState", ref str);
            // The combo is offset by one from the device value, and SetDoorOption subtracts one to
            // reverse it. A device value of -1 shows index 0 and 0 shows index 1. Unparsable text
            // also lands on index 0, because ToInt gives -1.
            cmbMasterStatus.SelectedIndex = ToInt(str) + 1;

            return true;
        }

        /// <summary>
        /// Format text is compared after upper-casing. WIEGAND26 maps to index 0 and WIEGAND34 to
        /// index 1, the same mapping SetWiegandOption writes back. Empty text clears the selection,
        /// and any other text leaves the current selection unchanged.
        /// </summary>
        private bool GetWiegandOption()
        {

            int terminal_no = _terminal.terminal_no;
            string str = string.Empty;
            mSdk.GetSystemOption(terminal_no, "ExtWiegandInFmt", ref str);
            if (string.IsNullOrEmpty(str))
            {
                rdgWiegandInFormat.SelectedIndex = -1;
            }
            else if (str.ToUpper() == "WIEGAND26")
            {
                rdgWiegandInFormat.SelectedIndex = 0;
            }
            else if (str.ToUpper() == "WIEGAND34")
            {
                rdgWiegandInFormat.SelectedIndex = 1;
            }

            mSdk.GetSystemOption(terminal_no, "WiegandInType", ref str);
            rdgWiegandInIDType.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "WiegandFmt", ref str);
            if (string.IsNullOrEmpty(str))
            {
                rdgWiegandOutFormat.SelectedIndex = -1;
            }
            else if (str.ToUpper() == "WIEGAND26")
            {
                rdgWiegandOutFormat.SelectedIndex = 0;
            }
            else if (str.ToUpper() == "WIEGAND34")
            {
                rdgWiegandOutFormat.SelectedIndex = 1;
            }

            mSdk.GetSystemOption(terminal_no, "WiegandOutType", ref str);
            rdgWiegandOutIDType.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "WGFailedID", ref str);
            // The value "-1" marks the failed ID and the site code as unset. It clears the
            // checkbox and empties the text, and SetWiegandOption writes "-1" back when the box is
            // unchecked.
            if (str == "-1")
            {
                ckbFailedID.Checked = false;
                txtFailedID.Text = string.Empty;
            }
            else
            {
                ckbFailedID.Checked = true;
                txtFailedID.Text = str;
            }
            mSdk.GetSystemOption(terminal_no, "WGSiteCode", ref str);
            if (str == "-1")
            {
                ckbSiteCode.Checked = false;
                txtSiteCode.Text = string.Empty;
            }
            else
            {
                ckbSiteCode.Checked = true;
                txtSiteCode.Text = str;
            }

            return true;
        }

        /// <summary>
        /// The four combo options are parsed through ToInt into SelectedIndex, and the delay value
        /// goes into a text box unchanged.
        /// </summary>
        private bool GetDuressOption()
        {

            int terminal_no = _terminal.terminal_no;
            string str = string.Empty;

            mSdk.GetSystemOption(terminal_no, "DUHK", ref str);
            cmbHelpKey.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "DUPWD", ref str);
            cmbAlarmOnPwd.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "DU11", ref str);
            cmbAlarmOn11Match.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "DU1N", ref str);
            cmbAlarmOn1NMatch.SelectedIndex = ToInt(str);

            mSdk.GetSystemOption(terminal_no, "DUAD", ref str);
            txtAlarmDelay.Text = str;
            return true;
        }

        /// <summary>
        /// The checks run in this order: a TCP/IP terminal is selected, ValidateInputData passes
        /// for this button, and the user confirms. Only then is a connection opened. The return
        /// values of the Set helpers are not read, so the success box appears whenever no exception
        /// is thrown, including when the name matches no branch.
        /// </summary>
        private void btnSetAccessOption_Click(object sender, EventArgs e)
        {
            string btnName = (sender as SimpleButton2).Name;
            if (_terminal == null || !_terminal.IsTCPIPConnection)
            {
                XtraMessageBoxHelper.Error(crm.GetString("SelectTerminal"));
                return;
            }
            if (!ValidateInputData(btnName))
            {
                return;//验证没有通过
            }
            if (XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("SureSetValueTODevice")) != DialogResult.Yes)
            {
                return;
            }
            mSdk = GetSDK.CreatSDK(_terminal) as StandaloneSDK;
            Cursor = Cursors.WaitCursor;
            if (mSdk.Connect(false, true) == ConnectResult.Succeed)
            {
                try
                {
                    if (btnName.IndexOf("Door") >= 0)
                    {
                        SetDoorOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logSetDoorOption"), _terminal.terminal_name));
                    }
                    else if (btnName.IndexOf("Wiegand") >= 0)
                    {
                        SetWiegandOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logSetDoorOption"), _terminal.terminal_name));
                    }
                    else if (btnName.IndexOf("Duress") >= 0)
                    {
                        SetDuressOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logSetDoorOption"), _terminal.terminal_name));
                    }
                    else if (btnName.IndexOf("Communication") >= 0)
                    {
                        SetCommOption();
                        LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logSetCommOption"), _terminal.terminal_name));
                    }
                    XtraMessageBoxHelper.Information(crm.GetString("SuccessfullyString"));
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message, ex);
                    XtraMessageBoxHelper.Error(crm.GetString("SetOptionFailed"));
                }
                mSdk.Disconnect();
            }
            else
            {
                XtraMessageBoxHelper.Error(string.Format(crm.GetString("CanNotConnect2Terminal"), _terminal.terminal_name));
            }
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The IP on _terminal changes only when SetDeviceIP returns true. The mask and gateway are
        /// queued and sent in one SetSystemOption call. Convert.ToInt32 throws on a non-numeric
        /// device number, and the handler's catch reports that after the IP and options were
        /// already written. A successful password change stores the returned value as the
        /// connection password and offers a reboot. UpdateTerminal then saves _terminal to the
        /// database on every call.
        /// </summary>
        bool SetCommOption()
        {
            string str = string.Empty;
            btnSetCommunication.Focus();
            systemOptions.Clear();
            if (txtCommTerminalIP.Text.Trim() != string.Empty && mSdk.SetDeviceIP(txtCommTerminalIP.Text.Trim()))
            {
                _terminal.terminal_tcpip = txtCommTerminalIP.Text.Trim();
            }

            if (txtSubnetMask.Text.Trim() != string.Empty)
            {
                systemOptions.Add("NetMask", txtSubnetMask.Text.Trim());
            }
            if (txtGateway.Text.Trim() != string.Empty)
            {
                systemOptions.Add("GATEIPAddress", txtGateway.Text.Trim());
            }
            mSdk.SetSystemOption(_terminal.terminal_no, systemOptions);
            if (txtDeviceNum.Text.Trim() != string.Empty)
            {
                mSdk.SetDeviceInfo(StdOptions.DeviceID, Convert.ToInt32(txtDeviceNum.Text.Trim()));
            }

            str = txtPassword.Text.Trim();
            if (str != string.Empty)
            {
                var tuple = mSdk.SetCommPassword(str);
                if (tuple.Item1)
                {
                    _terminal.terminal_connectpwd = tuple.Item2;
                    if (BelviFen.UI.Base.XtraMessageBoxHelper.Confirm(crm.GetString("RebootDevice")) == DialogResult.Yes)
                    {
                        mSdk.Reboot();
                    }
                }
            }
            terminalBLL.UpdateTerminal(_terminal, true);
            return true;
        }

        /// <summary>
        /// All nine door options are sent in one SetSystemOption call, with the text values
        /// trimmed. MasterState is sent as the combo index minus one, the reverse of GetDoorOption.
        /// For example, index 0 is sent as -1.
        /// </summary>
        private bool SetDoorOption()
        {
            systemOptions.Clear();
            systemOptions.Add("LockOn", txtDoorRelay.Text.Trim());
            systemOptions.Add("ODD", txtSensorRelay.Text.Trim());
            systemOptions.Add("DSM", cmbSensorMode.SelectedIndex.ToString());
            systemOptions.Add("DoorSensorTimeout", txtAlarmRelay.Text.Trim());
            systemOptions.Add("ERRTimes", txtRetryTimes.Text.Trim());
            systemOptions.Add("~DOTZ", cmbNOTZ.SelectedIndex.ToString());
            systemOptions.Add("~DCTZ", cmbNCTZ.SelectedIndex.ToString());
            systemOptions.Add("AntiPassbackOn", cmbAntiPassMode.SelectedIndex.ToString());
            systemOptions.Add("MasterState", (cmbMasterStatus.SelectedIndex - 1).ToString());
            return mSdk.SetSystemOption(_terminal.terminal_no, systemOptions);
        }
        /// <summary>
        /// A format key is added only for index 0 or 1, so with no selection that key is left out
        /// and the device keeps its current format. The ID types are always sent as the raw
        /// SelectedIndex, which can be -1. An unchecked failed-ID or site-code box sends "-1".
        /// </summary>
        private bool SetWiegandOption()
        {
            systemOptions.Clear();
            if (rdgWiegandInFormat.SelectedIndex == 0)
            {
                systemOptions.Add("ExtWiegandInFmt", "WIEGAND26");
            }
            else if (rdgWiegandInFormat.SelectedIndex == 1)
            {
                systemOptions.Add("ExtWiegandInFmt", "WIEGAND34");
            }
            systemOptions.Add("WiegandInType", rdgWiegandInIDType.SelectedIndex.ToString());
            if (rdgWiegandOutFormat.SelectedIndex == 0)
            {
                systemOptions.Add("WiegandFmt", "WIEGAND26");
            }
            else if (rdgWiegandOutFormat.SelectedIndex == 1)
            {
                systemOptions.Add("WiegandFmt", "WIEGAND34");
            }
            systemOptions.Add("WiegandOutType", rdgWiegandOutIDType.SelectedIndex.ToString());
            if (ckbFailedID.Checked)
            {
                systemOptions.Add("WGFailedID", txtFailedID.Text.Trim());
            }
            else
            {
                systemOptions.Add("WGFailedID", "-1");
            }
            if (ckbSiteCode.Checked)
            {
                systemOptions.Add("WGSiteCode", txtSiteCode.Text.Trim());
            }
            else
            {
                systemOptions.Add("WGSiteCode", "-1");
            }

            return mSdk.SetSystemOption(_terminal.terminal_no, systemOptions);
        }

        /// <summary>
        /// All five duress options are sent in one SetSystemOption call. The four combos go as
        /// their SelectedIndex, which can be -1, and the delay goes as trimmed text.
        /// </summary>
        private bool SetDuressOption()
        {
            systemOptions.Clear();
            systemOptions.Add("DUHK", cmbHelpKey.SelectedIndex.ToString());
            systemOptions.Add("DUPWD", cmbAlarmOnPwd.SelectedIndex.ToString());
            systemOptions.Add("DU11", cmbAlarmOn11Match.SelectedIndex.ToString());
            systemOptions.Add("DU1N", cmbAlarmOn1NMatch.SelectedIndex.ToString());
            systemOptions.Add("DUAD", txtAlarmDelay.Text.Trim());
            return mSdk.SetSystemOption(_terminal.terminal_no, systemOptions);
        }
        #endregion
    }
}
