// The part of TerminalModule that the first commit lacks (written from what the other parts use):
// its fields, constructor, Load, LoadText, LoadData, ChangedData, the Init*Controls methods and the
// check of the option pages.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.SDKFactory.SDKS;
using BelviFen.UI.Base;
using BelviFen.UI.Terminal.AttPhotoManage;
using DevExpress.XtraEditors;

namespace BelviFen.UI.Terminal
{
    public partial class TerminalModule
    {
        #region 字段
        /// <summary>The terminal shown; null while a new one is typed.</summary>
        private BelviFen.Entities.Terminals.Terminal _terminal;
        /// <summary>The terminal last loaded, shown again when an edit is cancelled.</summary>
        private BelviFen.Entities.Terminals.Terminal historyTerminal;
        private TerminalBLL terminalBLL = new TerminalBLL();
        private bool isAndroid = GlobaVaribles.IsAndroid;
        /// <summary>Driver of the option pages (door, Wiegand, duress, communication).</summary>
        private StandaloneSDK mSdk;
        /// <summary>Options written to the device in one call.</summary>
        private Dictionary<string, string> systemOptions = new Dictionary<string, string>();
        /// <summary>Device number the last test connection read.</summary>
        private int terNumber;

        private string shouldInput = string.Empty;
        private string invalidValue = string.Empty;
        private string dataRepeat = string.Empty;
        private string IPRepeat = string.Empty;
        private string UnknowHost = string.Empty;
        private string maxP2PConnection = string.Empty;
        private string connect_succ = string.Empty;
        private string connect_failed = string.Empty;
        private string successfully_str = string.Empty;
        private string failed_str = string.Empty;
        private string ACGroupName = string.Empty;
        private string UnLockCombName = string.Empty;
        /// <summary>Whether the photo download listens to the dashboard (once per program).</summary>
        private static bool downloadingPhotos;
        #endregion

        public TerminalModule()
        {
            InitializeComponent();
            LoadText();
            if (isAndroid)
            {
                cmbTerminalCategory.Properties.Items.Add("ZPad");
            }
            else
            {
                cmbTerminalCategory.Properties.Items.AddRange(new object[] { "Standalone", "MT100" });
            }
            // Access time zones 0 to 50 of the door's normal open / normal closed settings.
            for (int i = 0; i <= 50; i++)
            {
                cmbNOTZ.Properties.Items.Add(i.ToString());
                cmbNCTZ.Properties.Items.Add(i.ToString());
            }
            cmbTerminalZone.Properties.Items.AddRange(new ZoneBLL().GetZoneTerminalList().ToArray());
            CleanTextEditValue();
        }

        /// <summary>Serves the dashboard's photo download from the program's start, once.</summary>
        public static void ListenForPhotoDownloads()
        {
            if (!downloadingPhotos)
            {
                downloadingPhotos = true;
                ObserverMidModule.OnMessage += DownloadAttPhotos;
            }
        }

        /// <summary>Searches the LAN and adds the terminals picked (SearchTerminal).</summary>
        private void btnSearchTerminal_Click(object sender, EventArgs e)
        {
            SearchTerminal(new TerminalSearch());
        }

        /// <summary>
        /// The dashboard's photo download (it sends the terminal through ObserverMidModule): the
        /// terminal's attendance photos are saved encrypted under AttPhotoDirectory, by serial number.
        /// </summary>
        private static void DownloadAttPhotos(object sender, object message)
        {
            BelviFen.Entities.Terminals.Terminal ter = message as BelviFen.Entities.Terminals.Terminal;
            if (ter == null)
            {
                return;
            }
            BelviFen.Language.ResourcesManagement res = BelviFen.Language.Language.GetLanguageRes();
            DownloadAttPhotoes download = new DownloadAttPhotoes
            {
                terminalList = new List<BelviFen.Entities.Terminals.Terminal> { ter },
                start = "2000-01-01 00:00:00",
                end = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                deviceIsWorking = res.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment..."),
                reachedMaxConnection = res.GetString("reachedMaxConnection", "Can not connect to '{0}',over the max connection of the machin"),
                unSupportedPlatform = res.GetString("UnSupportedPlatform", "UnSupported Platform")
            };
            download.OnError += msg => LogHelper.Error(msg, null);
            new System.Threading.Thread(download.BeginDownload) { IsBackground = true }.Start();
        }

