/*
 * A user control that shows one card per terminal, keeps a monitor thread for each enabled one,
 * and turns the monitors' callbacks into saved punches, terminal events, card status changes and
 * rows in a live punch grid. UpdateTerminalCards matches the cards and monitors against the
 * terminals read from TerminalBLL, and FilterTerminal and ShowCardList then decide which cards
 * show and where they sit. Monitor callbacks run either directly or through BeginInvoke on the UI
 * thread, chosen by IsRunningBackgroundOrUINotAvailable. Card buttons reach sendCommand, which
 * runs connect, door, time, power, sync and download orders. A terminal is keyed by its id when it
 * uses TCP/IP and by 0 otherwise, so all non-TCP/IP terminals share one key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using VelleRo;
using BelviFen.BLL.HR;
using BelviFen.BLL.System;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.System;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.SDKFactory;
using BelviFen.UI.Base;
using BelviFen.UI.Base.PopMessage;

namespace BelviFen.LorriNo
{
    public partial class TerminalCardList : ModuleBase
    {
        /// <summary>
        /// Read from the "ShowRunningBackground" app setting by LoadConfiguration; Init uses it
        /// only to show or hide the Running Background check box.
        /// </summary>
        public static bool ShowRunningBackground = false;
        /// <summary>
        /// When true and the control is hidden, IsRunningBackgroundOrUINotAvailable makes the
        /// callbacks run their UI work directly instead of posting it with BeginInvoke, and
        /// LossParent leaves the monitors running. LoadConfiguration resets it to false; the check
        /// box changes it.
        /// </summary>
        public static bool RunningBackground = false;
        /// <summary>
        /// Holds "pin:ticks" keys that monitor_NewPunch adds and OnNewPunchPhoto removes once that
        /// punch's photo has been handled. It is static, so every instance of this control shares
        /// the same list.
        /// </summary>
        public static volatile List<string> RealTimeMonitorData = new List<string>();
        /// <summary>
        /// Department given to employees that AddNewPunch creates for unknown pins; it is also
        /// handed to the data sync. It stays null if no default exists, and then AddNewPunch sets
        /// no department.
        /// </summary>
        private Department defaultDepartment;
        private Position defaultPosition;
        private Zone defaultZone;
        /// <summary>
        /// Cached employees loaded by LoadData. AddNewPunch and the grid selection look up pins
        /// here, RefreshEmployeeList keeps it in step with edits made elsewhere, and
        /// dataSync_onMessage reloads it when a sync ends.
        /// </summary>
        private List<Employee> employeeList;
        // Terminal message
        private string connectedSuccess = string.Empty;
        private string openDoorFailed = string.Empty;
        private string openDoorSuccess = string.Empty;
        private string syncTimeFailed = string.Empty;
        private string syncTimeSuccess = string.Empty;
        private string powerOFFFailed = string.Empty;
        private string powerOFFSuccess = string.Empty;
        private string rebootFailed = string.Empty;
        private string rebootSuccess = string.Empty;
        private string noImage = "No image data";
        private string connectTerminalFirst = string.Empty;
        private ZoneBLL zoneBLL = new ZoneBLL();
        private BelviFen.BLL.Terminal.TerminalBLL terminalBLL = new BelviFen.BLL.Terminal.TerminalBLL();
        private BelviFen.BLL.Terminal.PunchesBLL punchBll = new BelviFen.BLL.Terminal.PunchesBLL();
        private BelviFen.BLL.Terminal.TerminalEventBLL terminalEventBll = new BelviFen.BLL.Terminal.TerminalEventBLL();
        private DepartmentBLL departmentBll = new DepartmentBLL();
        private PositionBLL positionBll = new PositionBLL();
        private EmployeeBLL employeeBll = new EmployeeBLL();
        /// <summary>
        /// Localized placeholder text for the search box. It starts empty and LoadText fills it;
        /// FilterTerminal treats a search box holding it as having no search text.
        /// </summary>
        private string searchInfo = "";
        /// <summary>
        /// Two spaces that pad the combo items and the search box text; Trim in FilterTerminal and
        /// the Enter and Leave handlers strips them again before comparing.
        /// </summary>
        private string emptyString = "  ";
        /// <summary>
        /// Data source of the hidden event grid; Init binds it, and nothing here adds to it.
        /// </summary>
        private List<TerminalEvent> terminaleventList = new List<TerminalEvent>();
        /// <summary>
        /// Data source of the live punch grid. OnNewPunch appends to it and calls RefreshData, and
        /// the selection handler indexes it by data-source row.
        /// </summary>
        private List<MonitorDetail> monitorDetailList = new List<MonitorDetail>();
        private string connect2Terminal = string.Empty;
        private string connectedFailed = string.Empty;
        private string licenseUsersLimit = string.Empty;
        private string setUserError = string.Empty;
        private string setTemplateError = string.Empty;
        private string DeleteEmployeeFailed = string.Empty;
        private string UploadEmployeeToTerminal = string.Empty;
        private static string uploadData2Terminal = string.Empty;
        private static string TemUsers = string.Empty;
        private static string TemFingerprint = string.Empty;
        private static string TemFace = string.Empty;
        private static string TemFingerVein = string.Empty;
        private static string TemPalm = string.Empty;
        private string BeginDownloadEmployee = string.Empty;
        private string BeginDownloadTemplate = string.Empty;
        private string BeginUploadEmployee = string.Empty;
        private string BeginUploadTemplate = string.Empty;
        private string DownloadEmployee = string.Empty;
        private string DownloadTemplate = string.Empty;
        private string MsgSaveNewEmployees = string.Empty;
        private string MsgSaveNewTemplates = string.Empty;
        private string MsgSaveNewEmployeesFailed = string.Empty;
        private string MsgSaveNewTemplatesFailed = string.Empty;
        private string NoActiveTerminal = string.Empty;
        private string downloadFailedStr = string.Empty;
        private string downloadSuccessStr = string.Empty;
        private string beginDownload = string.Empty;
        private string downloadedPunches = string.Empty;
        private string deviceIsWorking = string.Empty;
        private string reachedMaxConnection = string.Empty;
        /// <summary>
        /// Terminals as last read from the database. It is null after LoadData until
        /// UpdateTerminalCards runs, so methods that search it without a null check need a prior
        /// UpdateTerminalCards.
        /// </summary>
        private List<Terminal> TerminalList { get; set; }
        /// <summary>
        /// Every card created for a terminal, shown or not; FilterTerminal picks from this list.
        /// </summary>
        private List<TerminalCard> terminalCardControlList = new List<TerminalCard>();
        /// <summary>
        /// Cards that pass the current filter, in the order ShowCardList lays them out.
        /// </summary>
        private List<TerminalCard> visibledControl = new List<TerminalCard>();
        /// <summary>
        /// One TerminalMonitorThread per monitored terminal, found with getMonitor and added only
        /// by StartThread.
        /// </summary>
        private List<TerminalMonitorThread> monitorList = new List<TerminalMonitorThread>();

        /// <summary>
        /// Clearing TerminalList makes KeepWorking see no terminals until UpdateTerminalCards reads
        /// them again. The employees and the default department, position and zone are read once
        /// here, and later punches and syncs reuse them.
        /// </summary>
        private void LoadData()
        {
            TerminalList = null;
            employeeList = employeeBll.GetAllEmployee(false);
            defaultDepartment = departmentBll.GetDefaultDepartment();
            defaultPosition = positionBll.GetDefaultStaff();
            defaultZone = zoneBLL.GetDefaultZone();
        }

        /// <summary>
        /// Applies changes made elsewhere to the cached employeeList without reloading it. A null
        /// argument or a null sub-list skips that part.
        /// </summary>
        public void RefreshEmployeeList(ChangedEmployee changedEmployees)
        {
            if (changedEmployees == null)
            {
                return;
            }
            if (changedEmployees.newEmployeeList != null)
            {
                foreach (Employee newEmployee in changedEmployees.newEmployeeList)
                {
                    //如果是android系列，就用middlewareid查拿相等的
                    Employee employee =  null;
                    // Android builds match employees by middleware_id, all others by emp_pin; the
                    // same choice is made for updates and deletes below.
                    if (GlobaVaribles.IsAndroid)
                        employee = employeeList.Find(e => e.middleware_id == newEmployee.middleware_id);
                    else
                        employee = employeeList.Find(e => e.emp_pin == newEmployee.emp_pin);

                    // A new employee already in the cache is skipped, so repeated notifications
                    // add no duplicates.
                    if (employee == null)
                        employeeList.Add(newEmployee);
                }
            }
            if (changedEmployees.updateEmployeeList != null)
            {
                foreach (Employee updateEmployee in changedEmployees.updateEmployeeList)
                {
                    Employee employee = null;
                    if (GlobaVaribles.IsAndroid)
                        employee = employeeList.Find(e => e.middleware_id == updateEmployee.middleware_id);
                    else
                        employee = employeeList.Find(e => e.emp_pin == updateEmployee.emp_pin);
                    // Only the name and photo are copied onto the cached object; its other fields
                    // keep their cached values.
                    if (employee != null)
                    {
                        employee.emp_Name = updateEmployee.emp_Name;
                        employee.emp_photo = updateEmployee.emp_photo;
                    }
                }
            }
            if (changedEmployees.deletedEmployeeList != null)
            {
                foreach (Employee deletedEmployee in changedEmployees.deletedEmployeeList)
                {
                    Employee employee = null;
                    if (GlobaVaribles.IsAndroid)
                        employee = employeeList.Find(e => e.middleware_id == deletedEmployee.middleware_id);
                    else
                        employee = employeeList.Find(e => e.emp_pin == deletedEmployee.emp_pin);
                    if (employee != null)
                    {
                        // Only the first match is removed.
                        employeeList.Remove(employee);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the cards in panTerCards as a fixed grid of four columns, 220 pixels wide and 235
        /// tall, and sets the panel height after each full row of four. Only the height is applied;
        /// the cards are not moved.
        /// </summary>
        private void ReSort()
        {
            int x = 0;
            int y = 0;
            for (int i = 0; i < panTerCards.Controls.Count; i++)
            {
                x += 220;
                if ((i + 1) % 4 == 0)
                {
                    y += 235;
                    x = 0;
                    // SizeChanged is detached around the height change so that panel3_SizeChanged
                    // does not call ShowCardList while this runs.
                    panTerCards.SizeChanged -= panel3_SizeChanged;
                    panTerCards.Height = y + panTerCards.Controls[i].Height;
                    panTerCards.SizeChanged += panel3_SizeChanged;
                }
            }
        }

        /// <summary>
        /// Lays out visibledControl as centred rows that fill the width of splitContainerControl1
        /// less 134 pixels, 25 pixels apart, and shows each card with the given details setting.
        /// Cards left out by FilterTerminal were already hidden there.
        /// </summary>
        private void ShowCardList(bool showDetails)
        {
            if (visibledControl.Count == 0 && panTerCards.Controls.Count == 0)
            {
                return;
            }

            int cur_width = 0;
            int cur_height = 0;
            // A card built without a model is used only to read the card width and height.
            TerminalCard card = new TerminalCard(null);
            panTerCards.Width = splitContainerControl1.Width - 134;
            if (panTerCards.Width > 0)
            {
                // Columns are counted as if each card took its width plus 25 pixels of gap, with
                // the last gap given back. For a 200-pixel card and a 987-pixel split container
                // the panel is 853 wide, and (853 + 25) / (200 + 25) = 3 columns.
                cur_width = (panTerCards.Width + 25) / (card.Width + 25);
            }
            // A panel narrower than one card still gets one column, which also keeps the modulo
            // below from dividing by zero.
            cur_width = cur_width == 0 ? 1 : cur_width;

            // Centres the row. In the example above three cards and two gaps take 3 * 225 - 25 =
            // 650 pixels, so the first card starts at (853 - 650) / 2 = 101.
            int start_x = (panTerCards.Width - (cur_width * (card.Width + 25) - 25)) / 2;
            int x = start_x;
            for (int i = 0; i < visibledControl.Count; i++)
            {
                visibledControl[i].ShowDetails = showDetails;
                visibledControl[i].Location = new Point(x, cur_height);
                visibledControl[i].Visible = true;
                x += visibledControl[i].Width + 25;
                // After every full row, x returns to the left edge and y moves down by the card
                // height plus 25 pixels.
                if ((i + 1) % cur_width == 0)
                {
                    cur_height += visibledControl[i].Height + 25;
                    x = start_x;
                    // The panel height becomes the rows filled so far plus one more card height.
                    // SizeChanged is detached meanwhile because panel3_SizeChanged would call this
                    // method again.
                    panTerCards.SizeChanged -= panel3_SizeChanged;
                    panTerCards.Height = cur_height + visibledControl[0].Height;
                    panTerCards.SizeChanged += panel3_SizeChanged;
                }
            }
        }

        /// <summary>
        /// Rebuilds visibledControl from terminalCardControlList using the search text and the
        /// status combo, and hides every card, so ShowCardList must run next to show the matches.
        /// </summary>
        private void FilterTerminal()
        {
            int state = cmbTerminalStatus.SelectedIndex;
            string searchKey = txtSearchTerminal.Text.Trim();
            // The trimmed placeholder counts as no search, so every card passes the text test.
            if (searchKey == searchInfo)
                searchKey = string.Empty;
            visibledControl.Clear();

            foreach (var control in terminalCardControlList)
            {
                control.Visible = false;
                // A card passes the text test when the search text equals its domain exactly or is
                // part of its terminal_name; name matching is case-sensitive.
                if (searchKey == string.Empty ||
                    searchKey == control.TerminalCardModel.domain ||
                    control.TerminalCardModel.terminal_name.Contains(searchKey))
                {
                    // The indexes follow the combo items: 0 All, 1 Enabled, 2 Disabled, 3
                    // Connected, 4 Disconnected, 5 Alarming, 6 Downloading. Any other index, such
                    // as -1 with nothing selected, shows no card.
                    if (state == 0) // all
                    {
                        visibledControl.Add(control);
                    }
                    else if (state == 1) // enabled
                    {
                        // Enabled means any of the four working states; Disabled is the only state
                        // left out.
                        if (control.TerminalCardModel.status == TerminalStatus.Disconnected ||
                            control.TerminalCardModel.status == TerminalStatus.Connected ||
                            control.TerminalCardModel.status == TerminalStatus.Alarming ||
                            control.TerminalCardModel.status == TerminalStatus.Downloading)
                        {
                            visibledControl.Add(control);
                        }
                    }
                    else if (state == 2) // disabled
                    {
                        if (control.TerminalCardModel.status == TerminalStatus.Disabled)
                        {
                            visibledControl.Add(control);
                        }
                    }
                    else if (state == 3) // connected
                    {
                        // Connected includes the Alarming and Downloading states, since a terminal
                        // in either is still connected.
                        if (control.TerminalCardModel.status == TerminalStatus.Connected ||
                            control.TerminalCardModel.status == TerminalStatus.Alarming ||
                            control.TerminalCardModel.status == TerminalStatus.Downloading)
                        {
                            visibledControl.Add(control);
                        }
                    }
                    else if (state == 4) // disconnected
                    {
                        if (control.TerminalCardModel.status == TerminalStatus.Disconnected)
                        {
                            visibledControl.Add(control);
                        }
                    }
                    else if (state == 5) // alarming
                    {
                        if (control.TerminalCardModel.status == TerminalStatus.Alarming)
                        {
                            visibledControl.Add(control);
                        }
                    }
                    else if (state == 6) // downloading
                    {
                        if (control.TerminalCardModel.status == TerminalStatus.Downloading)
                        {
                            visibledControl.Add(control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a 200 by 220 card for a terminal and wires its sendOrder event to sendCommand. It
        /// returns null for a null terminal and for terminals that get no card.
        /// </summary>
        private TerminalCard CreateTerminalCard(Terminal terminal, Control parent = null)
        {
            if (terminal == null)
            {
                return null;
            }
            // On Android builds, terminals whose terminal_category is below 10 are rejected before
            // the general rule.
            if (GlobaVaribles.IsAndroid)
            {
                //过滤掉考勤机
                if (terminal.terminal_category < 10)
                    return null;
            }

            // A card is made only when terminal_category is at most 1 and isfromWDMS is not 1.
            if (terminal.terminal_category > 1 || terminal.isfromWDMS == 1) //Only between device from wdms is not shown
            {
                return null;
            }
            TerminalCard card = new TerminalCard(TerminalCard.ConvertToCard(terminal));
            card.Location = new Point(0, 0);
            card.Size = new Size(200, 220);
            card.sendOrder += sendCommand;

            // Setting Parent puts the card into the given container at once; UpdateTerminalCards
            // passes panTerCards.
            card.Parent = parent;
            return card;
        }

        /// <summary>
        /// Finds the card in panTerCards for a terminal: a TCP/IP terminal matches on terminal_id,
        /// and a non-TCP/IP terminal matches the first non-TCP/IP card. So a second non-TCP/IP
        /// terminal finds the first one's card and never gets its own.
        /// </summary>
        private TerminalCard Contains(Terminal t)
        {
            foreach (Control c in panTerCards.Controls)
            {
                if (c is TerminalCard)
                    if (t.IsTCPIPConnection ? (((TerminalCard)c).TerminalCardModel.terminal_id == t.id) : !(((TerminalCard)c).TerminalCardModel.IsTCPIPConnection))
                    {
                        return (TerminalCard)c;
                    }
            }
            return null;
        }
        /// <summary>
        /// Looks up a card by the id-or-0 key: a positive id matches terminal_id, while 0 or less
        /// returns the first non-TCP/IP card.
        /// </summary>
        private TerminalCard getTerminalCard(int id)
        {
            return terminalCardControlList.Find(t => id > 0 ? t.TerminalCardModel.terminal_id == id : !t.TerminalCardModel.IsTCPIPConnection);
        }

        /// <summary>
        /// Converts the terminal to its key, its id for TCP/IP and 0 otherwise, and looks the card
        /// up with it.
        /// </summary>
        private TerminalCard getTerminalCard(Terminal terminal)
        {
            return getTerminalCard(terminal.IsTCPIPConnection ? terminal.id : 0);
        }
        /// <summary>
        /// True when TerminalList still holds a terminal for the key, using the same id-or-0 rule
        /// as getTerminalCard. A null TerminalList counts as empty.
        /// </summary>
        private bool KeepWorking(int tid)
        {
            return (TerminalList ?? new List<Terminal>()).Find(t => tid > 0 ? t.id == tid : !t.IsTCPIPConnection) != null;
        }

        /// <summary>
        /// Reads all terminals again and brings cards and monitors into line with them. It updates
        /// existing cards, creates cards and monitors for new terminals, and removes cards and
        /// monitors for terminals that are gone, then lays out the cards again.
        /// </summary>
        public void UpdateTerminalCards(bool dofilter = false)
        {
            TerminalList = terminalBLL.GetAllTerminal();
            if (TerminalList != null && TerminalList.Count > 0)
            {
                foreach (Terminal terminal in TerminalList)
                {
                    TerminalCard terminalCardControl;
                    if ((terminalCardControl = Contains(terminal)) != null)
                    {
                        // terminal_status 1 marks an enabled terminal. Its card gets a fresh model
                        // and the Terminal in Tag, while the old model is kept to compare the
                        // connection settings.
                        if (terminal.IsTCPIPConnection && terminal.terminal_status == 1)
                        {
                            TerminalCardEntity oldTerminalCard = terminalCardControl.TerminalCardModel;
                            terminalCardControl.TerminalCardModel = TerminalCard.ConvertToCard(terminal);
                            terminalCardControl.Tag = terminal;
                            // A change of address, password, connection model or serial number
                            // means the running monitor no longer fits, so it is stopped and a new
                            // one started. continue skips the monitor check below, because
                            // StartThread has just made one.
                            if (terminal.terminal_tcpip != oldTerminalCard.domain || terminal.terminal_connectpwd != oldTerminalCard.password ||
                                terminal.connection_model != oldTerminalCard.connection_model || terminal.terminal_sns != oldTerminalCard.sn)
                            {
                                ResetMonitorThread(terminal);
                                continue;
                            }
                        }
                        else if (terminal.IsTCPIPConnection)
                        {
                            // A TCP/IP terminal that is no longer enabled gets a Disabled card,
                            // which also makes the monitor check below skip it.
                            if (terminalCardControl.TerminalCardModel.status != TerminalStatus.Disabled)
                            {
                                terminalCardControl.SetStatus(TerminalStatus.Disabled);
                            }
                        }
                        // Any card that is not Disabled must have a live monitor. A missing
                        // monitor is created, an inactive one is reset, and one that kept running
                        // is asked again, so the new model shows its state and counts.
                        if (terminalCardControl.TerminalCardModel.status != TerminalStatus.Disabled)
                        {
                            TerminalMonitorThread monitor = getMonitor(terminal);
                            if (monitor == null)
                            {
                                StartThread(terminal);
                            }
                            else if (!monitor.Active)
                            {
                                monitor.Reset();
                            }
                            else
                            {
                                // The running monitor's Connect is called on a new foreground
                                // thread so that a slow device does not block this loop.
                                new Thread(o => (o as TerminalMonitorThread).Connect()).Start(monitor);
                            }
                        }
                    }
                    else
                    {
                        // New terminals get a zone list with the single zone found for them;
                        // SyncData later reads the first entry.
                        terminal.zoneList = new List<Zone> { zoneBLL.GetZoneByTerminal(terminal.id) };
                        TerminalCard card = CreateTerminalCard(terminal, panTerCards);
                        if (card != null)
                        {
                            terminalCardControlList.Add(card);
                            visibledControl.Add(card);
                            // Only enabled terminals get a monitor at creation; disabled ones show
                            // a card without one.
                            if (terminal.terminal_status == 1)
                            {
                                StartThread(terminal);
                            }
                        }
                    }
                }
            }
            // Cards are gathered first and removed in a second loop, because disposing a card
            // takes it out of panTerCards.Controls while the first loop walks that collection.
            List<TerminalCard> removedCards = new List<TerminalCard>();
            foreach (Control c in panTerCards.Controls)
            {
                if (c is TerminalCard)
                {
                    int tid = ((TerminalCard)c).TerminalCardModel.IsTCPIPConnection ? ((TerminalCard)c).TerminalCardModel.terminal_id : 0;
                    if (!KeepWorking(tid))
                    {
                        removedCards.Add((TerminalCard)c);
                    }
                }
            }

            foreach (TerminalCard c in removedCards)
            {
                try
                {
                    int tid = c.TerminalCardModel.IsTCPIPConnection ? c.TerminalCardModel.terminal_id : 0;
                    // The monitor is stopped and its events detached before the card is disposed.
                    // Any exception during removal is ignored so that the remaining cards are
                    // still removed.
                    RemoveThread(tid);
                    visibledControl.Remove(c);
                    terminalCardControlList.Remove(c);
                    c.Parent = null;
                    c.Dispose();
                }
                catch
                {
                }
            }

            // With dofilter the current search and status filter are applied again; without it,
            // every card already in visibledControl is laid out as is.
            if (dofilter)
            {
                pnlSearchTerminal_Click(null, null);
            }
            else
            {
                ShowCardList(showDetails);
            }
        }

        private bool IsInitialized { get; set; }

        /// <summary>
        /// Static, so it can run before any instance exists. GetAppSetElement gets "true" as the
        /// default, and RunningBackground always starts as false here.
        /// </summary>
        public static void LoadConfiguration()
        {
            ShowRunningBackground = AppSettingHelper.GetAppSetElement("ShowRunningBackground", "true");
            RunningBackground = false;
        }

        private EmailSetEntity emailSetEntity;
        /// <summary>
        /// Loads the email settings from the first EmailSet config record. emailSetEntity stays
        /// null when the record is missing, holds no data or a single zero byte, does not
        /// deserialize to an EmailSetEntity, or has a blank sendEmail.
        /// </summary>
        public void LoadEmailSetEntity()
        {
            try
            {
                emailSetEntity = null;
                Config config = new ConfigBLL().GetFirstConfig(ConfigType.EmailSet);
                if (config == null || config.Data == null || config.Data.Length < 1 || (config.Data.Length == 1 && config.Data[0] == 0))
                {
                    return;
                }
                object entity = SerializationHelper.DeserializeFromBytes(config.Data);
                if (entity == null ||
                    !(entity is EmailSetEntity))
                {
                    return;
                }
                emailSetEntity = entity as EmailSetEntity;
                if (string.IsNullOrWhiteSpace(emailSetEntity.sendEmail))
                {
                    emailSetEntity = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a broken email config cannot stop Init.
                LogHelper.Error(ex.Message);
            }
        }

        public const bool IsShowError = false;

        /// <summary>
        /// Forwards a message to the AddItem delegate if the host has set one. Errors from the
        /// handler are logged, so a failing pop window cannot break the monitor callbacks that call
        /// this.
        /// </summary>
        private void SendPopMessage(string message, int terminal_id, bool finished)
        {
            try
            {
                if (AddItem != null)
                {
                    AddItem(message, terminal_id, finished);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Set by the host; receives every message that SendPopMessage sends, with a terminal id
        /// and a finished flag.
        /// </summary>
        public PopMessage.AddItemsToPopWindow AddItem;
        /// <summary>
        /// Kept in a field so that DownloadPunchesCompleted can call EndInvoke on the same delegate
        /// that started the download.
        /// </summary>
        MethodInvoker DownloadPunchesMI;
        public TerminalCardList()
        {
            InitializeComponent();
            // The control starts hidden; loading its data waits for Load or InitOutSide.
            Visible = false;
        }

        /// <summary>
        /// One-time setup. Strings come first so that searchInfo is filled before it is written
        /// into the search box. Binding the grids to the two lists lets later Add and RefreshData
        /// calls show new rows. Selecting index 0 raises SelectedIndexChanged, which filters and
        /// lays out the cards.
        /// </summary>
        private void Init()
        {
            ckbRunningBackground.Visible = ShowRunningBackground;
            ckbRunningBackground.Checked = RunningBackground;

            // Both time columns show the global date format followed by the time format, separated
            // by a space.
            colPunchTime.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr + " " + GlobaVaribles.TimeFormatStr;
            colEventTime.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr + " " + GlobaVaribles.TimeFormatStr;

            LoadText();
            LoadData();
            LoadEmailSetEntity();
            gridControlMonitorDetails.DataSource = monitorDetailList;
            gridControlEvent.DataSource = terminaleventList;
            
            pnlMonitor.Visible = true;
            txtSearchTerminal.Text = searchInfo;
            cmbTerminalStatus.SelectedIndex = 0;

            IsInitialized = true;
        }

        /// <summary>
        /// Load can fire more than once; IsInitialized keeps Init from running again.
        /// </summary>
        private void TerminalCardList_Load(object sender, EventArgs e)
        {
            if (!IsInitialized)
            {
                Init();
            }
        }

        /// <summary>
        /// Lets the host initialize the control without showing it, but only when running in the
        /// background is on. It returns true only when Init ran during this call.
        /// </summary>
        public bool InitOutSide()
        {
            if (RunningBackground && !IsInitialized)
            {
                Init();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills every message template and caption from crm, supplying English fallbacks for some
        /// keys. Many of these strings are format templates whose {0}, {1} and {2} slots are filled
        /// later by the sync and download code.
        /// </summary>
        public override void LoadText()
        {
            connect2Terminal = crm.GetString("Connect2Ter");
            connectedSuccess = crm.GetString("connectedsuccess");
            connectedFailed = crm.GetString("ConnectTerminalFailed");
            openDoorSuccess = crm.GetString("opendoorsuccess");
            openDoorFailed = crm.GetString("opendoorfailed");
            syncTimeSuccess = crm.GetString("syncTimeSuccess");
            syncTimeFailed = crm.GetString("syncTimeFailed");
            powerOFFSuccess = crm.GetString("powerOFFSuccess");
            powerOFFFailed = crm.GetString("powerOFFFailed");
            rebootSuccess = crm.GetString("rebootSuccess");
            rebootFailed = crm.GetString("rebootFailed");
            colPunchTime.Caption = crm.GetString("colPunchTime");
            colAction.Caption = crm.GetString("colAction");
            colTerminal.Caption = crm.GetString("colTerminal");
            colEventTime.Caption = crm.GetString("colEventTime");
            colContentdata.Caption = crm.GetString("colContentdata");
            colVerifyMode.Caption = crm.GetString("colVerifyMode");
            noImage = crm.GetString("NoImage");
            // The "no image" text is set only on empty picture boxes, so a shown photo is left
            // alone.
            if (picAttPhoto.Image == null)
            {
                picAttPhoto.Properties.NullText = noImage;
            }
            if (picUserPhoto.Image == null)
            {
                picUserPhoto.Properties.NullText = noImage;
            }
            licenseUsersLimit = crm.GetString("LicenseUsersLimit");
            setUserError = crm.GetString("setUserError", "Set user {0}-{1} to device error,erroe code is:{2}");
            setTemplateError = crm.GetString("SetTemplateError", "Set template {0}-{1} to device error,erroe code is:{2}");
            DeleteEmployeeFailed = crm.GetString("DeleteEmployeeFailed", "Delete {0} in terminal {1} failed.");
            UploadEmployeeToTerminal = crm.GetString("UploadEmployeeToTerminal");
            uploadData2Terminal = crm.GetString("UploadDataToTerminal");
            TemUsers = crm.GetString("colUsers");
            TemFingerprint = crm.GetString("Fingerprints");
            TemFace = crm.GetString("BoardFace");
            TemFingerVein = crm.GetString("colFV");
            TemPalm = crm.GetString("colPalms");
            BeginDownloadEmployee = crm.GetString("BeginDownloadEmployee", "Begin download employee from {0}");
            BeginDownloadTemplate = crm.GetString("BeginDownloadTemplate", "Begin download template from {0}");
            BeginUploadEmployee = crm.GetString("BeginUploadEmployee", "Begin upload employee to {0}");
            BeginUploadTemplate = crm.GetString("BeginUploadTemplate", "Begin upload template to {0}");
            DownloadEmployee = crm.GetString("DownloadEmployee", "Get {0} employees from {1}");
            DownloadTemplate = crm.GetString("DownloadTemplate", "Get {0} templates from {1}");
            MsgSaveNewEmployees = crm.GetString("SaveNewEmployees", "Save new employees({0})");
            MsgSaveNewTemplates = crm.GetString("SaveNewTemplates", "Save new template({0})");
            MsgSaveNewEmployeesFailed = crm.GetString("SaveNewEmployeesFailed", "Save employees failed({0})");
            MsgSaveNewTemplatesFailed = crm.GetString("SaveNewTemplatesFailed", "Save template failed({0})");
            NoActiveTerminal = crm.GetString("NoActiveTerminal", "No active terminal in terminal group {0}");
            downloadFailedStr = crm.GetString("DownloadPunchFailed");
            downloadSuccessStr = crm.GetString("DownloadPunchSuccess");
            beginDownload = crm.GetString("Begindownload");
            downloadedPunches = crm.GetString("DownloadedPunches");
            deviceIsWorking = crm.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment...");
            reachedMaxConnection = crm.GetString("reachedMaxConnection", "Can not connect to '{0}',over the max connection of the machin");
            connectTerminalFirst = crm.GetString("ConnectTerminalFirst");

            // Replacing the items can clear the displayed text, so the selected index is saved
            // first and its new text set again afterwards.
            int selectedIndex = cmbTerminalStatus.SelectedIndex;
            cmbTerminalStatus.Properties.Items[0] = emptyString + crm.GetString("cmbTerCardListAll");
            cmbTerminalStatus.Properties.Items[1] = emptyString + crm.GetString("cmbTerCardListEnabled");
            cmbTerminalStatus.Properties.Items[2] = emptyString + crm.GetString("cmbTerCardListDisabled");
            cmbTerminalStatus.Properties.Items[3] = emptyString + crm.GetString("cmbTerCardListConnected");
            cmbTerminalStatus.Properties.Items[4] = emptyString + crm.GetString("cmbTerCardListDisconnected");
            cmbTerminalStatus.Properties.Items[5] = emptyString + crm.GetString("cmbTerCardListAlarming");
            cmbTerminalStatus.Properties.Items[6] = emptyString + crm.GetString("cmbTerCardListDownloading");
            if (selectedIndex >= 0)
            {
                cmbTerminalStatus.Text = cmbTerminalStatus.Properties.Items[selectedIndex].ToString();
            }

            // The search box is updated only if it holds the old placeholder, so text the user
            // typed is kept. During Init searchInfo is still empty, the box holds its designer
            // text, and only searchInfo is set; Init then writes it into the box.
            if (txtSearchTerminal.Text == searchInfo)
            {
                searchInfo = crm.GetString("searchTerminal");
                txtSearchTerminal.Text = searchInfo;
                return;
            }
            searchInfo = crm.GetString("searchTerminal");
        }

        /// <summary>
        /// Runs the base language reload first, then fills this control's strings from it.
        /// </summary>
        public void ChangeLanguage()
        {
            base.ReLoadLanguage();
            LoadText();
        }

        /// <summary>
        /// Stops every monitor but leaves them in monitorList.
        /// </summary>
        public void ExitRealTimeMonitor()
        {
            foreach (TerminalMonitorThread monitor in monitorList)
            {
                monitor.Stop();
            }
        }

        /// <summary>
        /// Called when the control loses its parent. Unless running in the background, it stops the
        /// monitors on a background thread, so the UI thread does not wait for them.
        /// </summary>
        public override void LossParent()
        {
            if (Parent == null && !RunningBackground)
            {
                Thread thread = new Thread(ExitRealTimeMonitor);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// True when BeginInvoke cannot or need not be used: running in the background while
        /// hidden, or being disposed, disposed, or without a window handle. BeginInvoke needs a
        /// created handle.
        /// </summary>
        public bool IsRunningBackgroundOrUINotAvailable
        {
            get
            {
                bool isDisposed = Disposing || IsDisposed || (!IsHandleCreated);
                return ((RunningBackground && !Visible) || isDisposed);
            }
        }

        /// <summary>
        /// Restarts the monitor of each TCP/IP terminal whose connectStatus is Disconnected.
        /// TerminalList must have been filled by UpdateTerminalCards first.
        /// </summary>
        public void UpdateTerminal()
        {
            foreach (Terminal terminal in TerminalList)
            {
                if (terminal.IsTCPIPConnection && terminal.connectStatus == Convert.ToInt32(TerminalStatus.Disconnected))
                {
                    ResetMonitorThread(terminal);
                }
            }
        }

        /// <summary>
        /// Stops the old monitor, then starts a new one. DisconnectTerminal removes the old monitor
        /// from monitorList only if it reports offline after Stop.
        /// </summary>
        private void ResetMonitorThread(Terminal model)
        {
            DisconnectTerminal(model);
            StartThread(model);
        }

        /// <summary>
        /// Sets a card's status by the id-or-0 key, either directly or posted to the UI thread. A
        /// key with no card is ignored, and errors from BeginInvoke are logged.
        /// </summary>
        private void SetTerminalStatus(int terminal_id, TerminalStatus status)
        {
            try
            {
                if (IsRunningBackgroundOrUINotAvailable)
                {
                    TerminalCard card = getTerminalCard(terminal_id);
                    if (card != null)
                    {
                        card.SetStatus(status);
                    }
                }
                else
                {
                    BeginInvoke(new ThreadStart(() =>
                    {
                        TerminalCard card = getTerminalCard(terminal_id);
                        if (card != null)
                        {
                            card.SetStatus(status);
                        }                        
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetTerminalStatus\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Copies a monitor's device counts and capacities onto the terminal's card. The local
        /// function RealSetTerminalRecords runs directly or through BeginInvoke, like the other
        /// callbacks.
        /// </summary>
        private void SetTerminalRecords(Tuple<Terminal, Device> terminal_device)
        {
            if (terminal_device.Item1 == null)
            {
                return;
            }

            try
            {
                if (IsRunningBackgroundOrUINotAvailable)
                {
                    RealSetTerminalRecords();
                }
                else
                {
                    BeginInvoke(new ThreadStart(RealSetTerminalRecords));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetTerminalRecords\r\n" + ex.Message);
            }

            void RealSetTerminalRecords()
            {
                TerminalCard card = getTerminalCard(terminal_device.Item1);
                if (card != null)
                {
                    // The card's model and Tag are replaced by the Terminal passed in, so the card
                    // shows the record monitor_OnConnected matched by serial number.
                    card.TerminalCardModel = TerminalCard.ConvertToCard(terminal_device.Item1);
                    card.Tag = terminal_device.Item1;
                    card.SetAttLogs(terminal_device.Item2.terminal_punches);
                    card.SetUsers(terminal_device.Item2.terminal_users);
                    card.SetFPs(terminal_device.Item2.terminal_fingerprints);
                    card.SetFaces(terminal_device.Item2.terminal_faces);

                    card.SetAttLogCapacity(terminal_device.Item2.attlog_capacity);
                    card.SetFPCapacity(terminal_device.Item2.fp_capacity);
                    card.SetFaceCapacity(terminal_device.Item2.face_capacity);
                    card.SetUserCapacity(terminal_device.Item2.user_capacity);
                }
            }
        }

        /// <summary>
        /// Adjusts both the Terminal object's counters and the card's counts by one for a single
        /// device action. Invoke makes it run on the UI thread and wait, unlike the BeginInvoke
        /// used elsewhere.
        /// </summary>
        private void UpdateTerminalRecords(Terminal terminal, TerminalAction actionName)
        {
            if (terminal == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    UpdateTerminalRecords(terminal, actionName);
                }));
                return;
            }

            TerminalCard card = getTerminalCard(terminal);
            if (card == null)
            {
                return;
            }

            // NewUser, EnrollFinger, EnrollFace and Identify add one to their counters;
            // DeleteFinger takes one away. Every other action leaves the counts alone. For
            // example, an Identify raises terminal_punches and the card's attendance-log count by
            // one.
            switch (actionName)
            {
                case TerminalAction.NewUser:
                    terminal.terminal_users++;
                    card.UpdateUsers(1);
                    break;
                case TerminalAction.EnrollFinger:
                    terminal.terminal_fingerprints++;
                    card.UpdateFP(1);
                    break;
                case TerminalAction.EnrollFace:
                    terminal.terminal_faces++;
                    card.UpdateFaces(1);
                    break;
                case TerminalAction.Identify:
                    terminal.terminal_punches++;
                    card.UpdateAttLogs(1);
                    break;
                case TerminalAction.DeleteFinger:
                    terminal.terminal_fingerprints--;
                    card.UpdateFP(-1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Attaches the four monitor events to this control's handlers. StartThread calls this
        /// before the monitor starts, so early callbacks are not missed.
        /// </summary>
        private void RegThreadEvent(TerminalMonitorThread thread)
        {
            thread.OnConnected += new TerminalMonitorThread.ConnectedEvent(monitor_OnConnected);
            thread.NewPunch += new TerminalMonitorThread.NewPunchEvent(monitor_NewPunch);
            thread.NewPunchPhoto += new TerminalMonitorThread.NewPunchPhotoEvent(monitor_NewPunchPhoto);
            thread.OnInitializeFailed += new TerminalMonitorThread.ErrorEvent(monitor_SDKInitFailed);
        }

        /// <summary>
        /// Removing works with new delegate objects because delegates are equal when they point to
        /// the same method on the same instance.
        /// </summary>
        private void UnregThreadEvent(TerminalMonitorThread thread)
        {
            thread.OnConnected -= new TerminalMonitorThread.ConnectedEvent(monitor_OnConnected);
            thread.NewPunch -= new TerminalMonitorThread.NewPunchEvent(monitor_NewPunch);
            thread.NewPunchPhoto -= new TerminalMonitorThread.NewPunchPhotoEvent(monitor_NewPunchPhoto);
            thread.OnInitializeFailed -= new TerminalMonitorThread.ErrorEvent(monitor_SDKInitFailed);
        }

        /// <summary>
        /// Creates, wires, starts and records a monitor for a terminal. The argument is typed
        /// object but must be a Terminal.
        /// </summary>
        private TerminalMonitorThread StartThread(object ter)
        {
            Terminal terminal = ter as Terminal;
            TerminalMonitorThread thread = new TerminalMonitorThread(terminal);
            // The polling interval comes from the "PollingInterval" app setting, and is 90 when
            // that setting is absent.
            thread.PollInterval = AppSettingHelper.GetAppSetElement("PollingInterval", 90);
            // The connect event names non-TCP/IP terminals by name and TCP/IP terminals by
            // address.
            if (!terminal.IsTCPIPConnection)
                NewEvent(terminal, string.Format(connect2Terminal, terminal.terminal_name));
            else
                NewEvent(terminal, string.Format(connect2Terminal, terminal.terminal_tcpip));
            RegThreadEvent(thread);
            thread.StartThread();
            monitorList.Add(thread);
            return thread;
        }

        /// <summary>
        /// Stops and forgets the first monitor for the id-or-0 key. Events are detached before Stop
        /// so that a stopping monitor cannot reach the handlers, and break ends the loop right
        /// after the list changes.
        /// </summary>
        private void RemoveThread(int t)
        {
            for (int i = 0; i < monitorList.Count; i++)
            {
                if (t > 0 ? monitorList[i].Terminal_Device.Item1.id == t : !monitorList[i].Terminal_Device.Item1.IsTCPIPConnection)
                {
                    TerminalMonitorThread monitor = monitorList[i];
                    UnregThreadEvent(monitor);
                    monitorList.Remove(monitor);
                    monitor.Stop();
                    break;
                }
            }
        }

        /// <summary>
        /// Handles a monitor's connect result. It looks up the current TerminalList entry by the
        /// device serial number, so settings saved since the monitor started are used, and falls
        /// back to the monitor's own Terminal if none matches.
        /// </summary>
        private void monitor_OnConnected(Tuple<Terminal, Device> terminal_device, bool result, object @object = null)
        {
            Terminal terminal = terminal_device.Item1;
            Terminal targetTerminal = TerminalList.Find(t => t.terminal_sns == terminal_device.Item2.terminal_sns);
            if (targetTerminal == null)
                targetTerminal = terminal;

            string message = string.Empty;
            // The key comes from the monitor's terminal type, but the id from the matched entry.
            int terminalId = terminal.IsTCPIPConnection ? targetTerminal.id : 0;
            TerminalStatus status;
            if (result)
            {
                SetTerminalRecords(new Tuple<Terminal, Device>(targetTerminal, terminal_device.Item2));
                status = TerminalStatus.Connected;

                // The success template is read from crm on every connect, so a language change is
                // picked up at once.
                connectedSuccess = crm.GetString("connectedsuccess");
                message = string.Format(connectedSuccess, targetTerminal.IsTCPIPConnection ? targetTerminal.terminal_tcpip : targetTerminal.terminal_name);
            }
            else
            {
                status = TerminalStatus.Disconnected;
                message = string.Format(connectedFailed, targetTerminal.IsTCPIPConnection ? targetTerminal.terminal_tcpip : targetTerminal.terminal_name);
            }
            NewEvent(targetTerminal, message);
            // Both outcomes record an event and a pop message, then set the card to Connected or
            // Disconnected.
            SetTerminalStatus(terminalId, status);
        }

        /// <summary>
        /// Reports that the device library failed to start, as a pop message not tied to any
        /// terminal (id 0).
        /// </summary>
        private void monitor_SDKInitFailed(object @object = null)
        {
            try
            {
                if (IsRunningBackgroundOrUINotAvailable)
                {
                    SendPopMessage(crm.GetString("ErrorSDK"), 0, false);
                }
                else
                {
                    BeginInvoke(new ThreadStart(() =>
                        {
                            SendPopMessage(crm.GetString("ErrorSDK"), 0, false);
                        }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("monitor_Error\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Monitor new punch
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="object">unused</param>
        private void monitor_NewPunch(MonitorDetail detail, object @object = null)
        {
            try
            {
                // For filter new punch with photo back
                string pinTicker = string.Format("{0}:{1}", detail.pin, detail.occurtime.Ticks);
                // Key format "pin:ticks"; for example pin 12 at a time of 100 ticks gives
                // "12:100". The Contains check keeps one entry per punch even if it arrives twice.
                if (!RealTimeMonitorData.Contains(pinTicker))
                {
                    RealTimeMonitorData.Add(pinTicker);
                }

                // The punch is handled here directly when no UI is available, and otherwise on the
                // UI thread, where OnNewPunch touches the grid and the labels.
                if (IsRunningBackgroundOrUINotAvailable)
                {
                    OnNewPunch(detail);
                }
                else
                {
                    BeginInvoke(new ThreadStart(() =>
                        {
                            OnNewPunch(detail);
                        }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("monitor_NewPunch\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Monitor new punch photo
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="photoData"></param>
        /// <param name="photoLength"></param>
        /// <param name="object">unused</param>
        private void monitor_NewPunchPhoto(MonitorDetail detail, byte[] photoData, int photoLength, object @object = null)
        {
            // Runs on the thread that raised the event; ShowAttPhoto posts its UI work to the UI
            // thread itself.
            OnNewPunchPhoto(detail, photoData, photoLength);
        }

        /// <summary>
        /// Writes the photo to photoPath in the form returned by
        /// ImageHelper.GetEncrypedImageFromJpeg, replacing any earlier file; a blank path writes
        /// nothing.
        /// </summary>
        private void SaveAttPhoto(byte[] photoData, string photoPath)
        {
            if (!string.IsNullOrWhiteSpace(photoPath))
            {
                if (File.Exists(photoPath))
                {
                    File.Delete(photoPath);
                }

                // Encrypt photo
                File.WriteAllBytes(photoPath, global::Utils.ImageHelper.GetEncrypedImageFromJpeg(photoData));
            }
        }

        /// <summary>
        /// Shows a punch photo in picAttPhoto on the UI thread. Empty data clears the box and
        /// brings back the "no image" text. Any error, such as posting without a window handle, is
        /// ignored.
        /// </summary>
        private void ShowAttPhoto(byte[] photoData)
        {
            try
            {
                BeginInvoke(new MethodInvoker(() =>
                        {
                            if (photoData == null || photoData.Length == 0)
                            {
                                picAttPhoto.Image = null;
                            }
                            else
                            {
                                picAttPhoto.Image = global::Utils.ImageHelper.ToImage(photoData ?? new byte[0]);
                            }

                            picAttPhoto.Properties.NullText = picAttPhoto.Image == null ? noImage : string.Empty;
                            picAttPhoto.Refresh();
                        }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves and shows the photo of a live punch. The file lands in AttPhotoDirectory\serial\
        /// as a 14-digit timestamp, a dash and the pin, plus ".jpg". The grid selection handler
        /// builds the same path to read it back, so both formats must stay the same.
        /// </summary>
        private void OnNewPunchPhoto(MonitorDetail detail, byte[] photoData, int photoLength)
        {
            try
            {
                // Save photo to disk
                string photoDir = GlobaVaribles.AttPhotoDirectory + "\\" + detail.device.terminal_sns;
                if (!Directory.Exists(photoDir))
                {
                    Directory.CreateDirectory(photoDir);
                }
                string photoPath = photoDir + "\\" + detail.occurtime.ToString("yyyyMMddHHmmss") + "-" + detail.pin + ".jpg";

                // Only the first photoLength bytes are used, because the buffer may be longer than
                // the photo. For example, a 4096-byte buffer with photoLength 3000 gives a
                // 3000-byte file. Lengths of 10 or less, or a buffer shorter than photoLength, are
                // logged and dropped.
                if (photoLength > 10 && (photoData != null && photoData.Length >= photoLength))
                {
                    byte[] tempPhotoData = new byte[photoLength];
                    Array.Copy(photoData, 0, tempPhotoData, 0, photoLength);

                    SaveAttPhoto(tempPhotoData, photoPath);

                    ShowAttPhoto(tempPhotoData);
                }
                else
                {
                    LogHelper.Error("monitor_NewPunchPhoto\r\n buf length " + (photoData == null ? 0 : photoData.Length) + " out lengh " + photoLength);
                }
            }
            catch (Exception ex)
            {
                // In every case, finally clears the punch's key from RealTimeMonitorData, whether
                // the photo was saved or not.
                LogHelper.Error("monitor_NewPunchPhoto\r\n" + ex.Message);
            }
            finally
            {
                // Remove complete record
                RealTimeMonitorData.RemoveAll(r => r == string.Format("{0}:{1}", detail.pin, detail.occurtime.Ticks));
            }
        }

        /// <summary>
        /// Fills the pin, name and user photo of the detail panel on the UI thread. A known
        /// employee shows its own data and photo; a null employee shows the pin as both pin and
        /// name, with no photo.
        /// </summary>
        private void ShowEmployeeInfo(Employee employee, string pin)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(()=>{
                        ShowEmployeeInfo(employee, pin);
                    }));
                    return;
                }

                if (employee != null)
                {
                    lblPinData.Text = employee.emp_pin;
                    lblNameData.Text = employee.emp_Name.Fullname;

                    Image image = null;
                    // The user photo is found by pin, with emp_photo passed along; a null result
                    // leaves the box empty and shows the "no image" text.
                    ImageConvertor.GetImageViaPin(employee.emp_pin, out image, employee.emp_photo);

                    picUserPhoto.Image = image;
                    picUserPhoto.Properties.NullText = picUserPhoto.Image == null ? noImage : string.Empty;
                    picUserPhoto.Refresh();
                }
                else
                {
                    lblPinData.Text = pin;
                    lblNameData.Text = pin;
                    picUserPhoto.Image = null;
                    picUserPhoto.Properties.NullText = noImage;
                    picUserPhoto.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves a live punch for the employee with the punch's pin, creating that employee first
        /// if it is unknown and the limit allows. The employee info is shown whether or not
        /// anything was saved.
        /// </summary>
        private void AddNewPunch(MonitorDetail detail, Terminal terminal)
        {
            if (detail.pin == "0")//为0，在考勤机里面是管理员，可能出什么问题，暂时修改为不下载这条记录.
            {
                return;
            }
            bool canSave = false;
            Employee userItem = employeeList.Find(emp => emp.emp_pin == detail.pin);
            if (userItem == null)
            {
                // An unknown pin becomes a new employee only while the cached list is below
                // GalneLix.limitUsers. At the limit the punch is dropped, and the pin is shown
                // without a record.
                if (employeeList.Count < GalneLix.limitUsers)
                {
                    // The new employee is active with privilege "0", uses the pin as both first
                    // and last name, and is hired today. Default department and position are
                    // applied when they exist.
                    userItem = new Employee();
                    userItem.emp_Name = new BelviFen.Entities.HR.EmployeeName();
                    userItem.emp_Name.emp_firstname = detail.pin;
                    userItem.emp_Name.emp_lastname = detail.pin;
                    userItem.emp_active = 1;
                    userItem.emp_privilege = "0";
                    userItem.emp_pin = detail.pin;
                    userItem.emp_hiredate = DateTime.Now.Date;
                    if (defaultDepartment != null)
                    {
                        userItem.department = defaultDepartment;
                    }
                    if (defaultPosition != null)
                    {
                        userItem.position = defaultPosition;
                    }
                    // The employee joins the cache and the punch is saved only when CreateEmployee
                    // returns SAVESUCCEED; otherwise the punch is dropped.
                    if (employeeBll.CreateEmployee(userItem, true) == ErrorCode.SAVESUCCEED)
                    {
                        employeeList.Add(userItem);
                        canSave = true;
                    }
                }
            }
            else
            {
                canSave = true;
            }

            if (canSave)
            {
                try
                {
                    Punches punch = new Punches();
                    punch.employee = userItem;
                    punch.terminal = terminal;
                    punch.punch_time = detail.occurtime;
                    punch.punch_type = "0";    //server检查punch_type有效，新服务器返回“90069022:请设置有效的打卡点时间类型!”错误信息
                    punch.workcode = detail.workcode;
                    punch.workstate = detail.attstate;
                    punch.verifycode = detail.verifycode.ToString();

                    // A punch is stored only if none exists for the same employee and time, so a
                    // punch that arrives twice is saved once.
                    if (!punchBll.IsPunchesExist(punch.employee.id, punch.punch_time))
                    {
                        punchBll.CreatePunch(punch);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            ShowEmployeeInfo(userItem, detail.pin);
        }

        /// <summary>
        /// Handles a live punch or device status report on the UI thread, or directly when no UI is
        /// available. It saves the punch or applies the status, records a terminal event, adds the
        /// row to the grid and updates the card's counts. Details without a device serial number
        /// are dropped.
        /// </summary>
        private void OnNewPunch(MonitorDetail detail)
        {
            if (detail.device == null || string.IsNullOrEmpty(detail.device.terminal_sns))
            {
                return;
            }
            Terminal target = TerminalList.Find(t => t.terminal_sns == detail.device.terminal_sns);
            // A detail with a pin is a punch; one without a pin carries a device state, of which
            // only Alarming, Uploading and Synchronizing change the card.
            if (!detail.IsNullPin)
            {
                AddNewPunch(detail, target);
            }
            else
            {
                switch (detail.device.connectStatus)
                {
                    case TerminalStatus.Alarming:
                        SetTerminalStatus(target.IsTCPIPConnection ? target.id : 0, TerminalStatus.Alarming);
                        break;
                    case TerminalStatus.Uploading:
                        SetTerminalStatus(target.IsTCPIPConnection ? target.id : 0, TerminalStatus.Uploading);
                        break;
                    case TerminalStatus.Synchronizing:
                        SetTerminalStatus(target.IsTCPIPConnection ? target.id : 0, TerminalStatus.Synchronizing);
                        break;
                    default:
                        break;
                }
            }
            string actionname = string.Empty;
            TerminalEvent tempTerminalEvent = new TerminalEvent();
            tempTerminalEvent.occurtime = detail.occurtime;
            // The action name is translated through crm, and the raw enum name is kept when no
            // translation exists.
            if (!string.IsNullOrEmpty(detail.actionname.ToString()))
            {
                actionname = crm.GetString(detail.actionname.ToString());
                if (string.IsNullOrEmpty(actionname))
                    actionname = detail.actionname.ToString();
            }
            tempTerminalEvent.actionname = actionname;
            tempTerminalEvent.terminal = target;
            // A translated verify mode replaces detail.verifymode, so the grid shows the
            // translated text. The same variable is then stored as the event's verifymode, so with
            // an empty verify mode the event gets the action text.
            if (!string.IsNullOrEmpty(detail.verifymode))
            {
                actionname = crm.GetString(detail.verifymode);
                if (!string.IsNullOrEmpty(actionname))
                    detail.verifymode = actionname;
            }
            tempTerminalEvent.verifymode = actionname;
            terminalEventBll.CreateTerminalEvent(tempTerminalEvent);
            // RefreshData makes the bound grid show the new row; List<T> raises no change events
            // of its own.
            monitorDetailList.Add(detail);
            gridViewMonitorDetails.RefreshData();

            UpdateTerminalRecords(target, detail.actionname);
        }

        /// <summary>
        /// Saves a terminal event stamped with the current time and sends the same text as a pop
        /// message for that terminal, directly or through BeginInvoke.
        /// </summary>
        private void NewEvent(Terminal terminal, string connectdata)
        {
            TerminalEvent terminalEvent = new TerminalEvent();
            terminalEvent.occurtime = DateTime.Now;
            terminalEvent.contentdata = connectdata;
            terminalEvent.terminal = terminal;
            terminalEventBll.CreateTerminalEvent(terminalEvent);

            if (IsRunningBackgroundOrUINotAvailable)
            {
                SendPopMessage(connectdata, terminal.id, false);
            }
            else
            {
                BeginInvoke(new ThreadStart(() =>
                {
                    SendPopMessage(connectdata, terminal.id, false);
                }));
            }
        }

        /// <summary>
        /// Runs an order from a card's button. The card's model is mapped back to a Terminal in
        /// TerminalList, by id for TCP/IP and by serial number otherwise; if none is found the
        /// order is dropped. Errors are logged with the order name.
        /// </summary>
        private void sendCommand(TerminalOrder order, TerminalCardEntity _terminal)
        {
            try
            {
                Terminal terminal = TerminalList.Find(t => _terminal.IsTCPIPConnection ? (t.id == _terminal.terminal_id) : t.terminal_sns == _terminal.sn);
                if (terminal == null)
                {
                    return;
                }
                switch (order)
                {
                    case TerminalOrder.Connect:
                        ConnectTerimnal(terminal);
                        break;
                    case TerminalOrder.Disconnect:
                        DisconnectTerminal(terminal);
                        break;
                    case TerminalOrder.DownloadAttPhoto:
                        DownloadAttPhotos(terminal);
                        break;
                    case TerminalOrder.DownloadLogs:
                        DownloadLogs(terminal, false);
                        break;
                    case TerminalOrder.OpenDoor:
                        OpenDoor(terminal);
                        break;
                    case TerminalOrder.SyncData:
                        SyncData(terminal);
                        break;
                    case TerminalOrder.SyncTime:
                        SyncTime(terminal);
                        break;
                    case TerminalOrder.PowerOff:
                        PowerOFF(terminal);
                        break;
                    case TerminalOrder.Reboot:
                        Reboot(terminal);
                        break;
                    case TerminalOrder.Disable:
                        DisableTerminal(terminal);
                        break;
                    case TerminalOrder.Enable:
                        EnableTerminal(terminal);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("sendCommand|" + order.ToString() + "\r\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Marks the terminal enabled in memory, saves that only for TCP/IP terminals, and sets the
        /// card to Enabled. No monitor is started here; UpdateTerminalCards starts one on its next
        /// run.
        /// </summary>
        private void EnableTerminal(Terminal terminal)
        {
            terminal.terminal_status = 1;
            if (terminal.IsTCPIPConnection)
                terminalBLL.SetTerminalStatus(terminal.id, 1);
            SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Enabled);
        }

        /// <summary>
        /// Stops and detaches the terminal's monitor, then marks the terminal disabled. The monitor
        /// leaves monitorList and the terminal is marked Disconnected only when the monitor reports
        /// offline after Stop.
        /// </summary>
        private void DisableTerminal(Terminal terminal)
        {
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                UnregThreadEvent(monitor);
                monitor.Stop();
                if (!monitor.IsOnline)
                {
                    monitorList.Remove(monitor);
                    terminal.connectStatus = Convert.ToInt32(TerminalStatus.Disconnected);
                }
            }
            terminal.terminal_status = 0;
            // Only TCP/IP terminals have their disabled state saved.
            if (terminal.IsTCPIPConnection)
                terminalBLL.SetTerminalStatus(terminal.id, 0);
            SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Disabled);
        }

        /// <summary>
        /// Finds the monitor for a terminal with the same id-or-0 rule: any monitor of a non-TCP/IP
        /// terminal matches a non-TCP/IP terminal.
        /// </summary>
        private TerminalMonitorThread getMonitor(Terminal terminal)
        {
            return monitorList.Find(m => !terminal.IsTCPIPConnection ? (!m.Terminal_Device.Item1.IsTCPIPConnection) : terminal.id == m.Terminal_Device.Item1.id);
        }

        /// <summary>
        /// Reconnects an existing offline monitor on a new foreground thread, does nothing for one
        /// already online, and starts a monitor when there is none.
        /// </summary>
        private void ConnectTerimnal(Terminal terminal)
        {
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                if (!monitor.IsOnline) 
                {
                    new Thread(o => (o as TerminalMonitorThread).Connect()).Start(monitor);
                }
            }
            else
            {
                StartThread(terminal);
            }
        }

        /// <summary>
        /// Stops and detaches the terminal's monitor. Removing it from monitorList and setting the
        /// card to Disconnected both happen only when it reports offline after Stop; a terminal
        /// without a monitor is left unchanged.
        /// </summary>
        private void DisconnectTerminal(Terminal terminal)
        {
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                UnregThreadEvent(monitor);
                monitor.Stop();
                if (!monitor.IsOnline)
                {
                    monitorList.Remove(monitor);
                    terminal.connectStatus = Convert.ToInt32(TerminalStatus.Disconnected);
                    SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Disconnected);
                }
            }
        }

        /// <summary>
        /// Passes the terminal to ObserverMidModule.SendMessage with null as the first argument.
        /// </summary>
        private void DownloadAttPhotos(Terminal terminal)
        {
            ObserverMidModule.SendMessage(null, terminal);
        }

        /// <summary>
        /// Runs when the download started by DownloadLogs ends. EndInvoke finishes the asynchronous
        /// call, and IsDownloading is cleared so the next download can start.
        /// </summary>
        private void DownloadPunchesCompleted(IAsyncResult asyncResult)
        {
            if (asyncResult == null)
            {
                return;
            }
            DownloadPunchesMI.EndInvoke(asyncResult);
            GlobaVaribles.IsDownloading = false;
        }

        /// <summary>
        /// Progress handler for DownloadPunch. A finished message for a known terminal sets its
        /// card back on the UI thread; a finished message with id 0 ends the whole run. Non-blank
        /// messages become pop messages.
        /// </summary>
        private void downloadPunch_onMessage(string message, int terminal_id, bool finished)
        {
            if (finished)
            {
                Terminal terminal = TerminalList.Find(m => m.id == terminal_id);
                if (terminal != null)
                {
                    Boolean isUSBClient = terminal.IsUSBConnection;
                    if (!IsDisposed)
                    {
                        BeginInvoke(new ThreadStart(() =>
                        {
                            // A USB terminal is marked Disconnected and reconnected through its
                            // monitor; other terminals are marked Connected again.
                            if (isUSBClient)
                            {
                                SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Disconnected);
                                ConnectTerimnal(terminal);
                            }
                            else
                            {
                                SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Connected);
                            }
                        }));
                    }
                }
                if (terminal_id == 0)
                {
                    // The handler is detached only on the final message with id 0, and that
                    // message is replaced by the localized "Process finished" text.
                    DownloadPunch.onMessage -= downloadPunch_onMessage;
                    message = crm.GetString("ProcessSyncDataFinished", "Process finished");
                }
            }
            if (!string.IsNullOrWhiteSpace(message))
            {
                SendPopMessage(message, 0, false);
            }
        }

        /// <summary>
        /// Starts downloading punches from one terminal. DownloadPunch is set up through static
        /// members, so only one download can be prepared at a time, and GlobaVaribles.IsDownloading
        /// turns away a second request while one runs. sendCommand always passes isOther as false.
        /// </summary>
        private void DownloadLogs(Terminal terminal, bool isOther = false)
        {
            SendPopMessage(crm.GetString("ProcessSyncData", "Process data which being synced"), 0, false);
            if (GlobaVaribles.IsDownloading)
            {
                SendPopMessage(crm.GetString("Downloading"), 0, false);
                return;
            }
            // USB and P2P terminals have their monitor stopped before the download starts.
            if (terminal.IsUSBConnection || terminal.IsP2PConnection)
            {
                DisconnectTerminal(terminal);
            }

            DownloadPunch.connectFailedStr = connectedFailed;
            DownloadPunch.downloadFailedStr = downloadFailedStr;
            DownloadPunch.downloadSuccessStr = downloadSuccessStr;
            DownloadPunch.connect2Ter = connect2Terminal;
            DownloadPunch.StringDisConnect = crm.GetString("StringDisConnect", "Disconnect with device");
            DownloadPunch.beginDownload = beginDownload;
            DownloadPunch.downloadedPunches = downloadedPunches;
            DownloadPunch.deviceIsWorking = deviceIsWorking;
            DownloadPunch.reachedMaxConnection = reachedMaxConnection;
            DownloadPunch.unSupportedPlatform = crm.GetString("UnSupportedPlatform", "UnSupported Platform");
            DownloadPunch.mismatchedSN = crm.GetString("MismatchedSN", "The target device is not the specified device");
            DownloadPunch.notActived = crm.GetString("notActived");

            // The download covers only this terminal and reuses the cached employee list.
            // DownloadAll false is passed in a new DownloadMode.
            DownloadPunch.terminalList = new List<Terminal> { terminal };
            DownloadPunch.DBEmployeeList = employeeList;
            DownloadPunch.onMessage += downloadPunch_onMessage;

            DownloadPunch.downloadMode = new DownloadMode();
            DownloadPunch.downloadMode.DownloadAll = false;

            if (isOther)
            {
                SendPopMessage(beginDownload, 0, false);
                // With isOther, the download runs on a background thread with no completion
                // callback, and the card's status is not changed.
                Thread thr = new Thread(DownloadPunch.DownloadPunches);
                thr.IsBackground = true;
                thr.Start();
                GlobaVaribles.IsDownloading = true;
            }
            else
            {
                // Otherwise the delegate runs asynchronously and DownloadPunchesCompleted clears
                // IsDownloading at the end; the card shows Downloading meanwhile.
                DownloadPunchesMI = new MethodInvoker(DownloadPunch.DownloadPunches);
                DownloadPunchesMI.BeginInvoke(DownloadPunchesCompleted, null);
                GlobaVaribles.IsDownloading = true;
                SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Downloading);
            }
        }

        /// <summary>
        /// Opens the door through the terminal's monitor, connecting first if it is offline; only a
        /// return of 1 counts as success. Without a monitor, or when the connect returns 0 or less,
        /// the failure message is recorded.
        /// </summary>
        private void OpenDoor(Terminal terminal)
        {
            int openReturn = -1;
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                if (monitor.IsOnline)
                {
                    openReturn = monitor.OpenDoor();
                }
                else
                {
                    int result = monitor.Connect();
                    if (result > 0)
                    {
                        openReturn = monitor.OpenDoor();
                    }
                }
            }
            if (openReturn == 1)
            {
                // P2P terminals record the connect template with the terminal name for both
                // outcomes; the others record the door success or failure template with the
                // address.
                if (terminal.IsP2PConnection)
                {
                    NewEvent(terminal, string.Format(connect2Terminal, terminal.terminal_name));
                }
                else
                {
                    NewEvent(terminal, string.Format(openDoorSuccess, terminal.terminal_tcpip));
                }
            }
            else
            {
                if (terminal.IsP2PConnection)
                {
                    NewEvent(terminal, string.Format(connect2Terminal, terminal.terminal_name));
                }
                else
                {
                    NewEvent(terminal, string.Format(openDoorFailed, terminal.terminal_tcpip));
                }
            }
        }

        /// <summary>
        /// Sets the device clock through its monitor. An offline monitor gets a "connect first"
        /// message box; a result above 0 records success, anything else failure. Without a monitor
        /// nothing happens.
        /// </summary>
        private void SyncTime(Terminal terminal)
        {
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                if (!monitor.IsOnline)
                {
                    XtraMessageBoxHelper.Information(connectTerminalFirst);
                }
                else
                {
                    int result = monitor.SyncTime();
                    if (result > 0)
                    {
                        NewEvent(terminal, string.Format(syncTimeSuccess, terminal.terminal_tcpip));
                        return;
                    }
                    NewEvent(terminal, string.Format(syncTimeFailed, terminal.terminal_tcpip));
                }
            }
        }

        /// <summary>
        /// Powers the device off through its monitor. On success the monitor is detached, stopped
        /// and dropped and the card is set to Disconnected, because the device is off.
        /// </summary>
        private void PowerOFF(Terminal terminal)
        {
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                if (!monitor.IsOnline)
                {
                    XtraMessageBoxHelper.Information(connectTerminalFirst);
                }
                else
                {
                    if (monitor.PowerOFF())
                    {
                        NewEvent(terminal, string.Format(powerOFFSuccess, terminal.terminal_tcpip));
                        UnregThreadEvent(monitor);
                        monitor.Stop();
                        monitorList.Remove(monitor);
                        terminal.connectStatus = Convert.ToInt32(TerminalStatus.Disconnected);
                        SetTerminalStatus(terminal.IsTCPIPConnection ? terminal.id : 0, TerminalStatus.Disconnected);
                        return;
                    }
                    NewEvent(terminal, string.Format(powerOFFFailed, terminal.terminal_tcpip));
                }
            }
        }

        /// <summary>
        /// Reboots the device through its monitor and records the outcome; the monitor is kept. An
        /// offline monitor gets the "connect first" message box, and no monitor means no action.
        /// </summary>
        private void Reboot(Terminal terminal)
        {
            TerminalMonitorThread monitor = getMonitor(terminal);
            if (monitor != null)
            {
                if (!monitor.IsOnline)
                {
                    XtraMessageBoxHelper.Information(connectTerminalFirst);
                }
                else
                {
                    if (monitor.Reboot())
                    {
                        NewEvent(terminal, string.Format(rebootSuccess, terminal.terminal_tcpip));
                        return;
                    }
                    NewEvent(terminal, string.Format(rebootFailed, terminal.terminal_tcpip));
                }
            }
        }

        /// <summary>
        /// Progress handler for TerminalDataSync. Each message becomes a pop message, and step
        /// Int32.MaxValue marks the end, when the employee cache is reloaded to include employees
        /// the sync added.
        /// </summary>
        private void dataSync_onMessage(string message, int step)
        {
            SendPopMessage(message, 0, false);
            if (step == Int32.MaxValue)
            {
                employeeList = employeeBll.GetAllEmployee(false);
            }
        }

        /// <summary>
        /// Runs a two-way data sync for the terminal's zone on a background thread. It requires
        /// terminal.zoneList, which UpdateTerminalCards fills when it first creates the card.
        /// </summary>
        private void SyncData(Terminal terminal)
        {
            if (!Directory.Exists(GlobaVaribles.UserPhotoDirectory))
            {
                Directory.CreateDirectory(GlobaVaribles.UserPhotoDirectory);
            }

            // Maps the first zone's id to this terminal alone, so only this terminal takes part;
            // an empty zoneList gives an empty map.
            Dictionary<int, List<Terminal>> zoneIdlst = new Dictionary<int, List<Terminal>>();

            TerminalDataSync dataSync = new TerminalDataSync(new List<Zone>(terminal.zoneList));
            if (terminal.zoneList.Count > 0)
            {
                int zid = terminal.zoneList[0].id;
                zoneIdlst.Add(zid, new List<Terminal> { terminal });
            }

            dataSync.ZoneIds = zoneIdlst;

            BioTemplateBLL bioTemplateBll = new BioTemplateBLL();
            // All stored biometric templates are loaded, -1 being passed to GetAllBioTemplate, so
            // the sync can compare them with the device's.
            List<BioTemplate> bioList = bioTemplateBll.GetAllBioTemplate(-1);

            dataSync.DefaultDepartment = defaultDepartment;
            dataSync.DBEmployeeList = employeeList;
            dataSync.DBBioTemplateList = bioList;

            dataSync.connect2Terminal = connect2Terminal;
            dataSync.connectFailedStr = connectedFailed;
            dataSync.licenseUsersLimit = licenseUsersLimit;
            dataSync.setUserError = setUserError;
            dataSync.setTemplateError = setTemplateError;
            dataSync.DeleteEmployeeFailed = DeleteEmployeeFailed;
            dataSync.UploadEmployeeToTerminal = UploadEmployeeToTerminal;
            dataSync.UpData2Ter = uploadData2Terminal;
            dataSync.TemUsers = TemUsers;
            dataSync.TemFingerprint = TemFingerprint;
            dataSync.TemFace = TemFace;
            dataSync.TemFingerVein = TemFingerVein;
            dataSync.TemPalm = TemPalm;

            dataSync.BeginDownloadEmployee = BeginDownloadEmployee;
            dataSync.BeginDownloadTemplate = BeginDownloadTemplate;
            dataSync.BeginUploadEmployee = BeginUploadEmployee;
            dataSync.BeginUploadTemplate = BeginUploadTemplate;
            dataSync.DownloadEmployee = DownloadEmployee;
            dataSync.DownloadTemplate = DownloadTemplate;
            dataSync.MsgSaveNewEmployees = MsgSaveNewEmployees;
            dataSync.MsgSaveNewTemplates = MsgSaveNewTemplates;
            dataSync.MsgSaveNewEmployeesFailed = MsgSaveNewEmployeesFailed;
            dataSync.MsgSaveNewTemplatesFailed = MsgSaveNewTemplatesFailed;

            dataSync.NoActiveTerminal = NoActiveTerminal;
            dataSync.ReachedMaxConnection = crm.GetString("reachedMaxConnection", "Can not connect to '{0}',over the max connection of the machin");
            dataSync.unSupportedPlatform = crm.GetString("UnSupportedPlatform", "UnSupported Platform");
            dataSync.DeviceIsWorking = crm.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment...");
            dataSync.mismatchedSN = crm.GetString("MismatchedSN", "The target device is not the specified device");
            dataSync.BeginDownloadFace = crm.GetString("BeginDownloadFace", "Begin download face from {0}");
            dataSync.BeginDownloadPalm = crm.GetString("BeginDownloadPalm", "Begin download palm from {0}");
            dataSync.BeginDownloadFingerVein = crm.GetString("BeginDownloadFingerVein", "Begin download fingervein from {0}");
            dataSync.BeginUploadFace = crm.GetString("BeginUploadFace", "Begin upload face to {0}");
            dataSync.BeginUploadPalm = crm.GetString("BeginUploadPalm", "Begin upload palm to {0}");
            dataSync.BeginUploadFingerVein = crm.GetString("BeginUploadFingerVein", "Begin upload fingervein to {0}");
            dataSync.DownloadFaces = crm.GetString("DownloadFaces", "Get {0} faces from {1}");
            dataSync.DownloadPalms = crm.GetString("DownloadPalms", "Get {0} palms from {1}");
            dataSync.DownloadFingerVein = crm.GetString("DownloadFingerVein", "Get {0} fingervein from {1}");
            dataSync.MsgSaveNewTemplates = crm.GetString("SaveNewTemplates", "Save new template({0})");
            dataSync.MsgSyncDataFinished = crm.GetString("MsgSyncDataFinished", "SyncData Finished");

            Dictionary<string, string> msgTemplates = new Dictionary<string, string>();
            // An empty message dictionary is passed, so the sync uses the separate template
            // strings set above.
            dataSync.Messages = msgTemplates;

            // Each sync uses a new TerminalDataSync, so this subscription lives only as long as
            // that object.
            dataSync.onMessage += dataSync_onMessage;

            Thread thr = new Thread(dataSync.SyncBioTemplate);
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// Saves the check box state under "RunningBackground" as "true" or "false", only when it
        /// differs from the current static value.
        /// </summary>
        private void ckbRunningBackground_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbRunningBackground.Checked != RunningBackground)
            {
                RunningBackground = ckbRunningBackground.Checked;
                AppSettingHelper.SetConfigurations("RunningBackground", RunningBackground.ToString().ToLowerInvariant());
            }
        }

        /// <summary>
        /// Clears the placeholder when the box gets focus, leaving the two padding spaces, and
        /// darkens the text for typing.
        /// </summary>
        private void txtSearchTerminal_Enter(object sender, EventArgs e)
        {
            if (txtSearchTerminal.Text.Trim() == searchInfo)
            {
                txtSearchTerminal.Text = emptyString;

                txtSearchTerminal.ForeColor = System.Drawing.Color.DimGray;
            }            
        }

        /// <summary>
        /// Puts the padded placeholder back in silver when the box loses focus while blank.
        /// </summary>
        private void txtSearchTerminal_Leave(object sender, EventArgs e)
        {
            if (txtSearchTerminal.Text.Trim() == string.Empty)
            {
                txtSearchTerminal.Text = emptyString + searchInfo;

                txtSearchTerminal.ForeColor = System.Drawing.Color.Silver;
            }
        }

        /// <summary>
        /// Also called by UpdateTerminalCards with null arguments to apply the filter again after a
        /// reload.
        /// </summary>
        private void pnlSearchTerminal_Click(object sender, EventArgs e)
        {
            FilterTerminal();
            ShowCardList(showDetails);
        }

        private bool showDetails = true;
        /// <summary>
        /// The button's Tag holds the next action: "show" turns details on, anything else turns
        /// them off. It starts as "hide" with details on, so the first click hides them.
        /// </summary>
        private void btnShowDetails_Click(object sender, EventArgs e)
        {
            if (btnShowDetails.Tag.ToString() == "show")
            {
                btnShowDetails.Tag = "hide";
                showDetails = true;
            }
            else
            {
                btnShowDetails.Tag = "show";
                showDetails = false;
            }
            ShowCardList(showDetails);
        }

        /// <summary>
        /// Lays the cards out again when the card panel's size changes. Code that sets the panel
        /// height detaches this handler first to keep it from running inside ShowCardList.
        /// </summary>
        private void panel3_SizeChanged(object sender, EventArgs e)
        {
            ShowCardList(showDetails);
        }

        /// <summary>
        /// Shows the employee and the stored punch photo for the focused grid row. Negative
        /// handles, such as group rows, are ignored, and the call is moved to the UI thread if
        /// needed.
        /// </summary>
        private void gridViewMonitorDetails_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (gridViewMonitorDetails.FocusedRowHandle < 0)
                {
                    return;
                }

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                        {
                            gridViewMonitorDetails_SelectionChanged(sender, e);
                        }));
                    return;
                }

                // GetDataSourceRowIndex turns the view row into an index in monitorDetailList, so
                // this still works when the grid is sorted.
                int rowHandle = gridViewMonitorDetails.GetDataSourceRowIndex(gridViewMonitorDetails.FocusedRowHandle);
                if (rowHandle >= 0 && rowHandle < monitorDetailList.Count)
                {
                    MonitorDetail detail = monitorDetailList[rowHandle];
                    if (!string.IsNullOrEmpty(detail.pin))
                    {
                        Employee employee = employeeList.Find(emp => emp.emp_pin == detail.pin);
                        ShowEmployeeInfo(employee, detail.pin);

                        //////// Show att photo
                        string photoPath = GlobaVaribles.AttPhotoDirectory + "\\" + detail.device.terminal_sns;
                        photoPath = photoPath + "\\" + detail.occurtime.ToString("yyyyMMddHHmmss") + "-" + detail.pin + ".jpg";
                        if (File.Exists(photoPath))
                        {
                            //// Decrypt att photo
                            Image image = Image.FromStream(new MemoryStream(global::Utils.ImageHelper.GetDecryptImageAsJpeg(global::Utils.ImageHelper.GetImageDataFromPath(photoPath))));
                            picAttPhoto.Image = image;
                        }
                        else
                        {
                            picAttPhoto.Image = null;
                        }
                        picAttPhoto.Properties.NullText = picAttPhoto.Image == null ? noImage : string.Empty;
                        picAttPhoto.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the punch panel. The Tag starts as "0" and flips after each click: "0"
        /// hides the panel and stores 1, and "1" shows it and stores 0.
        /// </summary>
        private void labelControl1_Click(object sender, EventArgs e)
        {
            pnlMonitor.Visible = lblSplite.Tag.ToString() == "1";
            // After the first click the Tag holds an int instead of a string; ToString and the XOR
            // work the same for both.
            lblSplite.Tag = int.Parse(lblSplite.Tag.ToString()) ^ 1;
        }

        /// <summary>
        /// Changing the status filter applies the filter and lays out the cards at once; Init's
        /// selection of index 0 also ends up here.
        /// </summary>
        private void cmbTerminalStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterTerminal();
            ShowCardList(showDetails);
        }

        /// <summary>
        /// Draws time cells through ReportDateTimeFormat, and falls back to the raw value's text
        /// when it is not a date.
        /// </summary>
        private void gridViewMonitorDetails_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "occurtime" && e.CellValue != null)
            {
                try
                {
                    e.DisplayText = ReportDateTimeFormat.GetReportDateTimeString(Convert.ToDateTime(e.CellValue));
                }
                catch
                {
                    e.DisplayText = e.CellValue.ToString();
                }
            }
        }

        /// <summary>
        /// Clicking empty space takes focus, so the search box loses it and txtSearchTerminal_Leave
        /// restores the placeholder; the two handlers below do the same for their panels.
        /// </summary>
        private void splitContainerControl1_Panel1_Click(object sender, EventArgs e)
        {
            splitContainerControl1.Focus();
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            panel2.Focus();
        }

        private void panel3_Click(object sender, EventArgs e)
        {
            panTerCards.Focus();
        }
    }
}
