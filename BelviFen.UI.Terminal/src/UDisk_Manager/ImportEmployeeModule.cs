/*
 * Imports employee records and their biometric templates from files copied off a USB disk into the
 * application's database. A host sets the drive path and the file lists through set-only
 * properties, and the user checks user-info files in the left grid and presses import. The import
 * parses fixed-length user records and saves them as employees. Then, only if any users were
 * parsed, it reads fingerprint, palm and face templates, links the binary ones to users by PIN and
 * saves them, collecting one summary line per step into a single message. The same grid selection
 * drives file deletion, and the other two buttons only broadcast messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.UI.Base;
using BelviFen.Global.Utilities;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using System.IO;
using BelviFen.BLL.System;

namespace BelviFen.UI.Terminal.UDisk_Manager
{
    public partial class ImportEmployeeModule : ModuleBase
    {
        /// <summary>
        /// Parses raw user records for GetEmployeeInfoFromFile; it is created once in the
        /// constructor and reused for every file.
        /// </summary>
        private UDisk udisk;
        /// <summary>
        /// Backs the left grid. GetSelectedFile indexes into it, so it must stay the same list that
        /// is bound as the grid's data source.
        /// </summary>
        private List<DiskFileInfo> diskFileList = new List<DiskFileInfo>();
        /// <summary>
        /// Fixed 608-byte fingerprint files, read only when the algorithm setting selects 9; set by
        /// the host and never shown in a grid.
        /// </summary>
        private List<DiskFileInfo> template9FileList = new List<DiskFileInfo>();
        /// <summary>
        /// Fingerprint files of length-prefixed records, read only when the algorithm setting
        /// selects 10.
        /// </summary>
        private List<DiskFileInfo> template10FileList = new List<DiskFileInfo>();
        /// <summary>
        /// Binary face files, each expected to be a whole number of 2576-byte blocks, read by
        /// ImportFace on every import.
        /// </summary>
        private List<DiskFileInfo> faceFileList = new List<DiskFileInfo>();
        /// <summary>
        /// Tab-separated text template files. Their lines are grouped by biometric type and feed
        /// the fingerprint (algorithm 13), palm and face steps.
        /// </summary>
        private List<DiskFileInfo> bioTemplateFileList = new List<DiskFileInfo>();
        /// <summary>
        /// Empty means no disk is present; the DiskFileList setter reads it to decide whether
        /// import is allowed.
        /// </summary>
        private string uDiskDriver = string.Empty;

        /// <summary>
        /// Builds the controls, creates the record parser and subscribes UDiskMessage to messages
        /// broadcast through ObserverMidModule, the same hub the Refresh and ImportLocale buttons
        /// send to.
        /// </summary>
        public ImportEmployeeModule()
        {
            InitializeComponent();
            this.udisk = new BelviFen.BLL.Terminal.UDisk();
            ObserverMidModule.OnMessage += UDiskMessage;
        }
        /// <summary>
        /// Binding the list also sets the status text and whether import is enabled. No files gives
        /// the no-user-info-files message, files without a drive give the no-disk message, and
        /// otherwise the text is cleared and import enabled. The drive check reads uDiskDriver at
        /// this moment, so UDiskDriver has to be set before this property for the button state to
        /// be right.
        /// </summary>
        public List<DiskFileInfo> DiskFileList
        {
            set
            {
                diskFileList = value;
                // The data source is the list object itself, so later removals in DeleteDiskFile
                // show only after a refresh of the view.
                this.gridControlDiskFile.DataSource = this.diskFileList;
                this.gridControlDiskFile.Refresh();
                // An empty list disables import whatever the drive state.
                if (this.diskFileList.Count == 0)
                {
                    toolStripStatusLabel1.Text = crm.GetString("NotExistUserInfoFiles");
                    this.btnImportEmployee.Enabled = false;
                }
                else if (string.IsNullOrEmpty(this.uDiskDriver))
                {
                    toolStripStatusLabel1.Text = crm.GetString("NotExistsUDisk");
                    this.btnImportEmployee.Enabled = false;
                }
                else
                {
                    toolStripStatusLabel1.Text = string.Empty;
                    this.btnImportEmployee.Enabled = true;
                }
            }
        }

        /// <summary>
        /// These list setters only store the value; the lists are read during the next import, so
        /// the host must set them before the user presses import.
        /// </summary>
        public List<DiskFileInfo> Template9FileList
        {
            set { template9FileList = value; }
        }

        public List<DiskFileInfo> Template10FileList 
        {
            set { template10FileList = value; }
        }

        public List<DiskFileInfo> FaceFileList
        {
            set { faceFileList = value; }
        }

        public List<DiskFileInfo> BioTemplateFileList 
        {
            set { bioTemplateFileList = value; }
        }

        /// <summary>
        /// Stored only; the import button is re-evaluated when DiskFileList is next assigned, not
        /// here.
        /// </summary>
        public string UDiskDriver
        {
            set
            {
                this.uDiskDriver = value;
            }
        }

        /// <summary>
        /// Returns the checked files. Selected row handles are view positions, so each is mapped
        /// back to an index in diskFileList, and indices outside the list are skipped. No selection
        /// gives an empty list.
        /// </summary>
        private List<DiskFileInfo> GetSelectedFile()
        {
            int[] selectedRow = gvDiskFile.GetSelectedRows();
            List<DiskFileInfo> selectedDiskFileList = new List<DiskFileInfo>();
            for (int i = 0; i < selectedRow.Length; i++)
            {
                int rowHandle = gvDiskFile.GetDataSourceRowIndex(selectedRow[i]);
                if (rowHandle >= 0 && rowHandle < diskFileList.Count)
                    selectedDiskFileList.Add(diskFileList[rowHandle]);
            }
            return selectedDiskFileList;
        }

        /// <summary>
        /// Reads fixed-length user records, 72 bytes each for TFT-screen terminals and 28
        /// otherwise, and parses each through udisk. A trailing piece shorter than a record is
        /// ignored: a 100-byte non-TFT file yields 3 users from 84 bytes and drops the last 16.
        /// </summary>
        private List<UserInfo> GetEmployeeInfoFromFile(FileInfo fi, bool isTFT)
        {
            // 为了兼容之前的版本，去掉后面的无效字符
            string getString(string src)
            {
                // Null becomes empty and whitespace-only strings come back unchanged; otherwise
                // everything from the first NUL on is dropped, so "Ann\0\0\0" becomes "Ann".
                if (string.IsNullOrWhiteSpace(src))return src??"";
                int pos = src.IndexOf('\0');

                return src = (pos >= 0 ? src.Substring(0, pos) : src);
            }

            List<UserInfo> UserInfoList = new List<UserInfo>();
            // ReadWrite access means the open fails on a read-only file, even though only reads
            // follow.
            FileStream readFileHandle = fi.Open(FileMode.Open, FileAccess.ReadWrite);
            int nRecordLen = 28;
            if (isTFT)
                nRecordLen = 72;
            int nUserPIN = 0,
                nPrivilege = 0,
                nGrpNo = 0,
                nSize = 0,
                nTimeZones = 0;
            uint nCardNo = 0;
            string strUserName = "",
                strUserPwd = "",
                strNewTimeZones = "",
                strUserCode = "";
            int nReadLenth = nRecordLen;
            byte[] tmpBytes = new byte[nReadLenth];
            // The loop ends when Read returns 0; each pass requests the count returned by the
            // previous pass.
            while (nReadLenth > 0)
            {
                Array.Clear(tmpBytes, 0, tmpBytes.Length);
                nReadLenth = readFileHandle.Read(tmpBytes, 0, nReadLenth);
                if (nReadLenth == nRecordLen)
                {
                    UserInfo tmpInfo = new UserInfo();
                    if (isTFT)
                    {
                        // TFT layout: the user number comes from the user-code string, and the
                        // time zones from a text field converted with ToInt.
                        udisk.GetSSRUserInfoFromDat(tmpBytes,
                                                    out nUserPIN,
                                                    out nPrivilege,
                                                    out strUserPwd,
                                                    out strUserName,
                                                    out nCardNo,
                                                    out nGrpNo,
                                                    out strNewTimeZones,
                                                    out strUserCode);
                        tmpInfo.userNo = getString(strUserCode);
                        tmpInfo.timeZones = StringExtendMethod.ToInt(strNewTimeZones);
                    }
                    else
                    {
                        // The short layout has no user-code string; the integer returned through
                        // nSize is what becomes userNo.
                        udisk.GetUserInfoFromDat(tmpBytes,
                                                 out nUserPIN,
                                                 out nPrivilege,
                                                 out strUserPwd,
                                                 out strUserName,
                                                 out nCardNo,
                                                 out nGrpNo,
                                                 out nTimeZones,
                                                 out nSize);
                        tmpInfo.timeZones = nTimeZones;
                        tmpInfo.userNo = nSize.ToString();
                    }
                    tmpInfo.Name = getString(strUserName);
                    tmpInfo.userPwd = getString(strUserPwd);
                    tmpInfo.Group = nGrpNo;
                    tmpInfo.cardNo = nCardNo;
                    // The PIN is narrowed to ushort, so values above 65535 wrap; 65536 becomes 0.
                    // Templates carry a two-byte PIN, so matching below uses the same range.
                    tmpInfo.pin = (ushort)nUserPIN;
                    tmpInfo.privilege = nPrivilege;                    
                    UserInfoList.Add(tmpInfo);
                }
            }
            readFileHandle.Close();
            return UserInfoList;
        }

        /// <summary>
        /// Parses every selected user file, saves the users as employees and shows the converted
        /// employees in the right grid. It returns the parsed users, which the caller uses as the
        /// PIN lookup for binary templates. It returns an empty list when nothing is selected or
        /// the license limit is hit, which makes the caller skip every template step. sb receives
        /// one summary line.
        /// </summary>
        private List<UserInfo>  ImportEmployeeInfo(bool isTFT, out StringBuilder sb)
        {            
            int importUserSuccedDataCount = 0;
            sb = new StringBuilder();
            List<UserInfo> list_users = new List<UserInfo>();
            List<DiskFileInfo> selectedDiskFileList = GetSelectedFile();
            if (selectedDiskFileList.Count == 0)
            {
                // With no selection this message is the whole result and no save is attempted.
                sb.AppendLine(crm.GetString("SelectedImportFile") + "\n");
            }
            else
            {                
                foreach (DiskFileInfo diskFile in selectedDiskFileList)
                {
                    list_users.AddRange(GetEmployeeInfoFromFile(diskFile.FileName, isTFT));                    
                }

                bool bOk = false;
                // Users from all selected files are saved in one batch; nothing here removes
                // duplicates across files.
                List<Employee> list_emps = TerminalData.ConvertToEmployee(list_users);
                var flag = TerminalData.SaveEmployees(list_emps, true, out bOk);
                // A failed save with bOk set is treated as the license user limit: the wait cursor
                // is dropped before the modal box and an empty list is returned. If the save fails
                // with bOk clear, the count stays 0 but the parsed users are still returned and
                // template import goes on.
                if (!flag && bOk)
                {
                    Cursor = Cursors.Arrow;

                    XtraMessageBoxHelper.Information(string.Format("LicenseUsersLimit"
                        , VelleRo.GalneLix.limitUsers));
                    return new List<UserInfo>();
                }
                else if (flag)
                {
                    // Reports the number of converted employees, not the number of parsed records.
                    importUserSuccedDataCount = list_emps.Count;

                    this.gridControlEmployee.DataSource = list_emps;
                }
                sb.AppendLine(string.Format(crm.GetString("ImportUserInfoNotify"), importUserSuccedDataCount) + "\n");
            }
            return list_users;
        }

        /// <summary>
        /// Parses one 608-byte version 9 fingerprint record: bytes 0-1 size, 2-3 PIN, byte 4 finger
        /// index, byte 5 valid flag, bytes 6-607 the template, stored as Base64. Multi-byte fields
        /// are read with BitConverter and so follow the machine's byte order, little-endian on x86
        /// and x64. An array that is too short throws inside the try and gives false.
        /// </summary>
        private bool ByteArrayToTemplate(byte[] bytes, out TemplateInfo ti)
        {
            ti = new TemplateInfo();
            try
            {
                // Padding the two bytes with two zero high bytes makes an unsigned 16-bit value
                // held in an int; bytes 0x58, 0x02 give 600.
                byte[] tmpSize = new byte[4];
                tmpSize[0] = bytes[0];
	            tmpSize[1] = bytes[1];
	            tmpSize[2] = 0;
	            tmpSize[3] = 0;
                ti.Size = BitConverter.ToInt32(tmpSize, 0);
                byte[] tmpPin = new byte[2];
                tmpPin[0] = bytes[2];
                tmpPin[1] = bytes[3];
                ti.user = new UserInfo { pin = BitConverter.ToUInt16(tmpPin, 0) };
                byte[] tmpFingerID = new byte[4];
                tmpFingerID[0] = bytes[4];
	            tmpFingerID[1] = 0;
	            tmpFingerID[2] = 0;
	            tmpFingerID[3] = 0;
                ti.fingerID = BitConverter.ToInt32(tmpFingerID, 0);
                byte[] tmpValid = new byte[4];
                tmpValid[0] = bytes[5];
                tmpValid[1] = 0;
                tmpValid[2] = 0;
                tmpValid[3] = 0;
                ti.Valid = BitConverter.ToInt32(tmpValid, 0);
                byte[] tmpTmp = new byte[602];

                for (int i = 0; i < tmpTmp.Length; i++)
                {
                    tmpTmp[i] = bytes[i + 6];
                }
                ti.TemplateStr = Convert.ToBase64String(tmpTmp);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same header as ByteArrayToTemplate, but the template is everything after byte 6 of a
        /// record tmpLength long; tmpLength 1000 keeps 994 bytes. A tmpLength below 6 makes the
        /// array size negative, which throws and returns false, as does an array shorter than
        /// tmpLength.
        /// </summary>
        private bool ByteArrayToTemplate10(byte[] bytes, out TemplateInfo ti, int tmpLength)
        {
            ti = new TemplateInfo();
            try
            {
                byte[] tmpSize = new byte[4];
                tmpSize[0] = bytes[0];
                tmpSize[1] = bytes[1];
                tmpSize[2] = 0;
                tmpSize[3] = 0;
                ti.Size = BitConverter.ToInt32(tmpSize, 0);
                byte[] tmpPin = new byte[2];
                tmpPin[0] = bytes[2];
                tmpPin[1] = bytes[3];
                ti.user = new UserInfo { pin = BitConverter.ToUInt16(tmpPin, 0) };

                byte[] tmpFingerID = new byte[4];
                tmpFingerID[0] = bytes[4];
                tmpFingerID[1] = 0;
                tmpFingerID[2] = 0;
                tmpFingerID[3] = 0;
                ti.fingerID = BitConverter.ToInt32(tmpFingerID, 0);

                byte[] tmpValid = new byte[4];
                tmpValid[0] = bytes[5];
                tmpValid[1] = 0;
                tmpValid[2] = 0;
                tmpValid[3] = 0;
                ti.Valid = BitConverter.ToInt32(tmpValid, 0);
                byte[] tmpTmp = new byte[tmpLength - 6];

                for (int i = 0; i < tmpTmp.Length; i++)
                {
                    tmpTmp[i] = bytes[i + 6];
                }
                ti.TemplateStr = Convert.ToBase64String(tmpTmp);
            }
            catch
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds fingerprint templates for one algorithm and saves them in one batch. Versions 9
        /// and 10 read binary files and keep only templates whose PIN matches a parsed user,
        /// storing that user's userNo as the employee PIN. Version 13 takes the text-file templates
        /// whose algorithm_ver equals the numeric value of fpv, with no PIN matching. Returns one
        /// summary line whose count is 0 when nothing was collected or the save failed.
        /// </summary>
        private StringBuilder ImportFingerprint(List<UserInfo> list_users, List<BioTemplate> fps, Algorithm_FP fpv)
        {
            // A trailing partial record is dropped, and a record that ByteArrayToTemplate rejects
            // is skipped without stopping the loop.
            List<TemplateInfo> LoadV9Templates(FileInfo fi)
            {
                List<TemplateInfo> fileTemplates = new List<TemplateInfo>();
                FileStream fileHandle = fi.Open(FileMode.Open, FileAccess.ReadWrite);
                int nReadLength = 608;
                byte[] recordBytes = new byte[nReadLength];
                TemplateInfo template = new TemplateInfo();
                while (nReadLength > 0)
                {
                    nReadLength = fileHandle.Read(recordBytes, 0, nReadLength);
                    if (nReadLength == 608 && ByteArrayToTemplate(recordBytes, out template))
                    {
                        template.Version = "9.0";
                        fileTemplates.Add(template);
                    }
                }
                fileHandle.Close();
                return fileTemplates;
            }

            // Loads the whole file, then walks records whose first two bytes give their own
            // length, those two bytes included. Lengths 700 then 650 put the second record at
            // offset 700 and end the walk at 1350. A zero length stops the walk. The same two
            // bytes also become Size in ByteArrayToTemplate10.
            List<TemplateInfo> LoadV10Templates(FileInfo fi)
            {
                int nRecordLength = 0;
                List<TemplateInfo> fileTemplates = new List<TemplateInfo>();
                FileStream fileHandle = fi.Open(FileMode.Open, FileAccess.ReadWrite);
                byte[] fileBytes = new byte[fi.Length];
                fileHandle.Read(fileBytes, 0, Convert.ToInt32(fi.Length));
                TemplateInfo template = new TemplateInfo();
                long offset = 0;
                while (offset < fi.Length)
                {
                    nRecordLength = BitConverter.ToUInt16(fileBytes, Convert.ToInt32(offset));
                    if (nRecordLength == 0)
                        break;
                    byte[] recordBytes = new byte[nRecordLength];
                    // If a stated length runs past the end of the file this copy throws; nothing
                    // in this method catches it, so the button handler reports it.
                    Array.Copy(fileBytes, offset, recordBytes, 0L, (long)nRecordLength);
                    if (ByteArrayToTemplate10(recordBytes, out template, nRecordLength))
                    {
                        template.Version = "10.0";
                        fileTemplates.Add(template);
                    }
                    offset += nRecordLength;
                }
                fileHandle.Close();
                return fileTemplates;
            }

            int importUserSuccedDataCount = 0;
            StringBuilder sb = new StringBuilder();
            
            List<TemplateInfo> list_fps = new List<TemplateInfo>();
            List<BioTemplate> templateList = new List<BioTemplate>();
            // Only one of the two binary file lists is read per import, chosen by the algorithm
            // setting; fps is not used on this branch.
            if (fpv == Algorithm_FP.Alg9 || fpv == Algorithm_FP.Alg10)
            {
                // 导入旧的三代指纹
                if (fpv == Algorithm_FP.Alg9)
                {
                    foreach (DiskFileInfo diskFile in template9FileList)
                    {
                        list_fps.AddRange(LoadV9Templates(diskFile.FileName));
                    }
                }
                else if (fpv == Algorithm_FP.Alg10 )
                {
                    foreach (DiskFileInfo diskFile in template10FileList)
                    {
                        list_fps.AddRange(LoadV10Templates(diskFile.FileName));
                    }
                }

                if (list_fps.Count > 0)
                {
                    foreach (TemplateInfo tmp in list_fps)
                    {
                        // A template whose PIN has no user from this import is dropped; if several
                        // users share a PIN, the first in parse order wins.
                        UserInfo user = list_users.Find(x => tmp.Pin == x.pin);
                        if (user != null)
                        {
                            // The header size becomes size and the finger index becomes
                            // template_no; duress and data format are fixed at 0.
                            BioTemplate bioTemplate = new BioTemplate
                            {
                                employee = new Employee
                                {
                                    emp_pin = user.userNo
                                },
                                valid_flag = tmp.Valid,
                                is_duress = 0,
                                bio_type = Convert.ToInt32(BiometricTypes.Fingerprint),
                                version = tmp.Version,
                                data_format = 0,
                                template_no = tmp.fingerID,
                                template_no_index = 0,
                                size = tmp.Size,
                                template_data = tmp.TemplateStr
                            };

                            templateList.Add(bioTemplate);
                        }
                    }
                }
            }
            else if (fpv == Algorithm_FP.Alg13 && fps != null)
            {
                fps.ForEach(fp =>
                {
                    if (fp.algorithm_ver != (int)fpv)return;
                    templateList.Add(fp);
                });
            }

            // SaveBioTemplates is not called for an empty list; on a failed save the count stays
            // 0.
            if (templateList.Count > 0 && TerminalData.SaveBioTemplates(templateList, true))
            {
                importUserSuccedDataCount = templateList.Count;
            }

            sb.AppendLine(string.Format(crm.GetString("ImportTempInfoNotify"), importUserSuccedDataCount) + "\n");
            return sb;
        }

        /// <summary>
        /// Reads one binary face file and hands the bytes to TerminalData.getFaceInfoFromBuffer. A
        /// file whose length is not a multiple of 2576 yields no faces: 5152 bytes passes as two
        /// blocks, while 5000 is rejected.
        /// </summary>
        private List<FaceInfo> GetFaceInfoFromFile(FileInfo fi)
        {

            FileStream readFileHandle = fi.Open(FileMode.Open, FileAccess.ReadWrite);
            byte[] tmpBytes = new byte[fi.Length];
            readFileHandle.Read(tmpBytes, 0, Convert.ToInt32(fi.Length));

            if (Convert.ToInt32(readFileHandle.Length) % 2576 != 0)
            {
                return new List<FaceInfo>();
            }

            List<FaceInfo> faceInfoList = TerminalData.getFaceInfoFromBuffer(tmpBytes);
            readFileHandle.Close();
            return faceInfoList;
        }

        /// <summary>
        /// Combines faces from the binary files, matched to parsed users by PIN and tagged version
        /// 7.0, with the text-file face templates passed in, which need no match, and saves them in
        /// one batch. The reported count comes from GetTempNumDetail for the Face type, summing its
        /// per-version values, rather than from the list length. It stays 0 on an empty list or a
        /// failed save.
        /// </summary>
        private StringBuilder ImportFace(List<UserInfo> list_users,List<BioTemplate> faces)
        {
            int importUserSuccedDataCount = 0;
            string flagValue = string.Empty;
            StringBuilder sb = new StringBuilder();
            List<FaceInfo> list_faces = new List<FaceInfo>();
            // The binary face format is recorded as major version 7; ".0" is appended where each
            // template is built.
            flagValue = "7";

            foreach (DiskFileInfo diskFile in faceFileList)
            {
                list_faces.AddRange(GetFaceInfoFromFile(diskFile.FileName));
            }

            List<BioTemplate> templateList = new List<BioTemplate>();
            if (list_faces.Count > 0)
            {
                foreach (FaceInfo tmp in list_faces)
                {
                    UserInfo user = list_users.Find(x => tmp.Pin == x.pin);
                    if (user != null)
                    {
                        BioTemplate face = new BioTemplate
                        {
                            employee = new Employee
                            {
                                emp_pin = user.userNo
                            },
                            valid_flag = tmp.Valid,
                            is_duress = 0,
                            bio_type = Convert.ToInt32(BiometricTypes.Face),
                            version = flagValue + ".0",
                            data_format = 0,
                            template_no = tmp.FaceID,
                            template_no_index = 0,
                            size = tmp.Size,
                            template_data = tmp.Face
                        };

                        templateList.Add(face);
                    }
                }
            }

            // 10.0的人面
            templateList.AddRange(faces ?? new List<BioTemplate>());

            if (templateList.Count > 0 && TerminalData.SaveBioTemplates(templateList, true))
            {
                var eqToEmp = new BioTemplateBLL().GetTempNumDetail(templateList);
                if (eqToEmp.TryGetValue(BiometricTypes.Face, out var typeVersionValues)
                    && typeVersionValues != null)
                {
                    importUserSuccedDataCount = typeVersionValues.Sum(t => t.Value);
                }
            }
            sb.AppendLine(string.Format(crm.GetString("ImportFaceInfoNotify"), importUserSuccedDataCount) + "\n");
            return sb;
        }

        /// <summary>
        /// Parses one tab-separated line of at least 10 fields in fixed order: pin, no, index,
        /// valid, duress, type, majorver, minorver, format, Tmp. On an empty line or too few fields
        /// it sets the caller's reference to null, which GetBioTemplateFromFile takes as the skip
        /// signal. Fields past the tenth are ignored.
        /// </summary>
        private void getBioTemplateRecord(string nBioTemplateStr, ref BioTemplate bioTemplate)
        {
            if (string.IsNullOrEmpty(nBioTemplateStr))
            {
                bioTemplate = null;
                return;
            }
            string[] nBioTemplates = nBioTemplateStr.Split('\t');
            if (nBioTemplates.Length < 10)
            {
                bioTemplate = null;
                return;
            }
            // Fields 0 to 8 are lowercased before their key is removed, so keys match in any case,
            // but the values are lowercased too: "PIN=AB12" gives "ab12". Replace removes the key
            // text anywhere in the field, not only at its start.
            bioTemplate.employee.emp_pin = nBioTemplates[0].ToLower().Replace("pin=", "");
            bioTemplate.template_no = nBioTemplates[1].ToLower().Replace("no=", "").ToInt();
            bioTemplate.template_no_index = nBioTemplates[2].ToLower().Replace("index=", "").ToInt();
            bioTemplate.valid_flag = nBioTemplates[3].ToLower().Replace("valid=", "").ToInt();
            bioTemplate.is_duress = nBioTemplates[4].ToLower().Replace("duress=", "").ToInt();
            bioTemplate.bio_type = nBioTemplates[5].ToLower().Replace("type=", "").ToInt();
            // Major and minor join with a dot: MajorVer=12 and MinorVer=0 give "12.0".
            bioTemplate.version = nBioTemplates[6].ToLower().Replace("majorver=", "");
            bioTemplate.version = bioTemplate.version + "." + nBioTemplates[7].ToLower().Replace("minorver=", "");
            bioTemplate.data_format = nBioTemplates[8].ToLower().Replace("format=", "").ToInt();
            // The template field keeps its case, so only an exact "Tmp=" key is removed.
            bioTemplate.template_data = nBioTemplates[9].Replace("Tmp=", "");
        }

        /// <summary>
        /// Groups the accepted lines of one text file by bio_type cast to BiometricTypes, keeping
        /// file order inside each group; a type number with no named member still gets its own key.
        /// </summary>
        private Dictionary<BiometricTypes, List<BioTemplate>> GetBioTemplateFromFile(FileInfo fi)
        {
            Dictionary<BiometricTypes, List<BioTemplate>> bioTemplateDic = new Dictionary<BiometricTypes, List<BioTemplate>>();
            StreamReader readFileHandle = fi.OpenText();
            string nBioTemplateStr = string.Empty;
            while ((nBioTemplateStr = readFileHandle.ReadLine()) != null)
            {
                // A fresh template is needed for each line, because a rejected line nulls the
                // reference.
                BioTemplate bioTemplate = new BioTemplate();
                bioTemplate.employee = new Employee();
                getBioTemplateRecord(nBioTemplateStr, ref bioTemplate);
                if (bioTemplate == null)
                    continue;

                if (!bioTemplateDic.ContainsKey((BiometricTypes)bioTemplate.bio_type))
                {
                    bioTemplateDic.Add((BiometricTypes)bioTemplate.bio_type, new List<BioTemplate>());
                }
                bioTemplateDic[(BiometricTypes)bioTemplate.bio_type].Add(bioTemplate);                
            }
            readFileHandle.Close();
            return bioTemplateDic;
        }
        /// <summary>
        /// Saves text-file palm templates with no PIN matching; the batch goes to SaveBioTemplates
        /// even when it is empty. The summary line, with the count summed from GetTempNumDetail for
        /// Palm, is added only when the save succeeds; otherwise an empty builder is returned.
        /// </summary>
        private StringBuilder ImportPalm(List<BioTemplate> palms)
        {
            int importUserSuccedDataCount = 0;
            StringBuilder sb = new StringBuilder();
            if (TerminalData.SaveBioTemplates(palms, true))
            {
                var eqToEmp = new BioTemplateBLL().GetTempNumDetail(palms);
                if (eqToEmp.TryGetValue(BiometricTypes.Palm, out var typeVersionValues)
                    && typeVersionValues != null)
                {
                    importUserSuccedDataCount = typeVersionValues.Sum(t => t.Value);
                }

                sb.AppendLine(string.Format(crm.GetString("ImportPalmInfoNotify", "{0} palm templates are imported successfully."), importUserSuccedDataCount) + "\n");
            }
            return sb;
        }

        /// <summary>
        /// Runs the whole import. Users come first because their list is the PIN lookup for binary
        /// fingerprints and faces, and the template steps run only when some users were returned.
        /// All text template files are merged by type, then fingerprint, palm and face are saved in
        /// that order, and the summaries of all steps appear in one message. Any exception ends the
        /// import with its message shown, and the cursor is reset either way.
        /// </summary>
        private void btnImportEmployee_Click(object sender, EventArgs e)
        {
            ImportExportPara para = new ImportExportPara();
            // The record layout and the fingerprint algorithm come from the stored import
            // parameters, not from the files. AlgorithmType 0 selects 9, 1 selects 10, and any
            // other value selects 13.
            bool isTFT = para.TerminalScreen == 1;
            BelviFen.Global.Core.Algorithm_FP fpVersion = para.AlgorithmType == 0 ? BelviFen.Global.Core.Algorithm_FP.Alg9 :
                para.AlgorithmType == 1 ? BelviFen.Global.Core.Algorithm_FP.Alg10 : BelviFen.Global.Core.Algorithm_FP.Alg13;
            
            StringBuilder sb = new StringBuilder();
            Cursor = Cursors.WaitCursor;
            try
            {
                // sb is replaced here by the builder from ImportEmployeeInfo, so the first summary
                // line is the user count.
                List<UserInfo> list_users = ImportEmployeeInfo(isTFT, out sb);
                if (list_users.Count > 0)
                {
                    // Logs the number of parsed users, which can differ from the number saved.
                    LogBLL.CreateLog(string.Empty, string.Empty, string.Format(crm.GetString("logImportEmployee"), list_users.Count));
                    Dictionary<BiometricTypes, List<BioTemplate>> bioTemplateDic = new Dictionary<BiometricTypes, List<BioTemplate>>();
                    foreach (DiskFileInfo diskFile in bioTemplateFileList)
                    {
                        // The first list found for a type is reused as the merged list, and later
                        // files append to it in file order.
                        foreach(var typeTempDic in GetBioTemplateFromFile(diskFile.FileName))
                        {
                            if (!bioTemplateDic.ContainsKey(typeTempDic.Key))
                            {
                                bioTemplateDic.Add(typeTempDic.Key, typeTempDic.Value);
                            }
                            else
                            {
                                bioTemplateDic[typeTempDic.Key].AddRange(typeTempDic.Value);
                            }
                        }                                            
                    }
                    // 指纹模板
                    List<BioTemplate> nFpBioTemplates = new List<BioTemplate>();
                    if (bioTemplateDic.ContainsKey(BiometricTypes.Fingerprint))
                    {
                        nFpBioTemplates = bioTemplateDic[BiometricTypes.Fingerprint] ?? new List<BioTemplate>();
                    }
                    // Text-file fingerprints count only for algorithm 13; for 9 and 10
                    // ImportFingerprint reads the binary files instead.
                    sb.Append(ImportFingerprint(list_users, nFpBioTemplates, fpVersion));

                    // 掌纹模板 
                    List<BioTemplate> nPalmBioTemplates = new List<BioTemplate>();
                    if (bioTemplateDic.ContainsKey(BiometricTypes.Palm))
                    {
                        nPalmBioTemplates = bioTemplateDic[BiometricTypes.Palm] ?? new List<BioTemplate>();
                    }
                    sb.Append(ImportPalm(nPalmBioTemplates));

                    // 人脸及10.0人脸模板 
                    List<BioTemplate> nFBioTemplates = new List<BioTemplate>();
                    if (bioTemplateDic.ContainsKey(BiometricTypes.Face))
                    {
                        nFBioTemplates = bioTemplateDic[BiometricTypes.Face] ?? new List<BioTemplate>();
                    }
                    sb.Append(ImportFace(list_users, nFBioTemplates));
                }

                XtraMessageBoxHelper.Information(sb.ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Error(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }        
        }

        private void btnImportLocale_Click(object sender, EventArgs e)
        {
            // Sends the "ImportLocale" request through ObserverMidModule with a null sender; this
            // handler does nothing else.
            ObserverMidModule.SendMessage(null, "ImportLocale");
        }
				
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Sends the "Refresh" request through ObserverMidModule with a null sender.
            ObserverMidModule.SendMessage(null, "Refresh");
        }

        private void btnDeleteDate_Click(object sender, EventArgs e)
        {
            DeleteDiskFile();
        }

        /// <summary>
        /// Deletes the checked files after a Yes confirmation. The log entry is written before any
        /// file is touched, even when nothing is checked. A file already missing from the disk is
        /// neither deleted nor removed from the grid list.
        /// </summary>
        private void DeleteDiskFile()
        {
            DialogResult rlt = XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("MsgBeSureToDelete"));
            if (rlt == DialogResult.Yes)
            {
                LogBLL.CreateLog(string.Empty, string.Empty, crm.GetString("logDeleteDiskFile"));
                List<DiskFileInfo> selectedDiskFileList = GetSelectedFile();
                foreach (DiskFileInfo diskFile in selectedDiskFileList)
                {
                    if (diskFile.FileName.Exists)
                    {
                        diskFile.FileName.Delete();
                        // The grid is bound to this same list, so the removal shows once
                        // RefreshData runs below.
                        diskFileList.Remove(diskFile);
                    }
                }
                this.gvDiskFile.RefreshData();
            }
        }

        #region IModularInterface 成员

        /// <summary>
        /// Replaces the designer's caption texts on the visible columns with localized ones from
        /// crm.
        /// </summary>
        public override void LoadText()
        {
            //参数
            this.colCardNumber.Caption = crm.GetString("colCardNumber");
            this.colPIN.Caption = crm.GetString("colPIN");
            this.colName.Caption = crm.GetString("colNAME");
            this.colDownloadTime.Caption = crm.GetString("colDownloadTime");
            this.colTerminalNum.Caption = crm.GetString("colTerminalNum");
            this.colSize.Caption = crm.GetString("colSize");
            
        }

        #endregion

        /// <summary>
        /// Captions are applied when the control loads, after InitializeComponent has created the
        /// columns.
        /// </summary>
        private void ImportEmployeeModule_Load(object sender, EventArgs e)
        {
            LoadText();
        }
    }
}
