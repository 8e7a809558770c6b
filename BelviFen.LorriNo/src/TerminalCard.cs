/*
 * Shows one terminal's summary on a small card: name, IP address or P2P UID, user, fingerprint,
 * face and punch counts against their capacities, area, and a status picture. The card holds a
 * TerminalCardEntity; the full refresh (LoadTerminalCard) rewrites every label, then sets which
 * menu items are enabled from the status and which are visible from the login user's rights. The
 * Set* and Update* methods change one entity field and redraw only the label that shows it.
 * Clicking the tool picture opens a popup menu, and each menu item raises sendOrder with a
 * TerminalOrder and the same entity instance.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BelviFen.Entities.Terminals;
using BelviFen.Entities.System;
using BelviFen.Global.Core;
using BelviFen.Log;
using BelviFen.Language;
using BelviFen.DataSync;
using BelviFen.BLL.Terminal;
using BelviFen.BLL.System;

namespace BelviFen.LorriNo
{
    public partial class TerminalCard : BelviFen.UI.Base.ModuleBase
    {
        private BelviFen.Entities.Terminals.TerminalCardEntity _terminalCard;

        /// <summary>
        /// Assigning a new entity triggers a full refresh right away, unlike the constructor, which
        /// only stores it and leaves the refresh to the Load event.
        /// </summary>
        public BelviFen.Entities.Terminals.TerminalCardEntity TerminalCardModel
        {
            get
            {
                return _terminalCard;
            }
            set
            {
                _terminalCard = value;

                LoadTerminalCard();
            }
        }

        /// <summary>
        /// Signature for the orders this card raises; the terminal argument is the card's own
        /// entity instance, so handlers that change it change what the card shows on its next
        /// refresh.
        /// </summary>
        public delegate void SendOrderEvent(BelviFen.Global.Core.TerminalOrder order, BelviFen.Entities.Terminals.TerminalCardEntity terminal);
        public event SendOrderEvent sendOrder;

        /// <summary>
        /// Write-only; each assignment recomputes the card height through Resize, so setting it to
        /// false collapses the card to its header and status picture.
        /// </summary>
        public bool ShowDetails
        {
            set
            {
                this.showDetails = value;
                Resize();
            }
        }        

        /// <summary>
        /// Only stores the entity; labels stay at their designer texts until the Load event runs
        /// LoadText and LoadTerminalCard.
        /// </summary>
        public TerminalCard(BelviFen.Entities.Terminals.TerminalCardEntity terminalCard)
        {
            InitializeComponent();

            _terminalCard = terminalCard;
        }

        /// <summary>
        /// Captions are set before the data refresh, so any status-driven changes made afterwards
        /// apply to items that already carry their localized captions.
        /// </summary>
        private void TerminalCard_Load(object sender, EventArgs e)
        {
            LoadText();
            LoadTerminalCard();
        }

        /// <summary>
        /// Full refresh: enables or disables the control, fills every label from the entity, then
        /// applies status and privilege rules to the menu.
        /// </summary>
        private void LoadTerminalCard()
        {
            if (null == _terminalCard)
            {
                this.Enabled = false;
                return;
            }
            else
            {
                this.Enabled = true;
            }

            // P2P terminals show a shortened UID in place of the IP address; P2PUID needs at least
            // 13 characters, because Substring(0,13) throws otherwise.
            if (_terminalCard.IsP2PConnection)
            {                
                valIpAddress.Text = _terminalCard.P2PUID.Substring(0,13) + "..." + strEnd;
                lblTerCardIP.Text = "UID";
            }
            else
            {
                valIpAddress.Text = _terminalCard.domain + strEnd;
            }

            // Counts are shown as "count/capacity", e.g. 800 users of 10000 gives "800/10000  ".
            // Each text ends with strEnd, matching the two trailing spaces of the designer texts.
            valUserCapacity.Text = _terminalCard.users.ToString() + "/" + _terminalCard.user_capacity.ToString() + strEnd;
            valTerminalName.Text = _terminalCard.terminal_name + strEnd;
            valFPCapacity.Text = _terminalCard.fingerPrints.ToString() + "/" + _terminalCard.fp_capacity.ToString() + strEnd;
            valFaceCapacity.Text = _terminalCard.faces.ToString() + "/" + _terminalCard.face_capacity + strEnd;
            valDeviceArea.Text = _terminalCard.area + strEnd;
            valAttLogs.Text = _terminalCard.attLogs.ToString() + "/" + _terminalCard.attlog_capacity + strEnd;            

            // UpdateStatus sets Enabled and InitPrivilege sets Visibility. These are separate
            // properties, so a hidden item stays hidden whatever its status.
            UpdateStatus();
            InitPrivilege();
        }

        /// <summary>
        /// Replaces the designer captions with localized strings from crm. Disable takes its
        /// caption from the key cmbTerCardListDisabled, while the other items use their own
        /// "&lt;name&gt;.Text" keys.
        /// </summary>
        public override void LoadText()
        {
            barTerCardBase.Caption = crm.GetString("barTerCardBase.Text");
            barBtnSyncTime.Caption = crm.GetString("barBtnSyncTime.Text");
            barBtnSyncData.Caption = crm.GetString("barBtnSyncData.Text");
            barBtnDisconnect.Caption = crm.GetString("barBtnDisconnect.Text");
            barBtnDownloadLog.Caption = crm.GetString("barBtnDownloadLog.Text");
            barBtnDownloadPhoto.Caption = crm.GetString("barBtnDownloadPhoto.Text");
            barBtnDisable.Caption = crm.GetString("cmbTerCardListDisabled");
            barBtnEnable.Caption = crm.GetString("barBtnEnable.Text");
            barBtnOpenDoor.Caption = crm.GetString("barBtnOpenDoor.Text");
            barBtnReboot.Caption = crm.GetString("barBtnReboot.Text");
            barBtnPowerOff.Caption = crm.GetString("barBtnPowerOff.Text");
            barBtnConnect.Caption = crm.GetString("barBtnConnect.Text");            
        }

        /// <summary>
        /// Reads four rights of the login user under the RealTime menu. The Update right alone
        /// controls Enable, Disable, Open Door, Power Off, Reboot and Sync Time. Connect and
        /// Disconnect are not touched here and keep their designer visibility.
        /// </summary>
        private void InitPrivilege()
        {
            bool bSycn = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.RealTime.ToString(), "DataSync");
            bool bDownData = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.RealTime.ToString(), "DownloadPunches");
            bool bDownPhote = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.RealTime.ToString(), "DownloadPhotos");
            bool bUpdate = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, EnumSecondMenu.RealTime.ToString(), "Update");

            this.barBtnDisable.Visibility = bUpdate == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnDownloadLog.Visibility = bDownData == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnDownloadPhoto.Visibility = bDownPhote == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnOpenDoor.Visibility = bUpdate == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnPowerOff.Visibility = bUpdate == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnReboot.Visibility = bUpdate == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnSyncData.Visibility = bSycn == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnSyncTime.Visibility = bUpdate == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnEnable.Visibility = bUpdate == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Sets the same Enabled value on all eleven command items.
        /// </summary>
        private void SetMenuItemEnable(bool enable)
        {
            barBtnConnect.Enabled = enable;
            barBtnDisable.Enabled = enable;
            barBtnDisconnect.Enabled = enable;
            barBtnDownloadLog.Enabled = enable;
            barBtnDownloadPhoto.Enabled = enable;
            barBtnOpenDoor.Enabled = enable;
            barBtnPowerOff.Enabled = enable;
            barBtnReboot.Enabled = enable;
            barBtnSyncData.Enabled = enable;
            barBtnSyncTime.Enabled = enable;
            barBtnEnable.Enabled = enable;   
        }

        /// <summary>
        /// Every item is re-enabled first, so items switched off for an earlier status do not stay
        /// off when the status changes; without this reset a card moved from Disabled to Connected
        /// would keep its commands greyed out.
        /// </summary>
        private void UpdateStatus()
        {
            SetMenuItemEnable(true);

            switch (_terminalCard.status)
            {
                // Disabled: every command except Enable is turned off, so the only action left is
                // re-enabling the terminal.
                case Global.Core.TerminalStatus.Disabled:
                    pictureEdit1.EditValue = BelviFen.LorriNo.Properties.Resources.Disabled;
                    barBtnConnect.Enabled = false;
                    barBtnDisable.Enabled = false;
                    barBtnDisconnect.Enabled = false;
                    barBtnDownloadLog.Enabled = false;
                    barBtnDownloadPhoto.Enabled = false;
                    barBtnOpenDoor.Enabled = false;
                    barBtnPowerOff.Enabled = false;
                    barBtnReboot.Enabled = false;
                    barBtnSyncData.Enabled = false;
                    barBtnSyncTime.Enabled = false;
                    break;
                // Connecting and Disconnected share one picture and leave only Connect and Disable
                // usable.
                case Global.Core.TerminalStatus.Connecting:
                case Global.Core.TerminalStatus.Disconnected:
                    pictureEdit1.EditValue = BelviFen.LorriNo.Properties.Resources.Disconnect;
                    barBtnEnable.Enabled = false;
                    barBtnDisconnect.Enabled = false;
                    barBtnDownloadLog.Enabled = false;
                    barBtnDownloadPhoto.Enabled = false;
                    barBtnOpenDoor.Enabled = false;
                    barBtnPowerOff.Enabled = false;
                    barBtnReboot.Enabled = false;
                    barBtnSyncData.Enabled = false;
                    barBtnSyncTime.Enabled = false;
                    break;
                // Connected, Synchronizing and Alarming differ only in the picture. Each keeps all
                // commands except Connect and Enable.
                case Global.Core.TerminalStatus.Connected:
                    pictureEdit1.EditValue = BelviFen.LorriNo.Properties.Resources.Connected;
                    barBtnConnect.Enabled = false;
                    barBtnEnable.Enabled = false;
                    break;
                case Global.Core.TerminalStatus.Synchronizing:
                    pictureEdit1.EditValue = BelviFen.LorriNo.Properties.Resources.Downloading;
                    barBtnConnect.Enabled = false;
                    barBtnEnable.Enabled = false;
                    break;
                case Global.Core.TerminalStatus.Alarming:
                    pictureEdit1.EditValue = BelviFen.LorriNo.Properties.Resources.Alarming;
                    barBtnConnect.Enabled = false;
                    barBtnEnable.Enabled = false;
                    break;
                // Any other status leaves every item enabled and keeps the picture already shown.
                default:
                    break;
            }
        }

        /// <summary>
        /// Height comes from the designer panel sizes: collapsed it is 34 + 40 + 7 = 81, expanded
        /// it is 34 + 40 + 127 + 10 = 211. The detail panel is not hidden; it is only cut off when
        /// the card is shorter.
        /// </summary>
        private void Resize()
        {
            if (!showDetails)
            {
                this.Height = pnlTop.Height + pnlImage.Height + 7;
            }
            else
            {
                this.Height = pnlTop.Height + pnlImage.Height + panel2.Height + 10;
            }
        }

        #region 操作类

        /// <summary>
        /// Starts true, so a card shows its details until ShowDetails is set to false.
        /// </summary>
        private bool showDetails = true;
        /// <summary>
        /// Trailing padding appended to every value label text.
        /// </summary>
        private string strEnd = "  ";

        /// <summary>
        /// Cursor.Position is in screen coordinates, which is what ShowPopup takes, so the menu
        /// opens where the user clicked.
        /// </summary>
        private void picTool_Click(object sender, EventArgs e)
        {
            Point p = new Point(Cursor.Position.X, Cursor.Position.Y);
            popupMenu1.ShowPopup(p);
        }

        #region 更新标签的数值

        /// <summary>
        /// The four Update*Lable methods rebuild one "count/capacity" text from the entity. They do
        /// not check for a null entity, unlike the public setters that call them.
        /// </summary>
        public void UpdateUserLable()
        {
            valUserCapacity.Text = _terminalCard.users.ToString() + "/" + _terminalCard.user_capacity.ToString() + strEnd;
        }

        public void UpdateFPLable()
        {
            valFPCapacity.Text = _terminalCard.fingerPrints.ToString() + "/" + _terminalCard.fp_capacity.ToString() + strEnd;
        }

        public void UpdateFaceLable()
        {
            valFaceCapacity.Text = _terminalCard.faces.ToString() + "/" + _terminalCard.face_capacity + strEnd;
        }

        public void UpdateAttlogLable()
        {
            valAttLogs.Text = _terminalCard.attLogs.ToString() + "/" + _terminalCard.attlog_capacity + strEnd;
        }

        #endregion

        #region <public>

        /// <summary>
        /// The public setters below all follow one pattern: skip when there is no entity, write the
        /// field, then redraw only the label that shows it.
        /// </summary>
        public void SetIP(string ip)
        {
            if (null != _terminalCard)
            {
                // The new IP replaces domain even on a P2P card, and after this call the label
                // shows the IP address in place of the shortened UID.
                _terminalCard.domain = ip;
                valIpAddress.Text = _terminalCard.domain + strEnd;
            }
        }

        public void SetName(string name)
        {
            if (null != _terminalCard)
            {
                _terminalCard.terminal_name = name;
                valTerminalName.Text = _terminalCard.terminal_name + strEnd;
            }
        }

        public void SetUsers(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.users = number;
                UpdateUserLable();
            }
        }

        public void SetUserCapacity(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.user_capacity = number;
                UpdateUserLable();
            }
        }

        /// <summary>
        /// Adds a signed delta rather than replacing the count; e.g. users 800 with UpdateUsers(-5)
        /// gives 795 and the label "795/10000  ". UpdateFP, UpdateFaces and UpdateAttLogs work the
        /// same way.
        /// </summary>
        public void UpdateUsers(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.users += number;
                UpdateUserLable();
            }
        }

        public void SetFPs(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.fingerPrints = number;
                UpdateFPLable();
            }
        }

        public void SetFPCapacity(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.fp_capacity = number;
                UpdateFPLable();
            }
        }

        public void UpdateFP(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.fingerPrints += number;
                UpdateFPLable();
            }
        }

        public void SetFaces(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.faces = number;
                UpdateFaceLable();
            }
        }

        public void SetFaceCapacity(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.face_capacity = number;
                UpdateFaceLable();
            }
        }

        public void UpdateFaces(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.faces += number;
                UpdateFaceLable();
            }
        }
        
        public void SetAttLogs(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.attLogs = number;
                UpdateAttlogLable();
            }
        }

        public void SetAttLogCapacity(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.attlog_capacity = number;
                UpdateAttlogLable();
            }
        }

        public void UpdateAttLogs(int number)
        {
            if (null != _terminalCard)
            {
                _terminalCard.attLogs += number;
                UpdateAttlogLable();
            }
        }

        public void SetArea(string area)
        {
            if (null != _terminalCard)
            {
                _terminalCard.area = area;
                valDeviceArea.Text = _terminalCard.area + strEnd;
            }
        }

        /// <summary>
        /// Writing the status reruns the whole reset-then-disable cycle in UpdateStatus, so the
        /// menu always reflects only the latest status.
        /// </summary>
        public void SetStatus(Global.Core.TerminalStatus status)
        {
            if (null != _terminalCard)
            {
                _terminalCard.status = status;
                UpdateStatus();
            }
        }

        #endregion

        #endregion

        #region 事件处理

        /// <summary>
        /// Each handler raises sendOrder only when someone has subscribed, passing the order and
        /// this card's entity; with no subscriber the click has no effect.
        /// </summary>
        private void barBtnSyncTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {     
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.SyncTime, _terminalCard);
            }           
        }

        /// <summary>
        /// For P2P terminals a Disconnect order is raised before the SyncData order, so subscribers
        /// receive the two orders in that sequence from one click.
        /// </summary>
        private void barBtnSyncData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_terminalCard.IsP2PConnection)
            {
                if (null != sendOrder)
                {
                    sendOrder(TerminalOrder.Disconnect, _terminalCard);
                }
            }
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.SyncData, _terminalCard);
            }          
        }

        private void barBtnDownloadLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.DownloadLogs, _terminalCard);
            }
        }

        private void barBtnDownloadPhoto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.DownloadAttPhoto, _terminalCard);
            }
        }

        private void barBtnOpenDoor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.OpenDoor, _terminalCard);
            }        
        }

        private void barBtnEnable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.Enable, _terminalCard);
            }            
        }

        private void barBtnDisable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.Disable, _terminalCard);
            }           
        }

        private void barBtnDisconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.Disconnect, _terminalCard);
            }
        }

        private void barBtnConnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.Connect, _terminalCard);
            }          
        }

        private void barBtnPowerOff_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.PowerOff, _terminalCard);
            }
        }

        private void barBtnReboot_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != sendOrder)
            {
                sendOrder(TerminalOrder.Reboot, _terminalCard);
            }
        }

        #endregion

        /// <summary>
        /// Builds a card entity from a stored terminal. Capacities are not copied, so they keep
        /// whatever TerminalCardEntity starts them at until the Set*Capacity methods fill them.
        /// </summary>
        public static TerminalCardEntity ConvertToCard(Entities.Terminals.Terminal terminal)
        {
            TerminalCardEntity card = new TerminalCardEntity();
            card.terminal_name = terminal.terminal_name;
            card.connection_model = terminal.connection_model;
            card.P2PUID = terminal.p2pUID;
            card.domain = terminal.terminal_tcpip;
            card.users = terminal.terminal_users;
            card.fingerPrints = terminal.terminal_fingerprints;
            card.faces = terminal.terminal_faces;
            card.attLogs = terminal.terminal_punches;
            card.terminal_id = terminal.id;
            card.sn = terminal.terminal_sns;
            card.password = terminal.terminal_connectpwd;

            // Area comes from the first zone only, and only when the list has one and it is not
            // null; zoneList itself must not be null.
            if ((terminal.zoneList.Count > 0) && (null != terminal.zoneList[0]))
            {
                card.area = terminal.zoneList[0].zoneName;
            }

            // terminal_status 0 maps to Disabled and every other value to Disconnected, so a
            // freshly converted card never starts as Connected.
            if (0 == terminal.terminal_status)
            {
                card.status = TerminalStatus.Disabled;
            }
            else
            {
                card.status = TerminalStatus.Disconnected;
            }

            // The source terminal is kept in Tag so handlers receiving the card can reach the full
            // record.
            card.Tag = terminal;

            return card;
        }
    }
}
