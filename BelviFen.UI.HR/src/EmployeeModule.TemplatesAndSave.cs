/*
 * Drives the enrollment and verification side of the employee editor. Ten finger slots are shown
 * as label pictures whose state is kept in FingersStatus. Clicking a slot starts, cancels or
 * deletes a fingerprint enrollment, either on a connected terminal through SDK or on a local
 * sensor through aZKFPEngX. Dialogs create, update or delete two password and two card templates
 * through tempBLL and then queue the change for the employee's zones through SyncQueue. The host's
 * change check and save go through ChangedData and SaveNewData, which persist the employee, log
 * the action, notify observers and save pay details. DeleteEmpExtendInfo runs batch removal of
 * fingerprints, cards, passwords or face templates. The methods share _employee, the
 * pwd1/pwd2/card1/card2 fields, curFinger, position_step and EmEnrollIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using BelviFen.BLL.HR;
using BelviFen.Entities;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;
using BelviFen.BLL.System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BelviFen.Log;
using BelviFen.Entities.Terminals;
using BelviFen.BLL.Terminal;
using BelviFen.SDKFactory.SDKS;
using BelviFen.UI.Base.PopMessage;

using System.Threading;
using BelviFen.UI.Payroll;
using BelviFen.LorriNo;
using BelviFen.DataSync;

namespace BelviFen.UI.HR
{
    public partial class EmployeeModule
    {   
        /// <summary>
        /// Resets every one of the ten finger slots to status 0 in FingersStatus and redraws each
        /// picture to match, so no slot shows an enrolled or in-progress state.
        /// </summary>
        private void InitialFingersStatus()
        {
            for (int i = 0; i < 10; i++)
            {
                FingersStatus[i] = (Byte)0;
                ChangeFingerPic(i, 0);
            }
        }

        /// <summary>
        /// Redraws all ten pictures from FingersStatus without changing it. A slot that was drawn
        /// with a temporary state, such as the 1 set when an enrollment starts, goes back to its
        /// stored status.
        /// </summary>
        private void LoadTemplatePic()
        {
            for (int i = 0; i < 10; i++)
            {
                ChangeFingerPic(i, FingersStatus[i]);
            }
        }

        /// <summary>
        /// Builds the resource name with the status first and then the finger, so status 2 on
        /// finger 7 gives "Finger27". It looks for a label named "picEdtFinger7" among the direct
        /// children of grpEnrollFinger only, because the search flag is false. If no label has that
        /// name, nothing happens.
        /// </summary>
        private void ChangeFingerPic(int FingerID, byte StatusID)
        {
            string img_file = string.Format("Finger{0}{1}", StatusID, FingerID);
            Control[] lables = grpEnrollFinger.Controls.Find(string.Format("{0}{1}", "picEdtFinger", FingerID), false);
            if (lables.Length > 0)
            {
                DevExpress.XtraEditors.LabelControl picedt = lables[0] as DevExpress.XtraEditors.LabelControl;
                // The image is set through BeginInvoke, so it runs later on the UI thread's
                // message loop. The caller may be on another thread, and it returns before the
                // picture actually changes.
                this.BeginInvoke(new System.Threading.ThreadStart(delegate { picedt.Appearance.Image = ResourceExtend.GetImage(img_file); }));
            }
        }

        #region 指纹

        /// <summary>
        /// Shared click handler for the finger labels. Each label's Tag must parse as an integer
        /// slot index from 0 to 9, or int.Parse throws. Status 0 starts an enrollment, status 2
        /// deletes the enrolled template, and any other status does nothing.
        /// </summary>
        private void picEdtFinger0_Click(object sender, EventArgs e)
        {
            int fingerIndex = int.Parse((sender as DevExpress.XtraEditors.LabelControl).Tag.ToString());
            byte fingerstate = FingersStatus[fingerIndex];
            curFinger = fingerIndex;
            if (txtEmpNumber.Text.Equals(string.Empty))
            {
                // An empty employee number is filled with the value from empBLL.GetMaxPin, so
                // currentStaffCode is never empty when it is sent to the terminal.
                txtEmpNumber.Text = empBLL.GetMaxPin().ToString();
            }
            currentStaffCode = txtEmpNumber.Text.Trim();
            LoadTemplatePic();

            // Outside Android mode there must be either a terminal connection or a working sensor.
            // In Android mode this check is skipped.
            if (!isAndroid && (!Connected && !SensorOK))
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgTerminalDisconnect"));
                return;
            }

            // In Android mode only deletion of an enrolled finger (status 2) is handled. Clicks on
            // unenrolled slots return here.
            if (isAndroid && fingerstate != (byte)2)
            {
                return;
            }

            switch (fingerstate)
            {
                case 0://未登记
                    //判断员工是否增加,只有增加过后的员工，右边才可以录入
                    if (_employee == null)
                    {
                        _employee = new Employee();
                        _employee.emp_Name = new EmployeeName();
                    }

                    // An employee that has not been saved yet has id 0, and enrollment needs a
                    // saved record. A placeholder employee created just above also has id 0, so it
                    // stops here too.
                    if (_employee.id == 0)
                    {
                        XtraMessageBoxHelper.Error(crm.GetString("SaveEmployeeFirst"));
                        return;
                    }

                    // EnrollMode 1 enrolls on the connected terminal through SDK. Any other mode
                    // uses the local engine, which needs SensorOK.
                    if (EnrollMode == 1)//欧盟在线录入
                    {
                        if (SDK == null)
                        {
                            return;
                        }

                        if (Connected)
                        {
                            bool retret = false;
                            // Any running terminal operation is cancelled first. The 300 ms pause,
                            // with DoEvents on each side, keeps the UI pumping messages before
                            // StartEnroll. StartEnroll is only attempted if the cancel returned
                            // true; otherwise retret stays false and the error below is shown.
                            if (SDK.CancelOperation())
                            {
                                Application.DoEvents();
                                Thread.Sleep(300);
                                Application.DoEvents();
                                retret = SDK.StartEnroll(currentStaffCode, fingerIndex, 1);
                            }

                            if (retret)
                            {
                                // Three presses are expected, and the count is shown through
                                // MsgPressTimes. The slot is drawn as status 1 (in progress), and
                                // the equipment selector stays disabled until CancelEnroll
                                // re-enables it.
                                EmEnrollIndex = 3;
                                position_step = 0;
                                SetControlPosition(0);
                                lblFPMessage.Text = string.Format(crm.GetString("MsgPressTimes"), EmEnrollIndex);
                                ChangeFingerPic(fingerIndex, 1);

                                progressBarControl1.Visible = true;
                                rdgEquipmentType.Enabled = false;
                            }
                            else
                            {
                                // Both a failed cancel and a failed StartEnroll end in this same
                                // message.
                                XtraMessageBoxHelper.Error(crm.GetString("MsgEnrolledFinger"));
                            }

                        }
                        else
                        {
                            lblFPMessage.Text = crm.GetString("MsgTerminalDisconnect");
                        }
                    }
                    else //安卓指纹和本地指纹仪录入
                    {
                        if (!SensorOK)
                        {
                            return;
                        }

                        // The local path marks the slot in progress and resets the position and
                        // press count before BeginEnroll, so the engine's events see fresh values.
                        ChangeFingerPic(fingerIndex, 1);

                        //Initialize Position
                        position_step = 0;
                        SetControlPosition(0);
                        EmEnrollIndex = 3;
                        lblFPMessage.Text = string.Format(crm.GetString("MsgPressTimes"), EmEnrollIndex);
                        rdgEquipmentType.Enabled = false;
                        aZKFPEngX.BeginEnroll();
                        progressBarControl1.Visible = true;
                    }

                    break;
                case 2://已登记
                    // An enrolled slot is deleted for the current staff code rather than
                    // re-enrolled. To replace a finger, the user clicks it once to delete it and
                    // again to enroll it.
                    DeleteEnrolledTmp(currentStaffCode, fingerIndex);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// In terminal mode this cancels the operation and puts the terminal back into identify
        /// mode; in local mode it cancels the engine. The UI is reset only when a terminal is
        /// connected or the sensor is OK; otherwise the controls are left as they are.
        /// </summary>
        private void CancelEnroll()
        {
            if (EnrollMode == 1)//欧盟在线录入
            {
                if (Connected)
                {
                    if (this.SDK != null)
                    {
                        SDK.CancelOperation();
                        SDK.StartIdentify();
                    }
                }
            }
            else//安卓指纹和本地指纹仪录入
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
                lblFPMessage.Text = crm.GetString("MsgSelectFinger");
                // Restores the stored pictures, so the slot drawn as status 1 when enrollment
                // began shows its real status again.
                LoadTemplatePic();
            }
        }

        private void EmployeeModelCancelEnroll_Click(object sender, EventArgs e)
        {
            CancelEnroll();
        }

        private void cmbMachines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another terminal drops the current connection, so the next enrollment does
            // not go to the previously selected device.
            if (Connected)
            {
                DisconnectTerminal();
            }
        }

        /// <summary>
        /// Edits password slot 1, and the other slot's value (pwd2) is passed to the dialog. With
        /// no template yet, a new one is built with index 0, flag Password and action_group 1.
        /// Otherwise the existing one is updated. After a successful write the change is queued for
        /// every zone of the employee.
        /// </summary>
        private void txtEmpPwd1_Click(object sender, EventArgs e)
        {
            string input = string.Empty;
            if (pwd2 != null) input = pwd2.template_str;
            ModifyVerification frm = new ModifyVerification((int)TemplateType.Password, input, _employee);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (pwd1 == null)
                {
                    pwd1 = new Template();
                    pwd1.template_str = frm.GetInputStr();
                    pwd1.template_index = 0;
                    pwd1.flag = (int)TemplateType.Password;
                    pwd1.employee = _employee;
                    pwd1.action_group = 1;

                    // On a successful create the template is queued for insertion on the zones.
                    // The text box shows pwd_str instead of the entered password. On failure pwd1
                    // goes back to null, so the next click tries a create again.
                    if (tempBLL.CreateNewTemplate(pwd1, true) == ErrorCode.SAVESUCCEED)
                    {
                        SyncQueue.ITemp(pwd1, _employee.zoneList);
                        //更新模块界面的密码模板列表
                        txtEmpPwd1.Text = pwd_str;
                        btnDeletePwd1.Visible = true;
                        XtraMessageBoxHelper.Information(addSuccess);
                    }
                    else
                    {
                        pwd1 = null;
                        XtraMessageBoxHelper.Error(addFailed);
                    }
                }
                else
                {
                    // The old string is kept so the in-memory template can be rolled back if the
                    // database update fails. On success, the operations from GetUTempOpe are
                    // stored through empBLL.BatchCreateEmployee.
                    string oldStr = pwd1.template_str;
                    pwd1.template_str = frm.GetInputStr();
                    if (tempBLL.UpdateTemplate(pwd1, true) == ErrorCode.SAVESUCCEED)
                    {
                        this.empBLL.BatchCreateEmployee(SyncQueue.GetUTempOpe(pwd1, _employee.zoneList));
                        XtraMessageBoxHelper.Information(updateSuccess);
                    }
                    else
                    {
                        pwd1.template_str = oldStr;
                        XtraMessageBoxHelper.Error(updateFailed);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as password slot 1, but for index 1 with pwd1 passed to the dialog. The update
        /// path also rewrites the text box with pwd_str.
        /// </summary>
        private void txtEmpPwd2_Click(object sender, EventArgs e)
        {
            string input = string.Empty;
            if (pwd1 != null) input = pwd1.template_str;
            ModifyVerification frm = new ModifyVerification((int)TemplateType.Password, input, _employee);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (pwd2 == null)
                {
                    pwd2 = new Template();
                    pwd2.template_str = frm.GetInputStr();
                    pwd2.template_index = 1;
                    pwd2.flag = (int)TemplateType.Password;
                    pwd2.employee = _employee;
                    pwd2.action_group = 1;

                    if (tempBLL.CreateNewTemplate(pwd2, true) == ErrorCode.SAVESUCCEED)
                    {
                        SyncQueue.ITemp(pwd2, _employee.zoneList);
                        //更新模块界面的密码模板列表
                        txtEmpPwd2.Text = pwd_str;
                        btnDeletePwd2.Visible = true;
                        XtraMessageBoxHelper.Information(addSuccess);
                    }
                    else
                    {
                        pwd2 = null;
                        XtraMessageBoxHelper.Error(addFailed);
                    }
                }
                else
                {
                    string oldStr = pwd2.template_str;
                    pwd2.template_str = frm.GetInputStr();
                    if (tempBLL.UpdateTemplate(pwd2, true) == ErrorCode.SAVESUCCEED)
                    {
                        this.empBLL.BatchCreateEmployee(SyncQueue.GetUTempOpe(pwd2, _employee.zoneList));
                        txtEmpPwd2.Text = pwd_str;
                        XtraMessageBoxHelper.Information(updateSuccess);
                    }
                    else
                    {
                        pwd2.template_str = oldStr;
                        XtraMessageBoxHelper.Error(updateFailed);
                    }
                }
            }
        }

        /// <summary>
        /// Card slot 1 follows the password pattern with flag Card and index 0, but the text box
        /// shows the actual card number from the template.
        /// </summary>
        private void txtEmpCard1_Click(object sender, EventArgs e)
        {
            string input = string.Empty;
            if (card2 != null) input = card2.template_str;
            ModifyVerification frm = new ModifyVerification((int)TemplateType.Card, input, _employee);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (card1 == null)
                {
                    card1 = new Template();
                    card1.template_str = frm.GetInputStr();
                    card1.template_index = 0;
                    card1.flag = (int)TemplateType.Card;
                    card1.employee = _employee;
                    card1.action_group = 1;

                    if (tempBLL.CreateNewTemplate(card1, true) == ErrorCode.SAVESUCCEED)
                    {
                        SyncQueue.ITemp(card1, _employee.zoneList);
                        //更新模块界面的卡号
                        txtEmpCardNo1.Text = card1.template_str;
                        btnDeleteCard1.Visible = true;
                        XtraMessageBoxHelper.Information(addSuccess);
                    }
                    else
                    {
                        card1 = null;
                        XtraMessageBoxHelper.Error(addFailed);
                    }
                }
                else
                {
                    string oldStr = card1.template_str;
                    card1.template_str = frm.GetInputStr();
                    if (tempBLL.UpdateTemplate(card1, true) == ErrorCode.SAVESUCCEED)
                    {
                        this.empBLL.BatchCreateEmployee(SyncQueue.GetUTempOpe(card1, _employee.zoneList));
                        txtEmpCardNo1.Text = card1.template_str;
                        XtraMessageBoxHelper.Information(updateSuccess);
                    }
                    else
                    {
                        card1.template_str = oldStr;
                        XtraMessageBoxHelper.Error(updateFailed);
                    }
                }
            }
        }
        /// <summary>
        /// Card slot 2 follows the same flow with index 1, and card1's number is passed to the
        /// dialog.
        /// </summary>
        private void txtEmpCard2_Click(object sender, EventArgs e)
        {
            string input = string.Empty;
            if (card1 != null) input = card1.template_str;
            ModifyVerification frm = new ModifyVerification((int)TemplateType.Card, input, _employee);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (card2 == null)
                {
                    card2 = new Template();
                    card2.template_str = frm.GetInputStr();
                    card2.template_index = 1;
                    card2.flag = (int)TemplateType.Card;
                    card2.employee = _employee;
                    card2.action_group = 1;

                    if (tempBLL.CreateNewTemplate(card2, true) == ErrorCode.SAVESUCCEED)
                    {
                        SyncQueue.ITemp(card2, _employee.zoneList);
                        //更新模块界面的卡号
                        txtEmpCardNo2.Text = card2.template_str;
                        btnDeleteCard2.Visible = true;
                        XtraMessageBoxHelper.Information(addSuccess);
                    }
                    else
                    {
                        card2 = null;
                        XtraMessageBoxHelper.Error(addFailed);
                    }
                }
                else
                {
                    string oldStr = card2.template_str;
                    card2.template_str = frm.GetInputStr();
                    if (tempBLL.UpdateTemplate(card2, true) == ErrorCode.SAVESUCCEED)
                    {
                        this.empBLL.BatchCreateEmployee(SyncQueue.GetUTempOpe(card2, _employee.zoneList));
                        txtEmpCardNo2.Text = card2.template_str;
                        XtraMessageBoxHelper.Information(updateSuccess);
                    }
                    else
                    {
                        card2.template_str = oldStr;
                        XtraMessageBoxHelper.Error(updateFailed);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes password slot 1 only after a Yes in the confirmation. On success the template is
        /// removed from _employee.templateList, a delete is queued for the zones, and pwd1 is
        /// cleared so the next edit creates a new template. If the delete fails, nothing changes
        /// and no message is shown.
        /// </summary>
        private void btnDeletePwd1_Click(object sender, EventArgs e)
        {
            //过滤执行删除操作
            if (DialogResult.Yes != XtraMessageBoxHelper.Confirm(crm.GetString("DeletePwdInfo")))
            {
                return;
            }

            if (tempBLL.DeleteTemplate(pwd1, true) == ErrorCode.SAVESUCCEED)
            {
                _employee.templateList.Remove(pwd1);
                SyncQueue.DTemp(pwd1, _employee.zoneList);
                txtEmpPwd1.Text = string.Empty;
                btnDeletePwd1.Visible = false;
                pwd1 = null;
            }
        }

        /// <summary>
        /// Same delete flow for password slot 2.
        /// </summary>
        private void btnDeletePwd2_Click(object sender, EventArgs e)
        {
            //过滤执行删除操作
            if (DialogResult.Yes != XtraMessageBoxHelper.Confirm(crm.GetString("DeletePwdInfo")))
            {
                return;
            }

            if (tempBLL.DeleteTemplate(pwd2, true) == ErrorCode.SAVESUCCEED)
            {
                _employee.templateList.Remove(pwd2);
                SyncQueue.DTemp(pwd2, _employee.zoneList);
                txtEmpPwd2.Text = string.Empty;
                btnDeletePwd2.Visible = false;
                pwd2 = null;
            }
        }

        /// <summary>
        /// Same delete flow for card slot 1, using the card confirmation text.
        /// </summary>
        private void btnDeleteCard1_Click(object sender, EventArgs e)
        {
            //过滤执行删除操作
            if (DialogResult.Yes != XtraMessageBoxHelper.Confirm(crm.GetString("DeleteCardInfo")))
            {
                return;
            }

            if (tempBLL.DeleteTemplate(card1, true) == ErrorCode.SAVESUCCEED)
            {
                _employee.templateList.Remove(card1);
                SyncQueue.DTemp(card1, _employee.zoneList);
                txtEmpCardNo1.Text = string.Empty;
                btnDeleteCard1.Visible = false;
                card1 = null;
            }
        }

        /// <summary>
        /// Same delete flow for card slot 2.
        /// </summary>
        private void btnDeleteCard2_Click(object sender, EventArgs e)
        {
            //过滤执行删除操作
            if (DialogResult.Yes != XtraMessageBoxHelper.Confirm(crm.GetString("DeleteCardInfo")))
            {
                return;
            }

            if (tempBLL.DeleteTemplate(card2, true) == ErrorCode.SAVESUCCEED)
            {
                _employee.templateList.Remove(card2);
                SyncQueue.DTemp(card2, _employee.zoneList);
                txtEmpCardNo2.Text = string.Empty;
                btnDeleteCard2.Visible = false;
                card2 = null;
            }
        }
        #endregion
        private void btnCamera_Click(object sender, EventArgs e)
        {
            // The captured image is passed to LoadEmployeePhoto only when the capture dialog
            // returns OK; cancelling leaves the current photo.
            FormCapture frm = new FormCapture();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadEmployeePhoto(EmpPhotoType.Camera, "", frm.CaptureImage);
            }
        }

        /// <summary>
        /// Lets through backspace (8), Enter (13) and the digits '0' to '9' (48 to 57). Any other
        /// key is marked handled, so it never reaches the text box.
        /// </summary>
        private void txtEmpNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            char chr = e.KeyChar;
            if (chr != (char)8 && chr != (char)13)
            {
                if ((char)48 > chr || chr > (char)57)
                {
                    e.Handled = true;
                }
            }
        }

        #region IActionBase Members

        public void PopupMessage(string message, int terminal_id, bool finished)
        {
            // Forwards progress messages from the batch operations to AddItem, along with the
            // terminal id and the finished flag.
            AddItem(message, terminal_id, finished);
        }

        #endregion

        #region IDeleteEmpExtInfo Members
        /// <summary>
        /// 批量操作字符串
        /// </summary>
        /// <param name="emps"></param>
        /// <param name="iType">操作类型</param>
        /// <returns></returns>
        public string DeleteEmpExtendInfo(List<object> emps, int iType)
        {
            // str is never assigned again, so every path returns an empty string.
            string str = string.Empty;

            List<Employee> empList = new List<Employee>();
            emps.ForEach(p => empList.Add(p as Employee));
            List<Zone> zoneList = empBLL.GetEmpsZones(empList);
            // If none of the employees belongs to a zone, an error is shown and nothing is
            // deleted, either in the database or on terminals.
            if (zoneList.Count <= 0)
            {
                XtraMessageBoxHelper.Error(crm.GetString("NoDevice"));
                return string.Empty;
            }

            // EmployeeExtend's static members receive the target employees, their zones, the
            // localized message texts, the connection-failure text and the PopupMessage callback
            // before one of its methods is chosen as the DoingDelete delegate.
            EmployeeExtend.zones = zoneList;
            EmployeeExtend.emps = empList;

            EmployeeExtend.DeleteTemplateStr = crm.GetString("DeleteTemplateStr");
            EmployeeExtend.BatchDeleteTemplateStr = crm.GetString("BatchDeleteTemplateStr");

            EmployeeExtend.ClearCardStr = crm.GetString("ClearCardStr");
            EmployeeExtend.BatchClearCardStr = crm.GetString("BatchClearCardStr");

            EmployeeExtend.ClearPasswordStr = crm.GetString("ClearPasswordStr");
            EmployeeExtend.BatchClearPasswordStr = crm.GetString("BatchClearPasswordStr");

            EmployeeExtend.connectTerminalFailed = canNotConnect2Terminal;
            EmployeeExtend.PopupMsg = PopupMessage;

            // Each case clears the data in the database first and resets the matching controls
            // only if that succeeds. The chosen terminal-side delegate is started afterwards in
            // every case, whether or not the database step succeeded.
            DoingDelete dg = null;
            switch (iType)
            {
                case (int)OperateType.DeleteFingerprint:
                    dg = EmployeeExtend.DeleteFingerprint;
                    //根据指定的员工删除员工模板操作
                    if (empBLL.DeleteEmpsTemplate(empList, 1))
                    {
                        this.valFPNum.Text = "0";
                        for (int i = 0; i < 10; i++)
                        {
                            ChangeFingerPic(i, 0);
                            FingersStatus[i] = 0;
                        }
                    }
                    break;
                case (int)OperateType.ClearCardNumber:
                    dg = EmployeeExtend.EmptyCardNumber;
                    // ClearEmpsPwdOrCard takes 0 for card numbers and 1 for passwords. Only the
                    // first card and password boxes and the matching _employee fields are cleared
                    // here.
                    if (empBLL.ClearEmpsPwdOrCard(empList, 0))
                    {
                        txtEmpCardNo1.Text = string.Empty;
                        this._employee.emp_cardNumber = string.Empty;
                    }
                    break;
                case (int)OperateType.ClearPassword:
                    dg = EmployeeExtend.ClearPassword;
                    if (empBLL.ClearEmpsPwdOrCard(empList, 1))
                    {
                        txtEmpPwd1.Text = string.Empty;
                        this._employee.emp_pwd = string.Empty;
                    }
                    break;
                case (int)OperateType.DeleteFaceTemplate:
                    dg = EmployeeExtend.DeleteFaceTemplate;
                    // Template kind 2 is passed for face templates. On success the face count
                    // shows 0.
                    if (empBLL.DeleteEmpsTemplate(empList, 2))
                    {
                        valFaceNum.Text = "0";
                    }
                    break;
            }
            // BeginInvoke runs the terminal-side delete asynchronously, so this method returns
            // without waiting. Progress comes back through PopupMessage.
            dg.BeginInvoke(null, null);

            return str;
        }

        #endregion

        #region ICheckData Members

        /// <summary>
        /// Reports whether saving changed anything. A deep clone is taken before Save runs, and the
        /// result is compared with it. A failed Save sets valid to false and returns true. A null
        /// employee returns false with valid left true.
        /// </summary>
        public bool ChangedData(out bool valid)
        {
            valid = true;

            if (this._employee == null) return false;

            //赋值一个对象副本
            Employee cloneEmployee = SerializationHelper.DeepClone(this._employee) as Employee;
            if (this.Save())//不检查数据
            {
                //对象属性改变，照片属性没改变
                if (!cloneEmployee.Equals(this._employee) || !ValidateEmployeePhoto(false))
                {
                    return true;
                }
            }
            else
            {
                valid = false;
                return true;
            }

            //所属区域个数改变
            if (cloneEmployee.zoneList.CountExt<Zone>() != this._employee.zoneList.CountExt<Zone>())
            {
                return true;
            }

            //所属区域改变
            for (int i = 0; i < cloneEmployee.zoneList.Count; i++)
            {
                if (_employee.zoneList.FirstOrDefault(z => z.id == cloneEmployee.zoneList[i].id) == null)
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Creates the employee when id is 0 and updates it otherwise. It returns the saved
        /// employee, or null on failure. A failed create shows no message here; a failed update
        /// shows the error code.
        /// </summary>
        public object SaveNewData(out bool isNew)
        {
            isNew = false;
            ChangedEmployee changedNewObject = new ChangedEmployee() { newEmployeeList = new List<Employee>() ,updateEmployeeList = new List<Employee>(), deletedEmployeeList =new List<Employee>()};

            if (this._employee.id.Equals(0))
            {
                isNew = true;

                //保存信息到数据库
                if (empBLL.CreateEmployee(_employee, true) == ErrorCode.SAVESUCCEED)
                {
                    //插入一条操作日志
                    LogBLL.CreateLog("Employee", "Create", string.Format(crm.GetString("logAddEmployee"), _employee.emp_Name.Fullname));

                    // In Android mode the validation panel is enabled now that the record exists,
                    // and the new employee is queued for insertion on its zones.
                    if (isAndroid)
                    {
                        pnlValidation.Enabled = true;
                        BelviFen.DataSync.SyncQueue.IEmp(_employee, _employee.zoneList);
                    }

                    //记住原来的工号
                    this.oldPin = _employee.emp_pin;
                    txtEmpNumber.Enabled = false;
                    this.oldEmployee = SerializationHelper.DeepClone(this._employee) as Employee;

                    // Observers get a ChangedEmployee whose newEmployeeList holds this employee.
                    // The other two lists are empty.
                    changedNewObject.newEmployeeList.Add(this._employee);
                    BelviFen.Global.Utilities.ObserverMidModule.SendMessage(null, changedNewObject);

                    if (!ValidateEmployeePhoto(true))
                    {
                        LoadEmployeePhoto(EmpPhotoType.Load);
                    }

                    this.payDetailModule1.SaveData(_employee);

                    return this._employee;
                }
            }
            else
            {
                ErrorCode ret = empBLL.UpdateEmployee(_employee, true);
                if (ret == ErrorCode.SAVESUCCEED)
                {
                    // Any pending entries in this module's deletedEmployeeList field are stored
                    // through deleteEmpBLL once the update has succeeded.
                    if (deletedEmployeeList.Count > 0)
                    {
                        deleteEmpBLL.BatchCreateNeedDeletedEmployee(deletedEmployeeList);
                    }
                                       
                    //插入一条操作日志
                    LogBLL.CreateLog("Employee", "Update", string.Format(crm.GetString("logUpdateEmployee"), _employee.emp_Name.Fullname));

                    if (isAndroid)
                    {
                        // UEmp must run before oldEmployee is replaced below, because it uses the
                        // previous state together with NoChangedZoneList. Zone removals and
                        // additions are queued next.
                        BelviFen.DataSync.SyncQueue.UEmp(oldEmployee, _employee, NoChangedZoneList);
                        SaveChangeZoneQueue();
                    }

                    this.errorProvider.Clear();
                    txtEmpNumber.Focus();

                    this.oldPin = _employee.emp_pin;
                    // The baseline is refreshed only after the sync calls that depend on the old
                    // values.
                    this.oldEmployee = SerializationHelper.DeepClone(this._employee) as Employee;

                    changedNewObject.updateEmployeeList.Add(this._employee);
                    BelviFen.Global.Utilities.ObserverMidModule.SendMessage(null, changedNewObject);

                    //如果照片不存在
                    if (!ValidateEmployeePhoto(false))
                    {
                        LoadEmployeePhoto(EmpPhotoType.Load);
                    }

                    this.payDetailModule1.SaveData(_employee);

                    return this._employee;
                }
                else
                {
                    XtraMessageBoxHelper.Error(ret.ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// Queues a delete of the employee for the zones it left and an employee-to-zone assignment
        /// for the zones it joined.
        /// </summary>
        private void SaveChangeZoneQueue()
        {
            BelviFen.DataSync.SyncQueue.DEmp(_employee, DeletedZoneList);
            BelviFen.DataSync.SyncQueue.EmployeeToZone(_employee, AddedZoneList);
        }
        #endregion

        #region Tab page change event
        void tabEmployee_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Pay details are loaded only when their tab is selected, and they use the current
            // _employee.
            if (e.Page == tabPayDetails)
            {
                this.payDetailModule1.LoadData(this._employee);
            }
        }
        #endregion

        private void btnFPEnroll_Click(object sender, EventArgs e)
        {
            FPEnroll frm = new FPEnroll();
            // Nothing opens when no employee is loaded.
            if (_employee != null)
            {
                // FPEnroll is a module, so a dialog of its size hosts it.
                frm.emp = _employee;
                // The dialog is disposed by the using block once the modal window closes, and this
                // module is set as its owner.
                using (FrmBase dlg = new FrmBase() { ClientSize = frm.Size, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false })
                {
                    dlg.FormCaption = btnFPEnroll.Text;
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.Controls.Add(frm);
                    dlg.ShowDialog(this);
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }

}