        private void TerminalModule_Load(object sender, EventArgs e)
        {
            if (_terminal == null)
            {
                CleanTextEditValue();
            }
        }

        public override void LoadText()
        {
            shouldInput = crm.GetString("ShouldInput", "Please enter a value");
            invalidValue = crm.GetString("InvalidValue", "Invalid value");
            dataRepeat = crm.GetString("DataRepeat", "The value is already used");
            IPRepeat = crm.GetString("IPRepeat", "The IP address is already used");
            UnknowHost = crm.GetString("UnknowHost", "Unknown host");
            maxP2PConnection = crm.GetString("MaxP2PConnection", "No more P2P terminals can be added");
            connect_succ = crm.GetString("ConnectSuccessfully", "Connected successfully");
            connect_failed = crm.GetString("ConnectFailed", "Can not connect to {0}");
            successfully_str = crm.GetString("SuccessfullyString", "successfully");
            failed_str = crm.GetString("FailedString", "failed");
            ACGroupName = crm.GetString("ACGroupName", "Group");
            UnLockCombName = crm.GetString("UnLockCombName", "Unlock combination");
            LoadText(this);
        }

        /// <summary>Captions of the labels, buttons, groups and tab pages, by control name.</summary>
        private void LoadText(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if ((c is LabelControl && c.Name.StartsWith("lbl")) || c is SimpleButton || c is DevExpress.XtraTab.XtraTabPage || c is GroupControl)
                {
                    c.Text = crm.GetString(c.Name + ".Text", c.Text);
                }
                LoadText(c);
            }
        }

        /// <summary>
        /// Clears the form for a new terminal; the one showing comes back on cancel. At the licence's
        /// limit of terminals it refuses, as the LAN search does.
        /// </summary>
        public bool AppendNewData()
        {
            if (AtLicenceLimit())
            {
                return false;
            }
            historyTerminal = _terminal;
            LoadData(null);
            return true;
        }

        /// <summary>Whether the licence's limit of terminals is reached; then it says so, as the LAN search does.</summary>
        private bool AtLicenceLimit()
        {
            if (terminalBLL.GetTerminalCount() < VelleRo.GalneLix.limitDevices)
            {
                return false;
            }
            ShowError("because the license limit,can not search more device!");
            return true;
        }

        /// <summary>
        /// Shows the terminal (read again by id with its zone); null clears the form for a new one.
        /// </summary>
        public bool LoadData(object entity)
        {
            errorProvider1.Clear();
            BelviFen.Entities.Terminals.Terminal ter = entity as BelviFen.Entities.Terminals.Terminal;
            _terminal = ter == null ? null : terminalBLL.GetTerminalZoneByID(ter.id);
            if (_terminal == null)
            {
                CleanTextEditValue();
                CCurrentRecord.AllowDelete = false;
                return false;
            }
            historyTerminal = ter;
            cmbTerminalCategory.SelectedIndex = _terminal.terminal_category - (isAndroid ? 11 : 1);
            txtTerminalName.Text = _terminal.terminal_name;
            txtTerminalSN.Text = isAndroid ? _terminal.terminal_sn.ToString() : _terminal.terminal_sns;
            rdgConnectionModel.SelectedIndex = _terminal.connection_model;
            txtTerminalIP.Text = _terminal.terminal_tcpip;
            txtTerminalPort.Text = _terminal.terminal_port.ToString();
            txtTerminalPassword.Text = _terminal.terminal_connectpwd;
            txtTerminalNumber.Text = _terminal.terminal_no.ToString();
            edtUID.Text = _terminal.p2pUID;
            rdgTerminalStatus.SelectedIndex = _terminal.terminal_status;
            rdgTerminalPolicy.SelectedIndex = _terminal.policy;
            cmbTerminalZone.SelectedIndex = -1;
            if (_terminal.zoneList != null && _terminal.zoneList.Count > 0)
            {
                for (int i = 0; i < cmbTerminalZone.Properties.Items.Count; i++)
                {
                    if (((Zone)cmbTerminalZone.Properties.Items[i]).id == _terminal.zoneList[0].id)
                    {
                        cmbTerminalZone.SelectedIndex = i;
                    }
                }
            }
            txtTerminalType.Text = _terminal.terminal_type;
            txtTerminalDateFormat.Text = _terminal.terminal_dateformat;
            txtAlgorithmVersion.Text = _terminal.AGR_version;
            txtTerminalUsers.Text = _terminal.terminal_users.ToString();
            txtTerminalFingerprints.Text = _terminal.terminal_fingerprints.ToString();
            txtTerminalFaces.Text = _terminal.terminal_faces.ToString();
            txtTerminalPalms.Text = _terminal.terminal_palms.ToString();
            txtTerminalFV.Text = _terminal.terminal_fvs.ToString();
            txtTerminalPunches.Text = _terminal.terminal_punches.ToString();
            edtTerminalAdmins.Text = _terminal.terminal_admins.ToString();
            edtTerminalZEM.Text = _terminal.terminal_zem;
            edtTerminalFirmware.Text = _terminal.terminal_firmversion;
            CCurrentRecord.AllowDelete = true;
            return true;
        }

