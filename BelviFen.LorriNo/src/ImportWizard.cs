/*
 * Imports employee or punch records from an Excel, tab-separated text or CSV file through a
 * two-page wizard. On load, the current menu flag picks "employee" or "punches". That name selects
 * the CustomField.xml section whose fields become the rows of the mapping grid, and the work code
 * and work state lookup tables are filled at the same time. Next on the first page checks the file
 * and reads it into a DataTable, whose columns are renamed "1", "2", … and shown in the preview
 * grid. The user sets the 1-based file column for each field; Finish turns those choices into
 * zero-based indexes and runs the matching import, keeping the wizard open when it returns false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using BelviFen.UI.Base;
using BelviFen.BLL.Terminal;
using BelviFen.BLL.System;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.System;
using BelviFen.Global.Core;
using System.IO;
using BelviFen.Global.Utilities;
using BelviFen.BLL.HR;
using BelviFen.Log;
using Spire.Xls;
using System.Collections.Generic;
using System.Xml;
using System.Text;

namespace BelviFen.LorriNo
{
    public partial class ImportWizard : FrmBase
    {
        /// <summary>
        /// Maps a work code name to its code as text. LoadBaseData fills it and GetWorkcode reads
        /// it, so a file cell may hold either the name or the number.
        /// </summary>
        Dictionary<string, string> WorkcodeDic = new Dictionary<string, string>();
        /// <summary>
        /// Maps a work state alias to its code as text, filled by LoadBaseData and read by
        /// GetWorkState.
        /// </summary>
        Dictionary<string, string> WorkstateDic = new Dictionary<string, string>();
        /// <summary>
        /// Names the CustomField.xml element under root whose children list the importable fields.
        /// ImportWizard_Load sets it before calling LoadFields; it is empty before that, so
        /// LoadFields cannot run earlier.
        /// </summary>
        private string importType = string.Empty;
        /// <summary>
        /// Holds one entry per importable field and is bound to the mapping grid. ExcelCol holds
        /// the user's 1-based column choice, with 0 meaning not mapped. FieldsIndex,
        /// btnAutoFill_Click and btnClear_Click all read or change this list in place.
        /// </summary>
        List<ImportFields> importFields = new List<ImportFields>();
        /// <summary>
        /// Holds the employee option settings deserialized while loading the emp_customInfo1 field;
        /// it is null when they are missing or of another type.
        /// </summary>
        private EmployeeOptionEntity entity = null;
        /// <summary>
        /// Counts the rows written by the last successful batch. It stays 0 when nothing was
        /// written or the batch threw.
        /// </summary>
        private int succeedRecords = 0;  


        public ImportWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both lookup dictionaries from every stored work code and work state. When two
        /// records share a name or alias, only the first is kept, because Add throws on a duplicate
        /// key. It runs last in ImportWizard_Load, so the lookups are complete before any Finish
        /// click uses them.
        /// </summary>
        private void LoadBaseData()
        {
            //考勤操作
            WorkcodeBLL workcodeBLL = new WorkcodeBLL();
            List<Workcode> ldept = new List<Workcode>(workcodeBLL.GetAllWorkcode());
            for (int i = 0; i < ldept.Count; i++)
            {
                if (!WorkcodeDic.ContainsKey(ldept[i].wc_name))
                {
                    WorkcodeDic.Add(ldept[i].wc_name, ldept[i].wc_code.ToString());
                }
            }

            //工作状态
            WorkstateBLL workstateBLL = new WorkstateBLL();
            List<Workstate> ws = new List<Workstate>(workstateBLL.GetAllWorkstate());
            for (int i = 0; i < ws.Count; i++)
            {
                if (!WorkstateDic.ContainsKey(ws[i].ws_alias))
                {
                    WorkstateDic.Add(ws[i].ws_alias, ws[i].ws_code.ToString());
                }
            }
        }

        /// <summary>
        /// Exposes the number of rows written by the last import, for the caller to read after the
        /// wizard closes.
        /// </summary>
        public int SucceedRecords
        {
            get { return succeedRecords; }
        }

        /// <summary>
        /// Returns the code for a known work code name, or the input unchanged. Either way the
        /// result reaches Convert.ToInt32 in ImportPunchesData. Example: with "Overtime" mapped to
        /// "2", the input "Overtime" gives "2" and the input "5" gives "5". An unknown name is
        /// passed through and fails to convert there.
        /// </summary>
        private string GetWorkcode(string workcode)
        {
            string ret = workcode;
            if (WorkcodeDic.ContainsKey(workcode))
            {
                ret = WorkcodeDic[workcode];
            }
            return ret;
        }

        /// <summary>
        /// Works like GetWorkcode for work states: a known alias returns its code, and any other
        /// text is returned as given.
        /// </summary>
        private string GetWorkState(string workstate)
        {
            string ret = workstate;
            if (WorkstateDic.ContainsKey(workstate))
            {
                ret = WorkstateDic[workstate];
            }
            return ret;
        }

        /// <summary>
        /// Builds importFields from the CustomField.xml section named by importType and binds the
        /// list to the mapping grid. Each child element becomes one row whose DataFieldName is its
        /// columnName attribute; FieldsIndex later matches that name against fixed names such as
        /// "emp_pin". The file is opened by a relative path, so it is resolved against the
        /// process's current directory. If root or the importType section is missing,
        /// SelectSingleNode returns null and the foreach throws.
        /// </summary>
        private void LoadFields()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("CustomField.xml");

            ImportFields imField = null;

            foreach (XmlElement chileNode in doc.SelectSingleNode("root").SelectSingleNode(importType).ChildNodes)
            {
                // GetAttribute returns an empty string, not null, when the attribute is absent, so
                // a field is dropped only by an explicit "true" in any letter case.
                var not_import = chileNode.GetAttribute("not-import");
                if (not_import != null && string.Equals(not_import, "true", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                imField = new ImportFields();

                var columnName = chileNode.GetAttribute("columnName");
                // Password and position captions use fixed text keys. Other fields are looked up
                // by their lower-cased column name, with the column name itself as the fallback.
                if (columnName.Equals("emp_pwd"))
                {
                    imField.DisplayText = crm.GetString("PassWord", "Password");
                }
                else if (columnName.Equals("position"))
                {
                    imField.DisplayText = crm.GetString("Employee_Position", "");
                }
                else if (!string.IsNullOrWhiteSpace(columnName))
                {
                    // The first custom info field is listed only when an employee option config
                    // exists, deserializes to EmployeeOptionEntity and has EnableCustomField set.
                    // Its caption is then the configured custom field name.
                    if (columnName.Equals("emp_customInfo1"))
                    {
                        ConfigBLL bll = new ConfigBLL();
                        BelviFen.Entities.System.Config config = bll.GetFirstConfig(ConfigType.EmployeeOption);
                        if (config == null)
                            continue;
                        // This local variable shadows the field. The cast below stores null in
                        // this.entity when the bytes hold another type, and the field is then
                        // skipped.
                        var entity = SerializationHelper.DeserializeFromBytes(config.Data);
                        this.entity = entity as EmployeeOptionEntity;
                        if (this.entity == null || !this.entity.EnableCustomField) 
                            continue;
                        imField.DisplayText = this.entity.CustomFieldName;
                    }
                    else
                    {
                        imField.DisplayText = crm.GetString(columnName.ToLower(), columnName);
                    }
                }

                // An element with an empty columnName still gets a row, with no caption set and an
                // empty DataFieldName.
                imField.DataFieldName = columnName;
                importFields.Add(imField);
            }

            // The list object itself is bound, so in-place ExcelCol changes show once
            // gridView2.RefreshData runs.
            gridControl2.DataSource = importFields;
        }

        /// <summary>
        /// Opens a file picker filtered by the chosen file type and writes the picked path into
        /// edtSourceFile; its TextChanged handler then enables Next. Cancelling the dialog leaves
        /// the text as it was.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new OpenFileDialog();
            //设置文件类型  
            dialog.RestoreDirectory = true;
            string type = string.Empty;
            // With no radio item selected (index -1), no case matches and the filter stays empty.
            switch (rgFileType.SelectedIndex)
            {
                case 0:
                    type = "Excel Files 97-2003(*.xls)|*.xls|Excel Files(*.xlsx)|*.xlsx";
                    break;
                case 1:
                    type = "Text Files(*.txt)|*.txt";
                    break;
                case 2:
                    type = "CSV Files(*.csv)|*.csv";
                    break;
            }

            dialog.Filter = type;
            try
            {
                //按下确定选择的按钮  
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //获得文件路径  
                    edtSourceFile.Text = dialog.FileName;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads the chosen file into a DataTable and binds it to the preview grid. On failure it
        /// shows the error and returns false. The previous table and columns are cleared first, so
        /// a failed read leaves no DataTable and a later Finish reports no data. The path comes
        /// from the parameter, but the emptiness check reads edtSourceFile.Text.
        /// </summary>
        private bool GetDataFromFile(string filename)
        {
            // Saves the current cursor so the wait cursor can be undone on every path below.
            Cursor defCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            DataTable importDt = null;
            bool ret = true;
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            string errorInfo = string.Empty;
            if (edtSourceFile.Text != string.Empty)
            {

                #region 读取EXCEL内容到DataTable

                // Index 0 is Excel. Indexes 1 (text) and 2 (CSV) both go through the text reader
                // with a separator.
                if (rgFileType.SelectedIndex == 0)
                {
                    importDt = ImportBase.ImportFromExcel(filename, out errorInfo);
                }
                else
                {
                    string importseparator = edtSeparator.Text.Trim();
                    // An empty separator box falls back to a tab for text files and a comma for
                    // CSV.
                    if (String.IsNullOrEmpty(importseparator))
                    {
                        if (rgFileType.SelectedIndex == 1)
                        {
                            importseparator = "\t";
                        }
                        else if (rgFileType.SelectedIndex == 2)
                        {
                            importseparator = ",";
                        }
                    }

                    // "TAB" in any letter case, the value pre-filled for text files, becomes a
                    // real tab character.
                    if (importseparator.ToLower() == "tab")
                    {
                        importseparator = "\t";
                    }

                    try
                    {
                        // For the "Auto" choice GetSelectedEncoding returns null, which leaves the
                        // encoding to ImportBase.ImportText.
                        importDt = ImportBase.ImportText(filename, importseparator, out errorInfo, GetSelectedEncoding());
                    }
                    catch (System.Exception exp)
                    {
                        LogHelper.Error(exp.Message);
                        errorInfo = exp.Message;
                    }
                }

                #endregion
                // Either reader reports failure by returning a null table. errorInfo then holds
                // the reader's message, or the caught exception message on the text path.
                if (importDt == null)
                {
                    XtraMessageBoxHelper.Error(errorInfo);
                    ret = false;
                }
                else
                {
                    // Columns are renamed to 1-based numbers so the preview headers match the
                    // numbers typed into the ExcelCol column. A three-column file shows headers
                    // "1", "2" and "3".
                    for (int i = 0; i < importDt.Columns.Count; i++)
                    {
                        importDt.Columns[i].ColumnName = (i + 1).ToString();
                    }
                    gridControl1.DataSource = importDt;
                    gridView1.RefreshData();
                }
            }
            Cursor.Current = defCursor;

            // The ExcelCol spin editor is limited to 0 through the column count, with 0 meaning
            // unmapped. For example, a four-column file allows 0 to 4. When no columns were
            // loaded, the previous limits stay.
            if (gridView1.Columns.Count > 0)
            {
                repositoryItemSpinEdit1.MaxValue = gridView1.Columns.Count;
                repositoryItemSpinEdit1.MinValue = 0;
            }
            return ret;
        }

        /// <summary>
        /// Lets only the digits 0–9, Backspace (char 8) and Enter (char 13) through. Any other
        /// typed character is replaced by the null character.
        /// </summary>
        private void edtSkipLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != '0') && (e.KeyChar != '1') && (e.KeyChar != '2') && (e.KeyChar != '3') && (e.KeyChar != '4') && (e.KeyChar != '5') && (e.KeyChar != '6') && (e.KeyChar != '7') && (e.KeyChar != '8') && (e.KeyChar != '9') && (e.KeyChar != Convert.ToChar(8)) && (e.KeyChar != Convert.ToChar(13)))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Converts a field's 1-based column choice into a zero-based DataTable column index.
        /// Example: ExcelCol 3 gives 2. It returns -1 when the name is not in importFields or when
        /// ExcelCol is below 1. Only the first entry with a matching name is checked.
        /// </summary>
        private int FieldsIndex(string FieldName)
        {
            int result = -1;
            for (int i = 0; i < importFields.Count; i++)
            {
                if (importFields[i].DataFieldName == FieldName)
                {
                    if (importFields[i].ExcelCol < 1)
                    {
                        break;
                    }

                    result = importFields[i].ExcelCol - 1;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Imports punch rows from the preview table, starting at the skip-line row. A row is used
        /// only when its emp_pin cell names an existing employee; the other mapped cells fill the
        /// punch time, type, work code, work state and terminal. Punches already stored for the
        /// same employee and time are left out, and the rest go into one batch. It returns false
        /// only when no column is mapped or the batch throws.
        /// </summary>
        private bool ImportPunchesData()
        {
            DataTable dt = gridControl1.DataSource as DataTable;
            int iPunch_time = FieldsIndex("punch_time");
            int iPunch_type = FieldsIndex("punch_type");
            int iWorkcode = FieldsIndex("workcode");
            int iWorkstate = FieldsIndex("workstate");
            int iTerminal = FieldsIndex("terminal");
            int iEmpPin = FieldsIndex("emp_pin");
            // The import stops here only when all six fields are unmapped. Mapping any one of them
            // passes, even though rows without a usable emp_pin are skipped later.
            if (iPunch_time == -1 && iPunch_type == -1 && iWorkcode == -1 && iWorkstate == -1 && iTerminal == -1 && iEmpPin == -1)
            {
                XtraMessageBoxHelper.Error(crm.GetString("HintSelectImportColumn", ""));
                return false;
            }

            EmployeeBLL empBll = new EmployeeBLL();
            PunchesBLL pBll = new PunchesBLL();
            TerminalBLL tBll = new TerminalBLL();

            List<object> lstPunch = new List<object>();
            // Caches the last employee found, so consecutive rows with the same PIN need no second
            // GetEmployeeByPin call.
            BelviFen.Entities.HR.Employee emp = null;
            // The skip count is a row index into the table. With the default "1", row 0 (usually a
            // header) is skipped. If TryParse fails, for example on an empty box, the count is 0
            // and every row is read; a value at or above the row count reads nothing.
            int skipLine;
            int.TryParse(edtSkipLine.Text, out skipLine);
            for (int i = skipLine; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                string empPin = string.Empty;
                bool isUsePin = false;
                BelviFen.Entities.Terminals.Punches pun = new BelviFen.Entities.Terminals.Punches();
                try
                {
                    if (iEmpPin >= 0)
                    {
                        if (row[iEmpPin].ToString() != string.Empty) empPin = row[iEmpPin].ToString();
                    }

                    if (!string.IsNullOrEmpty(empPin))
                    {
                        if (emp != null && empPin == emp.emp_pin) { isUsePin = true; }
                        if (isUsePin)
                        {
                            pun.employee = emp;
                        }
                        else
                        {
                            // An unknown PIN skips the row; a found employee replaces the cache.
                            BelviFen.Entities.HR.Employee emp2 = empBll.GetEmployeeByPin(empPin);
                            if (emp2 != null)
                            {
                                emp = emp2;
                                pun.employee = emp2;
                            }
                            else
                            { continue; }
                        }
                    }

                    else
                    {
                        continue;
                    }
                    // An unmapped or empty time cell leaves punch_time as the new Punches object
                    // had it. A cell that Convert.ToDateTime rejects skips the row through the
                    // continue in the catch.
                    if (iPunch_time >= 0)
                    {
                        if (row[iPunch_time].ToString() != string.Empty)
                        {
                            try
                            {
                                pun.punch_time = Convert.ToDateTime(row[iPunch_time].ToString());
                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                    // The punch type defaults to "0". A mapped cell gives "1" only when it exactly
                    // equals the PunchTypeManual text, and "0" for any other value.
                    pun.punch_type = "0";
                    if (iPunch_type >= 0)
                    {
                        pun.punch_type = row[iPunch_type].ToString();
                        string punchType = crm.GetString("PunchTypeManual", "");
                        if (punchType == pun.punch_type)
                        {
                            pun.punch_type = "1";
                        }
                        else
                        {
                            pun.punch_type = "0";
                        }
                    }

                    // A work code or work state that is neither a known name nor a number makes
                    // Convert.ToInt32 throw. That value is then left unset, but the row is kept.
                    if (iWorkcode >= 0)
                    {
                        try
                        {
                            pun.workcode = Convert.ToInt32(GetWorkcode(row[iWorkcode].ToString()));
                        }
                        catch
                        {
                        }
                    }

                    if (iWorkstate >= 0)
                    {
                        try
                        {
                            pun.workstate = Convert.ToInt32(GetWorkState(row[iWorkstate].ToString()));
                        }
                        catch
                        {
                        }
                    }

                    // A terminal name that GetTerminalsByName does not find leaves the terminal
                    // unset rather than skipping the row.
                    if (iTerminal >= 0)
                    {
                        if (row[iTerminal].ToString() != string.Empty)
                        {
                            string temp = row[iTerminal].ToString();
                            BelviFen.Entities.Terminals.Terminal ter = tBll.GetTerminalsByName(temp);

                            if (ter != null)
                            {
                                pun.terminal = ter;
                            }
                        }
                    }
                }
                catch (System.Exception exp)
                {
                    // Any other failure while reading the row, such as a mapped index beyond the
                    // row's columns, is logged and the row is skipped.
                    LogHelper.Error(exp.Message);
                    continue;
                }
                // This point is reached only with pun.employee set, because every path without an
                // employee continues earlier. The check compares against stored punches only, so
                // two identical rows in one file both reach lstPunch.
                if (!pBll.IsPunchesExist(pun.employee.id, pun.punch_time))
                {
                    lstPunch.Add(pun);
                }
            }
            // With no new punches, nothing is written, succeedRecords keeps its earlier value, and
            // the method returns true.
            if (lstPunch.Count > 0)
            {
                try
                {
                    pBll.BatchCreatePunhces(lstPunch, true);
                    // The count is set only if the batch call does not throw. A failed batch is
                    // reported and returns false, so Finish keeps the wizard open.
                    succeedRecords = lstPunch.Count;
                }
                catch (System.Exception exp)
                {
                    LogHelper.Error(exp.Message);
                    XtraMessageBoxHelper.Error(exp.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Imports employee rows from the preview table, starting at the skip-line row, and splits
        /// them into new employees and updates of employees found by PIN. The emp_pin and
        /// emp_firstname columns must be mapped. A row without a PIN is skipped silently. A value
        /// that breaks a length, date, department or position rule stops the whole import with a
        /// message before any employee is written. After a license count check, both batches are
        /// written and the changes are sent through ObserverMidModule.
        /// </summary>
        private bool ImportEmployeeData()
        {
            DataTable dt = gridControl1.DataSource as DataTable;
            int iEmpPin = FieldsIndex("emp_pin");
            int iEmpFirstname = FieldsIndex("emp_firstname");
            int iEmpLastname = FieldsIndex("emp_lastname");
            int iEmpTelephone = FieldsIndex("emp_phone");
            int iEmpHiredday = FieldsIndex("emp_hiredate");
            int iEmpFireday = FieldsIndex("emp_firedate");
            int iEmpAddress = FieldsIndex("emp_address");
            int iEmpFireReason = FieldsIndex("emp_firereason");

            //增加Card号
            int iEmpCard = FieldsIndex("emp_cardNumber");

            //增加国家
            int iEmpCountry = FieldsIndex("emp_country");

            int iEmpEmail = FieldsIndex("emp_email");
            int iEmpTitle = FieldsIndex("emp_title");
            int iEmpGender = FieldsIndex("emp_gender");
            int iEmpBirthDay = FieldsIndex("emp_birthday");
            int iEmpDepartment = FieldsIndex("department");
            int iEmpPosition = FieldsIndex("position");
            int iEmpPrivilege = FieldsIndex("emp_privilege");
            int iEmpPassWord = FieldsIndex("emp_pwd");
            int iEmpCity = FieldsIndex("emp_city");

            // importFields is empty when CustomField.xml lists no importable employee fields.
            if (importFields.Count < 1)
            {
                XtraMessageBoxHelper.Error(crm.GetString("HintSelectImportColumn", ""));
                return false;
            }
            if (iEmpPin == -1)
            {
                XtraMessageBoxHelper.Error(String.Format(crm.GetString("TextColumnRequired", ""), crm.GetString("emp_pin", "")));
                return false;
            }
            if (iEmpFirstname == -1)
            {
                XtraMessageBoxHelper.Error(String.Format(crm.GetString("TextColumnRequired", ""), crm.GetString("emp_firstname", "")));
                return false;
            }
            EmployeeBLL empBll = new EmployeeBLL();
            DepartmentBLL departmentBLL = new DepartmentBLL();
            PositionBLL positionBLL = new PositionBLL();
            // These defaults apply to each new row. An employee loaded by PIN keeps its own
            // department and position unless those columns are mapped.
            Entities.HR.Department depTmp = departmentBLL.GetDefaultDepartment();
            Entities.HR.Position posTmp = positionBLL.GetDefaultStaff();
            Zone defautlZone = new ZoneBLL().GetDefaultZone();

            List<object> lstEmpUpdate = new List<object>();
            List<object> lstEmpInsert = new List<object>();

            // The stored employee count is combined with the insert list for the license check
            // after the loop.
            int empCount = empBll.GetEmployeeCount();
            // cardSet collects card numbers accepted from this file that are not stored for
            // anyone. employeeCardDict maps stored card numbers to their owners and is loaded only
            // when the card column is mapped.
            HashSet<string> cardSet = new HashSet<string>(); //增加Card号
            Dictionary<string, BelviFen.BLL.HR.EmployeeCard> employeeCardDict = iEmpCard >= 0 ? empBll.GetCardNumberDict() : null;
            int skipLine;
            int.TryParse(edtSkipLine.Text, out skipLine);
            for (int i = skipLine; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                string empPin = string.Empty;
                // Each row starts as a new employee: active, hired today, salary mode, default
                // department, position and zone, and a fresh middleware_id. A stored employee with
                // the same PIN replaces this object, so these defaults reach inserts only.
                BelviFen.Entities.HR.Employee emp = new BelviFen.Entities.HR.Employee();
                emp.emp_Name = new Entities.HR.EmployeeName();
                emp.emp_active = 1;
                emp.emp_hiredate = DateTime.Now.Date;
                emp.emp_operationmode = Convert.ToInt32(OperationMode.Salary);
                emp.department = depTmp;
                emp.position = posTmp;
                emp.zoneList = new List<Zone> { defautlZone };
                emp.middleware_id = ZenlaLorCommon.Getlong(long.MinValue, long.MaxValue);
                try
                {
                    if (iEmpPin >= 0)
                    {
                        if (row[iEmpPin].ToString() != string.Empty) empPin = row[iEmpPin].ToString();
                    }
                    if (!string.IsNullOrWhiteSpace(empPin))
                    {
                        // A PIN longer than nine characters stops the import. The message uses row
                        // 0's value in the PIN column as the field label.
                        if (empPin.Length < 1 || empPin.Length > 9)
                        {
                            XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + "\r\n" + String.Format(crm.GetString("DataNotMatchAndLengthRange", ""), dt.Rows[0][iEmpPin].ToString(), "1-9") + "\r\n" + crm.GetString("ChangeDataAgain", ""));

                            return false;
                        }
                        // Matching is by exact PIN. For a found employee, each mapped column below
                        // overwrites the stored value.
                        Entities.HR.Employee emp2 = empBll.GetEmployeeByPin(empPin);
                        if (emp2 != null)
                        {
                            emp = emp2;
                        }
                        else
                        {
                            emp.emp_pin = empPin;
                        }
                    }

                    else
                    {
                        continue;
                    }
                    // Text columns are copied as they are, so a mapped empty cell clears the
                    // stored value on an update.
                    if (iEmpTelephone >= 0)
                    {
                        emp.emp_phone = row[iEmpTelephone].ToString();
                    }
                    // For the date columns, an empty cell keeps the current value, which is today
                    // for a new hire date. A cell Convert.ToDateTime cannot parse stops the import
                    // with the row index and the field label from row 0.
                    if (iEmpHiredday >= 0)
                    {
                        if (row[iEmpHiredday].ToString() != string.Empty)
                        {
                            try
                            {
                                emp.emp_hiredate = Convert.ToDateTime(row[iEmpHiredday].ToString());
                            }
                            catch
                            {
                                XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataFormatIncorrect", ""), dt.Rows[0][iEmpHiredday].ToString()) + "\r\n" + crm.GetString("ChangeDataAgain", ""));

                                return false;
                            }
                        }
                    }
                    if (iEmpFireday >= 0)
                    {
                        if (row[iEmpFireday].ToString() != string.Empty)
                        {
                            try
                            {
                                emp.emp_firedate = Convert.ToDateTime(row[iEmpFireday].ToString());
                            }
                            catch
                            {
                                XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataFormatIncorrect", ""), dt.Rows[0][iEmpFireday].ToString()) + "\r\n" + crm.GetString("ChangeDataAgain", ""));

                                return false;
                            }
                        }
                    }
                    if (iEmpFireReason >= 0)
                    {
                        emp.emp_firereason = row[iEmpFireReason].ToString();
                    }
                    if (iEmpBirthDay >= 0)
                    {
                        if (row[iEmpBirthDay].ToString() != string.Empty)
                        {
                            try
                            {
                                emp.emp_birthday = Convert.ToDateTime(row[iEmpBirthDay].ToString());
                            }
                            catch
                            {
                                XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataFormatIncorrect", ""), dt.Rows[0][iEmpBirthDay].ToString()) + "\r\n" + crm.GetString("ChangeDataAgain", ""));
                                return false;
                            }
                        }
                    }
                    if (iEmpAddress >= 0)
                    {
                        emp.emp_address = row[iEmpAddress].ToString();
                    }
                    //以下增加Card号
                    if (iEmpCard >= 0)
                    {
                        // A card that fails RegexMatch.IsCardnumber or is already in cardSet is
                        // cleared. A card stored under a different PIN is also cleared; one stored
                        // under the same PIN is kept. Example: if card "1001" is stored for PIN
                        // "7", a row with PIN "8" and card "1001" is imported with no card.
                        string card = row[iEmpCard].ToString();
                        emp.emp_cardNumber = card;

                        if (card != null)
                        {
                            if (!RegexMatch.IsCardnumber(card) || cardSet.Contains(card))
                            {
                                emp.emp_cardNumber = null;
                            }
                            else
                            {
                                if (employeeCardDict.ContainsKey(card))
                                {
                                    if (!string.Equals(employeeCardDict[card].PIN, emp.emp_pin, StringComparison.Ordinal))
                                    {
                                        emp.emp_cardNumber = null;
                                    }
                                }
                                else
                                {
                                    cardSet.Add(card);
                                }
                            }
                        }
                    }
                    if (iEmpTitle >= 0)
                    {
                        emp.emp_title = row[iEmpTitle].ToString();
                    }
                    if (iEmpEmail >= 0)
                    {
                        emp.emp_email = row[iEmpEmail].ToString();
                    }
                    if (iEmpCountry >= 0)
                    {
                        emp.emp_country = row[iEmpCountry].ToString();
                    }
                    // The first name is trimmed and must be 1 to 24 characters long, so an empty
                    // cell stops the import.
                    if (iEmpFirstname >= 0)
                    {
                        emp.emp_Name.emp_firstname = row[iEmpFirstname].ToString().Trim();
                        var nameLength = emp.emp_Name.emp_firstname.Length;
                        if (nameLength > 24 || nameLength < 1)
                        {
                            XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataNotMatchAndLengthRange", ""), dt.Rows[0][iEmpFirstname].ToString(), "0-24") + "\r\n" + crm.GetString("ChangeDataAgain", ""));
                            return false;
                        }
                    }
                    // The trimmed last name may be empty but must not exceed 24 characters.
                    if (iEmpLastname >= 0)
                    {
                        emp.emp_Name.emp_lastname = row[iEmpLastname].ToString().Trim();
                        if (emp.emp_Name.emp_lastname.Length > 24)
                        {
                            XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataNotMatchAndLengthRange", ""), dt.Rows[0][iEmpLastname].ToString(), "0-24") + "\r\n" + crm.GetString("ChangeDataAgain", ""));

                            return false;
                        }
                    }
                    // The cell is compared first with the GenderGirl text (giving 1), then with
                    // the GenderBoy text (giving 0). Any other value leaves emp_gender unchanged.
                    if (iEmpGender >= 0)
                    {
                        string emp_gender = crm.GetString("GenderGirl", "");

                        if (emp_gender == row[iEmpGender].ToString())
                        {
                            emp.emp_gender = 1;
                        }
                        else
                        {
                            emp_gender = crm.GetString("GenderBoy", "");
                            if (emp_gender == row[iEmpGender].ToString())
                            {
                                emp.emp_gender = 0;
                            }

                        }

                    }
                    // addDepartmentInfo returns null for a blank name or one over 64 characters,
                    // and that stops the import. A new name creates the department at once, before
                    // the employee batches run, so it stays stored even when a later row stops the
                    // import.
                    if (iEmpDepartment >= 0)
                    {
                        Entities.HR.Department dep = addDepartmentInfo(row[iEmpDepartment].ToString().Trim(), departmentBLL);
                        if (dep != null)
                        {
                            emp.department = dep;
                        }
                        else
                        {
                            XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataNotMatchAndLengthRange", ""), dt.Rows[0][iEmpDepartment].ToString(), "1-64") + "\r\n" + crm.GetString("ChangeDataAgain", ""));
                            return false;
                        }
                    }
                    // Positions follow the same rules through addPositionInfo.
                    if (iEmpPosition >= 0)
                    {
                        Entities.HR.Position pos = addPositionInfo(row[iEmpPosition].ToString().Trim(), positionBLL);
                        if (pos != null)
                        {
                            emp.position = pos;
                        }
                        else
                        {
                            XtraMessageBoxHelper.Error(String.Format(crm.GetString("NLinDataIsAbnormal", ""), i) + dt.Rows[0][iEmpPin].ToString() + ":" + dt.Rows[i][iEmpPin].ToString() + "\r\n" + String.Format(crm.GetString("DataNotMatchAndLengthRange", ""), dt.Rows[0][iEmpPosition].ToString(), "1-64") + "\r\n" + crm.GetString("ChangeDataAgain", ""));
                            return false;
                        }
                    }
                    if (iEmpPrivilege >= 0)
                    {
                        emp.emp_privilege = row[iEmpPrivilege].ToString();

                    }
                    // An empty privilege becomes "0" for new and existing employees alike.
                    if (string.IsNullOrWhiteSpace(emp.emp_privilege))
                    {
                        emp.emp_privilege = "0";
                    }
                    if (iEmpPassWord >= 0)
                    {
                        emp.emp_pwd = row[iEmpPassWord].ToString();

                    }
                    if (iEmpCity >= 0)
                    {
                        emp.emp_city = row[iEmpCity].ToString();
                    }

                }
                catch
                {
                    // Any other exception for the row skips it without a message.
                    continue;
                }

                // An id of 0 marks a new employee. A PIN already queued for insert is not queued
                // again, so the first row with that PIN wins. Existing employees are queued for
                // update each time their PIN appears.
                if (emp.id.Equals(0))
                {
                    if (lstEmpInsert.FindAll(empp => (empp as Entities.HR.Employee).emp_pin == emp.emp_pin).Count <= 0)
                    {
                        lstEmpInsert.Add(emp);
                    }
                    continue;
                }

                lstEmpUpdate.Add(emp);

            }

            // The license check counts stored employees plus new ones; updates are not counted.
            // Example: with 95 stored, a limit of 100 and 6 new rows, the import stops here and no
            // employee is written.
            if (empCount + lstEmpInsert.Count > VelleRo.GalneLix.limitUsers)
            {
                XtraMessageBoxHelper.Error(string.Format(crm.GetString("LicenseUsersLimit", ""), VelleRo.GalneLix.limitUsers));
                return false;
            }

            try
            {
                Entities.HR.ChangedEmployee changedEmployees = new Entities.HR.ChangedEmployee()
                {
                    newEmployeeList = new List<Entities.HR.Employee>(),
                    updateEmployeeList = new List<Entities.HR.Employee>(),
                    deletedEmployeeList = new List<Entities.HR.Employee>(),
                };


                // Only a batch that returns true adds its employees to changedEmployees.
                // succeedRecords below counts both lists either way.
                if (lstEmpInsert.Count > 0)
                {
                    if (empBll.BatchCreateEmployee(lstEmpInsert))
                    {
                        lstEmpInsert.ForEach(o => changedEmployees.newEmployeeList.Add(o as BelviFen.Entities.HR.Employee));                   
                    }
                }

                if (lstEmpUpdate.Count > 0)
                {
                    if (empBll.BatchUpdateEmployee(lstEmpUpdate, true))
                    {
                        lstEmpUpdate.ForEach(o => changedEmployees.updateEmployeeList.Add(o as BelviFen.Entities.HR.Employee));
                    }
                }
                succeedRecords = lstEmpUpdate.Count + lstEmpInsert.Count;
                // Sends the collected new and updated employees to listeners with a null sender
                // once both batches have run.
                BelviFen.Global.Utilities.ObserverMidModule.SendMessage(null, changedEmployees);
            }
            catch (System.Exception exp)
            {
                LogHelper.Error(exp.Message);
                XtraMessageBoxHelper.Error(exp.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the department with the given name. If none exists, it creates one under the
        /// default company, with its code from GetMaxCode. It returns null for a blank name or one
        /// over 64 characters, which the caller treats as a data error.
        /// </summary>
        private Entities.HR.Department addDepartmentInfo(string departmentName, DepartmentBLL departmentBll)
        {
            Entities.HR.Department dep = null;
            if (!string.IsNullOrWhiteSpace(departmentName) && departmentName.Length <= 64)
            {
                dep = departmentBll.GetDepartmentByName(departmentName);

                if (dep == null)
                {
                    dep = new Entities.HR.Department();
                    dep.company = new CompanyBLL().GetDefaultCompany();
                    dep.dept_name = departmentName;
                    dep.dept_code = departmentBll.GetMaxCode();
                    departmentBll.CreateDepartment(dep, true);
                }
            }
            return dep;
        }

        /// <summary>
        /// Returns or creates a position by name under the same rules as addDepartmentInfo, using
        /// PositionBLL. CreatePosition is called without the extra argument that CreateDepartment
        /// receives.
        /// </summary>
        private Entities.HR.Position addPositionInfo(string positionName, PositionBLL positionBll)
        {
            Entities.HR.Position posix = null;
            if (!string.IsNullOrWhiteSpace(positionName) && positionName.Length <= 64)
            {
                posix = positionBll.GetPositionByName(positionName);

                if (posix == null)
                {
                    posix = new Entities.HR.Position();
                    posix.company = new CompanyBLL().GetDefaultCompany();
                    posix.posi_name = positionName;
                    posix.posi_code = positionBll.GetMaxCode();
                    positionBll.CreatePosition(posix);
                }
            }
            return posix;
        }

        /// <summary>
        /// Maps fields to file columns in order: the i-th field gets column i+1 while file columns
        /// remain, and later fields keep their previous value. Example: five fields and three file
        /// columns give 1, 2 and 3 to the first three fields.
        /// </summary>
        private void btnAutoFill_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < importFields.Count; i++)
            {
                if (i + 1 <= gridView1.Columns.Count)
                {
                    importFields[i].ExcelCol = i + 1;
                }
                else
                {
                    break;
                }
            }
            gridView2.RefreshData();
        }

        /// <summary>
        /// Sets every field's column to 0, the value FieldsIndex treats as unmapped.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < importFields.Count; i++)
            {
                importFields[i].ExcelCol = 0;
            }
            gridView2.RefreshData();
        }

        /// <summary>
        /// Runs the import that matches the current menu: employees when the flag equals Employees,
        /// punches otherwise. When the import fails or no table is loaded, e.Cancel is set, which
        /// keeps the wizard open so the user can change the mappings and try again.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            Cursor defCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            bool bImportSucceed = false;
            // The preview source is a DataTable only after a successful read on Next.
            if (!(gridControl1.DataSource is DataTable))
            {
                XtraMessageBoxHelper.Error(crm.GetString("NoData", ""));
            }
            else if (Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Employees.ToString())
            {
                bImportSucceed = ImportEmployeeData();
            }
            else
            {
                bImportSucceed = ImportPunchesData();
            }
            // Setting e.Cancel only on failure lets a successful import close the wizard.
            e.Cancel = !bImportSucceed;
            Cursor.Current = defCursor;
        }

        /// <summary>
        /// Applies texts to the wizard captions, buttons, grid columns and radio items. The fixed
        /// widths here replace those set in InitializeComponent.
        /// </summary>
        private void ReLanguage()
        {
            ImportWizardPage1.DescriptionText = crm.GetString("ImportWizardStep1", "");
            ImportWizardPage2.DescriptionText = crm.GetString("ImportWizardStep2", "");
            ImportWizardControl.FinishText = crm.GetString("WizardFinish", "");
            ImportWizardControl.NextText = crm.GetString("WizardNext", "");
            ImportWizardControl.PreviousText = crm.GetString("WizardBack", "");
            ImportWizardControl.CancelText = crm.GetString("WizardCancel", "");
            colDisplayText.Caption = crm.GetString("FieldName", "");
            colDisplayText.Width = 100;
            colExcelCol.Caption = crm.GetString("ExcelCol", "");
            colExcelCol.Width = 60;
            groupControl2.Width = 454;

            rgFileType.Properties.Items[0].Description = crm.GetString("MS_Excel", "");
            rgFileType.Properties.Items[1].Description = crm.GetString("TextFile", "");
            rgFileType.Properties.Items[2].Description = crm.GetString("CSVFile", "");

            // The form caption joins the wizard title with the text for the current menu flag.
            FormCaption = string.Format("{0} {1}", crm.GetString("ImportWizard", ""), crm.GetString(Entities.System.Menu.CurrentMenu.MenuFlag, ""));
        }

        private void edtSourceFile_TextChanged(object sender, EventArgs e)
        {
            // Next on page one is enabled for any non-empty path; NextClick checks that the file
            // exists.
            ImportWizardPage1.AllowNext = edtSourceFile.Text != string.Empty;
        }

        /// <summary>
        /// The order of calls matters: importType must be set before LoadFields reads its section.
        /// ReLanguage then sets the grid column captions after LoadFields has bound the list.
        /// </summary>
        private void ImportWizard_Load(object sender, EventArgs e)
        {
            if (Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Employees.ToString())
            {
                importType = "employee";
            }
            else
            {
                importType = "punches";
            }
            // The order of these four entries matches the indexes GetSelectedEncoding switches on.
            // Index 0, "Auto", is selected so a value is always present.
            cmbFileEncoding.Properties.Items.Add("Auto");
            cmbFileEncoding.Properties.Items.Add("UTF-8");
            cmbFileEncoding.Properties.Items.Add("ANSI");
            cmbFileEncoding.Properties.Items.Add("Unicode");
            cmbFileEncoding.SelectedIndex = 0;
            LoadFields();
            ReLanguage();
            LoadBaseData();
        }

        /// <summary>
        /// Checks the page-one input when leaving it: a missing file, an unset encoding while the
        /// encoding box is visible, or a failed read. Any of these sets e.Handled, which keeps the
        /// wizard on page one. Clicks on other pages pass through unchanged.
        /// </summary>
        private void ImportWizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            if (this.ImportWizardControl.SelectedPageIndex == 0)
            {
                string fn = edtSourceFile.Text;
                if (!File.Exists(fn))
                {
                    XtraMessageBoxHelper.Error(crm.GetString("FileNotExists", ""));
                    e.Handled = true;
                    return;
                }
                if (cmbFileEncoding.Visible && cmbFileEncoding.SelectedIndex < 0)
                {
                    XtraMessageBoxHelper.Error(GetText("TextSelectFileEncoding", ""));
                    cmbFileEncoding.Focus();
                    e.Handled = true;
                    return;
                }
                if (!GetDataFromFile(fn))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Changing the file type clears the path, which disables Next through TextChanged. The
        /// separator panel and encoding box are shown only for text and CSV, and the separator is
        /// pre-filled with "TAB" or ",".
        /// </summary>
        private void rgFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            edtSourceFile.Text = string.Empty;
            panel2.Visible = rgFileType.SelectedIndex != 0;
            if (rgFileType.SelectedIndex == 1)
            {
                edtSeparator.Text = "TAB";
            }
            else if (rgFileType.SelectedIndex == 2)
            {
                edtSeparator.Text = ",";
            }
            lblFileEncoding.Visible = cmbFileEncoding.Visible = rgFileType.SelectedIndex == 1 || rgFileType.SelectedIndex == 2;
        }

        /// <summary>
        /// Maps the combo index to an encoding: 1 gives UTF-8, 2 gives Encoding.Default and 3 gives
        /// UTF-16 little-endian. Index 0 ("Auto") and no selection give null.
        /// </summary>
        private System.Text.Encoding GetSelectedEncoding()
        {
            switch (cmbFileEncoding.SelectedIndex)
            {
                case 1:
                    return System.Text.Encoding.UTF8;
                case 2:
                    return System.Text.Encoding.Default;
                case 3:
                    return System.Text.Encoding.Unicode;
                default:
                    return null;
            }
        }
    }
}
