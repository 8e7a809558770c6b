/*
 * Moves one Employee record between the data layer and the editor's controls. LoadData resets the
 * form, rereads the employee by id with its zones, templates and biometric templates, and then
 * fills the general, enrollment and additional panels. SaveData works the other way: it diffs the
 * zones, validates the input, copies the controls into _employee and hands over to SaveNewData.
 * Every load and save step reads and writes the shared _employee field, and the zone diff fills
 * AddedZoneList, DeletedZoneList, NoChangedZoneList and deletedEmployeeList. On Android, passwords
 * and cards are entries in templateList; on other platforms they are plain employee fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BelviFen.Global.Utilities;
using BelviFen.Entities;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;

using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
 
using BelviFen.DataSync;
using DevExpress.XtraEditors;
using BelviFen.UI.Payroll;
using DevExpress.XtraEditors.Controls;
namespace BelviFen.UI.HR
{
    /// <summary>
    /// 员工管理类
    /// </summary>
    public partial class EmployeeModule : ModuleBase, IActionBase, IBatchUpdata, IDeleteEmpExtInfo, ICheckData
    {
        #region 私有方法
        #region 加载 编辑或浏览的员工数据

        /// <summary>
        /// 加载常规信息
        /// </summary>
        private void LoadGeneral()
        {
            ckbEmpActived.Checked = _employee.emp_active == (int)EmployeeState.Actived;
            // This runs before any field is read because it may replace _employee with a stored
            // copy whose number or names were rewritten; reading first would show the values as
            // they were before the rewrite.
            LoadEmployee_Pin_Name();
            txtEmpNumber.Text = _employee.emp_pin;
            // The loaded number is kept in oldPin so that the record's own number is not taken for
            // a clash with another employee.
            oldPin = _employee.emp_pin;
            txtEmpFirstName.Text = _employee.emp_Name.emp_firstname;
            txtEmpLastName.Text = _employee.emp_Name.emp_lastname;
            if (_employee.department != null)
            {
                // Items are matched by id rather than by reference. If no item matches, the first
                // department chosen by ClearTextEditValue stays selected.
                for (int i = 0; i < cmbEmpDepartment.Properties.Items.Count; i++)
                {
                    if (_employee.department.id == ((Department)cmbEmpDepartment.Properties.Items[i]).id)
                    {
                        cmbEmpDepartment.SelectedIndex = i;
                        break;
                    }
                }
            }

            if (_employee.emp_hiredate.HasValue)
            {
                dateHireDate.DateTime = _employee.emp_hiredate.Value;
                // The hire date becomes the earliest date the dismissal editor accepts, so a
                // dismissal before hiring cannot be picked.
                this.dateEmpDismissalDate.Properties.MinValue = _employee.emp_hiredate.Value;
            }
            else
            {
                dateHireDate.Text = string.Empty;
            }
            if (_employee.zoneList.CountExt() > 0)
            {
                // Each zone of the employee checks the list item with the same id. Zones that are
                // not in the list are skipped, and unmatched items stay unchecked from
                // ClearTextEditValue.
                foreach (Zone z in _employee.zoneList)
                {
                    for (int i = 0; i < cmblTerminalZone.Properties.Items.Count; i++)
                    {
                        if (((Zone)cmblTerminalZone.Properties.Items[i].Value).id == z.id)
                        {
                            cmblTerminalZone.Properties.Items[i].CheckState = CheckState.Checked;
                            break;
                        }
                    }
                }
            }

            if (_employee.position != null)
            {
                for (int i = 0; i < cmbPosition.Properties.Items.Count; i++)
                {
                    if (_employee.position.id == ((Position)cmbPosition.Properties.Items[i]).id)
                    {
                        cmbPosition.SelectedIndex = i;
                        break;
                    }
                }
            }

            LoadEmployeePhoto(EmpPhotoType.Load);
            // The operation mode is stored as the combo index itself, and SaveGeneral writes the
            // index back.
            this.cmbOperationMode.SelectedIndex = _employee.emp_operationmode;
            int priv = 0;
            // The privilege is stored as text. Blank or non-numeric text selects index 0; for
            // example, "2" parses to 2 and selects the third item.
            if (string.IsNullOrWhiteSpace(_employee.emp_privilege) || !int.TryParse(_employee.emp_privilege, out priv))
            {
                cmbEmpPrivilege.SelectedIndex = 0;
            }
            else
            {
                cmbEmpPrivilege.SelectedIndex = priv;
            }
            // Other platforms keep one password and one card as employee fields. Android keeps up
            // to two of each as templates, told apart by flag and by template_index 0 or 1.
            if (!isAndroid)
            {
                txtEmpPwd1.Text = _employee.emp_pwd;
                txtEmpCardNo1.Text = _employee.emp_cardNumber;
            }
            else
            {
                pnlFaceNum.Visible = false;
                // Find returns null when no template matches. The box then stays empty and its
                // delete button stays hidden, as ClearTextEditValue left them.
                pwd1 = _employee.templateList.ToList().Find(a => a.flag == (int)TemplateType.Password && a.template_index == 0);
                pwd2 = _employee.templateList.ToList().Find(a => a.flag == (int)TemplateType.Password && a.template_index == 1);
                card1 = _employee.templateList.ToList().Find(a => a.flag == (int)TemplateType.Card && a.template_index == 0);
                card2 = _employee.templateList.ToList().Find(a => a.flag == (int)TemplateType.Card && a.template_index == 1);
                if (pwd1 != null)
                {
                    // The password box shows pwd_str rather than the template's content, while the
                    // card boxes show the stored template_str.
                    txtEmpPwd1.Text = pwd_str;
                    btnDeletePwd1.Visible = true;
                }
                if (pwd2 != null)
                {
                    txtEmpPwd2.Text = pwd_str;
                    btnDeletePwd2.Visible = true;
                }
                if (card1 != null)
                {
                    txtEmpCardNo1.Text = card1.template_str;
                    btnDeleteCard1.Visible = true;
                }
                if (card2 != null)
                {
                    txtEmpCardNo2.Text = card2.template_str;
                    btnDeleteCard2.Visible = true;
                }
            }


        }

        /// <summary>
        /// 加载一体机用户
        /// </summary>
        private void LoadEmployee_Pin_Name()
        {
            string strr = _employee.emp_pin;
            bool flg = true;
            // When IsPin returns false, the string it hands back through ref replaces the stored
            // number, and flg records that the record changed. The two name checks below follow
            // the same pattern.
            if (!RegexMatch.IsPin(ref strr, true))
            {
                flg = false;
                _employee.emp_pin = strr;
            }
            strr = _employee.emp_Name.emp_firstname;
            if (!RegexMatch.IsName(ref strr, true))
            {
                flg = false;
                _employee.emp_Name.emp_firstname = strr;
            }
            strr = _employee.emp_Name.emp_lastname;
            if (!RegexMatch.IsName(ref strr, true))
            {
                flg = false;
                _employee.emp_Name.emp_lastname = strr;
            }
            // If anything was rewritten, it is saved and then read back, so the form shows the
            // stored record; the record read back keeps the lists LoadData loaded, as its own are
            // lazy and its session is closed.
            if (!flg)
            {
                empBLL.UpdateEmployee(_employee, true);
                Employee stored = empBLL.GetEmployeeByID(_employee.id);
                stored.zoneList = _employee.zoneList;
                stored.templateList = _employee.templateList;
                stored.bioTemplateList = _employee.bioTemplateList;
                _employee = stored;
            }
        }

        /// <summary>
        /// Returns the total for one biometric type as the key and a per-version breakdown as the
        /// value. For example, version 10 with 2 and version 12 with 1 give "3" and "V10: 2\r\nV12:
        /// 1\r\n".
        /// </summary>
        private KeyValuePair<string, string> getNumDetail(BiometricTypes type, Dictionary<BiometricTypes, List<TypeVersionValue>> dicStat)
        {
            string total = "0";
            string detail = "";
            // A missing dictionary, a missing type or an empty list gives ("0", "").
            if (dicStat != null && dicStat.ContainsKey(type) && dicStat[type].Count > 0)
            {
                total = dicStat[type].Sum(k => k.Value).ToString();
                foreach (TypeVersionValue e in dicStat[type])
                {
                    detail += string.Format("V{0}: {1}\r\n", e.Version, e.Value);
                }
            }
            return new KeyValuePair<string, string>(total, detail);
        }
        /// <summary>
        /// Fills each biometric counter label through getNumDetail. GetTempNumDetail groups the
        /// employee's templates by type and version, each label shows the total, and its tooltip
        /// shows the per-version lines.
        /// </summary>
        private void LoadEnrollFP()
        {
            // With no biometric list, nothing here changes, and the labels keep the values
            // ClearTextEditValue gave them.
            if (_employee.bioTemplateList != null)
            {
                var dr = bioTemplateBll.GetTempNumDetail(_employee.bioTemplateList.ToListExt());
                SetTxtValue(valFaceNum, getNumDetail(BiometricTypes.Face, dr));
                SetTxtValue(valFPNum, getNumDetail(BiometricTypes.Fingerprint, dr));
                SetTxtValue(valPalmNum, getNumDetail(BiometricTypes.Palm, dr));
                SetTxtValue(valFVNum, getNumDetail(BiometricTypes.FingerVein, dr));
                // Each stored fingerprint marks its finger as enrolled, so a click on it deletes.
                foreach (BioTemplate tmp in _employee.bioTemplateList.Where(t => t.bio_type == (int)BioType.FP && t.template_no >= 0 && t.template_no < 10))
                {
                    // The Where filter keeps template_no between 0 and 9, one slot per finger, so
                    // the index stays inside FingersStatus.
                    FingersStatus[tmp.template_no] = 2;
                }
                LoadTemplatePic();
            }
        }

        /// <summary>
        /// The key becomes the visible text and the value becomes the tooltip.
        /// </summary>
        private void SetTxtValue(LabelControl txt, KeyValuePair<string, string> kv)
        {
            txt.Text = kv.Key;
            txt.ToolTip = kv.Value;
        }

        /// <summary>
        /// 加载附加信息
        /// </summary>
        private void LoadAdditional()
        {
            // Copies the contact, emergency and personal fields one to one; SaveAdditional writes
            // them back to the same fields.
            txtEmpCity.Text = _employee.emp_city;
            txtEmpState.Text = _employee.emp_state;
            cmbEmpCountry.Text = _employee.emp_country;
            txtEmpPostal.Text = _employee.emp_postal;
            txtEmpPhone.Text = _employee.emp_phone;
            txtEmpFlax.Text = _employee.emp_fax;
            txtEmpAddress.Text = _employee.emp_address;
            txtEmpEmail.Text = _employee.emp_email;

            txtECPname.Text = _employee.emp_emergencyname;
            txtECPaddress.Text = _employee.emp_emergencyaddress;
            txtECPphone1.Text = _employee.emp_emergencyphone1;
            txtECPphone2.Text = _employee.emp_emergencyphone2;

            txtEmpTitle.Text = _employee.emp_title;
            txtEmpSSN.Text = _employee.emp_ssn;
            // Gender is stored as the combo index.
            cmbEmpGender.SelectedIndex = _employee.emp_gender;
            // A missing date clears the editor's text instead of showing a default date.
            if (_employee.emp_birthday.HasValue)
            {
                dateEmpBirthday.DateTime = _employee.emp_birthday.Value;
            }
            else
            {
                dateEmpBirthday.Text = string.Empty;
            }
            if (_employee.emp_firedate.HasValue)
            {
                dateEmpDismissalDate.DateTime = _employee.emp_firedate.Value;
            }
            else
            {
                dateEmpDismissalDate.Text = string.Empty;
            }

            txtEmpReason.Text = _employee.emp_firereason;
            // emp_reserve1 and emp_reserve2 back the payroll and national ID boxes.
            txtEmpPayroll.Text = _employee.emp_reserve1;
            txtEmpNationalID.Text = _employee.emp_reserve2;
        }

        #endregion
        #region 保存
        /// <summary>
        /// 保存常规信息
        /// </summary>
        private void SaveGeneral()
        {
            // Does the reverse of LoadGeneral, copying the controls into _employee.
            _employee.emp_active = (ckbEmpActived.Checked) ? (int)EmployeeState.Actived : (int)EmployeeState.Disactived;
            // Only the number is trimmed before it is stored.
            _employee.emp_pin = txtEmpNumber.Text.Trim();
            _employee.emp_Name.emp_firstname = this.txtEmpFirstName.Text;
            _employee.emp_Name.emp_lastname = this.txtEmpLastName.Text;
            // With no department or position selected, the record keeps the one it already had.
            if (cmbEmpDepartment.SelectedIndex >= 0)
            {
                _employee.department = (Department)cmbEmpDepartment.SelectedItem;
            }
            if (cmbPosition.SelectedIndex >= 0)
            {
                _employee.position = (Position)cmbPosition.SelectedItem;
            }

            // Dates earlier than SqlDateTime.MinValue (1 January 1753, the lowest value SQL
            // Server's datetime holds) are stored as null. This covers an empty editor.
            if (dateHireDate.DateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                _employee.emp_hiredate = null;
            }
            else
            {
                // The hire date keeps only its date part, so any time of day is dropped.
                _employee.emp_hiredate = dateHireDate.DateTime.Date;
            }

            ValidateEmployeePhoto(true);
            // No selection (-1) is stored as mode 0.
            _employee.emp_operationmode = this.cmbOperationMode.SelectedIndex == -1 ? 0 : cmbOperationMode.SelectedIndex;
            // The privilege index is saved as text, which LoadGeneral parses back into an index.
            _employee.emp_privilege = cmbEmpPrivilege.SelectedIndex.ToString();
            // On Android the password and card boxes are not copied into the record here. Instead
            // the record gets a middleware_id if it has none.
            if (!isAndroid)
            {
                _employee.emp_pwd = txtEmpPwd1.Text.Trim();
                _employee.emp_cardNumber = txtEmpCardNo1.Text.Trim();
            }
            else
            {
                if (_employee.middleware_id == 0)
                {
                    // The id is drawn from the full long range only while it is 0. Once set, it is
                    // kept on every later save.
                    _employee.middleware_id = ZenlaLorCommon.Getlong(long.MinValue, long.MaxValue);
                }
            }
        }

        /// <summary>
        /// 保存附加信息
        /// </summary>
        private void SaveAdditional()
        {
            // Every text field is trimmed before it is stored.
            _employee.emp_city = txtEmpCity.Text.Trim();
            _employee.emp_state = txtEmpState.Text.Trim();
            _employee.emp_country = cmbEmpCountry.Text.Trim();
            _employee.emp_postal = txtEmpPostal.Text.Trim();
            _employee.emp_phone = txtEmpPhone.Text.Trim();
            _employee.emp_fax = txtEmpFlax.Text.Trim();
            _employee.emp_address = txtEmpAddress.Text.Trim();
            _employee.emp_email = txtEmpEmail.Text.Trim();

            _employee.emp_emergencyname = txtECPname.Text.Trim();
            _employee.emp_emergencyaddress = txtECPaddress.Text.Trim();
            _employee.emp_emergencyphone1 = txtECPphone1.Text.Trim();
            _employee.emp_emergencyphone2 = txtECPphone2.Text.Trim();

            _employee.emp_title = txtEmpTitle.Text.Trim();
            _employee.emp_ssn = txtEmpSSN.Text.Trim();
            _employee.emp_gender = cmbEmpGender.SelectedIndex;
            // The same SQL date limit as in SaveGeneral turns an empty birthday or dismissal date
            // into null.
            if (dateEmpBirthday.DateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                _employee.emp_birthday = null;
            }
            else
            {
                _employee.emp_birthday = dateEmpBirthday.DateTime;
            }

            if (dateEmpDismissalDate.DateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                _employee.emp_firedate = null;
            }
            else
            {
                _employee.emp_firedate = dateEmpDismissalDate.DateTime;
            }

            _employee.emp_firereason = txtEmpReason.Text.Trim();
            _employee.emp_reserve1 = txtEmpPayroll.Text.Trim();
            _employee.emp_reserve2 = txtEmpNationalID.Text.Trim();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private bool Save()
        {
            // A missing or unsaved record gets a fresh Employee with an empty name object, so
            // SaveGeneral can set the names.
            if (_employee == null || _employee.id.Equals(0))
            {
                _employee = new Employee()
                {
                    emp_Name = new EmployeeName()
                };
            }

            // The zone diff runs before validation. If validation fails, the diff lists and
            // _employee.zoneList have still been rebuilt.
            SaveEmployeeZone();


            // Validation comes before any field is copied, so on failure _employee keeps its
            // previous field values.
            if (!ValidateInputData()) { return false; }
            SaveGeneral();
            SaveAdditional();
            return true;
        }
        #endregion
        #endregion

        #region 自定义属性和方法



        #region IEditBase 成员

        /// <summary>
        /// 加载给定的员工进行编辑或浏览
        /// </summary>
        /// <param name="entity">员工</param>
        public bool LoadData(Object entity)
        {
            // The finger states, any enrollment in progress and all controls are reset before
            // anything is loaded, so no state from the previous employee remains.
            InitialFingersStatus();
            CancelEnroll();
            ClearTextEditValue();
            // A null entity leaves the form empty with no current record and reports failure.
            if (entity == null)
            {
                _employee = null;
                return false;
            }
            // Only the id is taken from the argument; the record itself is reread from the store.
            int id = (entity as Employee).id;
            // An existing employee's number cannot be edited in this form.
            txtEmpNumber.Enabled = false;
            _employee = empBLL.GetEmployeeByID(id);
            pnlValidation.Enabled = true;
            if (_employee != null)
            {
                // The lists are loaded before LoadGeneral because LoadEmployee_Pin_Name copies
                // them onto the reread record.
                _employee.zoneList = zoneBLL.GetZoneByEmp(id);
                _employee.templateList = tempBLL.GetEmployeeTemplate(id);
                _employee.bioTemplateList = bioTemplateBll.GetEmployeeTemplate(id);
                LoadGeneral();
                LoadEnrollFP();
                LoadAdditional();

                // Pay details are loaded only when their tab is already selected.
                if (tabEmployee.SelectedTabPage == tabPayDetails)
                {
                    payDetailModule1.LoadData(_employee);
                }
                // The deep copy is taken after the form is filled, so it includes any rewrite made
                // by LoadEmployee_Pin_Name.
                oldEmployee = SerializationHelper.DeepClone(_employee) as Employee;
                CCurrentRecord.AllowDelete = true;
                btnFPEnroll.Visible = true;
                return true;
            }
            else
            {
                XtraMessageBoxHelper.Error(crm.GetString("EmployeeNotExist"));
                return false;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="isNew">标记保存成功后是否是新数据，如果返回NULL，此属性不可操作。</param>
        /// <returns></returns>
        public object SaveData(out bool isNew)
        {
            // Focusing a label makes the control being edited lose focus, so its leave and
            // validation handlers run before the values are read.
            lblECPaddress.Focus();
            isNew = false;
            // A failed Save returns null with isNew left false.
            if (!Save())
            {
                return null;
            }
            // SaveNewData finishes the save and sets isNew.
            return SaveNewData(out isNew);
        }


        #region 员工区域
        /// <summary>
        /// Rebuilds _employee.zoneList from the checked zones and sorts the change into added,
        /// deleted and unchanged zones.
        /// </summary>
        private void SaveEmployeeZone()
        {
            AddedZoneList.Clear();
            DeletedZoneList.Clear();
            NoChangedZoneList.Clear();
            // The old zones are read from the store by id, not taken from what the form showed.
            _employee.zoneList = empBLL.GetEmployeeZone(_employee.id);
            List<Zone> oldZoneList = _employee.zoneList == null ? new List<Zone>() : new List<Zone>(_employee.zoneList);
            if (_employee.zoneList != null)
            {
                _employee.zoneList.Clear();
            }
            else
            {
                _employee.zoneList = new List<Zone>();
            }

            // Each checked value is a Zone object taken from the list items.
            var temp = cmblTerminalZone.Properties.Items.GetCheckedValues();
            if (temp.Count == 0)
            {
                _employee.zoneList = new List<Zone>();
            }
            else
            {
                if (_employee.zoneList != null)
                {
                    _employee.zoneList = new List<Zone>();
                }
                foreach (object i in temp)
                {
                    _employee.zoneList.Add((Zone)i);
                }
            }

            // A copy is passed because UpdateEmployeeZone removes entries from it, which must not
            // touch _employee.zoneList.
            List<Zone> newZoneList = new List<Zone>(_employee.zoneList);

            UpdateEmployeeZone(oldZoneList, newZoneList);
        }

        #region 更新员工区域
        /// <summary>
        /// 获取员工权限区域发生的变化，以便更新到记录表 NEEDUPDATEZONEEMPLOYEE 中
        /// </summary>
        /// <param name="oldZoneList">该员工的编辑前的权限区域</param>
        /// <param name="newZoneList">更改后的权限区域</param>

        private void UpdateEmployeeZone(List<Zone> oldZoneList, List<Zone> newZoneList)
        {
            // Compares the zones by id. For example, with old zones {1, 2} and new zones {2, 3}:
            // zone 2 goes to NoChangedZoneList, zone 1 goes to DeletedZoneList with a
            // NeedDeletedZoneEmployee entry for this pin, and {3} becomes AddedZoneList.
            deletedEmployeeList.Clear();

            // With no old zones, every new zone counts as added.
            if (oldZoneList.Count == 0)
            {
                AddedZoneList = newZoneList;
                return;
            }
            foreach (Zone oldZone in oldZoneList)
            {
                Zone newZone = newZoneList.Find(zone => zone.id == oldZone.id);
                if (newZone != null)
                {
                    // Removing each matched zone leaves only the additions in newZoneList.
                    newZoneList.Remove(newZone);
                    NoChangedZoneList.Add(newZone);
                }
                //如果没找到，说明员工删掉了，需要删除设备上的员工数据
                if (newZone == null)
                {
                    // The employee's number and the dropped zone are recorded so the employee can
                    // be removed from that zone's devices.
                    deletedEmployeeList.Add(new NeedDeletedZoneEmployee()
                    {
                        emp_pin = _employee.emp_pin,
                        zone_id = oldZone.id
                    });

                    DeletedZoneList.Add(oldZone);
                }

                // This runs inside the loop, but it always assigns the same list object, so the
                // final value holds the remaining additions.
                AddedZoneList = newZoneList;//剩下的就是添加的员工表
            }
        }
        #endregion 更新员工区域
        #endregion 员工区域

        /// <summary>
        /// 是否通过方法来删除当前记录
        /// </summary>
        public bool DeleteByActionMethod
        {
            get;
            set;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="cancel">true 刷新 false 删除</param>
        /// <returns></returns>
        public bool DeleteData(bool cancel = false)
        {
            // This method always returns false. With cancel set, it reloads historyEmployee or, if
            // there is none, leaves the form empty with delete disabled; a deleted record is dropped
            // with the form's values.
            ClearTextEditValue();
            if (cancel)
            {
                if (historyEmployee != null)
                {
                    LoadData(historyEmployee);
                }
                else
                {
                    _employee = null;
                    CCurrentRecord.AllowDelete = false;
                }
            }
            else
            {
                _employee = null;
            }
            return false;
        }

        #endregion

        #region IBatchUpdata 成员

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="empList">批量更新的员工</param>
        /// <param name="currentCode">给出当前员工编码</param>
        /// <returns>true 批量更新　false</returns>
        public bool BatchUpdate(List<object> empList, out string currentCode)
        {
            //从哪一个员工开始，然后批量更新
            currentCode = _employee.emp_pin;
            // The batch editor is shown as a modal dialog over the selected employees.
            FrmBatchUpdateEmpInfo frmUpdate = new FrmBatchUpdateEmpInfo();
            frmUpdate.ShowInTaskbar = false;
            frmUpdate.ShowIcon = false;
            frmUpdate.UpdateEmployees = empList;
            // A log entry is written, and true is returned, only when the dialog ends with OK.
            if (frmUpdate.ShowDialog() == DialogResult.OK)
            {
                BelviFen.BLL.System.LogBLL.CreateLog("Employee", "batchUpdate", crm.GetString("logBatchUpdateEmployee"));
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Returns the form to a blank new-employee state: active, no zones checked, no photo and
        /// empty fields.
        /// </summary>
        private void ClearTextEditValue()
        {
            errorProvider.Clear();
            InitialFingersStatus();
            CancelEnroll();
            ckbEmpActived.Checked = true;
            // A new record has no number of its own yet, so the duplicate check must not skip one.
            oldPin = string.Empty;
            txtEmpNumber.Text = string.Empty;
            txtEmpFirstName.Text = string.Empty;
            txtEmpLastName.Text = string.Empty;
            // Clearing the selection first and then choosing index 0 makes the first department
            // the default.
            this.cmbEmpDepartment.SelectedIndex = -1;
            if (cmbEmpDepartment.Properties.Items.Count > 0)
            {
                cmbEmpDepartment.SelectedIndex = 0;
            }
            this.cmbEmpPrivilege.SelectedIndex = -1;

            this.cmbPosition.SelectedIndex = -1;
            // With two or more positions, the second one becomes the default; otherwise the first
            // is selected.
            if (cmbPosition.Properties.Items.Count >= 2)
            {
                cmbPosition.SelectedIndex = 1;
            }
            else
            {
                cmbPosition.SelectedIndex = 0;
            }


            if (this.cmbEmpDepartment.Properties.Items.Count > 0)
            {
                this.cmbEmpDepartment.SelectedIndex = 0;
            }

            dateHireDate.Text = string.Empty;
            for (int i = 0; i < cmblTerminalZone.Properties.Items.Count; i++)
            {
                cmblTerminalZone.Properties.Items[i].CheckState = CheckState.Unchecked;
            }
            LoadEmployeePhoto(EmpPhotoType.ClearText);

            // The mode is cleared here and set to 0 at the end, so a new employee starts in mode
            // 0.
            this.cmbOperationMode.SelectedIndex = -1;

            this.txtEmpPwd1.Text = string.Empty;
            this.txtEmpCardNo1.Text = string.Empty;
            this.txtEmpPwd2.Text = string.Empty;
            this.txtEmpCardNo2.Text = string.Empty;
            // Only the face and fingerprint counters are reset here.
            this.valFaceNum.Text = "0";
            this.valFPNum.Text = "0";
            // The delete buttons are hidden until LoadGeneral finds stored Android passwords or
            // cards.
            btnDeletePwd1.Visible = btnDeletePwd2.Visible 
                = btnDeleteCard2.Visible = btnDeleteCard1.Visible = false;
            this.txtEmpCity.Text = string.Empty;
            this.txtEmpState.Text = string.Empty;
            this.cmbEmpCountry.Text = string.Empty;
            this.txtEmpPostal.Text = string.Empty;
            this.txtEmpPhone.Text = string.Empty;
            this.txtEmpFlax.Text = string.Empty;
            this.txtEmpAddress.Text = string.Empty;
            this.txtEmpEmail.Text = string.Empty;

            this.txtECPname.Text = string.Empty;
            this.txtECPaddress.Text = string.Empty;
            this.txtECPphone1.Text = string.Empty;
            this.txtECPphone2.Text = string.Empty;

            this.txtEmpTitle.Text = string.Empty;
            this.txtEmpSSN.Text = string.Empty;
            this.cmbEmpGender.SelectedIndex = -1;
            this.dateEmpBirthday.Text = string.Empty;
            this.dateEmpDismissalDate.Text = string.Empty;
            this.txtEmpReason.Text = string.Empty;
            this.txtEmpPayroll.Text = string.Empty;
            this.txtEmpNationalID.Text = string.Empty;

            this.cmbOperationMode.SelectedIndex = 0;
        }
        #endregion

    }
}
