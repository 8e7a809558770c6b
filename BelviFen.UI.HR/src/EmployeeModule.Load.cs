// The part of EmployeeModule that the first commit lacks (written from what the other parts use):
// its fields, constructor, Load, AppendNewData, LoadText, the photo methods, InitRegister and AddItem.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.SDKFactory.SDKS;
using BelviFen.UI.Base;
using BelviFen.UI.Base.PopMessage;
using DevExpress.XtraEditors;
using ZKFPEngXControl;

namespace BelviFen.UI.HR
{
    public partial class EmployeeModule
    {
        #region 字段
        /// <summary>The employee shown; null or id 0 while a new one is typed.</summary>
        private Employee _employee;
        /// <summary>Copy of the employee as last loaded or saved (the sync queue compares with it).</summary>
        private Employee oldEmployee;
        private Employee historyEmployee;
        private string oldPin = string.Empty;
        private string currentStaffCode = string.Empty;
        /// <summary>What a password box shows in place of the password.</summary>
        private string pwd_str = "******";
        /// <summary>Fingerprint algorithm of the templates read from terminals and of the sensor.</summary>
        private string template_type = ((int)Algorithm_FP.Alg10).ToString();
        private string FingerVer = ((int)Algorithm_FP.Alg10).ToString();
        private string DivisionFP = ((int)Algorithm_FP.Alg10).ToString();

        private EmployeeBLL empBLL;
        private ZoneBLL zoneBLL;
        private TemplateBLL tempBLL;
        private BioTemplateBLL bioTemplateBll;
        private DeletedEmployeeBLL deleteEmpBLL;

        private bool isAndroid;
        private bool SensorOK;
        private bool Connected;
        /// <summary>1 (EnrollMode.Terminal) enrols on the chosen terminal, 0 on the USB sensor.</summary>
        private int EnrollMode = (int)BelviFen.Global.Core.EnrollMode.Terminal;
        private int curFinger;
        private int EmEnrollIndex = EmEnrollCount;
        private int position_step;
        private int fpcHandle;
        /// <summary>Per finger: 0 not enrolled, 1 being enrolled, 2 enrolled.</summary>
        private byte[] FingersStatus = new byte[10];
        private StandaloneSDK SDK;
        private ZKFPEngX aZKFPEngX;
        private Template pwd1, pwd2, card1, card2;

        private List<Zone> AddedZoneList = new List<Zone>();
        private List<Zone> DeletedZoneList = new List<Zone>();
        private List<Zone> NoChangedZoneList = new List<Zone>();
        private List<NeedDeletedZoneEmployee> deletedEmployeeList = new List<NeedDeletedZoneEmployee>();
        /// <summary>The stored photo and the photo shown.</summary>
        private EmployeePhoto employeePhoto = new EmployeePhoto();

        private string shouldInput = string.Empty;
        private string invalidValue = string.Empty;
        private string codeRepeat = string.Empty;
        private string addSuccess = string.Empty;
        private string addFailed = string.Empty;
        private string updateSuccess = string.Empty;
        private string updateFailed = string.Empty;
        private string canNotConnect2Terminal = string.Empty;
        #endregion

        public EmployeeModule()
        {
            InitializeComponent();
            empBLL = new EmployeeBLL();
            zoneBLL = new ZoneBLL();
            tempBLL = new TemplateBLL();
            bioTemplateBll = new BioTemplateBLL();
            deleteEmpBLL = new DeletedEmployeeBLL();
            isAndroid = GlobaVaribles.IsAndroid;
            InitData();
        }

        /// <summary>Fills the lists the editors choose from.</summary>
        private void InitData()
        {
            cmbEmpDepartment.Properties.Items.AddRange(new DepartmentBLL().GetAllDepartment().ToArray());
            cmbPosition.Properties.Items.AddRange(new PositionBLL().GetAllPosition().ToArray());
            foreach (Zone zone in zoneBLL.GetZoneTerminalList())
            {
                cmblTerminalZone.Properties.Items.Add(zone);
            }
            foreach (Terminal terminal in new TerminalBLL().GetAllActiveTerminals(false))
            {
                // Enrolment on a terminal goes through the standalone SDK over TCP/IP.
                if (terminal.terminal_category == (int)TerminalCategory.Linux && terminal.IsTCPIPConnection)
                {
                    cmbMachines.Properties.Items.Add(terminal);
                }
            }
        }

        private void EmployeeModule_Load(object sender, EventArgs e)
        {
            LoadText();
            progressBarControl1.Properties.Maximum = EmEnrollCount;
            if (isAndroid)
            {
                // Passwords and cards are templates there, edited through ModifyVerification.
                txtEmpPwd1.Properties.ReadOnly = txtEmpPwd2.Properties.ReadOnly = true;
                txtEmpCardNo1.Properties.ReadOnly = txtEmpCardNo2.Properties.ReadOnly = true;
                txtEmpPwd1.Click += txtEmpPwd1_Click;
                txtEmpPwd2.Click += txtEmpPwd2_Click;
                txtEmpCardNo1.Click += txtEmpCard1_Click;
                txtEmpCardNo2.Click += txtEmpCard2_Click;
                pnlValidation.Enabled = false;
            }
            else
            {
                txtEmpPwd2.Visible = txtEmpCardNo2.Visible = false;
            }
            try
            {
                aZKFPEngX = new ZKFPEngX();
                //指纹识别算法，1:1
                aZKFPEngX.SetOneToOnePara(0, 2);
            }
            catch
            {
            }
            rdgEquipmentType.SelectedIndex = 0;
            if (_employee == null)
            {
                ClearTextEditValue();
            }
        }

