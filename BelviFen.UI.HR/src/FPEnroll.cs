/*
 * Lets a user enroll and delete one employee's fingerprint templates, either on a network terminal
 * picked from a list or on a local sensor engine, with ten clickable finger pictures showing each
 * finger's state. A finger click starts capture on the current device. The device then reports
 * presses and the final result through events, which advance a three-step progress bar and, on
 * success, save the template through the template business layer, add it to the employee's list
 * and mark the finger. FingersStatus, curFinger and the sensor cache handle are shared between the
 * click handler and these event handlers, so a finger must be clicked before its enrolment events
 * arrive. The algorithm combo decides which stored templates count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BelviFen.UI.Base;
using BelviFen.SDKFactory.SDKS;
using BelviFen.Entities.Terminals;
using ZKFPEngXControl;
using System.Threading;
using BelviFen.Entities.HR;
using BelviFen.UI.Payroll;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.BLL.Terminal;
using DevExpress.XtraEditors;
using BelviFen.BLL.HR;
using BelviFen.BLL.System;
using BelviFen.Log;

namespace BelviFen.UI.HR
{
    /// <summary> 功能菜单：人员注册指纹识别 </summary>
    public partial class FPEnroll : ModuleBase
    {
        /// <summary>
        /// Finger index 0..9 that was clicked last. The enrolment event handlers save and redraw
        /// this finger, not an index the device reports.
        /// </summary>
        private int curFinger;
        /// <summary>
        /// Per-finger state indexed 0..9: 2 when a stored template of the current algorithm exists,
        /// otherwise 0. The in-progress picture 1 is only drawn and never stored here, so redrawing
        /// from this array clears it.
        /// </summary>
        private byte[] FingersStatus = new byte[10];
        /// <summary>
        /// Presses per enrolment. It sets the sensor's EnrollCount and the progress bar maximum, so
        /// each good press moves the bar one third.
        /// </summary>
        private static int EmEnrollCount = 3;
        /// <summary>
        /// Countdown of presses left during terminal enrolment; it is reset to EmEnrollCount
        /// whenever a capture starts.
        /// </summary>
        private int EmEnrollIndex = EmEnrollCount;
        /// <summary>
        /// Progress bar position. It goes up once per accepted press and is reset to 0 when an
        /// enrolment ends or is cancelled.
        /// </summary>
        private int position_step;
        /// <summary>
        /// Set only when the sensor engine starts with code 0; nothing in this class clears it
        /// again.
        /// </summary>
        private bool SensorOK;
        /// <summary>
        /// Stays null when construction fails in FPEnroll_Load, and InitSensor then reports a
        /// missing driver.
        /// </summary>
        private ZKFPEngX aZKFPEngX = null;
        /// <summary>
        /// Handle of the sensor engine's template cache. Every use first checks that it is above 0,
        /// so 0 means there is no cache.
        /// </summary>
        private int fpcHandle;
        /// <summary>
        /// Algorithm version used to filter stored templates, stamp new ones and set the engine
        /// version; comFingerVer changes it.
        /// </summary>
        private Algorithm_FP DivisionFP = Algorithm_FP.Alg10;
        /// <summary>
        /// Set by rdgEquipmentType. It decides whether cancel and delete go to the terminal SDK or
        /// to the sensor engine.
        /// </summary>
        private EnrollMode EnrollMode = EnrollMode.Terminal;//采集指纹模式
        /// <summary>
        /// True only after a successful ConnectTerminal whose algorithm version matches. It gates
        /// terminal enrolment, deletion on the device and disconnect.
        /// </summary>
        private bool Connected;
        private StandaloneSDK SDK;
        /// <summary>
        /// Employee whose templates are shown and edited. It may be null at load, and then every
        /// finger shows as not enrolled.
        /// </summary>
        public Employee emp;
        private BioTemplateBLL bioTemplateBll;
        private string currentStaffCode = string.Empty; //当前选中员工的工号
        /// <summary>
        /// Format text for a failed connection. It is filled in LoadText, which FPEnroll_Load calls
        /// first.
        /// </summary>
        private string canNotConnect2Terminal = string.Empty;

        public FPEnroll()
        {
            InitializeComponent();
            bioTemplateBll = new BioTemplateBLL();
        }

        /// <summary>
        /// Refreshes texts looked up by key. The tooltip set here is replaced later by
        /// ConnectTerminal and DisconnectTerminal.
        /// </summary>
        public override void LoadText()
        {
            btnConnect1.ToolTip = crm.GetString("btnConnect.Text", "");
            canNotConnect2Terminal = crm.GetString("CanNotConnect2Terminal", "");
        }

        #region ModuleBase 成员

        /// <summary>
        /// Lists only active terminals of the Linux category that connect over TCP/IP. The items
        /// are Terminal objects, which ConnectTerminal casts back.
        /// </summary>
        private void InitData()
        {
            foreach (var tmp in new TerminalBLL().GetAllActiveTerminals(false))
            {
                if (tmp.terminal_category == (int)TerminalCategory.Linux && tmp.IsTCPIPConnection)  //只提取设备类型为指纹终端的设备
                {
                    cmbMachines.Properties.Items.Add(tmp);
                }
            }
        }


        /// <summary>
        /// Redraws all ten fingers from FingersStatus, which also wipes any in-progress picture
        /// left on screen.
        /// </summary>
        private void LoadTemplatePic()
        {
            for (int i = 0; i < 10; i++)
            {
                ChangeFingerPic(i, FingersStatus[i]);
            }
        }

        /// <summary>
        /// Rebuilds FingersStatus from the employee's templates. Only fingerprint templates of the
        /// current DivisionFP with non-blank data mark their finger as 2. template_no is used
        /// directly as the index, so it must lie in 0..9.
        /// </summary>
        private void loadEnrollFP()
        {
            // A fresh array drops marks left from an earlier algorithm version or employee before
            // counting again.
            FingersStatus = new byte[10];
            if (emp != null && emp.bioTemplateList != null && emp.bioTemplateList.CountExt() > 0)
            {
                List<BioTemplate> bioList = emp.bioTemplateList.ToListExt().FindAll(t => (int)t.algorithm_ver == (int)DivisionFP && t.bio_type == (int)BioType.FP);
                foreach (BioTemplate tmp in bioList)
                {
                    int fingerID = tmp.template_no;
                    if (!string.IsNullOrWhiteSpace(tmp.template_data))
                    {
                        FingersStatus[fingerID] = (byte)2;

                    }
                }
            }
            LoadTemplatePic();

        }

        /// <summary>
        /// Offers one algorithm choice, whose text is its number plus ".0". Setting SelectedIndex
        /// to 0 raises comFingerVer_SelectedValueChanged, which sets DivisionFP and reloads the
        /// finger states.
        /// </summary>
        private void LoadFPVersions()
        {
            comFingerVer.Properties.Items.Clear();
            comFingerVer.Properties.Items.Add(new FPV_KeyValue() { Algorithm_FP = Algorithm_FP.Alg10, Text = (int)Algorithm_FP.Alg10 + ".0" });
            comFingerVer.SelectedIndex = 0;
        }

        #endregion


        /// <summary>
        /// The order matters. LoadText fills the connection error text, InitData and LoadFPVersions
        /// fill the combos (the latter already sets DivisionFP), and loadEnrollFP then paints the
        /// fingers.
        /// </summary>
        private void FPEnroll_Load(object sender, EventArgs e)
        {
            LoadText();
            InitData();
            LoadFPVersions();
            loadEnrollFP();
            progressBarControl1.Properties.Maximum = EmEnrollCount;

            // Engine creation failures are swallowed and leave aZKFPEngX null. Terminal enrolment
            // still works, and choosing the sensor then shows the missing-driver message.
            try
            {
                aZKFPEngX = new ZKFPEngX();
                //指纹识别算法，1:1
                aZKFPEngX.SetOneToOnePara(0, 2);
            }
            catch
            {
            }
        }



        #region 网络

        /// <summary>
        /// Creates an SDK for the terminal and connects. On success it warns if the device is busy,
        /// still hooks the card, enrolment and finger-feature events, and returns true. On failure
        /// it explains only the reached-connection-limit case; the caller shows the general error.
        /// </summary>
        private bool connect_Net(Terminal terminal)
        {
            try
            {
                SDK = new StandaloneSDK(terminal);
            }
            catch { SDK = null; }
            bool connected = SDK.Connect(true, true) > 0;
            if (connected)
            {
                if (SDK.IsWorking)
                    XtraMessageBoxHelper.Error(string.Format(crm.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment..."), terminal.ToString()));
                // disconnect_Net removes the same three handlers.
                SDK.OnHIDNum += OnHIDNum;
                SDK.OnEnrollFinger += zks_OnEnrollFingerEx;
                SDK.OnFingerFeature += zks_OnFingerFeature;
                return connected;
            }
            else
            {
                if (SDK.ReachedMaxConnection)
                    XtraMessageBoxHelper.Error(string.Format(crm.GetString("ReachedMaxConnection", ""), terminal.ToString()));
            }
            return connected;


        }

        /// <summary>
        /// Runs only while Connected. It unhooks the handlers before cancelling, so the cancel
        /// cannot call back into this form through them. It then returns the device to identify
        /// mode and disconnects.
        /// </summary>
        private void disconnect_Net()
        {
            if (SDK != null && Connected)
            {
                SDK.OnHIDNum -= OnHIDNum;
                SDK.OnEnrollFinger -= (zks_OnEnrollFingerEx);
                SDK.OnFingerFeature -= zks_OnFingerFeature;
                SDK.CancelOperation();
                SDK.StartIdentify();
                SDK.Disconnect();
            }
        }
        #endregion

        ///<summary> 连接考勤机 </summary>
        private void ConnectTerminal()
        {
            // The selected algorithm item is needed to compare against the terminal; with none
            // selected nothing happens.
            if (!(comFingerVer.SelectedItem is FPV_KeyValue passItem))
                return;

            // Assumes a machine is selected; btnConnect1_Click checks SelectedIndex before calling
            // this.
            Terminal terminalName = (Terminal)cmbMachines.SelectedItem;  //取得Connect按键选中的考勤机名称

            if (!connect_Net(terminalName))
            {
                XtraMessageBoxHelper.Error(string.Format(canNotConnect2Terminal, terminalName.terminal_tcpip));
                Connected = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            // A terminal whose fp_algorithm_ver differs from the chosen version is refused.
            // Connected stays false and the button keeps its connect state.
            if (SDK.para.fp_algorithm_ver != (int)passItem.Algorithm_FP)
            {
                XtraMessageBoxHelper.Error(string.Format(GetText("MsgTerminalCannotEncollFPVersion", "Selected terminal cannot enroll fingerprint of version {0}"), (int)passItem.Algorithm_FP));
                Connected = false;
                return;
            }
            // Tag 1 makes the next btnConnect1_Click disconnect. Images 2 and 3 are the disconnect
            // pair in imageCollection1.
            Connected = true;
            btnConnect1.Tag = 1;
            btnConnect1.ToolTip = crm.GetString("StringDisConnect", "");
            btnConnect1.Appearance.ImageIndex = 2;
            btnConnect1.Appearance.HoverImageIndex = 3;

            lblFPMessage.Text = crm.GetString("MsgSelectFinger", "");
        }

        /// <summary>
        /// Cancels any running enrolment while Connected is still true, so CancelEnroll still
        /// reaches the SDK. Then it disconnects and puts the button back to connect state with Tag
        /// 0.
        /// </summary>
        private void DisconnectTerminal()
        {
            CancelEnroll();
            disconnect_Net();
            btnConnect1.Tag = 0;

            btnConnect1.ToolTip = crm.GetString("StringConnect", "");
            btnConnect1.Appearance.ImageIndex = 0;
            btnConnect1.Appearance.HoverImageIndex = 1;
            Connected = false;

            lblFPMessage.Text = string.Empty;
        }

        ///<summary> 从设备下载单个员工的单个指的模板信息.</summary>
        private bool DownNewTemplate(string StaffCode, int FingerID)
        {
            string TmpString = string.Empty;
            int TmpLength = 1;
            int TmpFlag = 0;
            bool TmpSuccess = false;

            // Not being connected returns false. A throwing download is swallowed and leaves
            // TmpString empty, so nothing is saved and false is returned.
            if (Connected)
            {
                try
                {
                    SDK.GetEmployeeFPTemplate(StaffCode, FingerID, out TmpString, out TmpFlag, out TmpLength);
                }
                catch
                {

                }
                if (!string.IsNullOrEmpty(TmpString))
                {
                    // The record is stamped with the current algorithm number plus ".0", which is
                    // the form LoadAllTemplate's version filter matches.
                    BioTemplate template = new BioTemplate
                    {
                        template_no = FingerID,
                        template_no_index = 0,
                        employee = emp,
                        template_data = TmpString,
                        bio_type = (int)BioType.FP,
                        version = (int)DivisionFP + ".0",
                        valid_flag = (int)Emp_Tmp_status.Tmp_Valid,
                        is_duress = (int)TmplLevel.General,
                        data_format = (int)DataFormat.ZK
                    };
                    // A template the database refuses is no enrolment: it is not listed and false
                    // is returned.
                    if (bioTemplateBll.CreateNewTemplate(template, true) != ErrorCode.SAVESUCCEED)
                    {
                        return false;
                    }
                    LogBLL.CreateLog("Template", "Create", string.Format(crm.GetString("logEnrollFP", ""), emp.emp_Name.Fullname));
                    // Both lists are created when null. The template goes into bioTemplateList,
                    // which loadEnrollFP and DeleteEnrolledTmp read.
                    if (emp.templateList == null)
                    {
                        emp.templateList = new List<Template>();
                    }
                    if (emp.bioTemplateList == null)
                    {
                        emp.bioTemplateList = new List<BioTemplate>();
                    }
                    emp.bioTemplateList.Add(template);
                    TmpSuccess = true;

                }
            }
            return TmpSuccess;

        }

        /// <summary>
        /// Card number events from the terminal are hooked but ignored.
        /// </summary>
        void OnHIDNum(int CardNumber) { }


        #region 采集指纹
        /// <summary>
        /// FPEngineVersion is set from DivisionFP on every call, but start-up, cache creation and
        /// handler hooking run only while the engine is not active. InitEngine code 0 succeeds; 1,
        /// 2 and -2 each pick their own message, other codes show none, and any nonzero code shuts
        /// the engine down again.
        /// </summary>
        private void InitSensor()
        {
            string errMsg = string.Empty;
            if (aZKFPEngX != null)
            {
                aZKFPEngX.FPEngineVersion = ((int)DivisionFP).ToString();
                if (!aZKFPEngX.Active)
                {
                    try
                    {
                        int ln = aZKFPEngX.InitEngine();
                        switch (ln)
                        {
                            case 0:
                                {
                                    aZKFPEngX.EnrollCount = EmEnrollCount;
                                    // LoadAllTemplate fills this cache, and aZKFPEngX_OnEnroll
                                    // queries it to refuse a finger already stored for any
                                    // employee.
                                    fpcHandle = aZKFPEngX.CreateFPCacheDB();
                                    SensorOK = true;
                                    break;
                                }
                            case 1:
                                {
                                    errMsg = crm.GetString("MsgNotInstalSensorDriver", "");
                                    break;
                                }
                            case 2:
                                {
                                    errMsg = crm.GetString("MsgSensorNotFound", "");
                                    break;
                                }
                            case -2:
                                {
                                    errMsg = crm.GetString("MsgNoSensorLicence", "");
                                    break;
                                }
                        }
                        if (ln != 0)
                            aZKFPEngX.EndEngine();
                    }
                    catch { errMsg = crm.GetString("MsgInitialSensorFailed", ""); }
                    // Handlers are hooked only after a successful start, so a failed start raises
                    // no events here.
                    if (SensorOK)
                    {
                        InitRegister();
                        LoadAllTemplate();
                        lblFPMessage.Text = crm.GetString("MsgSelectFinger", "");
                    }
                }//end valid
            }
            else
            {
                errMsg = crm.GetString("MsgNotInstalSensorDriver", "");
            }

            if (errMsg != string.Empty)
                XtraMessageBoxHelper.Error(errMsg);
        }

        /// <summary>
        /// Rebuilds the cache from every stored fingerprint template of the current version, keyed
        /// by template id. The old cache is freed first so repeated calls keep no stale entries.
        /// Failures are swallowed.
        /// </summary>
        private void LoadAllTemplate()
        {
            if (!SensorOK)
                return;
            if (fpcHandle > 0)
            {
                try
                {
                    aZKFPEngX.FreeFPCacheDB(fpcHandle);
                    fpcHandle = aZKFPEngX.CreateFPCacheDB();
                    // The filter adds "." to both sides and treats a null version as "10.0". For
                    // example, were the current value 1, a stored "10.0" becomes "10.0.", which
                    // does not start with "1.", so the dot stops 1 from matching 10.
                    List<BioTemplate> tmplList = bioTemplateBll.GetAllBioTemplate((int)BioType.FP).FindAll(bio => ((bio.version ?? "10.0") + ".").StartsWith((int)DivisionFP + "."));//选出算法为当前设置的算法版本进行初始化
                    for (int i = 0; i < tmplList.Count; i++)
                    {
                        if (tmplList[i].template_data != null)
                            aZKFPEngX.AddRegTemplateStrToFPCacheDB(fpcHandle, tmplList[i].id, tmplList[i].template_data);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Press feedback during sensor registration. A nonzero quality reports a poor press with
        /// the engine's EnrollIndex. Quality 0 shows EnrollIndex minus 1 and moves the progress bar
        /// one step.
        /// </summary>
        private void aZKFPEngX_OnFeatureInfo(int AQuality)
        {
            if (aZKFPEngX.IsRegister)
            {
                if (AQuality != 0)
                {
                    SetlblFPMessageStr(string.Format(crm.GetString("MsgPoorPressTimes", ""), aZKFPEngX.EnrollIndex));
                }
                else
                {
                    SetlblFPMessageStr(string.Format(crm.GetString("MsgPressTimes", ""), (aZKFPEngX.EnrollIndex - 1)));
                    position_step++;
                    SetControlPosition(position_step);
                }
            }
        }


        /// <summary>
        /// Final sensor result. A good template is first searched for in the cache, and any result
        /// other than -1 means a stored match, so it is refused as a repeat. Otherwise it is saved,
        /// added to the cache under its id, added to the employee and marked 2. A false
        /// ActionResult, a failed save or an exception resets the picture to 0 and shows the
        /// failure.
        /// </summary>
        private void aZKFPEngX_OnEnroll(bool ActionResult, object ATemplate)
        {
            string strTmp = string.Empty;
            // Unlocks the mode switch, which stays locked while an enrolment runs.
            rdgEquipmentType.Enabled = true;
            progressBarControl1.Visible = false;
            bool success = true;
            bool flag = false;
            if (ActionResult)
            {
                strTmp = aZKFPEngX.GetTemplateAsString();
                if (!string.IsNullOrEmpty(strTmp))
                {
                    int fid = 0;
                    int score = 0;
                    try
                    {
                        if (fpcHandle > 0)
                        {
                            // With fpcHandle at 0 the lookup is skipped, so every template counts
                            // as new.
                            flag = aZKFPEngX.IdentificationFromStrInFPCacheDB(fpcHandle, strTmp, ref fid, ref score) != -1;
                        }
                        if (!flag)
                        {
                            BioTemplate bioTemplate = new BioTemplate
                            {
                                template_no = curFinger,
                                template_no_index = 0,
                                employee = emp,
                                template_data = strTmp,
                                bio_type = (int)BioType.FP,
                                version = (int)DivisionFP + ".0",
                                valid_flag = (int)Emp_Tmp_status.Tmp_Valid,
                                is_duress = (int)TmplLevel.General,
                                data_format = (int)DataFormat.ZK
                            };
                            if (bioTemplateBll.CreateNewTemplate(bioTemplate, true) == ErrorCode.SAVESUCCEED)
                            {
                                LogBLL.CreateLog("Template", "Create", string.Format(crm.GetString("logEnrollFP", ""), emp.emp_Name.Fullname));
                                if (fpcHandle > 0)
                                {
                                    aZKFPEngX.AddRegTemplateStrToFPCacheDB(fpcHandle, bioTemplate.id, strTmp);
                                }
                                if (emp.templateList == null)
                                {
                                    emp.templateList = new List<Template>();
                                }
                                if (emp.bioTemplateList == null)
                                {
                                    emp.bioTemplateList = new List<BioTemplate>();
                                }
                                emp.bioTemplateList.Add(bioTemplate);
                                // The status is set along with the picture so a later
                                // LoadTemplatePic keeps the finger marked.
                                FingersStatus[curFinger] = (byte)2;
                                ChangeFingerPic(curFinger, 2);
                                position_step = 0;
                                SetControlPosition(0);
                                SetlblFPMessageStr(crm.GetString("MsgEnrollSucceed", ""));
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        else
                        {
                            ChangeFingerPic(curFinger, 0);
                            position_step = 0;
                            SetControlPosition(0);
                            SetlblFPMessageStr(crm.GetString("MsgRepeatTemplate", ""));
                        }

                    }
                    catch { success = false; }
                }
            }
            else
            {
                success = false;
            }
            if (!success)
            {
                ChangeFingerPic(curFinger, 0);
                position_step = 0;
                SetControlPosition(0);
                SetlblFPMessageStr(crm.GetString("MsgEnrollFailed", ""));
            }
            progressBarControl1.Visible = false;
        }


        #endregion


        #region 编辑时的指纹采集事件
        /// <summary>
        /// Passes a numeric enrol number on to zks_OnEnrollFingerEx as a string.
        /// </summary>
        private void zks_OnEnrollFinger(int EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            zks_OnEnrollFingerEx(EnrollNumber.ToString(), FingerIndex, ActionResult, TemplateLength);
        }

        /// <summary>
        /// Terminal enrolment result, with ActionResult 0 taken as success. The template is then
        /// downloaded by currentStaffCode and curFinger, not the event's own number and index, and
        /// saved. The status and message follow whether that worked, and the device goes back to
        /// identify mode. Any other result resets the picture. Both paths unlock the mode switch
        /// and hide the bar through the marshalled helpers.
        /// </summary>
        private void zks_OnEnrollFingerEx(string EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            if (ActionResult.Equals(0))
            {
                if (DownNewTemplate(currentStaffCode, curFinger))
                {
                    FingersStatus[curFinger] = (byte)2;
                    ChangeFingerPic(curFinger, 2);
                }
                else
                {
                    FingersStatus[curFinger] = (byte)0;
                    ChangeFingerPic(curFinger, 0);
                }
                position_step = 0;
                SetControlPosition(0);
                // A failed download or save shows the failure, with the finger picture reset to 0.
                SetlblFPMessageStr(crm.GetString(FingersStatus[curFinger] == 2 ? "MsgEnrollSucceed" : "MsgEnrollFailed", ""));
                SDK.StartIdentify();
            }
            else
            {
                ChangeFingerPic(curFinger, 0);
                position_step = 0;
                SetControlPosition(0);
                SetlblFPMessageStr(crm.GetString("MsgEnrollFailed", ""));
            }
            ResetrdgEquipmentType(true);
            SetPrograssBarVisible(false);
        }

        /// <summary>
        /// Terminal press feedback. Score 0 only resets the bar. Any other score moves the bar and
        /// shows EmEnrollIndex minus 1 before counting down. With EmEnrollCount 3 the messages read
        /// 2, 1, 0, and the counter wraps back to 3 after the third press.
        /// </summary>
        private void zks_OnFingerFeature(int Score)
        {
            if (Score == 0)
            {
                SetControlPosition(0);
            }
            else
            {
                position_step++;
                SetControlPosition(position_step);
                SetlblFPMessageStr(string.Format(crm.GetString("MsgPressTimes", ""), EmEnrollIndex - 1));
                EmEnrollIndex--;
                if (EmEnrollIndex == 0)
                {
                    EmEnrollIndex = EmEnrollCount;
                }
            }
        }
        #endregion


        #region Functions


        /// <summary>
        /// Stops any capture on the active device type. If a terminal or sensor is ready, it also
        /// unlocks the mode switch, hides and zeroes the bar, shows the pick-a-finger prompt and
        /// redraws from FingersStatus, which drops the in-progress picture.
        /// </summary>
        private void CancelEnroll()
        {
            if (this.EnrollMode.Equals(EnrollMode.Terminal))
            {
                if (Connected && SDK != null)
                {
                    SDK.CancelOperation();
                    SDK.StartIdentify();
                }
            }
            else
            {
                if (SensorOK)
                {
                    aZKFPEngX.CancelEnroll();
                }
            }
            if (Connected || SensorOK)
            {
                rdgEquipmentType.Enabled = true;
                progressBarControl1.Visible = false;
                position_step = 0;
                SetControlPosition(0);
                lblFPMessage.Text = crm.GetString("MsgSelectFinger", "");

                LoadTemplatePic();
            }
        }

        #region 控制对外线程
        /// <summary>
        /// 控制进度条
        /// </summary>
        /// <param name="pos"></param>
        private void SetControlPosition(int pos)
        {
            // These helpers post their change with BeginInvoke to the thread that owns the handle,
            // so device event handlers can call them. Before the handle exists, the update is
            // dropped.
            if (IsHandleCreated)
            {
                BeginInvoke(new ThreadStart(() =>
                {
                    progressBarControl1.Position = pos;
                    progressBarControl1.Refresh();
                }));
            }
        }

        /// <summary>
        /// The image key is "Finger" plus status plus finger. Status 2 on finger 7 gives
        /// "Finger27", and status 0 gives "Finger07", the designer's starting image. The label is
        /// found by the name picEdtFinger plus the index; an unknown index finds nothing and
        /// changes nothing.
        /// </summary>
        private void ChangeFingerPic(int FingerID, byte StatusID)
        {
            string img_file = $"Finger{StatusID}{FingerID}";
            Control[] fingerControl = grpEnrollFinger.Controls.Find($"picEdtFinger{FingerID}", false);//使用名称查找控件
            if (fingerControl.Length > 0)
            {
                LabelControl picedt = fingerControl[0] as LabelControl;
                if (IsHandleCreated)
                {
                    BeginInvoke(new ThreadStart(() =>
                    {
                        picedt.Appearance.Image = ResourceExtend.GetImage(img_file);
                    }));
                }
            }
        }

        #endregion

        #region 控制界面



        /// <summary>
        /// 更改指纹提示信息
        /// </summary>
        /// <param name="msg"></param>
        private void SetlblFPMessageStr(string msg)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new ThreadStart(() =>
                {
                    lblFPMessage.Text = msg;
                    lblFPMessage.Refresh();
                }));
            }
        }

        /// <summary>
        /// 按钮是否可用状态
        /// </summary>
        /// <param name="enable"></param>
        private void ResetrdgEquipmentType(bool enable)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new ThreadStart(() =>
                {
                    rdgEquipmentType.Enabled = enable;
                }));
            }
        }

        /// <summary>
        /// 设置进度条状态
        /// </summary>
        /// <param name="visible"></param>
        private void SetPrograssBarVisible(bool visible)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new ThreadStart(() =>
                {
                    progressBarControl1.Visible = visible;
                }));

            }
        }
        #endregion
        #endregion

        #region 删除模版

        /// <summary>
        /// After a Yes, the template is removed from the terminal when in terminal mode and
        /// connected. Then the first matching record (fingerprint, current version, this finger) is
        /// deleted from the database, unmarked and taken out of the employee's list.
        /// </summary>
        private void DeleteEnrolledTmp(string StaffCode, int FingerID)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("MsgSureToDeleteTmp", "")) == DialogResult.Yes)
            {
                if (this.EnrollMode.Equals(EnrollMode.Terminal) && Connected)   //如果是设备采集,并且设备设定为指纹设备，则调用SDK的删除功能
                    SDK.DeleteEmployeeFPTemplate(StaffCode, FingerID);

                int delId = 0;
                for (int tmpIndex = 0, tmpCount = emp.bioTemplateList.Count; tmpIndex < tmpCount; tmpIndex++)
                {
                    if (emp.bioTemplateList[tmpIndex].bio_type == (int)BioType.FP && (int)emp.bioTemplateList[tmpIndex].algorithm_ver == (int)DivisionFP && emp.bioTemplateList[tmpIndex].template_no == FingerID)
                    {
                        if (bioTemplateBll.DeleteTemplate(emp.bioTemplateList[tmpIndex], true) == ErrorCode.SAVESUCCEED)
                        {
                            LogBLL.CreateLog("Template", "Delete", string.Format(crm.GetString("logDeleteFP", ""), emp.emp_Name.Fullname));
                            FingersStatus[FingerID] = (byte)0;
                            ChangeFingerPic(FingerID, 0);
                            delId = emp.bioTemplateList[tmpIndex].id;
                            // The loop must break here: tmpCount was read before the loop, and the
                            // list is now one item shorter.
                            emp.bioTemplateList.RemoveAt(tmpIndex);
                            break;
                        }
                    }
                }
                // Takes the deleted id out of the sensor cache so the finger can be enrolled again
                // without being refused as a repeat. delId stays 0 when nothing was deleted.
                if (fpcHandle > 0 && aZKFPEngX != null)
                {
                    aZKFPEngX.RemoveRegTemplateFromFPCacheDB(fpcHandle, delId);
                }
            }
        }

        #endregion

        #region UI事件

        private void EmployeeModelCancelEnroll_Click(object sender, EventArgs e)
        {
            CancelEnroll();
        }

        /// <summary>
        /// 采集模版时的指纹显示图片的鼠标左键单击事件 
        /// </summary>
        private void picEdtFinger0_Click(object sender, EventArgs e)
        {
            // All ten finger labels share this handler. The designer gives each a Tag from "0" to
            // "9", parsed here as the finger index.
            int FingerID = int.Parse(((LabelControl)sender).Tag.ToString());
            byte StatusID = FingersStatus[FingerID];
            curFinger = FingerID; //将当前选中的指纹赋值并保存
            currentStaffCode = emp?.emp_pin;//当前指纹操作的员工工号赋值并保存
            //重新刷新图片
            LoadTemplatePic();
            // Nothing below runs without a connected terminal or a started sensor.
            if (!Connected && !SensorOK)
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgTerminalDisconnect", ""));
                return;
            }
            // Status 0 starts an enrolment and 2 asks to delete. No other value is stored, so no
            // other click does anything.
            switch (StatusID)
            {
                case 0:                //未采集过该指纹
                    {
                        // A placeholder employee has id 0 and is refused, so the employee must be
                        // saved before any finger is enrolled.
                        if (emp == null)
                            emp = new Employee() { emp_Name = new EmployeeName() };
                        if (emp.id == 0)
                        {
                            XtraMessageBoxHelper.Error(crm.GetString("SaveEmployeeFirst", ""));
                            return;
                        }
                        if (this.EnrollMode.Equals(EnrollMode.Terminal))  //在设备上采集
                        {
                            if (SDK == null)
                                return;
                            if (Connected)
                            {
                                bool OpSuccess = false;
                                // The terminal is cancelled first. The 300 ms sleep sits between
                                // DoEvents calls so the window keeps painting, and StartEnroll
                                // runs only if the cancel succeeded. A false result from either
                                // shows the already-enrolled message.
                                if (SDK.CancelOperation())
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(300);
                                    Application.DoEvents();
                                    OpSuccess = SDK.StartEnroll(currentStaffCode, FingerID, (int)BioType.FP);
                                }
                                if (OpSuccess)
                                {
                                    // A fresh enrolment puts the countdown back to 3, sets the bar
                                    // to 0 and shows it, draws picture 1 and locks the mode switch
                                    // until the result event arrives.
                                    EmEnrollIndex = EmEnrollCount;
                                    position_step = 0;
                                    SetControlPosition(0);
                                    lblFPMessage.Text = string.Format(crm.GetString("MsgPressTimes", ""), EmEnrollIndex);
                                    ChangeFingerPic(FingerID, 1);
                                    progressBarControl1.Visible = true;
                                    rdgEquipmentType.Enabled = false;
                                }
                                else
                                {
                                    XtraMessageBoxHelper.Error(crm.GetString("MsgEnrolledFinger", ""));
                                }
                            }
                            else
                            {
                                lblFPMessage.Text = crm.GetString("MsgTerminalDisconnect", "");
                            }
                        }
                        else //直接用采集器采集
                        {
                            // In sensor mode a sensor that isn't ready is ignored silently. The
                            // engine then reports presses through aZKFPEngX_OnFeatureInfo and the
                            // result through aZKFPEngX_OnEnroll.
                            if (SensorOK)
                            {
                                ChangeFingerPic(FingerID, 1);
                                position_step = 0;
                                SetControlPosition(0);
                                EmEnrollIndex = EmEnrollCount;
                                lblFPMessage.Text = string.Format(crm.GetString("MsgPressTimes", ""), EmEnrollIndex);
                                rdgEquipmentType.Enabled = false;
                                aZKFPEngX.BeginEnroll();
                                progressBarControl1.Visible = true;
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        DeleteEnrolledTmp(currentStaffCode, FingerID);
                        break;
                    }
            }

        }
        #endregion

        /// <summary>
        /// Changing machine drops an open connection, so the terminal in use matches the selection.
        /// </summary>
        private void cmbMachines_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Connected)
            {
                DisconnectTerminal();
            }
        }

        ///<summary> "连接/断开"设备按钮单击事件</summary>
        private void btnConnect1_Click(object sender, EventArgs e)
        {
            // Tag starts as the string "0" from the designer and is later set to the integers 1
            // and 0; comparing its ToString with "1" covers both.
            if (cmbMachines.SelectedIndex < 0)
            {
                XtraMessageBoxHelper.Error(crm.GetString("SelectTerminal", ""));
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            if (btnConnect1.Tag.ToString().Equals("1"))
                DisconnectTerminal();
            else
                ConnectTerminal();
            this.Cursor = Cursors.Arrow;
        }

        ///<summary> 采集设备：0 设备, 1 指纹仪</summary>
        private void rdgEquipmentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The running capture is cancelled before the mode changes. Index 1 is Sensor, since
            // the items are Terminal then Sensor. Sensor mode drops any terminal, locks the
            // machine panel and starts the engine; terminal mode only unlocks the panel and leaves
            // the sensor engine running.
            CancelEnroll();
            if (rdgEquipmentType.SelectedIndex == 1)
            {
                if (Connected)
                    DisconnectTerminal();
                EnrollMode = EnrollMode.Sensor;
                panel1.Enabled = false;
                InitSensor();
            }
            else
            {
                EnrollMode = EnrollMode.Terminal;
                panel1.Enabled = true;
            }
        }

        /// <summary>Hooks the sensor's events once the engine runs.</summary>
        private void InitRegister()
        {
            // Removing each handler before adding it keeps one subscription each, even if this
            // runs more than once.
            aZKFPEngX.OnEnroll -= aZKFPEngX_OnEnroll;
            aZKFPEngX.OnEnroll += aZKFPEngX_OnEnroll;
            aZKFPEngX.OnFeatureInfo -= aZKFPEngX_OnFeatureInfo;
            aZKFPEngX.OnFeatureInfo += aZKFPEngX_OnFeatureInfo;
        }

        /// <summary>
        /// Assumes every item is an FPV_KeyValue. DivisionFP takes the new version, and the finger
        /// states are recomputed for it.
        /// </summary>
        private void comFingerVer_SelectedValueChanged(object sender, EventArgs e)
        {
            DivisionFP = (comFingerVer.SelectedItem as FPV_KeyValue).Algorithm_FP;
            loadEnrollFP();
        }
    }
}
