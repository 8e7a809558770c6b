/*
 * Translates between database employees and biometric templates and the device-side UserInfo,
 * TemplateInfo and FaceInfo records. It also saves users and templates read from a terminal into
 * the database and splits a raw face buffer into FaceInfo entries. The static list_DBEmps cache is
 * refilled by GetAllDBEmployee, which both save methods call first, and every lookup matches
 * records by emp_pin against userNo. Convert2uDiskUser assigns device pins, and the template and
 * face converters attach each template to the matching UserInfo from that list. A template whose
 * owner's pin is not yet in the database is logged and skipped, so employees must be saved before
 * their templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;

namespace BelviFen.BLL.Terminal
{
    public class TerminalData
    {
        /// <summary>
        /// Employee access shared by all static methods; list_DBEmps stays null until
        /// GetAllDBEmployee runs and is replaced on each call.
        /// </summary>
        public static EmployeeBLL empDAL = new EmployeeBLL();
        public static List<BelviFen.Entities.HR.Employee> list_DBEmps = null;

        /// <summary>
        /// defaultDepartment and defaultPosition are reloaded on every SaveEmployees call, while
        /// defaultZone is loaded only while null and then kept.
        /// </summary>
        public static Department defaultDepartment = null;
        public static Position defaultPosition = null;
        public static Zone defaultZone = null;
        
        public static PunchesBLL punchDAL = new PunchesBLL();
        public static List<Punches> list_DBPunches = null;

        #region public method

        #region convert
        /// <summary>
        /// get all employees.
        /// </summary>
        public static List<BelviFen.Entities.HR.Employee> GetAllDBEmployee()
        {
            list_DBEmps = empDAL.GetAllEmployee();
            foreach (BelviFen.Entities.HR.Employee emp in list_DBEmps)
            {
                // Employees with no pin2 or a zero pin2 fall back to their id. A non-numeric pin2
                // is kept as it is.
                int pin2Value;
                if (string.IsNullOrEmpty(emp.emp_pin2)) emp.emp_pin2 = emp.id.ToString();
                else if (int.TryParse(emp.emp_pin2, out pin2Value) && pin2Value == 0) emp.emp_pin2 = emp.id.ToString();
            }
            // The entities are changed in place, so the cache and the returned list hold the same
            // adjusted objects.
            return list_DBEmps;
        }

        /// <summary>
        /// convert all terminal user info to our employee
        /// </summary>
        public static List<BelviFen.Entities.HR.Employee> ConvertToEmployee(List<UserInfo> list_uDiskUser)
        {
            var list_TerUsers = new List<BelviFen.Entities.HR.Employee>();
            // One Employee is built per device user, in the same order, each with IsSelect set to
            // 1.
            list_uDiskUser.ForEach(user =>
            {
                string[] strName = new string[] { "", "" };
                BelviFen.Entities.HR.Employee tmpemp = new BelviFen.Entities.HR.Employee()
                {
                    IsSelect = 1,
                    emp_pin = user.userNo.Trim('\0'),
                    emp_privilege = user.privilege.ToString(),
                    emp_Name = new EmployeeName(),
                    emp_pwd = user.userPwd.Trim('\0'),
                    emp_cardNumber = user.cardNo.ToString(),
                    emp_group = user.Group.ToString()
                };
                // The device name is split on '.': "Ann.Lee" gives first name Ann and last name
                // Lee, a third part is dropped, and a name with no dot leaves the last name unset.
                strName = user.Name.Trim('\0').Split(".".ToCharArray());
                tmpemp.emp_Name.emp_firstname = strName[0].Trim();
                if (strName.Length >= 2)
                    tmpemp.emp_Name.emp_lastname = strName[1].Trim();
                // A blank first name, for example from ".Lee" or an empty name, falls back to the
                // user number.
                if (string.IsNullOrEmpty(tmpemp.emp_Name.emp_firstname)) tmpemp.emp_Name.emp_firstname = user.userNo.ToString();
                list_TerUsers.Add(tmpemp);
            });

            return list_TerUsers;
        }

        public static List<BioTemplate> ConvertToBioTemplateFace(List<FaceInfo> list_uDiskFace, string tmpType, Employee employee)
        {
            if (list_uDiskFace == null) return new List<BioTemplate>();
            var list_template = new List<BioTemplate>();
            list_uDiskFace.ForEach(template =>
                {
                    // Every face gets the same employee, the Face bio type, index 0, and a version
                    // made of tmpType plus ".0", so "7" becomes "7.0".
                    list_template.Add(new BioTemplate() { 
                        employee = employee, 
                        valid_flag = template.Valid, is_duress = 0, bio_type = Convert.ToInt32(BiometricTypes.Face),
                        version = tmpType + ".0", data_format=0, template_no = template.FaceID,
                        template_no_index = 0, size = template.Size, template_data = template.Face
                    });
                });
            return list_template;
        }

        /// <summary>
        /// convert employee list to terminal all user.
        /// </summary>
        public static List<UserInfo> Convert2uDiskUser(List<BelviFen.Entities.HR.Employee> list_TerUser)
        {
            if (list_TerUser == null) return new List<UserInfo>();
            var list_uDiskUsers = new List<UserInfo>();
            list_TerUser.ForEach(user =>
            {
                uint tCardNo = 0;
                int privilege = 0, tGroup = 1;
                // Unparseable privilege, card number and group fall back to 0, 0 and 1. The device
                // pin is the 1-based position in the output, because Count() is read before Add,
                // so the first user gets 1 and the second gets 2.
                list_uDiskUsers.Add(new UserInfo()
                {
                    userNo = user.emp_pin,
                    privilege = int.TryParse(user.emp_privilege, out privilege)?privilege:0,
                    userPwd = user.emp_pwd,
                    Name = user.emp_Name.Fullname,
                    cardNo = uint.TryParse(user.emp_cardNumber, out tCardNo) ? (uint)tCardNo : 0,
                    pin = (ushort)(list_uDiskUsers.Count() + 1),
                    Group = int.TryParse(user.emp_group, out tGroup) ? tGroup : 1
                });
            });

            return list_uDiskUsers;
        }

        /// <summary>
        /// convert our templates to terminal templates.
        /// </summary>
        public static List<TemplateInfo> Convert2uDiskTemplate(List<BioTemplate> list_dbAllFP, Algorithm_FP tmpType, List<UserInfo> listui)
        {
            var list_uDiskFps = new List<TemplateInfo>();

            // With no users there are no owners to attach, so an empty list is returned.
            if (listui == null || listui.Count == 0) return list_uDiskFps;
            // Only templates whose algorithm_ver equals tmpType are sent, and templates of any
            // other algorithm are left out.
            foreach (var template in list_dbAllFP.FindAll(tempt => tempt.algorithm_ver == (int)tmpType))
            {
                // Size is taken from the length of template_data as stored, not from the
                // template's own size field.
                var tFinger = new TemplateInfo()
                {
                    Size = template.template_data.Length,
                    fingerID = template.template_no,
                    Valid = template.valid_flag,
                    TemplateStr = template.template_data
                };

                // A template is kept only if its employee's pin matches a userNo in listui. It
                // then shares that UserInfo object, so the pin assigned by Convert2uDiskUser
                // carries over.
                var listus1 = listui.Find(u => u.userNo == template.employee.emp_pin);
                if (listus1 == null) continue;
                tFinger.user = listus1;
                list_uDiskFps.Add(tFinger);
            }
            return list_uDiskFps;
        }
        /// <summary>
        /// Follows the same pattern as Convert2uDiskTemplate, without the algorithm filter.
        /// </summary>
        public static List<FaceInfo> Convert2uDiskFace(List<BioTemplate> list_dbFace, List<UserInfo> listui)
        {
            var list_uDiskFace = new List<FaceInfo>();

            if (listui == null || listui.Count == 0) return list_uDiskFace;
            foreach (var template in list_dbFace)
            {
                var tFace = new FaceInfo()
                {
                    Size = template.template_data.Length,
                    FaceID = template.template_no,
                    Valid = template.valid_flag,
                    Face = template.template_data
                };
                var listus1 = listui.Find(u => u.userNo == template.employee.emp_pin);
                if (listus1 == null) continue;
                tFace.user = listus1;
                list_uDiskFace.Add(tFace);
            }
            return list_uDiskFace;
        }

        /// <summary>
        /// Each face gets its own new UserInfo with pin 1, whatever employee the template belongs
        /// to, so all entries target device pin 1.
        /// </summary>
        public static List<FaceInfo> Convert2uDiskFace(List<BioTemplate> list_dbFace)
        {
            var list_uDiskFace = new List<FaceInfo>();

            foreach (var template in list_dbFace)
            {
                var tFace = new FaceInfo()
                {
                    Size = template.template_data.Length,
                    FaceID = template.template_no,
                    Valid = template.valid_flag,
                    Face = template.template_data
                };

                tFace.user = new UserInfo() { pin = 1 };
                list_uDiskFace.Add(tFace);
            }
            return list_uDiskFace;
        }

        #endregion convert

        #region save to db
        /// <summary>
        /// 从终端导入人员信息到数据库中
        /// </summary>
        public static bool SaveEmployees(List<BelviFen.Entities.HR.Employee> list_user, bool overwrite, out bool limited)
        {
            // limited reports a license rejection; a false return alone can also mean that the
            // batch insert failed.
            limited = false;
            // Refreshing the cache makes the pin lookups below see the current database.
            GetAllDBEmployee();
            defaultDepartment = new DepartmentBLL().GetDefaultDepartment();
            defaultPosition = new PositionBLL().GetDefaultStaff();
            if (defaultZone == null)
                defaultZone = new ZoneBLL().GetDefaultZone();
            #region copy new and update employees from terminal
            List<BelviFen.Entities.HR.Employee> list_NewDbEmps = new List<BelviFen.Entities.HR.Employee>();
            List<BelviFen.Entities.HR.Employee> list_chgDbEmps = new List<BelviFen.Entities.HR.Employee>();

            BelviFen.Entities.HR.Employee tmpemp = new BelviFen.Entities.HR.Employee();

            foreach (BelviFen.Entities.HR.Employee tuser in list_user)
            {
                // The lookup searches only the database cache, so two incoming users that share a
                // pin not in the database are both queued as new.
                tmpemp = list_DBEmps.Find(aemp => aemp.emp_pin == tuser.emp_pin);
                if (tmpemp != null)//找到存在的人员,执行修改操作.
                {
                    // Fields are copied onto the cached entity even when overwrite is false, but
                    // this method writes them only in the overwrite branch.
                    tmpemp.emp_cardNumber = tuser.emp_cardNumber;
                    tmpemp.emp_pwd = tuser.emp_pwd;
                    tmpemp.emp_privilege = tuser.emp_privilege;
                    tmpemp.emp_Name = tuser.emp_Name;
                    // An empty incoming pin2 keeps the stored one.
                    if (!string.IsNullOrEmpty(tuser.emp_pin2)) tmpemp.emp_pin2 = tuser.emp_pin2;
                    list_chgDbEmps.Add(tmpemp);
                }
                else //没有找到,执行新建操作.
                {
                    tuser.emp_active = 1;
                    tuser.emp_hiredate = global::System.DateTime.Now.Date;
                    tuser.emp_operationmode = Convert.ToInt32(OperationMode.Salary);
                    tuser.department = defaultDepartment;
                    tuser.position = defaultPosition;
                    tuser.zoneList = new List<Zone>() { defaultZone };
                    list_NewDbEmps.Add(tuser);
                }
            }
            #endregion

            #region validate license
            // The check counts every existing employee plus the new ones, before any write. With
            // 95 stored, 10 new and a limit of 100, the total of 105 exceeds it and nothing is
            // saved.
            if ((list_DBEmps.Count + list_NewDbEmps.Count) > VelleRo.GalneLix.limitUsers)
            {
                limited = true;
                return false;
            }
            #endregion

            BelviFen.Entities.HR.ChangedEmployee changedList = new BelviFen.Entities.HR.ChangedEmployee()
            {
                newEmployeeList = new List<BelviFen.Entities.HR.Employee>(),
                updateEmployeeList = new List<BelviFen.Entities.HR.Employee>(),
                deletedEmployeeList = new List<BelviFen.Entities.HR.Employee>()
            };

            // The batch methods take List<object>, so the typed lists are copied into object lists
            // first.
            List<object> list_obj = new List<Object>();
            list_NewDbEmps.ForEach(i => list_obj.Add(i));
            // The return value reflects only this insert; the update result only decides what
            // changedList reports.
            var b = empDAL.BatchCreateEmployee(list_obj);
            if (b)
                changedList.newEmployeeList = list_NewDbEmps;

            if (overwrite)
            {
                List<object> list_objnew = new List<Object>();
                list_chgDbEmps.ForEach(i => list_objnew.Add(i));
                if (empDAL.BatchUpdateEmployee(list_objnew))
                {
                    changedList.updateEmployeeList = list_chgDbEmps;
                }
                list_objnew.Clear();
            }

            // The notification is sent whatever the outcome, with empty lists for steps that
            // failed or were skipped.
            ObserverMidModule.SendMessage(null, changedList);
         
            #region 清理临时数据
            list_NewDbEmps.Clear();
            list_chgDbEmps.Clear();
            list_obj.Clear();
            #endregion
            return b;
        }

        /// <summary>
        /// copy terminal template to db.
        /// </summary>
        public static bool SaveBioTemplates(List<BioTemplate> list_fp, bool overwrite)
        {
            // Null input returns false without touching the database.
            if (list_fp == null) return false;
            
            GetAllDBEmployee();
            BioTemplateBLL bllFinger = new BioTemplateBLL();
            var fingers = bllFinger.GetAllBioTemplate(-1);
            List<BioTemplate> list_NewDbFps = new List<BioTemplate>();
            List<BioTemplate> list_chgDbFps = new List<BioTemplate>();

            BioTemplate tmpBioTemplate = new BioTemplate();
            BelviFen.Entities.HR.Employee tmpemp = new BelviFen.Entities.HR.Employee();

            foreach (BioTemplate Terfp in list_fp)
            {
                // A template matches an existing one only when pin, bio type, version, template
                // number and index all agree, so on a match only the data and size actually
                // change.
                tmpBioTemplate = fingers.Find(atemplate => Terfp.employee.emp_pin == atemplate.employee.emp_pin && Terfp.bio_type == atemplate.bio_type && Terfp.version.Equals(atemplate.version) && Terfp.template_no == atemplate.template_no && Terfp.template_no_index == atemplate.template_no_index);
                if (tmpBioTemplate != null)
                {
                    tmpBioTemplate.bio_type = Terfp.bio_type;
                    tmpBioTemplate.template_data = Terfp.template_data;
                    tmpBioTemplate.template_no = Terfp.template_no;
                    tmpBioTemplate.version = Terfp.version;
                    tmpBioTemplate.template_no_index = Terfp.template_no_index;
                    tmpBioTemplate.size = Terfp.size;
                    list_chgDbFps.Add(tmpBioTemplate);
                }
                else
                {
                    // A new template is pointed at the database employee with the same pin, so the
                    // insert references a stored employee.
                    tmpemp = list_DBEmps.Find(aemp => aemp.emp_pin == Terfp.employee.emp_pin);
                    if (tmpemp == null) { LogHelper.Error(string.Format("not exists employee in the db.emp_pin:{0}",Terfp.employee.emp_pin)); continue; }
                    Terfp.employee = tmpemp;
                    list_NewDbFps.Add(Terfp);
                }
            }

            List<object> list_obj = new List<Object>();
            list_NewDbFps.ForEach(i => list_obj.Add(i));
            // Returns true only when at least one new template is created; updates and their
            // result do not affect it.
            bool b = bllFinger.BatchCreateTemplate(list_obj,true) > 0;

            if (overwrite)
            {
                List<object> list_objnew = new List<Object>();
                list_chgDbFps.ForEach(i => list_objnew.Add(i));
                bllFinger.BatchUpdateTemplate(list_objnew, true);
            }
            return b;
        }

        #endregion save to db

        #region convert buffer to information
        /// <summary>
        /// Reads the buffer as records of 12 cells of 2576 bytes each, 30912 bytes in all. A
        /// 70000-byte buffer gives 70000 / 2576 = 27 cells and 27 / 12 = 2 records, so 24 FaceInfo
        /// entries, and the leftover bytes are ignored.
        /// </summary>
        public static List<FaceInfo> getFaceInfoFromBuffer(byte[] buffer)
        {
            List<FaceInfo> retList = new List<FaceInfo>();

            int faceLength = 30912;  //默认模板30912,不够12的倍数，返回数为 = iLength / 2576 整除。
            int iCount = (buffer.Length / 2576 / 12);
            String faceStr = "";

            for (int jj = 0; jj < iCount; jj++)
            {
                byte[] everyFaceBuffer = new byte[faceLength];
                for (int i = 0; i < faceLength; i++)
                {
                    everyFaceBuffer[i] = buffer[jj * 2576 * 12 + i];
                }

                faceStr = Convert.ToBase64String(everyFaceBuffer);

                for (int j = 0; j < 12; j++)
                {
                    byte[] faceCellBuffer = new byte[2576];
                    
                    for (int i = 0; i < 2576; i++)
                    {
                        faceCellBuffer[i] = everyFaceBuffer[j * 2576 + i];
                    }

                    FaceInfo faceinfo = new FaceInfo();

                    // Each cell header is read through BitConverter with zero padding: bytes 0-1
                    // give the size, bytes 2-3 the device pin, byte 4 the face id and byte 5 the
                    // valid flag.
                    faceinfo.Size = BitConverter.ToInt32(new byte[4] { faceCellBuffer[0], faceCellBuffer[1], 0, 0 }, 0);

                    faceinfo.user = new UserInfo() { pin = BitConverter.ToUInt16(new byte[2] { faceCellBuffer[2], faceCellBuffer[3] }, 0) };

                    faceinfo.FaceID = BitConverter.ToInt32(new byte[4] { faceCellBuffer[4], 0, 0, 0 }, 0);

                    faceinfo.Valid = BitConverter.ToInt32(new byte[4] { faceCellBuffer[5], 0, 0, 0 }, 0);

                    // Bytes from offset 16 up to, but not including, Size, and never past the
                    // 2576-byte cell, go to the start of an array of length Size. That whole array
                    // is then base64-encoded into Face.
                    byte[] _face = new byte[faceinfo.Size];

                    int jCount = 0;
                    for (int i = 16; i < faceinfo.Size && i < faceCellBuffer.Length; i++)
                    {
                        _face[jCount] = faceCellBuffer[i];
                        jCount++;
                    }
                    faceStr = Convert.ToBase64String(_face);
                    faceinfo.Face = faceStr;
                    retList.Add(faceinfo);
                }
                everyFaceBuffer = null;
            }
            return retList;
        }
        #endregion convert buffer to information

        #endregion public method
    }
}
