/*
 * Checks the employee edit form before saving, filters keystrokes in numeric fields, loads the
 * employee photo, and enrols or deletes fingerprint templates. Fingerprints come from one of two
 * places: a local sensor engine, aZKFPEngX, or a network terminal reached through StandaloneSDK.
 * The engine's identification cache, fpcHandle, is filled from stored templates so that a finger
 * already on record is caught, and the terminal's events report each press and the finished
 * enrollment. Both routes save a BioTemplate through bioTemplateBll, append it to
 * _employee.bioTemplateList and mark the finger in FingersStatus with 2; DeleteEnrolledTmp resets
 * that mark to 0. InitSensor must start the engine before LoadAllTemplate does anything, and the
 * terminal route needs ConnectTerminal to have set Connected, while progress and message updates
 * from the event handlers go through BeginInvoke helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelviFen.BLL.System;
using BelviFen.DataSync;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.SDKFactory.SDKS;
using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;

namespace BelviFen.UI.HR
{
    public partial class EmployeeModule : ModuleBase, IActionBase, IBatchUpdata, IDeleteEmpExtInfo, ICheckData
    {
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. The failing control
        /// gets an error on errorProvider, the tab page holding it is selected (page 3 for fax,
        /// address and national ID, page 0 otherwise) and false is returned. True is returned only
        /// when every check passes. The isAndroid flag decides which uniqueness checks run and
        /// whether the character blacklist applies.
        /// </summary>
        private bool ValidateInputData()
        {
            // Errors left by an earlier run or by the Leave handlers are removed first, so this
            // method leaves at most one error set on errorProvider.
            this.errorProvider.Clear();
            if (this.txtEmpNumber.Text.Trim() == string.Empty)
            {
                this.errorProvider.SetError(this.txtEmpNumber, this.shouldInput);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            // RegexMatch.IsPin takes its string by ref, so a local copy is passed rather than the
            // control text.
            string test = this.txtEmpNumber.Text.Trim();
            // The trimmed PIN fails when it is exactly "0" or when IsPin refuses it;
            // RegexMatch.IsAllZero is applied next as a separate rule.
            if (this.txtEmpNumber.Text.Trim() == "0" || !RegexMatch.IsPin(ref test, true))
            {
                this.errorProvider.SetError(this.txtEmpNumber, this.invalidValue);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            if (RegexMatch.IsAllZero(this.txtEmpNumber.Text.Trim()))
            {
                this.errorProvider.SetError(this.txtEmpNumber, this.invalidValue);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            if (this.cmbPosition.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.cmbPosition, this.shouldInput);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            if (this.cmbEmpPrivilege.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.cmbEmpPrivilege, this.shouldInput);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            // The first name is required, and text of only whitespace counts as missing.
            if (string.IsNullOrWhiteSpace(this.txtEmpFirstName.Text))
            {
                this.errorProvider.SetError(this.txtEmpFirstName, this.shouldInput);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            test = this.txtEmpFirstName.Text;
            if (!RegexMatch.IsName(ref test, true))
            {
                this.errorProvider.SetError(this.txtEmpFirstName, this.invalidValue);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            test = this.txtEmpLastName.Text;
            // The last name is optional: the name pattern is applied only when the field has
            // content other than whitespace.
            if (!string.IsNullOrWhiteSpace(this.txtEmpLastName.Text) && !RegexMatch.IsName(ref test, true))
            {
                this.errorProvider.SetError(this.txtEmpLastName, this.invalidValue);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            if (this.cmbEmpDepartment.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.cmbEmpDepartment, this.shouldInput);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            if (this.dateHireDate.Text.Trim() == string.Empty)
            {
                this.errorProvider.SetError(this.dateHireDate, this.shouldInput);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            // Card number 1 goes through RegexMatch.IsCardnumber even when it is empty, so an
            // empty field passes or fails depending on that method.
            if (!RegexMatch.IsCardnumber(this.txtEmpCardNo1.Text.Trim()))
            {
                this.errorProvider.SetError(this.txtEmpCardNo1, this.invalidValue);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            // A non-empty card number other than "0" must also convert to a 64-bit integer. A
            // value Convert.ToInt64 cannot take, for example one above 9223372036854775807, throws
            // and is reported as invalid.
            try
            {
                if (!string.IsNullOrWhiteSpace(this.txtEmpCardNo1.Text.Trim()) && this.txtEmpCardNo1.Text.Trim() != "0")
                {
                    Convert.ToInt64(this.txtEmpCardNo1.Text.Trim());
                }
            }
            catch
            {
                this.errorProvider.SetError(this.txtEmpCardNo1, this.invalidValue);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            // Email and fax are optional, and each is checked only when its trimmed text is
            // non-empty; a fax error switches to page 3.
            if (this.txtEmpEmail.Text.Trim() != string.Empty && !RegexMatch.IsEmail(this.txtEmpEmail.Text.Trim()))
            {
                this.errorProvider.SetError(this.txtEmpEmail, this.crm.GetString("MsgInvalidEmail"));
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            if (this.txtEmpFlax.Text.Trim() != string.Empty && !RegexMatch.IsFax(this.txtEmpFlax.Text.Trim()))
            {
                this.errorProvider.SetError(this.txtEmpFlax, this.crm.GetString("MsgInvalidFax"));
                this.tabEmployee.SelectedTabPageIndex = 3;
                return false;
            }
            // The PIN must not already exist in any zone of AddedZoneList, and the loop stops at
            // the first zone that reports it.
            bool flag = false;
            foreach (Zone zone in this.AddedZoneList)
            {
                if (this.empBLL.IsExistInZone(this.txtEmpNumber.Text.Trim(), zone))
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                this.errorProvider.SetError(this.txtEmpNumber, this.codeRepeat);
                this.tabEmployee.SelectedTabPageIndex = 0;
                return false;
            }
            // Outside Android mode the password field must pass the card number rule, and the PIN
            // and card number are checked against stored employees through empBLL.
            if (!this.isAndroid)
            {
                if (!RegexMatch.IsCardnumber(this.txtEmpPwd1.Text.Trim()))
                {
                    this.errorProvider.SetError(this.txtEmpPwd1, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                // The PIN lookup runs only when the PIN differs from oldPin, so an employee who
                // keeps the same PIN is not reported as a repeat of itself.
                if (this.oldPin != this.txtEmpNumber.Text.Trim() && this.empBLL.GetEmployeeByPin(this.txtEmpNumber.Text.Trim()) != null)
                {
                    this.errorProvider.SetError(this.txtEmpNumber, this.codeRepeat);
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                // An empty card or "0" skips the lookup. The "0" test here compares the untrimmed
                // text, so " 0" is still looked up, with _employee.id passed alongside the number.
                if (!string.IsNullOrEmpty(this.txtEmpCardNo1.Text.Trim()) && this.txtEmpCardNo1.Text != "0" && this.empBLL.IsCardNoExist(this.txtEmpCardNo1.Text.Trim(), this._employee.id))
                {
                    this.errorProvider.SetError(this.txtEmpCardNo1, this.crm.GetString("CardNoExist"));
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
            }
            // In Android mode both card numbers are checked through tempBLL instead of empBLL, and
            // card 2 must convert to Int64 when non-empty. The password rule and the
            // PIN-by-employee lookup above are not run.
            if (this.isAndroid)
            {
                if (!string.IsNullOrEmpty(this.txtEmpCardNo1.Text.Trim()) && this.tempBLL.IsCardNoExist(this.txtEmpCardNo1.Text.Trim(), this._employee.id))
                {
                    this.errorProvider.SetError(this.txtEmpCardNo1, this.crm.GetString("CardNoExist"));
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                if (!string.IsNullOrEmpty(this.txtEmpCardNo2.Text.Trim()) && this.tempBLL.IsCardNoExist(this.txtEmpCardNo2.Text.Trim(), this._employee.id))
                {
                    this.errorProvider.SetError(this.txtEmpCardNo2, this.crm.GetString("CardNoExist"));
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                try
                {
                    if (this.txtEmpCardNo2.Text.Trim() != string.Empty)
                    {
                        Convert.ToInt64(this.txtEmpCardNo2.Text.Trim());
                    }
                }
                catch
                {
                    this.errorProvider.SetError(this.txtEmpCardNo2, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                // Each of these fields fails if it contains any character of
                // CommonString.InvalidInput. Only the ends are trimmed, so an inner character
                // still counts.
                if (this.txtEmpFirstName.Text.Trim().IndexOfAny(CommonString.InvalidInput) >= 0)
                {
                    this.errorProvider.SetError(this.txtEmpFirstName, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                if (this.txtEmpLastName.Text.Trim().IndexOfAny(CommonString.InvalidInput) >= 0)
                {
                    this.errorProvider.SetError(this.txtEmpLastName, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                if (this.txtEmpAddress.Text.Trim().IndexOfAny(CommonString.InvalidInput) >= 0)
                {
                    this.errorProvider.SetError(this.txtEmpAddress, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 3;
                    return false;
                }
                if (this.txtEmpEmail.Text.Trim().IndexOfAny(CommonString.InvalidInput) >= 0)
                {
                    this.errorProvider.SetError(this.txtEmpEmail, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 0;
                    return false;
                }
                if (this.txtEmpNationalID.Text.Trim().IndexOfAny(CommonString.InvalidInput) >= 0)
                {
                    this.errorProvider.SetError(this.txtEmpNationalID, this.invalidValue);
                    this.tabEmployee.SelectedTabPageIndex = 3;
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Lets through the digits 0 to 9, backspace (code 8), Enter (code 13) and the hyphen; any
        /// other key has its character replaced with code 0.
        /// </summary>
        private void Phone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != '2' && e.KeyChar != '3' && e.KeyChar != '4' && e.KeyChar != '5' && e.KeyChar != '6' && e.KeyChar != '7' && e.KeyChar != '8' && e.KeyChar != '9' && e.KeyChar != Convert.ToChar(8) && e.KeyChar != Convert.ToChar(13) && e.KeyChar != '-')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Uses the same filter as Phone_KeyPress without the hyphen, so only digits, backspace and
        /// Enter keep their character.
        /// </summary>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != '2' && e.KeyChar != '3' && e.KeyChar != '4' && e.KeyChar != '5' && e.KeyChar != '6' && e.KeyChar != '7' && e.KeyChar != '8' && e.KeyChar != '9' && e.KeyChar != Convert.ToChar(8) && e.KeyChar != Convert.ToChar(13))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// A digit is accepted only if the resulting text still parses as a uint. The candidate is
        /// built by appending the digit to the end of txtEmpCardNo1's EditValue, whatever the caret
        /// position. With "429496729" in the field, '5' gives 4294967295 and is accepted, while '6'
        /// gives 4294967296, which exceeds uint.MaxValue, so the key is marked handled.
        /// </summary>
        private void CardNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' & e.KeyChar <= '9')
            {
                uint num;
                if (!uint.TryParse(string.Format("{0}{1}", this.txtEmpCardNo1.EditValue, e.KeyChar), out num))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Backspace and Enter pass unchanged; every other non-digit has its character set
                // to code 0.
                if (e.KeyChar == Convert.ToChar(8) || e.KeyChar == Convert.ToChar(13))
                {
                    return;
                }
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void btnEmpLoadPhoto_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.RestoreDirectory = true;
            // FileName is cleared so the dialog does not open with the previous selection.
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "Image Files|*.jpg;*.jpeg;*.png;";
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The limit of 262144 bytes is 256 × 1024, matching the "256KB" in the message,
                // and a larger file is refused before LoadEmployeePhoto is called.
                if (new FileInfo(this.openFileDialog1.FileName).Length > 262144L)
                {
                    XtraMessageBoxHelper.Error(string.Format(this.crm.GetString("MsgLargePhoto"), "256KB"), null);
                    return;
                }
                this.LoadEmployeePhoto(EmpPhotoType.Import, this.openFileDialog1.FileName, null);
            }
        }

        private void btnEmpClearPhoto_Click(object sender, EventArgs e)
        {
            this.LoadEmployeePhoto(EmpPhotoType.ClearPhoto, "", null);
        }

        private void cmbEmpDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The operation mode follows the chosen department: dept_operationmode is used
            // directly as the index into cmbOperationMode.
            if (this.cmbEmpDepartment.SelectedItem != null)
            {
                this.cmbOperationMode.SelectedIndex = ((Department)this.cmbEmpDepartment.SelectedItem).dept_operationmode;
            }
        }

        /// <summary>
        /// Gives feedback when focus leaves the email box: a non-empty address that IsEmail rejects
        /// sets the error, otherwise errorProvider.Clear() is called. The empty test uses the raw
        /// Length, so a field of spaces reaches IsEmail as an empty trimmed string.
        /// </summary>
        private void txtEmpEmail_Leave(object sender, EventArgs e)
        {
            if (this.txtEmpEmail.Text.Length > 0)
            {
                if (!RegexMatch.IsEmail(this.txtEmpEmail.Text.Trim()))
                {
                    this.errorProvider.SetError(this.txtEmpEmail, this.crm.GetString("MsgInvalidEmail"));
                    return;
                }
                this.errorProvider.Clear();
                return;
            }
            else
            {
                this.errorProvider.Clear();
            }
        }

        /// <summary>
        /// Works like txtEmpEmail_Leave, but the untrimmed fax text is passed to RegexMatch.IsFax,
        /// whereas ValidateInputData trims it first.
        /// </summary>
        private void txtEmpFlax_Leave(object sender, EventArgs e)
        {
            if (this.txtEmpFlax.Text.Length > 0)
            {
                if (!RegexMatch.IsFax(this.txtEmpFlax.Text))
                {
                    this.errorProvider.SetError(this.txtEmpFlax, this.crm.GetString("MsgInvalidFax"));
                    return;
                }
                this.errorProvider.Clear();
                return;
            }
            else
            {
                this.errorProvider.Clear();
            }
        }

        /// <summary>
        /// Handles the end of an enrollment on the local sensor engine. A captured template is
        /// first identified against the cache under fpcHandle, and any result other than -1 counts
        /// as a finger already registered, so nothing is saved. Otherwise the template is saved for
        /// curFinger with version DivisionFP followed by ".0", for example "10.0" when DivisionFP
        /// is "10", which is the form LoadAllTemplate filters on.
        /// </summary>
        private void aZKFPEngX_OnEnroll(bool ActionResult, object ATemplate)
        {
            string aString = string.Empty;
            // The equipment-type selector is enabled again whatever the outcome.
            this.rdgEquipmentType.Enabled = true;
            this.progressBarControl1.Visible = false;
            bool flag = true;
            bool flag2 = false;
            if (ActionResult)
            {
                aString = this.aZKFPEngX.GetTemplateAsString();
                if (!string.IsNullOrEmpty(aString))
                {
                    int a = 0;
                    int b = 0;
                    try
                    {
                        // Identification runs only when a cache exists (fpcHandle above 0);
                        // without one no repeat check is made.
                        if (this.fpcHandle > 0)
                        {
                            flag2 = (this.aZKFPEngX.IdentificationFromStrInFPCacheDB(this.fpcHandle, aString, ref a, ref b) != -1);
                        }
                        if (!flag2)
                        {
                            BioTemplate bioTemplate = new BioTemplate
                            {
                                template_no = this.curFinger,
                                template_no_index = 0,
                                employee = this._employee,
                                template_data = aString,
                                bio_type = 1,
                                version = string.Concat(this.DivisionFP, ".0"),
                                valid_flag = 1,
                                is_duress = 0,
                                data_format = 0
                            };
                            // Only a saved template is added to the identification cache and the
                            // employee's list and shown as enrolled; a failed save is a failed
                            // enrollment.
                            if (this.bioTemplateBll.CreateNewTemplate(bioTemplate, true) == ErrorCode.SAVESUCCEED)
                            {
                                LogBLL.CreateLog("Template", "Create", string.Format(this.crm.GetString("logEnrollFP"), this._employee.emp_Name.Fullname));
                                if (this.fpcHandle > 0)
                                {
                                    // The template is added to the cache under bioTemplate.id as
                                    // read after the save, so a later enrollment of the same
                                    // finger can match it in the identification step above.
                                    this.aZKFPEngX.AddRegTemplateStrToFPCacheDB(this.fpcHandle, bioTemplate.id, aString);
                                }
                                if (this._employee.templateList == null)
                                {
                                    this._employee.templateList = new List<Template>();
                                }
                                if (this._employee.bioTemplateList == null)
                                {
                                    this._employee.bioTemplateList = new List<BioTemplate>();
                                }
                                this._employee.bioTemplateList.Add(bioTemplate);
                                // Status 2 marks the finger as enrolled, and position_step and the
                                // progress bar go back to 0 for the next enrollment.
                                this.FingersStatus[this.curFinger] = 2;
                                this.ChangeFingerPic(this.curFinger, 2);
                                this.position_step = 0;
                                this.SetControlPosition(0);
                                this.SetlblFPMessageStr(this.crm.GetString("MsgEnrollSucceed"));
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            // A repeated finger shows MsgRepeatTemplate and leaves flag true, so
                            // the failure message below is not shown as well.
                            this.ChangeFingerPic(this.curFinger, 0);
                            this.position_step = 0;
                            this.SetControlPosition(0);
                            this.SetlblFPMessageStr(this.crm.GetString("MsgRepeatTemplate"));
                        }
                    }
                    catch
                    {
                        flag = false;
                    }
                }
            }
            else
            {
                flag = false;
            }
            // Enrollment counts as failed when the engine reports failure, the template is not
            // saved or an exception is thrown. An empty template string from a successful enrollment leaves flag true, so
            // no message is shown at all.
            if (!flag)
            {
                this.ChangeFingerPic(this.curFinger, 0);
                this.position_step = 0;
                this.SetControlPosition(0);
                this.SetlblFPMessageStr(this.crm.GetString("MsgEnrollFailed"));
            }
            this.progressBarControl1.Visible = false;
        }

        /// <summary>
        /// Reports each press while the engine is registering. A nonzero AQuality shows the
        /// poor-press message with EnrollIndex and does not move the progress bar. A zero value
        /// shows EnrollIndex minus 1 and advances position_step by one.
        /// </summary>
        private void aZKFPEngX_OnFeatureInfo(int AQuality)
        {
            if (this.aZKFPEngX.IsRegister)
            {
                if (AQuality != 0)
                {
                    this.SetlblFPMessageStr(string.Format(this.crm.GetString("MsgPoorPressTimes"), this.aZKFPEngX.EnrollIndex));
                    return;
                }
                this.SetlblFPMessageStr(string.Format(this.crm.GetString("MsgPressTimes"), this.aZKFPEngX.EnrollIndex - 1));
                this.position_step++;
                this.SetControlPosition(this.position_step);
            }
        }

        /// <summary>
        /// Starts the local sensor engine once: if aZKFPEngX is already Active nothing is done and
        /// no message appears. InitEngine's return value 0 is success, and 1, 2 and -2 each pick a
        /// message; any nonzero value, including one with no message, ends the engine again. At
        /// most one error box is shown, at the end.
        /// </summary>
        private void InitSensor()
        {
            string text = string.Empty;
            if (this.aZKFPEngX != null)
            {
                // The engine version is set before InitEngine so that the engine starts with
                // FingerVer.
                this.aZKFPEngX.FPEngineVersion = this.FingerVer;
                if (!this.aZKFPEngX.Active)
                {
                    try
                    {
                        int num = this.aZKFPEngX.InitEngine();
                        if (num == 0)
                        {
                            // On success the enroll count is set and a new identification cache is
                            // created. Its handle is what LoadAllTemplate and the enrollment
                            // handler test with fpcHandle > 0.
                            this.aZKFPEngX.EnrollCount = EmEnrollCount;
                            this.fpcHandle = this.aZKFPEngX.CreateFPCacheDB();
                            this.SensorOK = true;
                        }
                        if (num == 1)
                        {
                            text = this.crm.GetString("MsgNotInstalSensorDriver");
                        }
                        if (num == 2)
                        {
                            text = this.crm.GetString("MsgSensorNotFound");
                        }
                        if (num == -2)
                        {
                            text = this.crm.GetString("MsgNoSensorLicence");
                        }
                        if (num != 0)
                        {
                            this.aZKFPEngX.EndEngine();
                        }
                    }
                    catch
                    {
                        text = this.crm.GetString("MsgInitialSensorFailed");
                    }
                    // Finger selection, registration and cache loading follow only a started
                    // engine; LoadAllTemplate itself returns at once while SensorOK is false.
                    if (this.SensorOK)
                    {
                        this.SetFingerEnable(true);
                        this.InitRegister();
                        this.LoadAllTemplate();
                        this.lblFPMessage.Text = this.crm.GetString("MsgSelectFinger");
                    }
                }
            }
            else
            {
                text = this.crm.GetString("MsgNotInstalSensorDriver");
            }
            if (text != string.Empty)
            {
                XtraMessageBoxHelper.Error(text, null);
            }
        }

        /// <summary>
        /// Rebuilds the identification cache from all stored fingerprint templates of the engine's
        /// version family. The old cache is freed and a new one created first, so repeated calls do
        /// not add a template twice.
        /// </summary>
        private void LoadAllTemplate()
        {
            if (!this.SensorOK)
            {
                return;
            }
            if (this.fpcHandle > 0)
            {
                // Any exception in this block is swallowed, and the cache keeps whatever was added
                // before it.
                try
                {
                    this.aZKFPEngX.FreeFPCacheDB(this.fpcHandle);
                    this.fpcHandle = this.aZKFPEngX.CreateFPCacheDB();
                    // Both sides end in a dot so whole version numbers are compared. With
                    // DivisionFP "10" the prefix "10." matches "10.0." but not "100.0.", and
                    // DivisionFP "1" does not match "10.0.". A template with no version is treated
                    // as "10.0".
                    string versionPrefix = string.Concat(this.DivisionFP, ".");
                    List<BioTemplate> list = this.bioTemplateBll.GetAllBioTemplate(1).FindAll(
                        (BioTemplate bio) => ((bio.version ?? "10.0") + ".").StartsWith(versionPrefix));
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Templates without data are skipped, and each added template is keyed by
                        // its database id, the same id DeleteEnrolledTmp uses to remove it.
                        if (list[i].template_data != null)
                        {
                            this.aZKFPEngX.AddRegTemplateStrToFPCacheDB(this.fpcHandle, list[i].id, list[i].template_data);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens a connection to the chosen terminal and subscribes to its card, enrollment and
        /// press events. A Connect result above 0 is success, and a terminal that IsWorking only
        /// produces a warning while the connection is still used. On failure false is returned and
        /// SDK keeps the unconnected instance, but a constructor exception sets SDK to null.
        /// </summary>
        private bool connect_Net(Terminal terminal)
        {
            try
            {
                this.SDK = new StandaloneSDK(terminal);
            }
            catch
            {
                this.SDK = null;
                return false;
            }
            if (this.SDK.Connect(true, true) > 0)
            {
                if (this.SDK.IsWorking)
                {
                    XtraMessageBoxHelper.Error(string.Format(this.crm.GetString("DeviceIsWorking", "'{0}' is communication,please wait a moment..."), terminal.ToString()), null);
                }
                this.SDK.OnHIDNum += this.OnHIDNum;
                // OnEnrollFinger is wired straight to the string-PIN handler zks_OnEnrollFingerEx,
                // and disconnect_Net removes these same handlers.
                this.SDK.OnEnrollFinger += this.zks_OnEnrollFingerEx;
                this.SDK.OnFingerFeature += this.zks_OnFingerFeature;
                return true;
            }
            if (this.SDK.ReachedMaxConnection)
            {
                XtraMessageBoxHelper.Error(string.Format(this.crm.GetString("ReachedMaxConnection"), terminal.ToString()), null);
            }
            return false;
        }

        /// <summary>
        /// Counts presses reported by the terminal. Starting from an EmEnrollIndex of 3, successive
        /// nonzero scores show 2, 1 and 0, and after the third press EmEnrollIndex is set back to 3
        /// for the next finger. A zero Score resets only the progress bar, so position_step keeps
        /// its value.
        /// </summary>
        private void zks_OnFingerFeature(int Score)
        {
            if (Score != 0)
            {
                this.position_step++;
                this.SetControlPosition(this.position_step);
                this.SetlblFPMessageStr(string.Format(this.crm.GetString("MsgPressTimes"), this.EmEnrollIndex - 1));
                this.EmEnrollIndex--;
                if (this.EmEnrollIndex == 0)
                {
                    this.EmEnrollIndex = 3;
                    return;
                }
            }
            else
            {
                this.SetControlPosition(0);
            }
        }

        /// <summary>
        /// Adapts the integer-PIN form of the event by converting the number with ToString and
        /// passing it on.
        /// </summary>
        private void zks_OnEnrollFinger(int EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            this.zks_OnEnrollFingerEx(EnrollNumber.ToString(), FingerIndex, ActionResult, TemplateLength);
        }

        private void zks_OnEnrollFingerEx(string EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            // An ActionResult of 0 means the terminal enrolled the finger. The template is then
            // read back from the terminal and saved locally. If that read-back or the save fails,
            // the failure is shown and the finger is marked as free.
            if (ActionResult.Equals(0))
            {
                // The finger status set here decides the message below, so the success text
                // appears only when DownNewTemplate saved the template.
                if (this.DownNewTemplate(this.currentStaffCode, this.curFinger))
                {
                    this.FingersStatus[this.curFinger] = 2;
                    this.ChangeFingerPic(this.curFinger, 2);
                }
                else
                {
                    this.FingersStatus[this.curFinger] = 0;
                    this.ChangeFingerPic(this.curFinger, 0);
                }
                this.position_step = 0;
                this.SetControlPosition(0);
                this.SetlblFPMessageStr(this.crm.GetString(this.FingersStatus[this.curFinger] == 2 ? "MsgEnrollSucceed" : "MsgEnrollFailed"));
                // After a successful enrollment the terminal is put back into identification mode.
                this.SDK.StartIdentify();
            }
            else
            {
                this.ChangeFingerPic(this.curFinger, 0);
                this.position_step = 0;
                this.SetControlPosition(0);
                this.SetlblFPMessageStr(this.crm.GetString("MsgEnrollFailed"));
            }
            // These two calls are queued with BeginInvoke rather than applied at once.
            this.ResetrdgEquipmentType(true);
            this.SetPrograssBarVisible(false);
        }

        /// <summary>
        /// Queues the change onto the control's thread with BeginInvoke and returns without
        /// waiting. ResetrdgEquipmentType, SetControlPosition and SetlblFPMessageStr follow the
        /// same pattern so that the event handlers can update the form, and each needs the form's
        /// handle to exist.
        /// </summary>
        private void SetPrograssBarVisible(bool visible)
        {
            base.BeginInvoke(new ThreadStart(delegate ()
            {
                this.progressBarControl1.Visible = visible;
            }));
        }

        private void ResetrdgEquipmentType(bool enable)
        {
            base.BeginInvoke(new ThreadStart(delegate ()
            {
                this.rdgEquipmentType.Enabled = enable;
            }));
        }

        /// <summary>
        /// Acts only while SDK exists and Connected is true, which is why DisconnectTerminal clears
        /// Connected after calling it. The handlers are removed first so no further events arrive.
        /// The pending operation is then cancelled and the terminal set back to identify mode
        /// before the link is closed.
        /// </summary>
        private void disconnect_Net()
        {
            if (this.SDK != null && this.Connected)
            {
                this.SDK.OnHIDNum -= this.OnHIDNum;
                this.SDK.OnEnrollFinger -= this.zks_OnEnrollFingerEx;
                this.SDK.OnFingerFeature -= this.zks_OnFingerFeature;
                this.SDK.CancelOperation();
                this.SDK.StartIdentify();
                this.SDK.Disconnect();
            }
        }

        /// <summary>
        /// A card read on the terminal puts its number into the first card field and shows tab page
        /// 0. The value is set through Text, so the KeyPress filters do not apply to it.
        /// </summary>
        private void OnHIDNum(int CardNumber)
        {
            this.tabEmployee.SelectedTabPageIndex = 0;
            this.txtEmpCardNo1.Text = CardNumber.ToString();
            this.txtEmpCardNo1.Focus();
        }

        /// <summary>
        /// The position is captured by the delegate and applied later, and Refresh repaints the bar
        /// right away.
        /// </summary>
        private void SetControlPosition(int pos)
        {
            base.BeginInvoke(new ThreadStart(delegate ()
            {
                this.progressBarControl1.Position = pos;
                this.progressBarControl1.Refresh();
            }));
        }

        private void SetlblFPMessageStr(string msg)
        {
            base.BeginInvoke(new ThreadStart(delegate ()
            {
                this.lblFPMessage.Text = msg;
                this.lblFPMessage.Refresh();
            }));
        }

        /// <summary>
        /// The template is read back from the terminal for the given staff code and finger, and
        /// saved with version "&lt;template_type&gt;.0". template_type must parse as an integer, or
        /// int.Parse throws. A lookup error leaves templateData empty, and the method then returns
        /// false, as it does when the save is refused.
        /// </summary>
        private bool DownNewTemplate(string StaffCode, int FingerID)
        {
            string templateData = string.Empty;
            int num = 1;
            int Length = 0;
            bool result = false;
            // Without a connection no read is tried and false is returned.
            if (this.Connected)
            {
                try
                {
                    // An exception from the read is ignored; templateData then stays empty, so
                    // nothing is saved and false is returned.
                    this.SDK.GetEmployeeFPTemplate(StaffCode, FingerID, out templateData, out Length, out num);
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(templateData))
                {
                    Template template = new Template();
                    template.template_index = FingerID;
                    template.employee = this._employee;
                    template.template_str = templateData;
                    template.template_type = (int.Parse(this.template_type));
                    template.template_len = templateData.Length;
                    template.effective = 1;
                    template.flag = 2;
                    BioTemplate bioTemplate = new BioTemplate
                    {
                        template_no = FingerID,
                        template_no_index = 0,
                        employee = this._employee,
                        template_data = template.template_str,
                        bio_type = 1,
                        version = this.template_type + ".0",
                        valid_flag = 1,
                        is_duress = 0,
                        data_format = 0
                    };
                    // A template the database refuses is no enrolment: it is not listed and false
                    // is returned.
                    if (this.bioTemplateBll.CreateNewTemplate(bioTemplate, true) != ErrorCode.SAVESUCCEED)
                    {
                        return false;
                    }
                    LogBLL.CreateLog("Template", "Create", string.Format(this.crm.GetString("logEnrollFP"), this._employee.emp_Name.Fullname));
                    if (this._employee.templateList == null)
                    {
                        this._employee.templateList = new List<Template>();
                    }
                    if (this._employee.bioTemplateList == null)
                    {
                        this._employee.bioTemplateList = new List<BioTemplate>();
                    }
                    this._employee.bioTemplateList.Add(bioTemplate);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes one finger's template after the user confirms. The terminal copy is deleted only
        /// in EnrollMode 1 with a live connection. The local copy is the first entry of
        /// bioTemplateList with that finger number and bio_type 1 whose database delete succeeds.
        /// </summary>
        private void DeleteEnrolledTmp(string StaffCode, int FingerID)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(this.crm.GetString("MsgSureToDeleteTmp")) == DialogResult.Yes)
            {
                if (this.EnrollMode.Equals(1) && this.Connected)
                {
                    this.SDK.DeleteEmployeeFPTemplate(StaffCode, FingerID);
                }
                int id = 0;
                int i = 0;
                int count =  this._employee.bioTemplateList.Count;
                while (i < count)
                {
                    // DeleteTemplate is called inside the condition, so the database delete is
                    // tried for each matching entry until one succeeds. The loop breaks right
                    // after RemoveAt, so the count taken before the loop is never used on the
                    // shortened list.
                    if (this._employee.bioTemplateList[i].template_no.Equals(FingerID) && this._employee.bioTemplateList[i].bio_type == 1 && this.bioTemplateBll.DeleteTemplate(this._employee.bioTemplateList[i], true) == ErrorCode.SAVESUCCEED)
                    {
                        LogBLL.CreateLog("Template", "Delete", string.Format(this.crm.GetString("logDeleteFP"), this._employee.emp_Name.Fullname));
                        if (this.isAndroid)
                        {
                            // In Android mode, the Template for this finger with flag 2, if there
                            // is one, is queued with SyncQueue.DTemp for the employee's zones.
                            Template template = this._employee.templateList == null ? null : this._employee.templateList.FirstOrDefault((Template t) => t.flag == 2 && t.template_index == FingerID);
                            if (template != null)
                            {
                                SyncQueue.DTemp(template, this._employee.zoneList);
                            }
                        }
                        this.FingersStatus[FingerID] = 0;
                        this.ChangeFingerPic(FingerID, 0);
                        id = this._employee.bioTemplateList[i].id;
                        this._employee.bioTemplateList.RemoveAt(i);
                        break;
                    }
                    i++;
                }
                // The cache entry is removed by the deleted template's id; when no entry was
                // deleted, id is still 0 and that value is passed.
                if (!this.isAndroid && this.fpcHandle > 0 && this.aZKFPEngX != null)
                {
                    this.aZKFPEngX.RemoveRegTemplateFromFPCacheDB(this.fpcHandle, id);
                }
            }
        }

        /// <summary>
        /// btnConnect1.Tag holds the connection state (1 after ConnectTerminal, 0 after
        /// DisconnectTerminal) and is compared as text, so the same button both connects and
        /// disconnects.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (this.cmbMachines.SelectedIndex < 0)
            {
                XtraMessageBoxHelper.Error(this.crm.GetString("SelectTerminal"), null);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            if (this.btnConnect1.Tag.ToString().Equals("1"))
            {
                this.DisconnectTerminal();
            }
            else
            {
                this.ConnectTerminal();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Connected is set false only after disconnect_Net, because disconnect_Net acts only while
        /// Connected is true.
        /// </summary>
        private void DisconnectTerminal()
        {
            this.CancelEnroll();
            this.disconnect_Net();
            this.btnConnect1.Tag = 0;
            this.btnConnect1.ToolTip = this.crm.GetString("StringConnect");
            this.btnConnect1.Appearance.ImageIndex = 6;
            this.btnConnect1.Appearance.HoverImageIndex = 7;
            this.Connected = false;
            this.SetFingerEnable(false);
            this.lblFPMessage.Text = string.Empty;
        }

        /// <summary>
        /// On failure the error names terminal_tcpip, Connected is set false, and the button's Tag
        /// and look stay unchanged. On success the finger controls are enabled and the button
        /// switches to its disconnect look with Tag 1.
        /// </summary>
        private void ConnectTerminal()
        {
            Terminal terminal = (Terminal)this.cmbMachines.SelectedItem;
            if (!this.connect_Net(terminal))
            {
                XtraMessageBoxHelper.Error(string.Format(this.canNotConnect2Terminal, terminal.terminal_tcpip), null);
                this.Connected = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            this.SetFingerEnable(true);
            this.Connected = true;
            this.btnConnect1.Tag = 1;
            this.btnConnect1.ToolTip = this.crm.GetString("StringDisConnect");
            this.btnConnect1.Appearance.ImageIndex = 8;
            this.btnConnect1.Appearance.HoverImageIndex = 9;
            this.lblFPMessage.Text = this.crm.GetString("MsgSelectFinger");
        }

        private void SetFingerEnable(bool enable)
        {
        }
    }
}