        /// <summary>Whether the form differs from the stored terminal; valid is false when its input is refused.</summary>
        public bool ChangedData(out bool valid)
        {
            valid = true;
            if (_terminal == null)
            {
                return false;
            }
            BelviFen.Entities.Terminals.Terminal stored = _terminal.id == 0 ? null : terminalBLL.GetTerminalZoneByID(_terminal.id);
            if (!Save())
            {
                valid = false;
                return true;
            }
            return stored == null || !stored.Equals(_terminal) || ZoneChanged(stored);
        }

        #region 设备类别
        /// <summary>Standalone terminals: reached over TCP/IP, USB or P2P, with the option pages.</summary>
        private void InitMainstreamControls(bool enabled)
        {
            rdgConnectionModel.Enabled = enabled;
            txtTerminalIP.Enabled = txtTerminalPort.Enabled = txtTerminalPassword.Enabled = enabled;
            tsCommunication.PageEnabled = tsDoor.PageEnabled = tsDuress.PageEnabled = tsWiegand.PageEnabled = enabled;
        }

        /// <summary>MT100 access panels: on USB, without the standalone option pages.</summary>
        private void InitMT100Controls(bool enabled)
        {
            rdgConnectionModel.SelectedIndex = 1;
            rdgConnectionModel.Enabled = !enabled;
            txtTerminalIP.Enabled = txtTerminalPort.Enabled = !enabled;
            tsCommunication.PageEnabled = tsDoor.PageEnabled = tsDuress.PageEnabled = tsWiegand.PageEnabled = !enabled;
        }

        /// <summary>Android terminals: known by serial number through the middleware.</summary>
        private void InitAndroidControls(bool enabled)
        {
            rdgConnectionModel.Enabled = !enabled;
            txtTerminalIP.Enabled = txtTerminalPort.Enabled = !enabled;
            tsCommunication.PageEnabled = tsDoor.PageEnabled = tsDuress.PageEnabled = tsWiegand.PageEnabled = tsDataManage.PageEnabled = !enabled;
        }
        #endregion

        /// <summary>Checks the page whose option button was pressed: numbers where numbers go, a valid IP address.</summary>
        private bool ValidateInputData(string btnName)
        {
            errorProvider1.Clear();
            List<TextEdit> numbers = new List<TextEdit>();
            if (btnName.IndexOf("Door") >= 0)
            {
                numbers.AddRange(new TextEdit[] { txtDoorRelay, txtSensorRelay, txtAlarmRelay, txtRetryTimes });
            }
            else if (btnName.IndexOf("Wiegand") >= 0)
            {
                if (ckbFailedID.Checked) numbers.Add(txtFailedID);
                if (ckbSiteCode.Checked) numbers.Add(txtSiteCode);
            }
            else if (btnName.IndexOf("Duress") >= 0)
            {
                numbers.Add(txtAlarmDelay);
            }
            else if (btnName.IndexOf("Communication") >= 0)
            {
                if (txtCommTerminalIP.Text.Trim() != string.Empty && !RegexMatch.MatchingIP(txtCommTerminalIP.Text.Trim()))
                {
                    errorProvider1.SetError(txtCommTerminalIP, invalidValue);
                    return false;
                }
                if (txtDeviceNum.Text.Trim() != string.Empty) numbers.Add(txtDeviceNum);
            }
            foreach (TextEdit edit in numbers)
            {
                int value;
                if (!int.TryParse(edit.Text.Trim(), out value) || value < 0)
                {
                    errorProvider1.SetError(edit, edit.Text.Trim() == string.Empty ? shouldInput : invalidValue);
                    return false;
                }
            }
            return true;
        }
    }
}