        /// <summary>Clears the editor for a new employee; the one showing comes back on cancel.</summary>
        public bool AppendNewData()
        {
            historyEmployee = _employee;
            LoadData(null);
            txtEmpNumber.Enabled = true;
            CCurrentRecord.AllowDelete = false;
            return true;
        }

        public override void LoadText()
        {
            shouldInput = crm.GetString("ShouldInput", "Please enter a value");
            invalidValue = crm.GetString("InvalidValue", "Invalid value");
            codeRepeat = crm.GetString("CodeRepeat", "The number is already used");
            addSuccess = crm.GetString("AddSuccessfully", "Added");
            addFailed = crm.GetString("AddFailed", "Adding failed");
            updateSuccess = crm.GetString("UpdateSuccessfully", "Updated");
            updateFailed = crm.GetString("UpdateFailed", "Updating failed");
            canNotConnect2Terminal = crm.GetString("CanNotConnect2Terminal", "Cannot connect to the terminal {0}");
            // The stored values are the indexes of these items.
            SetItems(cmbEmpPrivilege, "PrivilegeUser", "User", "PrivilegeEnroller", "Enroller", "PrivilegeAdmin", "Administrator", "PrivilegeSuperAdmin", "Super Administrator");
            SetItems(cmbOperationMode, "OperationModeSalary", "Salary", "OperationModeHours", "Hours");
            SetItems(cmbEmpGender, "Male", "Male", "Female", "Female");
            LoadText(this);
            btnConnect1.ToolTip = crm.GetString("btnConnect.Text", btnConnect1.ToolTip);
            lblFPMessage.Text = string.Empty;
        }

        private void SetItems(ComboBoxEdit cmb, params string[] keysAndTexts)
        {
            int index = cmb.SelectedIndex;
            cmb.Properties.Items.Clear();
            for (int i = 0; i + 1 < keysAndTexts.Length; i += 2)
            {
                cmb.Properties.Items.Add(crm.GetString(keysAndTexts[i], keysAndTexts[i + 1]));
            }
            cmb.SelectedIndex = index;
        }

        /// <summary>Captions of the labels, buttons and tab pages, by control name.</summary>
        private void LoadText(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if ((c is LabelControl && c.Name.StartsWith("lbl")) || c is SimpleButton || c is DevExpress.XtraTab.XtraTabPage || c is GroupBox)
                {
                    c.Text = crm.GetString(c.Name + ".Text", c.Text);
                }
                else if (c is CheckEdit)
                {
                    ((CheckEdit)c).Properties.Caption = crm.GetString(c.Name + ".Text", ((CheckEdit)c).Properties.Caption);
                }
                if (!(c is ModuleBase))
                {
                    LoadText(c);
                }
            }
        }

        #region 照片
        private void LoadEmployeePhoto(EmpPhotoType type, string path = "", Image img = null)
        {
            switch (type)
            {
                case EmpPhotoType.Load://员工已存的照片
                    employeePhoto.OldPhotoData = _employee == null ? null : _employee.emp_photo;
                    break;
                case EmpPhotoType.Import:
                    employeePhoto.NewPhotoData = File.ReadAllBytes(path);
                    break;
                case EmpPhotoType.Camera:
                    using (MemoryStream ms = new MemoryStream())
                    {
                        img.Save(ms, ImageFormat.Jpeg);
                        employeePhoto.NewPhotoData = ms.ToArray();
                    }
                    break;
                case EmpPhotoType.ClearPhoto:
                    employeePhoto.NewPhotoData = null;
                    break;
                default://清空界面
                    employeePhoto.OldPhotoData = null;
                    employeePhoto.NewPhotoData = null;
                    break;
            }
            picEmpPhoto.Image = employeePhoto.NewPhoto;
        }

        /// <summary>
        /// True when the photo shown is the stored one. With save set, the photo shown is put into
        /// the employee, to be stored by the save that follows.
        /// </summary>
        private bool ValidateEmployeePhoto(bool save)
        {
            if (save && _employee != null)
            {
                _employee.emp_photo = employeePhoto.NewPhotoData;
            }
            return !employeePhoto.IsChangePhoto;
        }
        #endregion

        #region 指纹采集设备
        private void rdgEquipmentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0 enrols on a terminal, 1 on the USB sensor; leaving one stops its enrolment.
            CancelEnroll();
            if (rdgEquipmentType.SelectedIndex == 1)
            {
                if (Connected)
                {
                    DisconnectTerminal();
                }
                EnrollMode = (int)BelviFen.Global.Core.EnrollMode.Sensor;
                cmbMachines.Enabled = btnConnect1.Enabled = false;
                InitSensor();
            }
            else
            {
                EnrollMode = (int)BelviFen.Global.Core.EnrollMode.Terminal;
                cmbMachines.Enabled = btnConnect1.Enabled = true;
            }
        }

        /// <summary>Hooks the sensor's events once the engine runs.</summary>
        private void InitRegister()
        {
            aZKFPEngX.OnEnroll -= aZKFPEngX_OnEnroll;
            aZKFPEngX.OnEnroll += aZKFPEngX_OnEnroll;
            aZKFPEngX.OnFeatureInfo -= aZKFPEngX_OnFeatureInfo;
            aZKFPEngX.OnFeatureInfo += aZKFPEngX_OnFeatureInfo;
        }
        #endregion

        /// <summary>
        /// Puts a line into the pop-up log window (EmployeeExtend reports each terminal from a
        /// worker thread, so the line is passed to the window's thread).
        /// </summary>
        private void AddItem(string message, int terminal_id, bool finished)
        {
            PopMessage.AddItem(this, message, terminal_id, finished);
        }
    }
}
