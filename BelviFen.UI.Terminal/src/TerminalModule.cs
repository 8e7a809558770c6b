/*
 * Backs a terminal editing form: it checks the form, copies it into the shared Terminal record
 * _terminal, writes that record through terminalBLL, and keeps ControlQueue clients in step when
 * isAndroid is set. The framework calls SaveData, SaveNewData and DeleteData through IActionBase.
 * SaveData runs Save, which validates and copies the form, then SaveDataToDB, which calls
 * ZoneChanged before anything reads zoneList. isAndroid switches between two category numbering
 * schemes that the access-control defaults depend on. The test-connect and command buttons open a
 * device SDK session from the form's connection fields: the test runs on a thread pool worker and
 * the commands run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BelviFen.UI.Interfaces;
using BelviFen.Entities;
using BelviFen.UI.Base;
using BelviFen.Language;
using BelviFen.SDKFactory;
using System.Threading;
using BelviFen.Global.Utilities;
using BelviFen.Global.Core;
using BelviFen.BLL.Terminal;
using BelviFen.BLL.System;
using BelviFen.DataSync;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.Access;
using System.Text;
using BelviFen.BLL.HR;
using BelviFen.LorriNo;

namespace BelviFen.UI.Terminal
{
    public partial class TerminalModule : ModuleBase, IActionBase, ICheckData
    {
        /// <summary>
        /// Reports whether the zone picked in cmbTerminalZone differs from the first zone stored on
        /// terminal, then replaces _terminal.zoneList with the pick. The comparison must run before
        /// the overwrite, because SaveNewData and SaveData pass _terminal itself; reversed, the
        /// selection would be compared with itself. Example: a stored zone id of 4 and a selected
        /// zone id of 7 give true, and no stored zones with nothing selected give false.
        /// </summary>
        private bool ZoneChanged(BelviFen.Entities.Terminals.Terminal terminal)
        {
            bool ischanged = false;
            // The result is "changed" in three cases: stored zones exist and nothing is selected,
            // stored zones exist and a different id is selected, or no zones are stored and
            // something is selected.
            if (terminal.zoneList != null
                && terminal.zoneList.Count > 0)
            {
                if (cmbTerminalZone.SelectedItem == null)
                {
                    ischanged = true;
                }
                else if (terminal.zoneList[0].id != ((Zone)cmbTerminalZone.SelectedItem).id)
                {
                    ischanged = true;
                }
            }
            else  if (cmbTerminalZone.SelectedItem != null)
            {
                ischanged = true;
            }
            
            // After this step zoneList on _terminal is a one-item list or an empty list and is
            // never null, which SaveDataToDB relies on when it reads zoneList.Count.
            if (cmbTerminalZone.SelectedIndex >= 0)
            {
                _terminal.zoneList = new List<Zone> { (Zone)cmbTerminalZone.SelectedItem };
            }
            else
            {
                _terminal.zoneList = new List<Zone>();
            }
            return ischanged;
        }

        /// <summary>
        /// Save　device.　
        /// </summary>
        /// <returns></returns>
        private bool Save()
        {
            // ValidateInputData reads _terminal.id, so the record must exist before validation
            // runs.
            if (_terminal == null)
            {
                _terminal = new BelviFen.Entities.Terminals.Terminal();
            }
            if (ValidateInputData())
            {
                // There are two category numbering schemes: mainstream categories start at 1
                // (index 0 gives 1, index 1 gives 2) and Android ones start at 11 (index 0 gives
                // 11). CreateACGroup and CreateACUnlockComb build access-control defaults only for
                // values below 10.
                if (!isAndroid)
                {
                    _terminal.terminal_category = cmbTerminalCategory.SelectedIndex + 1;
                }
                else
                {
                    _terminal.terminal_category = 11 + cmbTerminalCategory.SelectedIndex;
                }

                _terminal.connection_model = rdgConnectionModel.SelectedIndex;
                // Only models 0 and 3 carry an address, and an empty port box stores 0. Other
                // models clear the address but leave terminal_port as it was.
                if (_terminal.connection_model == 0 || _terminal.connection_model == 3)
                {
                    _terminal.terminal_tcpip = txtTerminalIP.Text.Trim();
                    _terminal.terminal_port = txtTerminalPort.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(txtTerminalPort.Text.Trim());
                }
                else
                {
                    _terminal.terminal_tcpip = string.Empty;
                }

                _terminal.p2pUID = edtUID.Text;
                _terminal.terminal_no = txtTerminalNumber.Text.Trim().ToInt();
                _terminal.terminal_status = rdgTerminalStatus.SelectedIndex;
                _terminal.terminal_name = txtTerminalName.Text.Trim();
                _terminal.terminal_connectpwd = txtTerminalPassword.Text.Trim(); ;
                // An Android terminal keeps its serial as a number in terminal_sn, which
                // ValidateInputData has already checked parses as long; other terminals keep it as
                // text in terminal_sns.
                if (isAndroid)
                {
                    _terminal.terminal_sn = txtTerminalSN.Text.Trim() == string.Empty ? 0 : Convert.ToInt64(txtTerminalSN.Text.Trim());
                }
                else
                {
                    _terminal.terminal_sns = txtTerminalSN.Text.Trim();
                }
                _terminal.policy = rdgTerminalPolicy.SelectedIndex;

                _terminal.terminal_type = txtTerminalType.Text.Trim();
                _terminal.terminal_dateformat = txtTerminalDateFormat.Text.Trim();
                _terminal.AGR_version = txtAlgorithmVersion.Text.Trim();
                // Convert.ToInt32 throws on empty or non-numeric text, so these count boxes must
                // hold integers; CleanTextEditValue seeds each one with "0".
                _terminal.terminal_users = Convert.ToInt32(txtTerminalUsers.Text.Trim());
                _terminal.terminal_fingerprints = Convert.ToInt32(txtTerminalFingerprints.Text.Trim());
                _terminal.terminal_faces = Convert.ToInt32(txtTerminalFaces.Text.Trim());
                _terminal.terminal_punches = Convert.ToInt32(txtTerminalPunches.Text.Trim());
                _terminal.terminal_palms = Convert.ToInt32(txtTerminalPalms.Text.Trim());
                _terminal.terminal_fvs = Convert.ToInt32(txtTerminalFV.Text.Trim());
                _terminal.terminal_admins = Convert.ToInt32(edtTerminalAdmins.Text.Trim());
                _terminal.terminal_zem = edtTerminalZEM.Text;
                _terminal.terminal_firmversion = edtTerminalFirmware.Text;

                return true;
            }
            // Switches to the first tab page before reporting failure.
            tabControl1.SelectedTabPageIndex = 0;
            return false;
        }

        /// <summary>
        /// For categories below 10, replaces acUnlockCombList with ten combinations, ids 1 to 10,
        /// each named UnLockCombName followed by its id and each pointing back at ter. Only
        /// combination 1 gets a group, the first entry of acGroupList, so CreateACGroup must run
        /// first; SaveDataToDB calls them in that order. Categories of 11 and above are left
        /// untouched.
        /// </summary>
        private void CreateACUnlockComb(BelviFen.Entities.Terminals.Terminal ter)
        {

            if (ter.terminal_category < 10)
            {
                List<ACUnlockComb> ls_unlockComb = new List<ACUnlockComb>();
                ACUnlockComb unlockComb;
                for (int i = 1; i <= 10; i++)
                {
                    unlockComb = new ACUnlockComb();
                    unlockComb.unlockComb_id = i;
                    unlockComb.unlockComb_name = UnLockCombName + i;
                    unlockComb.terminal = ter;
                    if (i == 1 && ter.acGroupList != null && ter.acGroupList.Count > 0)
                    {
                        unlockComb.unlockComb_group1 = ter.acGroupList[0];
                    }
                    ls_unlockComb.Add(unlockComb);
                }
                ter.acUnlockCombList = ls_unlockComb;
            }
        }

        /// <summary>
        /// 添加门禁时段
        /// </summary>
        /// <param name="ter"></param>
        private void CreateACGroup(BelviFen.Entities.Terminals.Terminal ter)
        {
            // Applies the same below-10 limit as CreateACUnlockComb. It builds five groups, ids 1
            // to 5, named ACGroupName plus the id (for example, id 3 is named ACGroupName + "3"),
            // and replaces any existing list.
            if (ter.terminal_category < 10)
            {
                List<ACGroup> ls_acGroup = new List<ACGroup>();
                ACGroup acGroup;
                for (int i = 1; i <= 5; i++)
                {
                    acGroup = new ACGroup();
                    acGroup.acgroup_id = i;
                    acGroup.acgroup_name = ACGroupName + i;
                    acGroup.terminal = ter;

                    ls_acGroup.Add(acGroup);
                }

                ter.acGroupList = ls_acGroup;
            }
        }

        /// <summary>
        /// Writes the terminal as a create when id is 0 and as an update otherwise. Returns true
        /// only when the business layer reports ErrorCode.SAVESUCCEED.
        /// </summary>
        private bool SaveDataToDB(BelviFen.Entities.Terminals.Terminal terminal)
        {
            bool issuccess = false;
            // ZoneChanged runs first on both paths: it sets zonechged from the stored zones and
            // then overwrites _terminal.zoneList with the current pick, so later zoneList reads
            // see the new selection.
            bool zonechged = ZoneChanged(terminal);
            if (terminal.id.Equals(0))
            {
                // A new terminal is refused without any write when AtLicenceLimit reports true.
                if (AtLicenceLimit())
                {
                    return false;
                }
                // Defaults are built only on create, so editing a terminal never regenerates its
                // groups or combinations. Groups come before combinations because combination 1
                // takes the first group.
                CreateACGroup(terminal);
                CreateACUnlockComb(terminal);
                // A new record is saved with first_connect true; on update, mainstream terminals
                // set it again only when their zone changes.
                terminal.first_connect = true;
                if (terminalBLL.CreateTerminal(terminal, true) == ErrorCode.SAVESUCCEED)
                {
                    LogBLL.CreateLog("Terminal", "Create", String.Format(crm.GetString("logAddTerminal"), terminal.terminal_name));
                    // An Android terminal is registered with ControlQueue only after a successful
                    // create, using its single zone or null when no zone was picked. A failed
                    // create leaves issuccess false and registers nothing.
                    if (isAndroid)
                    {
                        if (terminal.zoneList.Count == 0)
                        {
                            ControlQueue.addKClient(terminal, null);
                        }
                        else
                        {
                            ControlQueue.addKClient(terminal, terminal.zoneList[0]);
                        }

                    }
                    issuccess = true;
                }
            }
            else
            {
                // Zone属性变了，刷新客户端，让服务端知道
                if (isAndroid)
                {
                    // These ControlQueue calls happen before UpdateTerminal and do not depend on
                    // its result. A cleared zone removes the client by serial and creates it
                    // again, a new zone moves the client and then edits it, and an unchanged zone
                    // only edits it.
                    if (zonechged)
                    {
                        if (_terminal.zoneList.Count == 0)
                        {
                            ControlQueue.removeClient(_terminal.terminal_sn);
                            ControlQueue.createClient(_terminal);
                        }
                        else
                        {
                            ControlQueue.setClient2Zone(_terminal, _terminal.zoneList[0]);
                            ControlQueue.editClient(_terminal);
                        }
                    }
                    else
                    {
                        ControlQueue.editClient(_terminal);
                    }
                }
                else if (zonechged) //mainstream
                {
                    // For mainstream terminals, first_connect is set only on a zone change;
                    // otherwise the flag keeps its stored value.
                    _terminal.first_connect = true;
                }
                
                // The update writes _terminal rather than the parameter; SaveNewData and SaveData
                // pass _terminal, so both are the same object.
                if (terminalBLL.UpdateTerminal(_terminal, true) == ErrorCode.SAVESUCCEED)
                {
                    LogBLL.CreateLog("Terminal", "Update", String.Format(crm.GetString("logUpdateTerminal"), _terminal.terminal_name));
                    issuccess = true;
                }
            }

            return issuccess;
        }

        #region IActionBase Members

        /// <summary>
        /// Save new data.　Called by framwork!IActionBase interface.　2009.3.26
        /// </summary>
        /// <returns></returns>
        public object SaveNewData(out bool isNew)
        {
            isNew = _terminal.id.Equals(0);
            if (this.SaveDataToDB(_terminal))
            {
                return _terminal;
            }
            return null;

        }

        /// <summary>
        /// Save data.　Called by framwork!IActionBase interface.　2009.3.26
        /// </summary>
        /// <returns></returns>
        public object SaveData(out bool isNew)
        {
            // isNew stays false when validation fails and is set only after Save has filled
            // _terminal. Validation failure and database failure both return null.
            isNew = false;
            if (this.Save())
            {
                isNew = _terminal.id.Equals(0);
                if (this.SaveDataToDB(_terminal))
                {
                    return _terminal;

                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        public bool DeleteByActionMethod { get; set; }

        /// <summary>
        /// Delete data.　Called by framwork!IActionBase interface.　2009.3.26
        /// </summary>
        /// <returns></returns>
        public bool DeleteData(bool cancel = false)
        {
            this.CleanTextEditValue();
            if (cancel)
            {
                if (historyTerminal != null)
                {
                    LoadData(historyTerminal);
                }
                else
                {
                    _terminal = null;
                    UI.Base.CCurrentRecord.AllowDelete = false;
                }
            }
            else
            {
                _terminal = null;
            }
            return false;
        }

        /// <summary>
        /// Resets the form to a blank-terminal state: port 4370, every count "0" so Save's integer
        /// conversions succeed, policy and status at index 1, and zone, date format, connection
        /// model and category at index 0. Status index 1 is the value for which
        /// rdgTerminalStatus_SelectedIndexChanged enables the groups and pages. Focus ends on the
        /// name box.
        /// </summary>
        private void CleanTextEditValue()
        {
            errorProvider1.Clear();
            txtTerminalSN.Text = string.Empty;
            txtTerminalName.Text = string.Empty;
            edtUID.Text = string.Empty;
            txtTerminalIP.Text = string.Empty;
            txtTerminalPassword.Text = string.Empty;
            txtTerminalPort.Text = "4370";
            txtTerminalType.Text = string.Empty;
            edtTerminalZEM.Text = string.Empty;
            txtTerminalDateFormat.Text = string.Empty;
            txtAlgorithmVersion.Text = string.Empty;
            txtTerminalUsers.Text = "0";
            txtTerminalFingerprints.Text = "0";
            txtTerminalFaces.Text = "0";
            txtTerminalPalms.Text = "0";
            txtTerminalFV.Text = "0";
            txtTerminalPunches.Text = "0";
            edtTerminalAdmins.Text = "0";
            cmbDateFormat.SelectedIndex = 0;
            rdgTerminalPolicy.SelectedIndex = 1;
            this.cmbTerminalZone.SelectedIndex = 0;
            rdgTerminalStatus.SelectedIndex = 1;
            rdgConnectionModel.SelectedIndex = 0;
            txtTerminalNumber.Text = string.Empty;
            this.tabControl1.SelectedTabPageIndex = 0;
            this.cmbTerminalCategory.SelectedIndex = 0;
            txtTerminalName.Focus();
        }

        #region Validate input data

        /// <summary>
        /// Vaildate the data input in control.
        /// </summary>
        /// <returns></returns>
        private bool ValidateInputData()
        {
            errorProvider1.Clear();
            if (txtTerminalName.Text.Trim() == string.Empty)
            {
                errorProvider1.SetError(txtTerminalName, shouldInput);
                return false;
            }

            if (terminalBLL.NameExist(txtTerminalName.Text.Trim(), _terminal.id))
            {
                errorProvider1.SetError(this.txtTerminalName, dataRepeat);
                return false;
            }

            if (txtTerminalSN.Text.Trim() == string.Empty)
            {
                errorProvider1.SetError(txtTerminalSN, shouldInput);
                return false;
            }

            long snValue;
            // Android serials must parse as long because Save stores them with Convert.ToInt64; an
            // empty field has already failed the check above.
            if (isAndroid && !long.TryParse(txtTerminalSN.Text.Trim(), out snValue))
            {
                errorProvider1.SetError(txtTerminalSN, invalidValue);
                return false;
            }

            if (terminalBLL.SNExist(txtTerminalSN.Text.Trim(), _terminal.id))
            {
                errorProvider1.SetError(txtTerminalSN, crm.GetString("MsgSNExist"));
                return false;
            }

            // Model 1 requires a terminal number that RegexMatch.IsCardnumber accepts.
            if (this.rdgConnectionModel.SelectedIndex == 1)
            {
                if (!RegexMatch.IsCardnumber(this.txtTerminalNumber.Text.Trim()))
                {
                    errorProvider1.SetError(this.txtTerminalNumber, invalidValue);
                    return false;
                }
                if (txtTerminalNumber.Text.Trim() == string.Empty)
                {
                    errorProvider1.SetError(txtTerminalNumber, shouldInput);
                    return false;
                }
            }

            // Model 2 needs a non-empty UID, room under the P2P limit, and a UID that UIDExist
            // does not report.
            if (this.rdgConnectionModel.SelectedIndex == 2)
            {
                if (this.edtUID.Text.Trim() == string.Empty)
                {
                    errorProvider1.SetError(edtUID, shouldInput);
                    return false;
                }
                // A new P2P terminal is refused once the existing P2P count reaches supportP2PMax;
                // a stored terminal that is already P2P may still be edited.
                if (!(_terminal.id != 0 && _terminal.connection_model == 2)
                    && this.terminalBLL.countP2PTeimnal() >= Global.Core.GlobaVaribles.supportP2PMax)
                {
                    XtraMessageBoxHelper.Error(maxP2PConnection);
                    return false;
                }
                if (terminalBLL.UIDExist(edtUID.Text, _terminal.id))
                {
                    errorProvider1.SetError(edtUID, dataRepeat);
                    return false;
                }
            }

            // Address checks apply only to the first mainstream category on model 0. Both address
            // and port must be filled, the address must match the server pattern, it must be an IP
            // literal or a name that PingIP.Domain2IP resolves, and IPExist must not report it.
            // Example: a host name that does not resolve gets UnknowHost.
            if (cmbTerminalCategory.SelectedIndex == 0 && !isAndroid && rdgConnectionModel.SelectedIndex == 0)
            {

                if (txtTerminalIP.Text.Trim() == string.Empty)
                {
                    errorProvider1.SetError(txtTerminalIP, shouldInput);
                    return false;
                }

                if (txtTerminalPort.Text.Trim() == string.Empty)
                {
                    errorProvider1.SetError(txtTerminalPort, shouldInput);
                    return false;
                }

                if (!RegexMatch.MatchingServer(txtTerminalIP.Text.Trim()))
                {
                    errorProvider1.SetError(txtTerminalIP, invalidValue);
                    return false;
                }

                if (!RegexMatch.MatchingIP(txtTerminalIP.Text.Trim()) && string.IsNullOrEmpty(PingIP.Domain2IP(txtTerminalIP.Text.Trim())))
                {
                    errorProvider1.SetError(txtTerminalIP, UnknowHost);
                    return false;
                }

                if (terminalBLL.IPExist(txtTerminalIP.Text.Trim(), _terminal.id))
                {
                    errorProvider1.SetError(txtTerminalIP, IPRepeat);
                    return false;
                }
            }

            // The invalid-character test reads the category already stored on _terminal rather
            // than the combo, so it applies only when the record already carries 11, the value
            // Save gives the first Android category.
            if ((cmbTerminalCategory.SelectedIndex == 1 && !isAndroid)
                || (cmbTerminalCategory.SelectedIndex == 0 && isAndroid))
            {
                if (_terminal.terminal_category == 11 && txtTerminalName.Text.Trim().IndexOfAny(CommonString.InvalidInput) >= 0)
                {
                    errorProvider1.SetError(txtTerminalName, invalidValue);
                    return false;
                }
            }
            return true;
        }
        #endregion Validate input data
        #endregion IActionBase Members

        #region Events
        /// <summary>
        /// Changed terminal categoty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbTerminalCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // The cleared form is of the first category: clearing on another pick would undo it.
            if (_terminal == null && cmbTerminalCategory.SelectedIndex == 0)
            {
                CleanTextEditValue();
            }
            if (isAndroid)
            {
                switch (cmbTerminalCategory.SelectedIndex)
                {
                    case 0:
                        InitAndroidControls(true);
                        break;
                }
            }
            else
            {
                switch (cmbTerminalCategory.SelectedIndex)
                {
                    case 0:
                        InitMainstreamControls(true);
                        break;
                    case 1:
                        this.InitMT100Controls(true);
                        break;
                }
            }
        }

        /// <summary>
        /// Test connect.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnTestConnect_Click(object sender, EventArgs e)
        {
            this.btnTestConnect.Focus();
            errorProvider1.Clear();
            BelviFen.Entities.Terminals.Terminal ter = new BelviFen.Entities.Terminals.Terminal();
            ter.terminal_category = cmbTerminalCategory.SelectedIndex + 1;
            ter.connection_model = rdgConnectionModel.SelectedIndex;
            ter.terminal_no = txtTerminalNumber.Text.Trim().ToInt();
            ter.terminal_connectpwd = txtTerminalPassword.Text.Trim();

            if (cmbTerminalCategory.SelectedIndex == 0)
            {
                if (ter.connection_model == 0)
                {
                    if (string.IsNullOrEmpty(txtTerminalIP.Text.Trim()))
                    {
                        errorProvider1.SetError(txtTerminalIP, shouldInput);
                        return;
                    }

                    if (string.IsNullOrEmpty(txtTerminalPort.Text.Trim()))
                    {
                        errorProvider1.SetError(txtTerminalPort, shouldInput);
                        return;
                    }
                    ter.terminal_tcpip = txtTerminalIP.Text;
                    ter.terminal_port = int.Parse(txtTerminalPort.Text);
                }
                else if (ter.connection_model == 1)
                {
                    if (string.IsNullOrEmpty(txtTerminalNumber.Text.Trim()))
                    {
                        errorProvider1.SetError(txtTerminalNumber, shouldInput);
                        return;
                    }
                    if (!RegexMatch.IsCardnumber(txtTerminalNumber.Text.Trim()))
                    {
                        errorProvider1.SetError(txtTerminalNumber, invalidValue);
                        return;
                    }
                }
                else if (ter.connection_model == 2)
                {
                    if (string.IsNullOrEmpty(edtUID.Text.Trim()))
                    {
                        errorProvider1.SetError(edtUID, shouldInput);
                        return;
                    }
                }
            }
            else if (cmbTerminalCategory.SelectedIndex == 1)
            {
                ter.terminal_tcpip = "192.168.0.1";
                ter.terminal_port = 4370;
                ter.terminal_connectpwd = string.Empty;
            }
            ter.p2pUID = edtUID.Text.Trim();
            BaseSDK sdk = null;
            try
            {
                // If CreatSDK throws, the ErrorSDK message is shown; a null result returns
                // silently.
                sdk = GetSDK.CreatSDK(ter);
            }
            catch
            {
                XtraMessageBoxHelper.Error(crm.GetString("ErrorSDK"));
                return;
            }

            if (sdk == null)
            {
                return;
            }
            // Inside the worker, control updates go through this.Invoke, since the worker is not
            // the UI thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate
            {
                SetCursor(Cursors.WaitCursor);
                int ret = (int)sdk.Connect(false, false);
                string strResult = string.Empty;
                try
                {
                    // A value of ret above 0 counts as connected. A connected but busy device
                    // (IsWorking) reports DeviceIsWorking and copies no parameters.
                    if (ret > 0)
                    {
                        if (sdk.IsWorking)
                        {
                            strResult = string.Format(crm.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment..."), ter.ToString());
                        }
                        else
                        {
                            LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logConnectTerminal"), ter.terminal_name));
                            strResult = connect_succ;
                            //Update GUI
                            terNumber = sdk.para.terminal_num;
                            this.Invoke(new MethodInvoker(delegate
                            {
                                this.txtTerminalType.Text = sdk.para.product_code;
                                this.txtAlgorithmVersion.Text = sdk.para.fp_version;
                                this.txtTerminalUsers.Text = sdk.para.user_count.ToString();
                                this.txtTerminalFingerprints.Text = sdk.para.template_count.ToString();
                                this.txtTerminalPunches.Text = sdk.para.punches_count.ToString();
                                this.txtTerminalFaces.Text = sdk.para.faces.ToString();
                                this.txtTerminalPalms.Text = sdk.para.palms.ToString();
                                this.txtTerminalFV.Text = sdk.para.fingerVein.ToString();
                                this.txtTerminalDateFormat.Text = sdk.para.date_fmt;
                                this.txtTerminalSN.Text = sdk.para.terminal_sn;
                                this.edtTerminalAdmins.Text = sdk.para.admin_count.ToString();
                                this.edtTerminalFirmware.Text = sdk.para.firmwareVersion;
                                this.edtTerminalZEM.Text = sdk.para.ZEM;
                                this.txtTerminalNumber.Text = sdk.para.terminal_num.ToString();
                            }));
                        }
                    }
                    else
                    {
                        // The failure message takes the first matching cause: connection limit,
                        // unsupported platform, mismatched serial, or otherwise the generic text
                        // with LastConnectError.
                        if (sdk.ReachedMaxConnection)
                        {
                            strResult = string.Format(crm.GetString("reachedMaxConnection", "Can not connect to '{0}',over the max connection of the machin"), ter.ToString());
                        }
                        else if (sdk.UnSupportedPlatform)
                        {
                            strResult = string.Format(crm.GetString("UnSupportedPlatform", "UnSupported Platform"), ter.ToString());
                        }
                        else if (sdk.LastConnectError == ConnectResult.MismatchedSN)
                        {
                            strResult = string.Format(crm.GetString("MismatchedSN", "The target device is not the specified device"), ter.ToString());
                        }
                        else
                        {
                            strResult = string.Format(connect_failed, ter.ToString() + " " + sdk.LastConnectError);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                finally
                {
                    // Always disconnects, then shows the result; success is recognised only when
                    // strResult equals connect_succ. Any exception here is swallowed so that
                    // nothing escapes the worker.
                    try
                    {
                        sdk.Disconnect();
                        if (strResult.Equals(connect_succ))
                        {
                            ShowInfo(strResult);
                        }
                        else
                        {
                            ShowError(strResult);
                        }
                        SetCursor(Cursors.Arrow);
                    }
                    catch
                    { }
                }
            }));
        }

        /// <summary>
        /// Send set date format commend or clear privilGroup command.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSendCommand_Click(object sender, EventArgs e)
        {
            // One handler serves all the device command buttons, and the command is chosen by the
            // sender's Name. The four clear-all buttons ask for confirmation first, and a No
            // answer returns before anything is changed.
            int ret = 0;
            SimpleButton2 btn = (SimpleButton2)sender;
            if (btnClearAllUsers.Name == btn.Name
                || btnClearAllFP.Name == btn.Name
                || btnClearAllPunches.Name == btn.Name
                || btnClearAllData.Name == btn.Name)
            {
                if (XtraMessageBoxHelper.ConfirmYesNo(string.Format(crm.GetString("ConfirmAction"), btn.Text)) == DialogResult.No)
                {
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            string title = btn.Text;
            string resultInfo = string.Empty;
            // The connection settings are written into _terminal itself, which is created when
            // null, so these field changes remain on the edited record after the command.
            if (_terminal == null)
            {
                _terminal = new BelviFen.Entities.Terminals.Terminal();
            }
            _terminal.terminal_category = this.cmbTerminalCategory.SelectedIndex + 1;
            _terminal.connection_model = this.rdgConnectionModel.SelectedIndex;
            _terminal.terminal_no = txtTerminalNumber.Text.Trim().ToInt();
            _terminal.p2pUID = edtUID.Text.Trim();

            // Category 0 runs the full ValidateInputData, so any invalid field blocks a command,
            // not just the address. Category 1 uses the loopback address and keeps the stored
            // port.
            if (cmbTerminalCategory.SelectedIndex == 0)
            {
                if (!ValidateInputData())
                {
                    tabControl1.SelectedTabPageIndex = 0;
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                _terminal.terminal_tcpip = txtTerminalIP.Text;
                _terminal.terminal_port = int.Parse(txtTerminalPort.Text);
                _terminal.terminal_connectpwd = txtTerminalPassword.Text.Trim();
            }
            else if (cmbTerminalCategory.SelectedIndex == 1)
            {
                _terminal.terminal_tcpip = "127.0.0.1";
                _terminal.terminal_connectpwd = txtTerminalPassword.Text.Trim();
            }

            try
            {
                BaseSDK sdk = GetSDK.CreatSDK(_terminal);
                // A non-positive result shows the first matching cause and returns without running
                // the command.
                if (sdk.Connect(false, true) <= 0)
                {
                    Cursor = Cursors.Arrow;
                    if (sdk.ReachedMaxConnection)
                    {
                        XtraMessageBoxHelper.Error(string.Format(crm.GetString("reachedMaxConnection", "Can not connect to '{0}',over the max connection of the machin"), _terminal.ToString()));
                    }
                    else if (sdk.UnSupportedPlatform)
                    {
                        XtraMessageBoxHelper.Error(string.Format(crm.GetString("UnSupportedPlatform", "UnSupported Platform"), _terminal.ToString()));
                    }
                    else if (sdk.LastConnectError == ConnectResult.MismatchedSN)
                    {
                        XtraMessageBoxHelper.Error(string.Format(crm.GetString("MismatchedSN", "Mismatched SN"), _terminal.ToString()));
                    }
                    else
                    {
                        XtraMessageBoxHelper.Error(string.Format(connect_failed, _terminal.ToString()) + " " + sdk.LastConnectError);
                    }
                    Cursor = Cursors.Arrow;

                    return;
                }

                // A busy device shows DeviceIsWorking, but the command still runs.
                if (sdk.IsWorking)
                {
                    XtraMessageBoxHelper.Error(string.Format(crm.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment..."), _terminal.ToString()));
                }
                // A button name not listed here leaves ret at 0, which then reports failure.
                switch (btn.Name)
                {
                    case "btnSetDateFormat":
                        ret = sdk.SetDeviceDateFormat(cmbDateFormat.SelectedIndex);
                        break;
                    case "btnSyncTime":
                        ret = sdk.SetTime();
                        break;
                    case "btnClearAdmin":
                        ret = sdk.ClearAdmin();
                        break;
                    case "btnClearAllUsers":
                        ret = sdk.ClearUsersAndTemplates();
                        break;
                    case "btnClearAllFP":
                        ret = sdk.ClearUsersTemplates();
                        break;
                    case "btnClearAllPunches":
                        ret = sdk.ClearAttLog();
                        break;
                    case "btnClearAllData":
                        ret = sdk.ClearAllData();
                        break;
                    case "btnSleepTimes":
                        ret = sdk.SetFreeTime(Convert.ToInt32(this.spinSleepTimes.Value));
                        break;
                }
                // A value above 0 counts as success. The log text is looked up under "log_" plus
                // the button name, for example "log_btnSyncTime". A failure shows the raw return
                // code after failed_str.
                if (ret > 0)
                {
                    resultInfo = title + " " + successfully_str;
                    LogBLL.CreateLog(string.Empty,string.Empty,string.Format(crm.GetString("log_" + btn.Name), _terminal.terminal_name));
                }
                else
                {
                    resultInfo = title + " " + failed_str + " " + ret;
                }
                Cursor = Cursors.Arrow;
                XtraMessageBoxHelper.Information(resultInfo);

                // Disconnect is reached only on the normal path; an exception jumps straight to
                // the error box.
                sdk.Disconnect();
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// input number only.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && e.KeyChar != 13)
            {
                if ((0x30 > e.KeyChar || e.KeyChar > 0x39))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enable/unenable tabpage tsDataManage and tsWiegand.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rdgTerminalStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.grpTerminalInfo.Enabled = this.grpTerminalManagement.Enabled
            = this.grpConnectionInfo.Enabled
            = this.tsCommunication.PageEnabled
            = this.tsDoor.PageEnabled
            = this.tsDuress.PageEnabled
            = this.tsWiegand.PageEnabled
            = this.tsDataManage.PageEnabled
            = rdgTerminalStatus.SelectedIndex == 1;
        }

        /// <summary>
        /// The failed-ID box and its label are usable only while the box is checked.
        /// </summary>
        private void ckbFailedID_CheckedChanged(object sender, EventArgs e)
        {
            this.txtFailedID.Enabled = this.labelControl7.Enabled = ckbFailedID.Checked;
        }

        /// <summary>
        /// The site-code box and its label follow the check box in the same way.
        /// </summary>
        private void ckbSiteCode_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSiteCode.Enabled = this.labelControl8.Enabled = ckbSiteCode.Checked;
        }
        #endregion Events
    }
}
