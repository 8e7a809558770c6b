/*
 * Exports the data behind the current menu to an Excel, text, CSV or PDF file through a three-page
 * wizard. On load, the menu flag in Menu.CurrentMenu sets nodeName, the success message and which
 * pages and panels show, and LoadFields fills the field list from CustomField.xml. On Finish,
 * wizardControl1_FinishClick validates the path, fields and custom formats, then ExportData asks
 * GetExportDT for a DataSet and writes each table. GetExportDT picks a builder by the same menu
 * flag, and every builder except the operator-log one calls GetSelectedFields, which saves the
 * field choices and format settings back to CustomField.xml. The load step must run before any
 * builder because nodeName, the field list and the pin and format controls are set there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Spire.Xls;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

using BelviFen.BLL.Attendance;
using BelviFen.BLL.HR;
using BelviFen.BLL.System;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.Report;
using BelviFen.Entities.System;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Language;
using BelviFen.Log;
using BelviFen.UI.Base;

namespace BelviFen.LorriNo
{    
    /// <summary>
    /// Export wizard
    /// </summary>
    public class ExportWizard : FrmBase
    {
        /// <summary>
        /// Set only while LoadFields handles the emp_customInfo1 row; it stays null when that row
        /// is absent or no EmployeeOption config exists, otherwise it holds the deserialized
        /// config, whose EnableCustomField may be false.
        /// </summary>
        private EmployeeOptionEntity entity;

        /// <summary>
        /// Message shown when the export has finished
        /// </summary>
        private string message = string.Empty;
        
        /// <summary>
        /// Node Name
        /// </summary>
        private string nodeName = string.Empty;

        /// <summary>
        /// All employees selected
        /// </summary>
        private string selectedEmployees = string.Empty;

        /// <summary>
        /// Attendance calculation employee data
        /// </summary>
        private Dictionary<string, AttCalculationTemplateEntity> AttCalData;

        /// <summary>
        /// Export data
        /// </summary>
        private DataSet exDatas;

        /// <summary>
        /// Result of a day attendance
        /// </summary>
        public List<DaySummary> daySummaryList;

        /// <summary>
        /// Details of a day attendance
        /// </summary>
        public List<DayDetails> dayDetailsList;

        /// <summary>
        /// Nothing in this class assigns this container, so Dispose only reaches base.Dispose for
        /// the child controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hidden grid that ExportData binds each outgoing table to before the Excel 2007 and PDF
        /// exports, which go through gv1.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Created by the designer as gridControl1's main view, but the GridView constructor
        /// replaces it with the caller's view; GetExportOpLogData reads its DataSource and columns,
        /// and the xlsx and PDF branches of ExportData export through it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gv1;
        /// <summary>
        /// Read-only path box filled by the save dialog or SetDefaultExportFile; ExportData splits
        /// it at the last dot into base path and extension, and ChangeFile swaps the extension when
        /// the file type changes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit edtSourceFile;
        private DevExpress.XtraEditors.LabelControl lblExportFile;
        private DevExpress.XtraEditors.GroupControl grpFileType;
        /// <summary>
        /// Item index 0 is Excel, 1 text, 2 CSV and 3 PDF; ReLanguage, btnSave_Click, ChangeFile,
        /// rgFileType_SelectedIndexChanged and both switches in ExportData all depend on this
        /// order.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgFileType;
        /// <summary>
        /// Field selection page; when it is hidden (operator log) the Finish handler skips its
        /// check that at least one field is ticked.
        /// </summary>
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        /// <summary>
        /// Holds the separator and pin panels; rgFileType_SelectedIndexChanged shows it only for
        /// text and CSV.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Pin length and prefix panel; the punches and dashboard builders pad pins only while this
        /// reports Visible, and in WinForms Visible also reads false while a parent such as panel1
        /// is hidden.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.LabelControl lblPreFix;
        private DevExpress.XtraEditors.LabelControl lblLengthOfPin;
        /// <summary>
        /// MaxLength 1, so only its first character is used as the padding character for pins.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPinPrefix;
        /// <summary>
        /// Accepts at most two characters, digits only via txtNumber_KeyPress, and is capped at 100
        /// on leave; builders parse it with Convert.ToInt32 and skip padding when parsing fails.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPinLength;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl lblSeparator;
        private DevExpress.XtraEditors.LabelControl lblShowHeader;
        /// <summary>
        /// The text "tab" in any case means a tab character; ExportData trims any other value
        /// before using it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit edtSeparator;
        private DevExpress.XtraEditors.CheckEdit chkShowHeader;
        /// <summary>
        /// Its first item is the empty string, so choosing it leaves the time part of a combined
        /// date-time format empty.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbTimeFormat;
        /// <summary>
        /// Its selected index, not its text, is stored in CustomField.xml and restored by
        /// LoadFields.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbDateFormat;
        private DevExpress.XtraEditors.LabelControl lblTimeFormat;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private DevExpress.XtraEditors.GroupControl grpFields;
        /// <summary>
        /// Field list; each item's Value is a ComboxData whose Value is the column key and Text the
        /// shown caption; its Tag carries the items LoadFields kept out of the list.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl2;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraEditors.LabelControl btnSelectFile;
        private DevExpress.XtraEditors.LabelControl btnMoveUp;
        private DevExpress.XtraEditors.LabelControl btnMoveDown;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraEditors.LabelControl btnDown;
        private DevExpress.XtraEditors.LabelControl btnUp;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Department list for attendance calculation export; each ComboxData holds the department
        /// name as Text and the department Id as Value.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        /// <summary>
        /// When checked, DateFormatString reads txtBoxDateFormat instead of cmbDateFormat.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkDefineTimeFormat;
        private DevExpress.XtraEditors.CheckEdit chkDefineDateFormat;
        private System.Windows.Forms.TextBox txtBoxTimeFormat;
        private System.Windows.Forms.TextBox txtBoxDateFormat;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Index 0 gives UTF-8, 1 Encoding.Default (shown as ANSI) and 2 Unicode in the text and
        /// CSV export.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbFileEncoding;
        
        /// <summary>
        /// Constructure function
        /// </summary>
        public ExportWizard()
        {
            // Every other constructor chains here first, so the designer controls exist before any
            // field below is replaced or set.
            InitializeComponent();
        }

        /// <summary>
        /// Constructure function
        /// </summary>
        /// <param name="gv">gridview</param>
        public ExportWizard(GridView gv)
            : this()
        {
            // Overwrites the designer view reference, so exports that go through gv1 use the
            // caller's grid view and its DataView.
            gv1 = gv;
        }

        /// <summary>
        /// Constructure function
        /// </summary>
        /// <param name="ds">dataset</param>
        public ExportWizard(DataSet ds)
            : this()
        {
            // A null set becomes an empty DataSet, so builders that read exDatas.Tables see zero
            // tables rather than null.
            exDatas = ds ?? new DataSet();
        }

        /// <summary>
        /// Constructure function
        /// </summary>
        /// <param name="dt">datatable</param>
        public ExportWizard(DataTable dt)
            : this()
        {
            // Wraps a single table in a new set; a null table becomes an empty one, and a table
            // that already belongs to another DataSet makes Tables.Add throw.
            exDatas = new DataSet();
            exDatas.Tables.Add(dt ?? new DataTable());
        }

        /// <summary>
        /// Constructure function
        /// </summary>
        /// <param name="selectedEmps">all selected employees</param>
        public ExportWizard(string selectedEmps)
            : this()
        {
            // Kept as passed and handed unchanged to EmployeeBLL.GetDataFieldsByEmpIds by
            // GetExportEmployeeData.
            selectedEmployees = selectedEmps;
        }

        /// <summary>
        /// Constructure function
        /// </summary>
        /// <param name="attdata">attendance data</param>
        public ExportWizard(Dictionary<string, AttCalculationTemplateEntity> attdata)
            : this()
        {
            // Source for both the department list and the rows of the attendance calculation
            // export.
            AttCalData = attdata;
        }

        /// <summary>
        /// Load events
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ExportWizard_Load(object sender, EventArgs e)
        {
            // The department page starts hidden; only the attendance calculation branch below
            // shows it again.
            wizardPage2.Visible = false;

            // Each branch compares the menu flag with an enum name; GetExportDT uses the same
            // chain, so a menu added here also needs a branch there. A flag matching no branch
            // leaves nodeName empty and loads no fields, and GetExportDT then returns null.
            if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Employees.ToString())
            {
                //Export information
                panel3.Visible = false;
                // nodeName names the child of root in CustomField.xml that stores this menu's
                // field list, and GetSelectedFields rewrites that same node.
                nodeName = "employee";
                // The message is used as a format string; ExportData fills its first placeholder
                // with the total exported row count.
                message = crm.GetString("SucceedExportEmployees");
                LoadFields();
            }
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Punches.ToString())
            {
                panel3.Visible = true;
                //Export punch records
                nodeName = "punches";
                message = crm.GetString("SucceedExportPunches");
                LoadFields();
            }
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.OperatorLog.ToString())
            {
                // The operator log skips the field page and LoadFields entirely, so nodeName stays
                // empty and its data comes from gv1 instead.
                wizardPage3.Visible = false;
                chkShowHeader.Checked = true;
                //Export OpLog
                message = crm.GetString("SucceedExportLogs");
                // Pre-fills OperatorLog.xls in the current working directory as the target file.
                SetDefaultExportFile(EnumSecondMenu.OperatorLog.ToString());
            }
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Calculate.ToString())
            {
                panel3.Visible = true;
                //Export calculate result
                nodeName = "calculate";
                message = crm.GetString("SucceedExportCalculateResult");
                // The calculate export formats check-in and check-out with
                // GlobaVaribles.TimeFormatStr, not the chosen time format, so the combo is hidden.
                cmbTimeFormat.Visible = false;
                lblTimeFormat.Visible = false;
                LoadFields();
            }
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.AttCalculation.ToString())
            {
                // Only this branch shows the department page and passes the menu flag to
                // LoadFields, so a missing XML node can be seeded with default fields.
                wizardPage2.Visible = true;
                nodeName = "AttCalculation";
                message = crm.GetString("SucceedExportAttCalculation");
                LoadDepartmentFields();
                LoadFields(BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag);
            }
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Dashboard.ToString())
            {
                // Hides the date and time format controls; the dashboard builder reformats no
                // dates.
                panel4.Visible = false;
                panel3.Visible = true;
                nodeName = "DashBoard";
                message = crm.GetString("SucceedExportPresentResult");
                LoadFields();
            }

            // Runs after the branches so texts set above are not overwritten and the caption can
            // include the translated menu flag.
            ReLanguage();

            // Next stays disabled here; edtSourceFile_TextChanged enables it whenever the path
            // text becomes non-empty.
            wizardPage1.AllowNext = false;
        }

        /// <summary>
        /// Load department fields
        /// </summary>
        private void LoadDepartmentFields()
        {
            // With no calculation data the department page cannot move forward and its list stays
            // empty.
            if (AttCalData == null || AttCalData.Count <= 0)
            {
                wizardPage2.AllowNext = false;
                return;
            }

            foreach (AttCalculationTemplateEntity tmpEntity in AttCalData.Values)
            {
                // Each department is added already checked; GetDepartmentSelectedFields later keys
                // a dictionary by the Id stored here, so two departments with the same Id make
                // that Add throw.
                CheckedListBoxItem item = new CheckedListBoxItem();
                item.Value = new ComboxData()
                {
                    Text = tmpEntity.Dept_Name,
                    Value = tmpEntity.Id
                };
                item.CheckState = CheckState.Checked;
                checkedListBoxControl1.Items.Add(item);
            }
        }

        /// <summary>
        /// Load fields
        /// </summary>
        /// <param name="secondMenuName">second menu name</param>
        private void LoadFields(string secondMenuName = "")
        {
            // CustomField.xml is loaded from the current working directory; a missing file, or a
            // missing root or condition node, throws before the form finishes loading.
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load("CustomField.xml");
            XmlNode type = xmlDoc.SelectSingleNode("root").SelectSingleNode(this.nodeName);
            // For a menu whose node is missing, an empty node is appended in memory; only
            // InitSecondMenuField can fill it, and the file is saved here only when that seeding
            // happened.
            if (type == null)
            {
                //Compatible with not existing node field.
                XmlElement node = xmlDoc.CreateElement(nodeName);
                xmlDoc.SelectSingleNode("root").AppendChild(node);
                type = xmlDoc.SelectSingleNode("root").SelectSingleNode(nodeName);
                if (this.InitSecondMenuField(secondMenuName, ref xmlDoc, ref type))
                {
                    xmlDoc.Save("CustomField.xml");
                }
            }
            //Items that are not shown are kept in the tag, so that they are written back when the fields are saved.
            List<CheckedListBoxItem> saveTagList = new List<CheckedListBoxItem>();
            // Elements with a blank columnName are skipped, and since GetSelectedFields rebuilds
            // the node only from list items and the tag, they disappear at the next save.
            foreach (XmlElement childElem in type.ChildNodes)
            {
                CheckedListBoxItem item = new CheckedListBoxItem();
                if (!string.IsNullOrWhiteSpace(childElem.GetAttribute("columnName")))
                {
                    // Only the exact text "1" counts as checked; any other value or a missing
                    // attribute gives an unchecked item.
                    item.CheckState = childElem.GetAttribute("checked") == "1" ? CheckState.Checked : CheckState.Unchecked;
                    bool notImport = false;
                    // A missing or unparsable not-import attribute leaves false; the flag rides on
                    // ComboxData and GetSelectedFields writes it back only when true.
                    bool.TryParse(childElem.GetAttribute("not-import"),out notImport);
                    //employee custom attribute1 
                    if (childElem.GetAttribute("columnName").Equals("emp_customInfo1"))
                    {
                        // Caption and key both start as the raw column name and are replaced below
                        // only when the custom field is enabled.
                        string val = childElem.GetAttribute("columnName");
                        item.Value = new ComboxData()
                        {
                            Text = val,
                            Value = val,
                            NotImport = notImport
                        };
                        // The EmployeeOption config is read and deserialized each time this row
                        // appears; the result is kept in the entity field.
                        ConfigBLL configBll = new ConfigBLL();
                        Config config = configBll.GetFirstConfig(ConfigType.EmployeeOption);
                        if (config == null)
                        {
                            saveTagList.Add(item);
                            continue;
                        }

                        object configObj = SerializationHelper.DeserializeFromBytes(config.Data);
                        entity = configObj as EmployeeOptionEntity;
                        // A disabled or unreadable custom field keeps the item hidden in the tag
                        // instead of the visible list.
                        if (entity == null || (!entity.EnableCustomField))
                        {
                            saveTagList.Add(item);
                            continue;
                        }

                        // Shows the configured custom field name while keeping emp_customInfo1 as
                        // the key that export code and the XML use.
                        item.Value = new ComboxData()
                        {
                            Text = entity.CustomFieldName,
                            Value = val,
                            NotImport = notImport
                        };
                    }
                    //employee cardnumber columnname is different,need change
                    else if (childElem.GetAttribute("columnName").Equals("emp_cardNumber"))
                    {
                        // The translation key is the lowercased column name, so emp_cardNumber
                        // looks up emp_cardnumber and falls back to the original name.
                        item.Value = new ComboxData() { 
                            Text = crm.GetString(childElem.GetAttribute("columnName").ToLower(), childElem.GetAttribute("columnName")), 
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }
                    //employee password columnname is different,need change
                    else if (childElem.GetAttribute("columnName").Equals("emp_pwd"))
                    {
                        // Password, department, position, work state and time columns use resource
                        // keys that differ from their column names, each with an English fallback.
                        item.Value = new ComboxData() { 
                            Text =crm.GetString("PassWord", "Password"), 
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }
                    else if (childElem.GetAttribute("columnName").Equals("emp_department"))
                    {
                        item.Value = new ComboxData()
                        {
                            Text = crm.GetString("Employee_Department", "Department"),
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }
                    else if (childElem.GetAttribute("columnName").Equals("position"))
                    {
                        item.Value = new ComboxData()
                        {
                            Text = crm.GetString("Employee_Position", "Position"),
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }
                    else if (childElem.GetAttribute("columnName").Equals("emp_attstate"))
                    {
                        item.Value = new ComboxData()
                        {
                            Text = crm.GetString("colWorkState", "Work State"),
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }
                    else if (childElem.GetAttribute("columnName").Equals("emp_intime"))
                    {
                        item.Value = new ComboxData()
                        {
                            Text = crm.GetString("colTime", "Time"),
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }
                    else
                    {
                        //Compatible export file name changed.
                        item.Value = new ComboxData()
                        {
                            Text = crm.GetString(childElem.GetAttribute("columnName"), childElem.GetAttribute("columnName")),
                            Value = childElem.GetAttribute("columnName"),
                            NotImport = notImport
                        };
                    }

                    // Tag is assigned only when a visible item is added, so if every row ends up
                    // hidden the tag keeps its earlier value.
                    checkedListBoxControl2.Items.Add(item);
                    checkedListBoxControl2.Tag = saveTagList;
                }
            }

            //Time, Date format set
            XmlNode title = xmlDoc.SelectSingleNode("root").SelectSingleNode("condition");
            // The first child of the condition node holds the settings written by
            // GetSelectedFields; DateFormat and TimeFormat are stored as combo indexes.
            cmbDateFormat.SelectedIndex = ((XmlElement)title.ChildNodes[0]).GetAttribute("DateFormat").ToInt();
            cmbTimeFormat.SelectedIndex = ((XmlElement)title.ChildNodes[0]).GetAttribute("TimeFormat").ToInt();
            edtSeparator.Text = ((XmlElement)title.ChildNodes[0]).GetAttribute("Separator");
            // ShowHeader "1" means checked; anything else unchecks, overriding the value set
            // earlier for the operator log only when this method runs.
            chkShowHeader.Checked = ((XmlElement)title.ChildNodes[0]).GetAttribute("ShowHeader") == "1" ? true : false;
            txtPinLength.Text = ((XmlElement)title.ChildNodes[0]).GetAttribute("PinLength");
            txtPinPrefix.Text = ((XmlElement)title.ChildNodes[0]).GetAttribute("Prefix");

            // Custom formats saved in app settings by the Finish handler take priority: filling
            // the box and checking the option switches DateFormatString and TimeFotmatString to
            // the typed text through the CheckedChanged handlers.
            string customizedDateFormat = AppSettingHelper.GetAppSetElement("CustomizedDateFormat");
            string customizedTimeFormat = AppSettingHelper.GetAppSetElement("CustomizedTimeFormat");
            if (!string.IsNullOrWhiteSpace(customizedDateFormat))
            {
                txtBoxDateFormat.Text = customizedDateFormat;
                chkDefineDateFormat.Checked = true;
            }

            if (!string.IsNullOrWhiteSpace(customizedTimeFormat))
            {
                txtBoxTimeFormat.Text = customizedTimeFormat;
                chkDefineTimeFormat.Checked = true;
            }
        }
        
        /// <summary>
        /// Fill processing the new functional articles at the system second menu
        /// </summary>
        /// <param name="_me">second menu</param>
        /// <param name="xmlDoc">XmlDocument</param>
        /// <param name="type">XmlNode</param>
        /// <returns>Did you add</returns>
        private bool InitSecondMenuField(string _me, ref XmlDocument xmlDoc, ref XmlNode type)
        {
            // An empty menu name seeds nothing, so LoadFields does not save the file.
            if (string.IsNullOrWhiteSpace(_me))
            {
                return false;
            }

            // Guide is only the initial value for the out parameter; Enum.TryParse here is
            // case-sensitive, and only AttCalculation leads to seeding and a true result.
            EnumSecondMenu menu = EnumSecondMenu.Guide;
            //re-view fields
            if (Enum.TryParse(_me, out menu))
            {
                if (menu == EnumSecondMenu.AttCalculation)
                {
                    InitSecondMenuField1(ref xmlDoc, ref type);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Re-see fields
        /// </summary>
        /// <param name="xmlDoc">XmlDocument</param>
        /// <param name="type">XmlNode</param>
        private void InitSecondMenuField1(ref XmlDocument xmlDoc, ref XmlNode type)
        {
            // Appends eight checked field elements in this order, which becomes both the field
            // list order and the default column order of the attendance calculation export.
            XmlElement xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_department");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_position");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_firstname");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_lastname");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_pin");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_phone");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_attstate");
            type.AppendChild(xeItem);

            xeItem = xmlDoc.CreateElement("field");
            xeItem.SetAttribute("checked", "1");
            xeItem.SetAttribute("columnName", "emp_intime");
            type.AppendChild(xeItem);
        }

        /// <summary>
        /// Translations
        /// </summary>
        private void ReLanguage()
        {
            // Pages two and three share the same step description key.
            wizardPage1.DescriptionText = crm.GetString("ExportWizardStep1");
            wizardPage2.DescriptionText = crm.GetString("ExportWizardStep2");
            wizardPage3.DescriptionText = crm.GetString("ExportWizardStep2");
            wizardControl1.FinishText = crm.GetString("WizardFinish");
            wizardControl1.NextText = crm.GetString("WizardNext");
            wizardControl1.PreviousText = crm.GetString("WizardBack");
            wizardControl1.CancelText = crm.GetString("WizardCancel");
            // The four indexes follow the designer order of rgFileType items: Excel, text, CSV,
            // PDF.
            this.rgFileType.Properties.Items[0].Description = crm.GetString("MS_Excel");
            this.rgFileType.Properties.Items[1].Description = crm.GetString("TextFile");
            this.rgFileType.Properties.Items[2].Description = crm.GetString("CSVFile");
            this.rgFileType.Properties.Items[3].Description = crm.GetString("PDFFile");
            // Caption is the translated wizard title followed by the menu flag used as a
            // translation key.
            this.FormCaption = string.Format("{0} {1}", crm.GetString("ExportWizard"), crm.GetString(BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag));
        }

        /// <summary>
        /// Obtain export employee's record
        /// </summary>
        /// <returns>employee information</returns>
        private DataSet GetExportEmployeeData()
        {
            DataTable dtRecord = null;
            // GetSelectedFields also rewrites CustomField.xml before any data is read.
            List<string> allFields = GetSelectedFields();
            EmployeeBLL emBll = new EmployeeBLL();
            // Department and position selections are fetched as name columns from their own
            // tables, the rest from the employee table; for example selected [emp_pin, department,
            // emp_firstname] gives Department [dept_name], Position [] and Employee [emp_pin,
            // emp_firstname].
            Dictionary<EmployeeBLL.Tables, List<string>> tables = new Dictionary<EmployeeBLL.Tables, List<string>>();
            // A copy, so allFields keeps the original keys and order for the ordering step after
            // the query.
            List<string> selectedFields = new List<string>(allFields);

            tables.Add(EmployeeBLL.Tables.Department, new List<string>());
            if (selectedFields.Contains("department"))
            {
                tables[EmployeeBLL.Tables.Department].Add("dept_name");
                selectedFields.Remove("department");
            }
            tables.Add(EmployeeBLL.Tables.Position, new List<string>());
            if (selectedFields.Contains("position"))
            {
                tables[EmployeeBLL.Tables.Position].Add("posi_name");
                selectedFields.Remove("position");
            }
            tables.Add(EmployeeBLL.Tables.Employee, selectedFields);

            dtRecord = emBll.GetDataFieldsByEmpIds(tables, selectedEmployees);
            // The id column is dropped when the query returns it, so it never reaches the file.
            if (dtRecord.Columns.Contains("id"))
            {
                dtRecord.Columns.Remove(dtRecord.Columns["id"]);
            }
            //Record exists
            if (dtRecord.Rows.Count > 0)
            {
                //gender  1 female; 0 male
                if (dtRecord.Columns.Contains("emp_gender"))
                {
                    dtRecord.Columns["emp_gender"].ColumnName = "emp_gender_i";
                    dtRecord.Columns.Add("emp_gender");
                }
                bool genderExist = dtRecord.Columns.Contains("emp_gender");
                bool empHireDateExist = dtRecord.Columns.Contains("emp_hiredate");
                bool empBirthdayExist = dtRecord.Columns.Contains("emp_birthday");
                bool empFireDateExist = dtRecord.Columns.Contains("emp_firedate");
                for (int i = 0; i < dtRecord.Rows.Count; i++)
                {
                    //Convert gender
                    if (genderExist)
                    {
                        string gender = dtRecord.Rows[i]["emp_gender_i"].ToString();
                        // Only "0" and "1" map to translated text; any other value, including an
                        // empty one, exports as an empty cell.
                        switch (gender)
                        {
                            case "0":
                                gender = crm.GetString("GenderBoy");
                                break;
                            case "1":
                                gender = crm.GetString("GenderGirl");
                                break;
                            default:
                                gender = string.Empty;
                                break;
                        }
                        dtRecord.Rows[i]["emp_gender"] = gender;
                    }

                    // Dates are parsed with the invariant culture and rewritten with
                    // DateFormatString; a failed hire date is logged and left unchanged, while
                    // failed birthday and fire dates are left unchanged silently.
                    if (empHireDateExist && dtRecord.Rows[i]["emp_hiredate"].ToString() != string.Empty)
                    {
                        try
                        {
                            dtRecord.Rows[i]["emp_hiredate"] = Convert.ToDateTime(dtRecord.Rows[i]["emp_hiredate"],CultureInfo.InvariantCulture).ToString(DateFormatString);
                        }
                        catch
                        {
                            LogHelper.Error("wrong date" + dtRecord.Rows[i]["emp_hiredate"].ToString());

                        }
                    }
                    if (empBirthdayExist && dtRecord.Rows[i]["emp_birthday"].ToString() != string.Empty)
                    {
                        try
                        {
                            dtRecord.Rows[i]["emp_birthday"] = Convert.ToDateTime(dtRecord.Rows[i]["emp_birthday"],CultureInfo.InvariantCulture).ToString(DateFormatString);
                        }
                        catch
                        {
                        }

                    }
                    if (empFireDateExist && dtRecord.Rows[i]["emp_firedate"].ToString() != string.Empty)
                    {
                        try
                        {
                            dtRecord.Rows[i]["emp_firedate"] = Convert.ToDateTime(dtRecord.Rows[i]["emp_firedate"],CultureInfo.InvariantCulture).ToString(DateFormatString);
                        }
                        catch
                        {

                        }

                    }
                }
                if (dtRecord.Columns.Contains("emp_gender_i"))
                {
                    dtRecord.Columns.Remove(dtRecord.Columns["emp_gender_i"]);
                }
            }

            //Set order
            for (int i = 0; i < allFields.Count; i++)
            {
                // Despite its name this holds any selected field key, not only gender.
                string tmpGender = allFields[i];
                if (tmpGender.Equals("department"))
                {
                    tmpGender = "dept_name";
                }
                else if (tmpGender.Equals("position"))
                {
                    tmpGender = "posi_name";
                }
                if (dtRecord.Columns.Contains(tmpGender))  //There is some column but not to be exported, ignore it. Possibly custom field.
                {
                    DataColumn column = dtRecord.Columns[tmpGender];
                    column.SetOrdinal(i);
                    string str = column.ColumnName;
                    if (str.Equals("emp_customInfo1", StringComparison.Ordinal))
                    {
                        dtRecord.Columns[i].ColumnName = entity != null ? entity.CustomFieldName : tmpGender;
                    }
                    else
                    {
                        //Change language
                        if (str.Equals("dept_name"))
                        {
                            str = "department";
                        }
                        else if (str.Equals("posi_name"))
                        {
                            str = "Position";
                        }
                        else if (str.Equals("emp_pwd"))
                        {
                            str = "PassWord";
                        }
                        else if (str.Equals("emp_cardNumber"))
                        {
                            str = "emp_cardnumber";
                        }

                        // Headers become translated text with the key as fallback; dept_name,
                        // posi_name, emp_pwd and emp_cardNumber are first mapped to the keys
                        // department, Position, PassWord and emp_cardnumber.
                        str = crm.GetString(str, str);
                    }
                    column.ColumnName = str;
                }
            }

            //Remove redundant columns - the form of dirty data.
            if (dtRecord.Columns.Count > allFields.Count)
            {
                for (int i = dtRecord.Columns.Count - allFields.Count - 1; i >= 0; i--)
                {
                    dtRecord.Columns.RemoveAt(allFields.Count + i);
                }
            }

            // A DataTable can belong to only one DataSet, so it is detached from its current set
            // before joining the new one.
            DataSet ds = new DataSet();
            if (dtRecord.DataSet != null)
            {
                dtRecord.DataSet.Tables.Remove(dtRecord);
            }
            ds.Tables.Add(dtRecord);
            return ds;
        }

        /// <summary>
        /// Obtain export punches' record
        /// </summary>
        /// <returns>employee punches information</returns>
        private DataSet GetExportPunchesData()
        {
            List<string> allFields = GetSelectedFields();//get selected fields
            List<string> removeFields = new List<string>();//save not selected fields
            // Uses the first table of exDatas, or an empty table when there is none; all removals
            // and rewrites below change that table in place.
            DataTable dtRecord = exDatas != null && exDatas.Tables.Count > 0 ? exDatas.Tables[0] : new DataTable();

            //Remove unchecked columns.
            foreach (DataColumn column in dtRecord.Columns)
            {
                if (allFields.Find(s => { return s == column.ColumnName; }) == null)
                {
                    removeFields.Add(column.ColumnName);
                }
            }
            foreach (string removeField in removeFields)
            {
                if (dtRecord.Columns.Contains(removeField))
                {
                    dtRecord.Columns.Remove(removeField);
                }
            }
            //Set order.
            for (int i = 0; i < allFields.Count; i++)
            {
                if (dtRecord.Columns.Contains(allFields[i]))
                {
                    dtRecord.Columns[allFields[i]].SetOrdinal(i);
                }
            }

            int pinIndex = -1;
            int punchTypeIndex = -1;
            int punchTimeIndex = -1;

            // Pin, punch type and punch time positions are recorded before headers are renamed to
            // translated text, because the row loop addresses these cells by index.
            for (int i = 0; i < dtRecord.Columns.Count; i++)
            {
                string tmpPunches = dtRecord.Columns[i].ColumnName;
                if (tmpPunches == "emp_pin")
                {
                    pinIndex = i;
                }
                if (tmpPunches == "punch_type")
                {
                    punchTypeIndex = i;
                }
                if (tmpPunches == "punch_time")
                {
                    punchTimeIndex = i;
                }
                dtRecord.Columns[i].ColumnName = crm.GetString(tmpPunches, tmpPunches);
            }

            // Pin padding also sits inside this loop, so it runs only when the table has a punch
            // type or punch time column.
            if (punchTypeIndex >= 0 || punchTimeIndex >= 0)
            {
                for (int i = 0; i < dtRecord.Rows.Count; i++)
                {
                    if (punchTypeIndex >= 0)
                    {
                        string punchType = dtRecord.Rows[i][punchTypeIndex].ToString();
                        switch (punchType)
                        {
                            // Type "0" becomes the normal text, "1" the manual text, and any other
                            // value an empty cell.
                            case "0": punchType = crm.GetString("PunchTypeNormal"); break;
                            case "1": punchType = crm.GetString("PunchTypeManual"); break;
                            default: punchType = string.Empty; break;
                        }
                        dtRecord.Rows[i][punchTypeIndex] = punchType;
                    }
                    if (punchTimeIndex >= 0 && dtRecord.Rows[i][punchTimeIndex].ToString() != string.Empty)
                    {
                        try
                        {
                            // Uses DateFormatString plus a space plus TimeFotmatString; with the
                            // empty time item the format ends in a trailing space, and a value
                            // that fails to parse or format is left unchanged.
                            dtRecord.Rows[i][punchTimeIndex] = Convert.ToDateTime(dtRecord.Rows[i][punchTimeIndex],CultureInfo.InvariantCulture).ToString(DateFormatString + " " + TimeFotmatString);
                        }
                        catch
                        {
                        }
                    }
                    // Length and prefix are reparsed for every row; empty or non-numeric length
                    // text, or an empty prefix, throws and skips padding. PadLeft never shortens,
                    // so pin 123 with length 6 and prefix 0 becomes 000123, and a longer pin stays
                    // as is.
                    try
                    {
                        int pinLength = Convert.ToInt32(txtPinLength.Text.Trim());
                        char prefix = txtPinPrefix.Text.ToCharArray()[0];
                        if (pinIndex >= 0 && panel3.Visible && pinLength > 0)
                        {
                            dtRecord.Rows[i][pinIndex] = dtRecord.Rows[i][pinIndex].ToString().PadLeft(pinLength, prefix);
                        }
                    }
                    catch { }
                }
            }

            DataSet ds = new DataSet();
            if (dtRecord.DataSet != null)
            {
                dtRecord.DataSet.Tables.Remove(dtRecord);
            }
            ds.Tables.Add(dtRecord);
            return ds;
        }

        /// <summary>
        /// Obtain export calculate record
        /// </summary>
        /// <returns>calculate information</returns>
        private DataSet GetExportCalculateData()
        {
            List<string> allFields = GetSelectedFields();//get selected fields
            List<string> removeFields = new List<string>();//save not selected fields
            // Every paycode becomes a candidate column, even ones the user did not select;
            // unselected ones are dropped after the rows are built.
            List<StatisticItem> allPayCode = new StatisticItemBLL().GetAllPaycode();
            // Maps a paycode id to its column index in dtRecord.
            Dictionary<int, int> itemColumn = new Dictionary<int, int>();
            DataTable dtRecord = new DataTable();

            // The six fixed columns are named with translated text and addressed below as indexes
            // 0 to 5.
            dtRecord.Columns.Add(crm.GetString("att_date", "att_date"));
            dtRecord.Columns.Add(crm.GetString("emp_pin", "emp_pin"));
            dtRecord.Columns.Add(crm.GetString("emp_Name", "emp_Name"));
            dtRecord.Columns.Add(crm.GetString("Timetable", "Timetable"));
            dtRecord.Columns.Add(crm.GetString("check_in", "check_in"));
            dtRecord.Columns.Add(crm.GetString("check_out", "check_out"));

            // Paycode columns follow the fixed ones, so the first gets index 6; a paycode whose
            // translated header already exists gets no column and no id entry, so its values are
            // not written.
            int i = dtRecord.Columns.Count;
            foreach (StatisticItem item in allPayCode)
            {
                if (!dtRecord.Columns.Contains(crm.GetString("pc_" + item.item_desc, item.item_desc)))
                {
                    itemColumn.Add(item.id, i++);
                    dtRecord.Columns.Add(crm.GetString("pc_" + item.item_desc, item.item_desc));
                }
            }

            // Consecutive summary entries for the same date and employee fill one row; a new key
            // adds the pending row and starts another, so entries for one key that are not
            // adjacent produce separate rows.
            DateTime dTemp = new DateTime(1900, 1, 1);
            int empTemp = -1;
            DataRow dr = dtRecord.NewRow();
            bool isFirstRow = true;
            int pinLength = 0;
            char pinPerfix;
            // Prefix defaults to 0 when the box is empty; unlike the punches export, padding here
            // does not depend on panel3 being visible.
            pinPerfix = txtPinPrefix.Text.Length > 0 ? txtPinPrefix.Text[0] : '0';
            try
            {
                // On a parse failure pinLength stays 0 and pins are written unpadded.
                pinLength = Convert.ToInt32(txtPinLength.Text.Trim());
            }
            catch { }
            // daySummaryList and dayDetailsList are public and must be set by the caller before
            // Finish; a null list throws here and ExportData's catch reports it.
            foreach (DaySummary item in daySummaryList)
            {
                // Entries without a statistic item neither start a row nor fill a column.
                if (item.statisticItem != null)
                {
                    int rowindex = -1;
                    if (dTemp != item.att_date || empTemp != item.employee.id)
                    {
                        dTemp = item.att_date;
                        empTemp = item.employee.id;
                        if (!isFirstRow)
                        {
                            dtRecord.Rows.Add(dr);
                            dr = dtRecord.NewRow();
                        }
                        isFirstRow = false;
                        dr[0] = CalendarTrans.GetDateStr(item.att_date, DateFormatString);
                        if (pinLength > 0)
                        {
                            dr[1] = item.employee.emp_pin.PadLeft(pinLength, pinPerfix);
                        }
                        else
                        {
                            dr[1] = item.employee.emp_pin;
                        }
                        dr[2] = item.employee.emp_Name.Fullname;
                        if (item.timetable != null)
                        {
                            dr[3] = item.timetable.timetable_info.timetable_name;//get time interval
                        }
                        else
                        {
                            dr[3] = string.Empty;
                        }
                        // All detail entries with the same pin and date contribute; their
                        // check-ins and check-outs are joined with spaces in
                        // GlobaVaribles.TimeFormatStr and trimmed.
                        List<DayDetails> details = dayDetailsList.FindAll(objdetail => item.employee.emp_pin == objdetail.employee.emp_pin && item.att_date == objdetail.att_date);
                        string ins = string.Empty;
                        string outs = string.Empty;
                        if (details != null)
                        {
                            details.ForEach(objdetail =>
                                {
                                    if (objdetail.checkin.HasValue)
                                    {
                                        ins += objdetail.checkin.Value.ToString(GlobaVaribles.TimeFormatStr) + " ";
                                    }
                                    if (objdetail.checkout.HasValue)
                                    {
                                        outs += objdetail.checkout.Value.ToString(GlobaVaribles.TimeFormatStr) + " ";
                                    }
                                }
                                );
                        }
                        dr[4] = ins.Trim();
                        dr[5] = outs.Trim();

                        if (itemColumn.ContainsKey(item.statisticItem.id))
                        {
                            rowindex = itemColumn[item.statisticItem.id];
                            // The result is converted to Int32 and formatted by
                            // ReportDateTimeFormat.TimetoString into the paycode's column.
                            dr[rowindex] = ReportDateTimeFormat.TimetoString(Convert.ToInt32(item.item_results));
                        }
                    }
                    else
                    {
                        if (itemColumn.ContainsKey(item.statisticItem.id))
                        {
                            rowindex = itemColumn[item.statisticItem.id];
                            dr[rowindex] = ReportDateTimeFormat.TimetoString(Convert.ToInt32(item.item_results));
                        }
                    }
                }
            }
            // The last pending row is added after the loop, so an empty summary list still yields
            // one blank row.
            dtRecord.Rows.Add(dr);

            //Remove unchecked columns.
            foreach (DataColumn column in dtRecord.Columns)
            {
                // Column headers are translated text, so a column stays only if it equals the
                // translation of a selected key.
                if (allFields.Find(s => { return crm.GetString(s, s) == column.ColumnName; }) == null)
                {
                    removeFields.Add(column.ColumnName);
                }
            }
            foreach (string removeField in removeFields)
            {
                dtRecord.Columns.Remove(removeField);
            }

            //Set order.
            int iCount = 0;
            // Unlike the other builders, this ordering uses a running count, so matched columns
            // pack from index 0 even when selected keys are missing.
            for (int i2 = 0; i2 < allFields.Count; i2++)
            {
                string str = crm.GetString(allFields[i2], allFields[i2]);
                if (dtRecord.Columns.Contains(str))
                {
                    dtRecord.Columns[str].SetOrdinal(iCount);
                    iCount++;

                    //Use the paycode's export code as caption
                    foreach (StatisticItem itemType in allPayCode)
                    {
                        // For the first paycode whose translated name matches, a non-empty export
                        // code becomes the column Caption while ColumnName keeps the translated
                        // text; the loop stops there either way.
                        if (crm.GetString("pc_" + itemType.item_desc, itemType.item_desc).Equals(str))
                        {
                            if (!string.IsNullOrEmpty(itemType.export_code))
                            {
                                try
                                {
                                    dtRecord.Columns[str].Caption = itemType.export_code;
                                    break;
                                }
                                catch
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            DataSet ds = new DataSet();
            if (dtRecord.DataSet != null)
            {
                dtRecord.DataSet.Tables.Remove(dtRecord);
            }
            ds.Tables.Add(dtRecord);
            return ds;
        }

        /// <summary>
        /// Obtain export DashBoard record
        /// </summary>
        /// <returns>calculate information</returns>
        private DataSet GetExportDashBoardData()
        {
            List<string> allFields = GetSelectedFields();//get selected fields
            List<string> removeFields = new List<string>();//save not selected fields
            // Works on every table of exDatas in place and returns exDatas itself, so the caller's
            // set is changed; a wizard built without a DataSet or DataTable has null exDatas and
            // throws here.
            DataTableCollection tables = exDatas.Tables;
            foreach(DataTable dtRecord in tables)
            {
                // Null or column-less tables are skipped but stay in the returned set, and
                // ExportData skips only null tables.
                if (dtRecord == null || dtRecord.Columns.Count == 0)
                    continue;

                //Remove unchecked columns.
                foreach (DataColumn column in dtRecord.Columns)
                {
                    // Same two-pass removal as the punches export, applied per table.
                    if (allFields.Find(s => { return s == column.ColumnName; }) == null)
                    {
                        removeFields.Add(column.ColumnName);
                    }
                }
                foreach (string removeField in removeFields)
                {
                    if (dtRecord.Columns.Contains(removeField))
                    {
                        dtRecord.Columns.Remove(removeField);
                    }
                }
                //Set order.
                for (int i = 0; i < allFields.Count; i++)
                {
                    if (dtRecord.Columns.Contains(allFields[i]))
                    {
                        dtRecord.Columns[allFields[i]].SetOrdinal(i);
                    }
                }

                int pinIndex = -1;
                for (int i = 0; i < dtRecord.Columns.Count; i++)
                {
                    string tmpPunches = dtRecord.Columns[i].ColumnName;
                    if (tmpPunches == "emp_pin")
                    {
                        pinIndex = i;
                    }

                    // A position column is matched ignoring case and titled with the
                    // Employee_Position text; other headers use their name as the translation key.
                    if (string.Equals(tmpPunches, "position", StringComparison.OrdinalIgnoreCase))
                    {
                        dtRecord.Columns[i].ColumnName = GetText("Employee_Position");
                    }
                    else
                    {
                        dtRecord.Columns[i].ColumnName = crm.GetString(tmpPunches, tmpPunches);
                    }
                }

                // Same per-row padding rules as the punches export, but run for every table that
                // has an emp_pin column.
                for (int i = 0; i < dtRecord.Rows.Count; i++)
                {
                    try
                    {
                        int pinLength = Convert.ToInt32(txtPinLength.Text.Trim());
                        char prefix = txtPinPrefix.Text.ToCharArray()[0];
                        if (pinIndex >= 0 && panel3.Visible && pinLength > 0)
                        {
                            dtRecord.Rows[i][pinIndex] = dtRecord.Rows[i][pinIndex].ToString().PadLeft(pinLength, prefix);
                        }
                    }
                    catch { }
                }

                // Each table gets its own removal list so names from the previous table are not
                // removed again.
                removeFields = new List<string>();
            }
            
            return exDatas;
        }        

        /// <summary>
        /// Obtain export Attendance Calculation record
        /// </summary>
        /// <returns>AttCalculation information</returns>
        private DataSet GetExportAttCalculationData()
        {
            // Created outside the try so that an exception below still returns whatever rows were
            // added by then.
            var dt = new DataTable();
            try
            {
                Dictionary<string, string> selectDepartment = GetDepartmentSelectedFields();
                // Missing data or an empty department selection still returns a set with one empty
                // table, so ExportData writes a file with no rows instead of reporting no data.
                if (AttCalData == null || AttCalData.Count <= 0 || selectDepartment == null || selectDepartment.Count <= 0)
                {
                    var emptyDs = new DataSet();
                    if (dt.DataSet != null)
                    {
                        dt.DataSet.Tables.Remove(dt);
                    }
                    emptyDs.Tables.Add(dt);
                    return emptyDs;
                }

                //Create a table
                dt.Columns.Add("emp_department").Caption=crm.GetString("Employee_Department");
                dt.Columns.Add("emp_firstname").Caption=crm.GetString("emp_firstname");
                dt.Columns.Add("emp_lastname").Caption=crm.GetString("emp_lastname");
                dt.Columns.Add("emp_pin").Caption = crm.GetString("emp_pin");
                dt.Columns.Add("emp_phone").Caption=crm.GetString("emp_phone");
                dt.Columns.Add("emp_attstate").Caption=crm.GetString("colWorkState");
                dt.Columns.Add("emp_intime").Caption=crm.GetString("colTime");

                // The combined format is tried once on the current time; an invalid custom format
                // throws FormatException and the fixed fallback format is used.
                string dateFormatTemp = string.Empty;
                try
                {
                    dateFormatTemp = DateFormatString + " " + TimeFotmatString;
                    //Test format string
                    DateTime.Now.ToString(dateFormatTemp);
                }
                catch
                {
                    dateFormatTemp = "yyyy/MM/dd HH:mm:ss";
                }

                int pinLength = 0;
                char pinPerfix;
                pinPerfix = txtPinPrefix.Text.Length > 0 ? txtPinPrefix.Text[0] : '0';
                try
                {
                    pinLength = Convert.ToInt32(txtPinLength.Text.Trim());
                }
                catch { }

                //Add data to the table.
                //Filter the first department employee in the dictionary.
                Dictionary<string, AttCalculationEmployeeTemplateEntity> adddict = new Dictionary<string, AttCalculationEmployeeTemplateEntity>();
                // Rows follow the enumeration order of AttCalData, filtered by the selected
                // departments; the department list order does not change row order. An employee
                // pin seen in an earlier department is not added again.
                foreach (var entity in AttCalData.Values)
                {
                    if (selectDepartment.ContainsKey(entity.Id) &&
                        entity.EmployeesTemplateEntity != null && entity.EmployeesTemplateEntity.Count > 0)
                    {
                        foreach (var employeesTemplate in entity.EmployeesTemplateEntity.Values)
                        {
                            if (!adddict.ContainsKey(employeesTemplate.Emp_Pin))
                            {
                                adddict.Add(employeesTemplate.Emp_Pin, employeesTemplate);
                                var dr = dt.NewRow();
                                dr["emp_department"] = employeesTemplate.Dept_Name;
                                dr["emp_firstname"] = employeesTemplate.Emp_Name.emp_firstname;
                                dr["emp_lastname"] = employeesTemplate.Emp_Name.emp_lastname;
                                if (pinLength > 0)
                                {
                                    dr["emp_pin"] = employeesTemplate.Emp_Pin.PadLeft(pinLength, pinPerfix);
                                }
                                else
                                {
                                    dr["emp_pin"] = employeesTemplate.Emp_Pin;
                                }
                                dr["emp_phone"] = employeesTemplate.Emp_Phone;
                                dr["emp_attstate"] = employeesTemplate.WorkState_Name;
                                // A missing output time leaves the cell empty.
                                dr["emp_intime"] = employeesTemplate.OutputTime.HasValue ? employeesTemplate.OutputTime.Value.ToStringInvariantCulture(dateFormatTemp) : null;

                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }

                //Set order column
                var selectColumns = GetSelectedFields();
                // Columns that are both selected and present are moved to the front in the chosen
                // order. Everything after the matched ones (from index onward) is then removed.
                if (selectColumns != null && selectColumns.Count > 0)
                {
                    // For selected [emp_pin, emp_position, emp_firstname], emp_pin moves to 0,
                    // emp_position has no column, emp_firstname moves to 1, index ends at 2 and
                    // the five other columns are removed.
                    int index = 0;
                    for (int i = 0; i < selectColumns.Count; i++)
                    {
                        string columnName = selectColumns[i];
                        if (dt.Columns.Contains(columnName))
                        {
                            dt.Columns[columnName].SetOrdinal(index);
                            index++;
                        }
                    }

                    if (index < dt.Columns.Count)
                    {
                        for (int i = dt.Columns.Count-1; i >= index; i--)
                        {
                            dt.Columns.RemoveAt(i);
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            var ds = new DataSet();
            if (dt.DataSet != null)
            {
                dt.DataSet.Tables.Remove(dt);
            }
            ds.Tables.Add(dt);
            return ds;
        }


        /// <summary>
        /// Get selected Department ID and Group Name
        /// </summary>
        /// <returns>All fields of department</returns>
        private Dictionary<string, string> GetDepartmentSelectedFields()
        {
            Dictionary<string, string> selectDepartment = new Dictionary<string, string>();
            // The loop runs while GetItem returns an item for the index, covering every department
            // in list order.
            for (int i = 0; checkedListBoxControl1.GetItem(i) != null; i++)
            {
                //save text and value
                ComboxData data = ((CheckedListBoxItem)(checkedListBoxControl1.Items[i])).Value as ComboxData;

                if (System.Windows.Forms.CheckState.Checked.Equals(this.checkedListBoxControl1.GetItemCheckState(i)))
                {
                    // Keyed by department Id; the text is kept as the value but only the keys are
                    // read by the export.
                    selectDepartment.Add(data.Value, data.Text);
                }
            }
            ////If nothing is selected, all options are selected by default
            if (selectDepartment.Count == 0)
            {
                // With nothing checked, every department is selected.
                for (int i = 0; checkedListBoxControl1.GetItem(i) != null; i++)
                {
                    //save text and value
                    ComboxData data = ((CheckedListBoxItem)(checkedListBoxControl1.Items[i])).Value as ComboxData;
                    selectDepartment.Add(data.Value, data.Text);
                }
            }
            return selectDepartment;
        }

        /// <summary>
        /// Add department employee information to the dictionary
        /// </summary>
        /// <param name="dict">dictionary</param>
        /// <param name="entity">AttCalculationTemplateEntity</param>
        private void AddEntityToDict(Dictionary<string, AttCalculationEmployeeTemplateEntity> dict, AttCalculationTemplateEntity entity)
        {
            // Keeps the first entry for each pin; a department whose employee dictionary is null
            // throws.
            foreach (var empentity in entity.EmployeesTemplateEntity.Values)
            {
                if (!dict.ContainsKey(empentity.Emp_Pin))
                {
                    dict.Add(empentity.Emp_Pin, empentity);
                }
            }
        }

        /// <summary>
        /// Set default export file
        /// </summary>
        /// <param name="filename">filename</param>
        private void SetDefaultExportFile(string filename)
        {
            // For OperatorLog this gives OperatorLog.xls directly under the current working
            // directory.
            this.edtSourceFile.Text = Environment.CurrentDirectory + @"\" + filename + ".xls";
        }

        /// <summary>
        /// Obtain export OpLog record
        /// </summary>
        /// <returns>OpLog information</returns>
        private DataSet GetExportOpLogData()
        {
            // gv1's DataSource must be a DataView; the underlying table is exported itself, not a
            // copy, after being detached from its DataSet below.
            DataTable dtRecord = (gv1.DataSource as DataView).Table;
            //Valid value of column "Caption" is null, and valid value is the contents of column "FieldName"
            foreach (DataColumn column in dtRecord.Columns)
            {
                // Captions come from grid columns whose FieldName equals the column name exactly;
                // unmatched columns keep their existing caption.
                GridColumn gridcloumn = gv1.Columns.FirstOrDefault(gc => string.Equals(gc.FieldName, column.ColumnName, StringComparison.Ordinal));
                if (gridcloumn != null)
                    column.Caption = gridcloumn.Caption;
            }

            DataSet ds = new DataSet();
            if (dtRecord.DataSet != null)
            {
                dtRecord.DataSet.Tables.Remove(dtRecord);
            }
            ds.Tables.Add(dtRecord);
            return ds;
        }

        /// <summary>
        /// Remove incomparable columns
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>DataTable</returns>
        private DataTable RemoveExtraColumns(DataTable dt)
        {
            // Each of the four columns is removed only if present, and the table is changed in
            // place; ExportData calls this only for the operator log in the .xls and text or CSV
            // branches.
            if (dt.Columns.Contains("id"))
            {
                dt.Columns.Remove("id");
            }
            if (dt.Columns.Contains("TableName"))
            {
                dt.Columns.Remove("TableName");
            }
            if (dt.Columns.Contains("OperateType"))
            {
                dt.Columns.Remove("OperateType");
            }
            if (dt.Columns.Contains("log_dateDateTime"))
            {
                dt.Columns.Remove("log_dateDateTime");
            }
            return dt;
        }

        /// <summary>
        /// Get selected fields
        /// </summary>
        /// <returns>all fields</returns>
        private List<string> GetSelectedFields()
        {
            //修改/创建xml
            XmlDocument xmlDoc = new XmlDocument();
            // Reloads the file and rewrites both this menu's field node and the condition node on
            // every call, before any export data is built.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load("CustomField.xml");
            XmlNode type = xmlDoc.SelectSingleNode("root").SelectSingleNode(nodeName);
            type.RemoveAll();
            XmlNode config = xmlDoc.SelectSingleNode("root").SelectSingleNode("condition");
            // The condition node is emptied and gets exactly one field element, the child
            // LoadFields reads as ChildNodes[0].
            config.RemoveAll();
            XmlElement condition = xmlDoc.CreateElement("field");
            condition.SetAttribute("DateFormat", cmbDateFormat.SelectedIndex.ToString());
            condition.SetAttribute("TimeFormat", cmbTimeFormat.SelectedIndex.ToString());
            condition.SetAttribute("Separator", edtSeparator.Text);
            condition.SetAttribute("ShowHeader", chkShowHeader.Checked ? "1" : "0");
            condition.SetAttribute("PinLength", txtPinLength.Text);
            condition.SetAttribute("Prefix", txtPinPrefix.Text);
            config.AppendChild(condition);

            List<string> selectedFields = new List<string>();
            // When nothing is checked, every item counts as selected and is saved as checked.
            bool selectAll = checkedListBoxControl2.CheckedItemsCount < 1;//If nothing is checked, all fields are selected
            // Each item is written to the XML in list order whether or not it is selected, so the
            // saved list order and the returned key order both follow the on-screen order.
            Action<CheckedListBoxItem> action = new Action<CheckedListBoxItem>((item) =>
                {
                    ComboxData data = (item as CheckedListBoxItem).Value as ComboxData;
                    string checkState = "0";
                    if (selectAll || item.CheckState == CheckState.Checked)
                    {                     
                        checkState = "1";                       
                        //Save selected fields
                        selectedFields.Add(data.Value);
                    }
                    //Write checked fields to xml
                    XmlElement xeItem = xmlDoc.CreateElement("field");
                    xeItem.SetAttribute("columnName", data.Value);
                    xeItem.SetAttribute("checked", checkState);
                    if (data.NotImport)
                    {
                        xeItem.SetAttribute("not-import","true");
                    }
                    type.AppendChild(xeItem);
                });
            //Choose the fields of form display
            foreach (CheckedListBoxItem item in checkedListBoxControl2.Items)
            {
                action(item);
            }
            //Select the display fields, which are hidden in the import.
            List<CheckedListBoxItem> saveTagList = checkedListBoxControl2.Tag as List<CheckedListBoxItem>;
            if (saveTagList != null)
            {
                // The tag is cleared after use, so a later call on the same form no longer writes
                // these hidden items.
                checkedListBoxControl2.Tag = null;
                foreach (CheckedListBoxItem item in saveTagList)
                {
                    action(item);
                }
            }

            // Saved before export starts, so the choices persist even if the export then fails or
            // is cancelled.
            xmlDoc.Save("CustomField.xml");
            return selectedFields;
        }

        /// <summary>
        /// obtain export datatable
        /// </summary>
        /// <returns>export data</returns>
        private DataSet GetExportDT()
        {
            //Export Employees
            if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Employees.ToString())
            {
                return this.GetExportEmployeeData();
            }
            //Export punch records
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Punches.ToString())
            {
                return this.GetExportPunchesData();
            }
            //Export OpLog
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.OperatorLog.ToString())
            {
                return this.GetExportOpLogData();
            }
            //Export calculate result
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Calculate.ToString())
            {
                return this.GetExportCalculateData();
            }
            //export Attendance Calculation
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.AttCalculation.ToString())
            {
                return this.GetExportAttCalculationData();
            }
            //export Dashboard
            else if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.Dashboard.ToString())
            {
                return this.GetExportDashBoardData();
            }
            else
            {
                // An unhandled menu returns null, which ExportData reports as no data.
                return null;
            }
        }

        /// <summary>
        /// Exeport data
        /// </summary>
        /// <returns>success is true else false</returns>
        private bool ExportData()
        {
            // The previous cursor is restored on every exit: early returns reset it directly and
            // the try block resets it in finally.
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            DataSet datas = this.GetExportDT();
            // Only a null set or zero tables count as no data; a single empty table is still
            // written to a file.
            if (datas == null || datas.Tables == null || datas.Tables.Count < 1)
            {
                XtraMessageBoxHelper.Error(crm.GetString("PromptNoData"));
                Cursor.Current = tmpCursor;
                return false;
            }
            try
            {
                //clac export file path,name,ext
                string newpath = edtSourceFile.Text.TrimEnd();
                string ext = newpath.Substring(newpath.LastIndexOf("."));
                string path = newpath.Substring(0, newpath.LastIndexOf("."));

                int count = 0;

                // dynamic because the xlsx, xls and PDF option forms return different option
                // types, and the PDF branch sets a nested password property on it.
                dynamic exportOptions = null;
                string passOpenPassword = string.Empty;

                //get export file ext,if xls then  get export options params
                switch (rgFileType.SelectedIndex)
                {
                    // Excel options come from the xlsx form when the name ends with .xlsx and from
                    // the xls form otherwise; cancelling either aborts without writing. Text and
                    // CSV show no options dialog.
                    case 0:
                        if (newpath.ToLowerInvariant().EndsWith(".xlsx"))
                        {
                            FormExportOptionXlsx form = new FormExportOptionXlsx(null);
                            form.Translate += new TranslateHandler((kk) => { return this.GetText(kk); });
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                Cursor.Current = tmpCursor;
                                return false;
                            }

                            exportOptions = form.ExportOptions;
                            passOpenPassword = form.OpenPassword;
                        }
                        else
                        {
                            FormExportOptionXls form = new FormExportOptionXls(null);
                            form.Translate += new TranslateHandler((kk) => { return this.GetText(kk); });
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                Cursor.Current = tmpCursor;
                                return false;
                            }

                            exportOptions = form.ExportOptions;
                            passOpenPassword = form.OpenPassword;
                        }
                        break;
                    case 3:
                        FormExportOptionPdf forms = new FormExportOptionPdf();
                        forms.Translate += new TranslateHandler((kk) => { return this.GetText(kk); });
                        if (forms.ShowDialog() != DialogResult.OK)
                        {
                            Cursor.Current = tmpCursor;
                            return false;
                        }

                        passOpenPassword = forms.OpenPassword;
                        exportOptions = forms.ExportOptions;
                        if (!string.IsNullOrWhiteSpace(passOpenPassword))
                        {
                            // A PDF open password is copied into the options'
                            // PasswordSecurityOptions before export.
                            exportOptions.PasswordSecurityOptions.OpenPassword = passOpenPassword;
                        }
                        break;
                }

                //save export file.if tables more than 1,exports the file plus.
                int tableIndex = 1;
                foreach (DataTable tmpRecord in datas.Tables)
                {
                    if (tmpRecord != null)
                    {
                        if (datas.Tables.Count > 1 && tableIndex > 1)
                        {
                            if (tableIndex != 1 || datas.Tables[0] != null)
                            {
                                newpath = path + "_" + (tableIndex - 1) + ext;//Export file name ending with _.
                            }
                        }

                        tableIndex++;
                        string separator = "";
                        // Binding the table to the hidden grid is what the xlsx and PDF exports
                        // read from.
                        gridControl1.DataSource = tmpRecord;
                        switch (rgFileType.SelectedIndex)
                        {
                            case 0:
                                //Excel 07
                                if (exportOptions is DevExpress.XtraPrinting.XlsxExportOptions)
                                {
                                    MemoryStream stream = new MemoryStream();
                                    this.gv1.ExportToXlsx(stream, exportOptions);
                                    stream.Position = 0;
                                    using (Workbook wb = new Workbook())
                                    {
                                        wb.LoadFromStream(stream);
                                        //Set worksheet password
                                        if (!string.IsNullOrWhiteSpace(passOpenPassword))
                                        {
                                            wb.Protect(passOpenPassword);
                                        }
                                        wb.SaveToFile(newpath);
                                    }
                                }
                                else
                                {
                                    if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.OperatorLog.ToString())
                                    {
                                        RemoveExtraColumns(tmpRecord);
                                    }

                                    // The .xls writer returns a success flag and a message;
                                    // failure, or no file at the path afterwards, shows the
                                    // message and stops before any later table.
                                    Tuple<bool, string> result = BelviFen.Global.Utilities.ExportBase.ExportExcelXls(tmpRecord, newpath, null, passOpenPassword);
                                    if (!result.Item1 || !File.Exists(newpath))
                                    {
                                        XtraMessageBoxHelper.Error(result.Item2);
                                        return false;
                                    }
                                }
                                break;
                            //Original TXT,CSV
                            case 1://txt
                            case 2://csv ==comma
                                // Default is tab; a non-empty box wins after trimming; an empty
                                // box in CSV mode gives a comma; the word tab in any case gives a
                                // tab again. A box holding " ; " becomes ";".
                                separator = "\t";//tab
                                if (!string.IsNullOrEmpty(edtSeparator.Text))
                                {
                                    separator = edtSeparator.Text.Trim();
                                }
                                else if (rgFileType.SelectedIndex == 2)
                                {
                                    separator = ",";
                                }
                                if (edtSeparator.Text.ToLower() == "tab")
                                {
                                    separator = "\t";
                                }

                                // An encoding index outside 0 to 2 passes null to
                                // ExportBase.ExportData.
                                Encoding encoding = null;
                                switch (cmbFileEncoding.SelectedIndex)
                                {
                                    case 0:
                                        encoding = Encoding.UTF8;
                                        break;
                                    case 1:
                                        encoding = Encoding.Default;
                                        break;
                                    case 2:
                                        encoding = Encoding.Unicode;
                                        break;
                                }

                                if (BelviFen.Entities.System.Menu.CurrentMenu.MenuFlag == EnumSecondMenu.OperatorLog.ToString())
                                {
                                    RemoveExtraColumns(tmpRecord);
                                }

                                BelviFen.Global.Utilities.ExportBase.ExportData(tmpRecord, newpath, separator, chkShowHeader.Checked, encoding);
                                break;
                            //Export PDF
                            case 3://pdf
                                // For cultures whose name contains zh, header and row print fonts
                                // are set to a fixed font named in the code at 9.75 pt before the
                                // PDF export.
                                CultureInfo info = BelviFen.Language.Language.CurrentCulture;
                                if (info != null && (info.Name.ToLowerInvariant().IndexOf("zh", StringComparison.Ordinal) >= 0))
                                {
                                    Font new3dFont = new Font("黑体", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
                                    this.gv1.AppearancePrint.HeaderPanel.Font = new3dFont;
                                    this.gv1.AppearancePrint.Row.Font = new3dFont;
                                }
                                this.gv1.ExportToPdf(newpath, exportOptions);
                                break;
                        }
                        // Rows are summed over all written tables and fill the success message.
                        count += tmpRecord.Rows.Count;
                    }
                }
                XtraMessageBoxHelper.Information(string.Format(this.message, count));
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a failed path split or a builder error, is shown and
                // logged, and the export reports failure.
                XtraMessageBoxHelper.Error(e.Message);
                LogHelper.Error(e.Message);
                return false;
            }
            finally
            {
                Cursor.Current = tmpCursor;
            }
        }

        /// <summary>
        /// choose export file path
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.RestoreDirectory = true;
            string filter = string.Empty;
            switch (rgFileType.SelectedIndex)
            {
                case 0:
                    // Offers both .xls and .xlsx when ExportBase.CheckExcelInstalled reports
                    // Excel, otherwise only .xlsx; the chosen extension later decides which Excel
                    // options form ExportData shows.
                    filter = Global.Utilities.ExportBase.CheckExcelInstalled() ? "Excel Files 97-2003(*.xls)|*.xls|Excel Files(*.xlsx)|*.xlsx" : "Excel Files(*.xlsx)|*.xlsx";
                    break;
                case 1:
                    filter = "Text Files(*.txt)|*.txt";
                    break;
                case 2:
                    filter = "CSV Files(*.csv)|*.csv";
                    break;
                case 3:
                    filter = "Text documents(*.pdf)|*.pdf";
                    break;
                default: break;
            }

            dialog.Filter = filter;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Setting the text raises TextChanged, which enables Next.
                edtSourceFile.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// wizardControl export event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">CancelEventArgs</param>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // Each failed check shows a message and sets e.Cancel, keeping the wizard open.
            if (string.IsNullOrEmpty(edtSourceFile.Text.Trim()))
            {
                XtraMessageBoxHelper.Error(crm.GetString("EmptyExportFile", "Please set export file"));
                e.Cancel = true;
                return;
            }

            //Select the field and check it.
            if (wizardPage3.Visible && checkedListBoxControl2.CheckedItemsCount < 1)
            {
                XtraMessageBoxHelper.Error(crm.GetString("TextNoFieldChecked"));
                e.Cancel = true;
                return;
            }

            //Custom Date format check
            if (chkDefineDateFormat.Checked)
            {
                try
                {
                    // A fixed sample value is formatted with the custom pattern; an invalid
                    // pattern throws FormatException and cancels Finish.
                    DateTime date = new DateTime(2020, 4, 1, 1, 1, 1);
                    date.ToString(DateFormatString);
                }
                catch
                {
                    XtraMessageBoxHelper.Error(crm.GetString("TextInvalidFormat"));
                    e.Cancel = true;
                    return;
                }

                // A valid custom format is saved to app settings before export, and LoadFields
                // restores it on the next run.
                AppSettingHelper.SetConfigurations("CustomizedDateFormat", DateFormatString);
            }

            //Custom Time format check
            if (chkDefineTimeFormat.Checked)
            {
                try
                {
                    DateTime time = new DateTime(2020, 4, 1, 1, 1, 1);
                    time.ToString(TimeFotmatString);
                }
                catch
                {
                    XtraMessageBoxHelper.Error(crm.GetString("TextInvalidFormat"));
                    e.Cancel = true;
                    return;
                }

                AppSettingHelper.SetConfigurations("CustomizedTimeFormat", TimeFotmatString);
            }

            // Runs after every check passed.
            this.ExportData();
        }

        /// <summary>
        /// change export file text
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void edtSourceFile_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty path allows Next; the path is not checked for a valid extension here.
            wizardPage1.AllowNext = !string.IsNullOrEmpty(edtSourceFile.Text);
        }

        /// <summary>
        /// change export type
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void rgFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (rgFileType.SelectedIndex)
            {
                // Excel and PDF hide the separator, pin and encoding controls; text and CSV preset
                // the separator, and text also resets the encoding to UTF-8.
                case 0:
                case 3:
                    panel1.Visible = false;
                    cmbFileEncoding.Visible = false;
                    break;
                case 1:
                    edtSeparator.Text = "TAB";
                    panel1.Visible = true;
                    cmbFileEncoding.SelectedIndex = 0;
                    cmbFileEncoding.Visible = true;
                    break;
                case 2:
                    edtSeparator.Text = ",";
                    panel1.Visible = true;
                    cmbFileEncoding.Visible = true;
                    break;
            }
            // Runs on every change so the path's extension follows the chosen type.
            ChangeFile(rgFileType.SelectedIndex);
        }

        /// <summary>
        /// change file ext
        /// </summary>
        /// <param name="fileType">file type index</param>
        private void ChangeFile(int fileType)
        {
            string extName = string.Empty;
            string extNameTemp = string.Empty;
            if (!string.IsNullOrEmpty(edtSourceFile.Text))
            {
                // The extension is the text after the last dot; a dot at index 0 or no dot leaves
                // it empty.
                int index = edtSourceFile.Text.LastIndexOf(".");//index of ".xls"
                if (index > 0)
                {
                    extName = edtSourceFile.Text.Substring(index + 1);//old ext name, xls/txt/csv/ne...
                }
                //new ext name
                switch (fileType)
                {
                    case 0:
                        extNameTemp = ".xls";
                        break;
                    case 1:
                        extNameTemp = ".txt";
                        break;
                    case 2:
                        extNameTemp = ".csv";
                        break;
                    case 3:
                        extNameTemp = ".pdf";
                        break;
                }
                //replace ext
                edtSourceFile.Text = edtSourceFile.Text.Replace("." + extName, extNameTemp);//changed new ext
            }
        }

        /// <summary>
        /// no allow input char without number
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Enter (char 13) pass unchanged; every other character is replaced by
            // char 0.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != Convert.ToChar(13))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// check input pinLength
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtPinLength_Leave(object sender, EventArgs e)
        {
            // Values above 100 are clamped to 100.
            if (txtPinLength.Text.Trim().ToInt() > 100)
            {
                txtPinLength.Text = "100";
            }
        }    

        /// <summary>
        /// Move fields going up
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Field list order set here becomes the saved field order and the export column order.
            SetCheckedListBoxControlIndex(checkedListBoxControl2,true);
        }

        /// <summary>
        /// Move fields going down
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            SetCheckedListBoxControlIndex(checkedListBoxControl2, false);
        }

        /// <summary>
        /// department moves up
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Department order set here is not used when building rows; only the checked state is
            // read.
            SetCheckedListBoxControlIndex(checkedListBoxControl1, true);
        }

        /// <summary>
        /// department moves down
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            SetCheckedListBoxControlIndex(checkedListBoxControl1, false);
        }

        /// <summary>
        /// modify checkedListBoxControl index
        /// </summary>
        /// <param name="checkedListBoxControl">CheckedListBoxControl</param>
        /// <param name="setUp">move state</param>
        private void SetCheckedListBoxControlIndex(CheckedListBoxControl checkedListBoxControl, bool setUp)
        {
            // Offset -1 moves up and +1 moves down.
            int i1 = setUp ? -1 : 1; ;
            int curIndex = checkedListBoxControl.SelectedIndex;
            // Moving the first item up, or the last item down, does nothing.
            if (setUp && curIndex > 0 || !setUp && curIndex < checkedListBoxControl.Items.Count - 1)
            {
                i1 = curIndex + i1;
                // The item and its check state are saved before the two slots are swapped, and the
                // states are reapplied so each stays with its item; for index 2 moving up, items 1
                // and 2 swap and the selection follows to index 1.
                CheckedListBoxItem moveUpItem = checkedListBoxControl.Items[curIndex];
                CheckState state = checkedListBoxControl.GetItemCheckState(curIndex);
                //Modify the sort.
                checkedListBoxControl.Items[curIndex] = checkedListBoxControl.Items[i1];
                checkedListBoxControl.SetItemChecked(curIndex, checkedListBoxControl.GetItemChecked(i1));
                checkedListBoxControl.Items[i1] = moveUpItem;
                checkedListBoxControl.Items[i1].CheckState = state;
                //Set the modified item selected state.
                checkedListBoxControl.SelectedIndex = i1;
            }
        }

        /// <summary>
        /// Switch between the date format list and the custom date format
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkDefineDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the combo and the text box is enabled, matching the source
            // DateFormatString reads.
            cmbDateFormat.Enabled = !(chkDefineDateFormat.Checked);
            txtBoxDateFormat.Enabled = chkDefineDateFormat.Checked;
        }

        /// <summary>
        /// Switch between the time format list and the custom time format
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkDefineTimeFormat_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the combo and the text box is enabled, matching the source
            // TimeFotmatString reads.
            cmbTimeFormat.Enabled = !(chkDefineTimeFormat.Checked);
            txtBoxTimeFormat.Enabled = chkDefineTimeFormat.Checked;
        }

        /// <summary>
        /// get date format string
        /// </summary>
        private string DateFormatString
        {
            get
            {
                // Read at export time, so the checkbox state at Finish decides which control
                // supplies the date format.
                return this.chkDefineDateFormat.Checked ? this.txtBoxDateFormat.Text : this.cmbDateFormat.Text;
            }
        }

        /// <summary>
        /// get time format string
        /// </summary>
        private string TimeFotmatString
        {
            get
            {
                // With the combo, the first item is empty, so the result can be an empty string.
                return this.chkDefineTimeFormat.Checked ? this.txtBoxTimeFormat.Text : this.cmbTimeFormat.Text;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose releases the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.cmbFileEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSelectFile = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gv1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.edtSourceFile = new DevExpress.XtraEditors.TextEdit();
            this.lblExportFile = new DevExpress.XtraEditors.LabelControl();
            this.grpFileType = new DevExpress.XtraEditors.GroupControl();
            this.rgFileType = new DevExpress.XtraEditors.RadioGroup();
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxDateFormat = new System.Windows.Forms.TextBox();
            this.lblTimeFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxTimeFormat = new System.Windows.Forms.TextBox();
            this.cmbDateFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkDefineTimeFormat = new DevExpress.XtraEditors.CheckEdit();
            this.cmbTimeFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkDefineDateFormat = new DevExpress.XtraEditors.CheckEdit();
            this.btnMoveDown = new DevExpress.XtraEditors.LabelControl();
            this.btnMoveUp = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPreFix = new DevExpress.XtraEditors.LabelControl();
            this.lblLengthOfPin = new DevExpress.XtraEditors.LabelControl();
            this.txtPinPrefix = new DevExpress.XtraEditors.TextEdit();
            this.txtPinLength = new DevExpress.XtraEditors.TextEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSeparator = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHeader = new DevExpress.XtraEditors.LabelControl();
            this.edtSeparator = new DevExpress.XtraEditors.TextEdit();
            this.chkShowHeader = new DevExpress.XtraEditors.CheckEdit();
            this.grpFields = new DevExpress.XtraEditors.GroupControl();
            this.checkedListBoxControl2 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.btnDown = new DevExpress.XtraEditors.LabelControl();
            this.btnUp = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFileEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSourceFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileType)).BeginInit();
            this.grpFileType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgFileType.Properties)).BeginInit();
            this.wizardPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefineTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefineDateFormat.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinLength.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFields)).BeginInit();
            this.grpFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl2)).BeginInit();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Appearance.Page.BackColor = System.Drawing.Color.White;
            this.wizardControl1.Appearance.Page.Options.UseBackColor = true;
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage3);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(3, 33);
            this.wizardControl1.LookAndFeel.SkinMaskColor = System.Drawing.Color.GreenYellow;
            this.wizardControl1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Black;
            this.wizardControl1.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.wizardControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.wizardControl1.MinimumSize = new System.Drawing.Size(117, 117);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3});
            this.wizardControl1.Size = new System.Drawing.Size(652, 418);
            this.wizardControl1.Text = "";
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.cmbFileEncoding);
            this.wizardPage1.Controls.Add(this.btnSelectFile);
            this.wizardPage1.Controls.Add(this.gridControl1);
            this.wizardPage1.Controls.Add(this.edtSourceFile);
            this.wizardPage1.Controls.Add(this.lblExportFile);
            this.wizardPage1.Controls.Add(this.grpFileType);
            this.wizardPage1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(620, 275);
            this.wizardPage1.Text = "";
            // 
            // cmbFileEncoding
            // 
            this.cmbFileEncoding.EditValue = "UTF-8";
            this.cmbFileEncoding.Location = new System.Drawing.Point(117, 221);
            this.cmbFileEncoding.Name = "cmbFileEncoding";
            this.cmbFileEncoding.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.cmbFileEncoding.Properties.Appearance.Options.UseBackColor = true;
            this.cmbFileEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFileEncoding.Properties.Items.AddRange(new object[] {
            "UTF-8",
            "ANSI",
            "Unicode"});
            this.cmbFileEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbFileEncoding.Size = new System.Drawing.Size(126, 20);
            this.cmbFileEncoding.TabIndex = 29;
            this.cmbFileEncoding.Visible = false;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Appearance.HoverImage = global::BelviFen.LorriNo.Properties.Resources.filePath_2;
            this.btnSelectFile.Appearance.Image = global::BelviFen.LorriNo.Properties.Resources.filePath_1;
            this.btnSelectFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSelectFile.Location = new System.Drawing.Point(551, 198);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(30, 14);
            this.btnSelectFile.TabIndex = 12;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Location = new System.Drawing.Point(499, 244);
            this.gridControl1.MainView = this.gv1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(72, 31);
            this.gridControl1.TabIndex = 8;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv1});
            this.gridControl1.Visible = false;
            // 
            // gv1
            // 
            this.gv1.GridControl = this.gridControl1;
            this.gv1.Name = "gv1";
            // 
            // edtSourceFile
            // 
            this.edtSourceFile.Location = new System.Drawing.Point(117, 195);
            this.edtSourceFile.Name = "edtSourceFile";
            this.edtSourceFile.Properties.ReadOnly = true;
            this.edtSourceFile.Size = new System.Drawing.Size(466, 20);
            this.edtSourceFile.TabIndex = 6;
            this.edtSourceFile.TextChanged += new System.EventHandler(this.edtSourceFile_TextChanged);
            // 
            // lblExportFile
            // 
            this.lblExportFile.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblExportFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblExportFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblExportFile.Location = new System.Drawing.Point(7, 194);
            this.lblExportFile.Name = "lblExportFile";
            this.lblExportFile.Size = new System.Drawing.Size(106, 43);
            this.lblExportFile.TabIndex = 5;
            this.lblExportFile.Text = "Save File";
            // 
            // grpFileType
            // 
            this.grpFileType.Controls.Add(this.rgFileType);
            this.grpFileType.Location = new System.Drawing.Point(7, 3);
            this.grpFileType.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpFileType.LookAndFeel.UseWindowsXPTheme = true;
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.Size = new System.Drawing.Size(576, 178);
            this.grpFileType.TabIndex = 4;
            this.grpFileType.Text = "Export File Type";
            // 
            // rgFileType
            // 
            this.rgFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgFileType.Location = new System.Drawing.Point(4, 20);
            this.rgFileType.Name = "rgFileType";
            this.rgFileType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgFileType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "MS Excel"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Text File"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "CSV File"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "PDF File")});
            this.rgFileType.Size = new System.Drawing.Size(568, 153);
            this.rgFileType.TabIndex = 0;
            this.rgFileType.SelectedIndexChanged += new System.EventHandler(this.rgFileType_SelectedIndexChanged);
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.panel4);
            this.wizardPage3.Controls.Add(this.btnMoveDown);
            this.wizardPage3.Controls.Add(this.btnMoveUp);
            this.wizardPage3.Controls.Add(this.panel1);
            this.wizardPage3.Controls.Add(this.grpFields);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(620, 275);
            this.wizardPage3.Text = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblDateFormat);
            this.panel4.Controls.Add(this.txtBoxDateFormat);
            this.panel4.Controls.Add(this.lblTimeFormat);
            this.panel4.Controls.Add(this.txtBoxTimeFormat);
            this.panel4.Controls.Add(this.cmbDateFormat);
            this.panel4.Controls.Add(this.chkDefineTimeFormat);
            this.panel4.Controls.Add(this.cmbTimeFormat);
            this.panel4.Controls.Add(this.chkDefineDateFormat);
            this.panel4.Location = new System.Drawing.Point(350, 21);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(256, 112);
            this.panel4.TabIndex = 29;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Location = new System.Drawing.Point(8, 14);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(68, 14);
            this.lblDateFormat.TabIndex = 13;
            this.lblDateFormat.Text = "Date Format";
            // 
            // txtBoxDateFormat
            // 
            this.txtBoxDateFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxDateFormat.Enabled = false;
            this.txtBoxDateFormat.Location = new System.Drawing.Point(144, 34);
            this.txtBoxDateFormat.Name = "txtBoxDateFormat";
            this.txtBoxDateFormat.Size = new System.Drawing.Size(106, 22);
            this.txtBoxDateFormat.TabIndex = 28;
            this.txtBoxDateFormat.Text = "MM/dd/yyyy";
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.Location = new System.Drawing.Point(8, 62);
            this.lblTimeFormat.Name = "lblTimeFormat";
            this.lblTimeFormat.Size = new System.Drawing.Size(69, 14);
            this.lblTimeFormat.TabIndex = 14;
            this.lblTimeFormat.Text = "Time Format";
            // 
            // txtBoxTimeFormat
            // 
            this.txtBoxTimeFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxTimeFormat.Enabled = false;
            this.txtBoxTimeFormat.Location = new System.Drawing.Point(144, 84);
            this.txtBoxTimeFormat.Name = "txtBoxTimeFormat";
            this.txtBoxTimeFormat.Size = new System.Drawing.Size(106, 22);
            this.txtBoxTimeFormat.TabIndex = 27;
            this.txtBoxTimeFormat.Text = "HH:mm";
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.EditValue = "MM/dd/yyyy";
            this.cmbDateFormat.EnterMoveNextControl = true;
            this.cmbDateFormat.Location = new System.Drawing.Point(144, 11);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDateFormat.Properties.Items.AddRange(new object[] {
            "MM/dd/yyyy",
            "MM-dd-yyyy",
            "MM.dd.yyyy",
            "dd/MM/yyyy",
            "dd-MM-yyyy",
            "dd.MM.yyyy",
            "yyyy/MM/dd",
            "yyyy-MM-dd",
            "yyyy.MM.dd"});
            this.cmbDateFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDateFormat.Size = new System.Drawing.Size(106, 20);
            this.cmbDateFormat.TabIndex = 21;
            // 
            // chkDefineTimeFormat
            // 
            this.chkDefineTimeFormat.Location = new System.Drawing.Point(8, 85);
            this.chkDefineTimeFormat.Name = "chkDefineTimeFormat";
            this.chkDefineTimeFormat.Properties.AutoWidth = true;
            this.chkDefineTimeFormat.Properties.Caption = "Define Time Format";
            this.chkDefineTimeFormat.Size = new System.Drawing.Size(130, 19);
            this.chkDefineTimeFormat.TabIndex = 26;
            this.chkDefineTimeFormat.CheckedChanged += new System.EventHandler(this.chkDefineTimeFormat_CheckedChanged);
            // 
            // cmbTimeFormat
            // 
            this.cmbTimeFormat.EditValue = "HH:mm";
            this.cmbTimeFormat.EnterMoveNextControl = true;
            this.cmbTimeFormat.Location = new System.Drawing.Point(144, 59);
            this.cmbTimeFormat.Name = "cmbTimeFormat";
            this.cmbTimeFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTimeFormat.Properties.Items.AddRange(new object[] {
            "",
            "HH:mm:ss",
            "HH:mm",
            "hh:mm tt"});
            this.cmbTimeFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTimeFormat.Size = new System.Drawing.Size(106, 20);
            this.cmbTimeFormat.TabIndex = 22;
            // 
            // chkDefineDateFormat
            // 
            this.chkDefineDateFormat.Location = new System.Drawing.Point(8, 35);
            this.chkDefineDateFormat.Name = "chkDefineDateFormat";
            this.chkDefineDateFormat.Properties.AutoWidth = true;
            this.chkDefineDateFormat.Properties.Caption = "Define Date Format";
            this.chkDefineDateFormat.Size = new System.Drawing.Size(129, 19);
            this.chkDefineDateFormat.TabIndex = 25;
            this.chkDefineDateFormat.CheckedChanged += new System.EventHandler(this.chkDefineDateFormat_CheckedChanged);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Appearance.HoverImage = global::BelviFen.LorriNo.Properties.Resources.moveDown_2;
            this.btnMoveDown.Appearance.Image = global::BelviFen.LorriNo.Properties.Resources.moveDown;
            this.btnMoveDown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMoveDown.Location = new System.Drawing.Point(48, 5);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(28, 28);
            this.btnMoveDown.TabIndex = 24;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Appearance.HoverImage = global::BelviFen.LorriNo.Properties.Resources.moveUp_2;
            this.btnMoveUp.Appearance.Image = global::BelviFen.LorriNo.Properties.Resources.moveUp;
            this.btnMoveUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMoveUp.Location = new System.Drawing.Point(14, 5);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(28, 28);
            this.btnMoveUp.TabIndex = 24;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(350, 132);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(256, 138);
            this.panel1.TabIndex = 23;
            this.panel1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblPreFix);
            this.panel3.Controls.Add(this.lblLengthOfPin);
            this.panel3.Controls.Add(this.txtPinPrefix);
            this.panel3.Controls.Add(this.txtPinLength);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(256, 70);
            this.panel3.TabIndex = 26;
            // 
            // lblPreFix
            // 
            this.lblPreFix.Location = new System.Drawing.Point(6, 42);
            this.lblPreFix.Name = "lblPreFix";
            this.lblPreFix.Size = new System.Drawing.Size(30, 14);
            this.lblPreFix.TabIndex = 20;
            this.lblPreFix.Text = "Prefix";
            // 
            // lblLengthOfPin
            // 
            this.lblLengthOfPin.Location = new System.Drawing.Point(6, 9);
            this.lblLengthOfPin.Name = "lblLengthOfPin";
            this.lblLengthOfPin.Size = new System.Drawing.Size(133, 14);
            this.lblLengthOfPin.TabIndex = 21;
            this.lblLengthOfPin.Text = "Pin of digits in employee";
            // 
            // txtPinPrefix
            // 
            this.txtPinPrefix.EditValue = "0";
            this.txtPinPrefix.Location = new System.Drawing.Point(211, 39);
            this.txtPinPrefix.Name = "txtPinPrefix";
            this.txtPinPrefix.Properties.MaxLength = 1;
            this.txtPinPrefix.Size = new System.Drawing.Size(37, 20);
            this.txtPinPrefix.TabIndex = 22;
            // 
            // txtPinLength
            // 
            this.txtPinLength.EditValue = "";
            this.txtPinLength.Location = new System.Drawing.Point(211, 6);
            this.txtPinLength.Name = "txtPinLength";
            this.txtPinLength.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPinLength.Properties.MaxLength = 2;
            this.txtPinLength.Size = new System.Drawing.Size(37, 20);
            this.txtPinLength.TabIndex = 23;
            this.txtPinLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            this.txtPinLength.Leave += new System.EventHandler(this.txtPinLength_Leave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSeparator);
            this.panel2.Controls.Add(this.lblShowHeader);
            this.panel2.Controls.Add(this.edtSeparator);
            this.panel2.Controls.Add(this.chkShowHeader);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(256, 60);
            this.panel2.TabIndex = 25;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(6, 10);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(53, 14);
            this.lblSeparator.TabIndex = 17;
            this.lblSeparator.Text = "Separator";
            // 
            // lblShowHeader
            // 
            this.lblShowHeader.Location = new System.Drawing.Point(6, 41);
            this.lblShowHeader.Name = "lblShowHeader";
            this.lblShowHeader.Size = new System.Drawing.Size(74, 14);
            this.lblShowHeader.TabIndex = 18;
            this.lblShowHeader.Text = "Show Header";
            // 
            // edtSeparator
            // 
            this.edtSeparator.EditValue = ",";
            this.edtSeparator.Location = new System.Drawing.Point(211, 7);
            this.edtSeparator.Name = "edtSeparator";
            this.edtSeparator.Properties.MaxLength = 5;
            this.edtSeparator.Size = new System.Drawing.Size(37, 20);
            this.edtSeparator.TabIndex = 19;
            // 
            // chkShowHeader
            // 
            this.chkShowHeader.Location = new System.Drawing.Point(229, 38);
            this.chkShowHeader.Name = "chkShowHeader";
            this.chkShowHeader.Properties.AutoWidth = true;
            this.chkShowHeader.Properties.Caption = "";
            this.chkShowHeader.Size = new System.Drawing.Size(19, 19);
            this.chkShowHeader.TabIndex = 20;
            // 
            // grpFields
            // 
            this.grpFields.Controls.Add(this.checkedListBoxControl2);
            this.grpFields.Location = new System.Drawing.Point(3, 35);
            this.grpFields.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpFields.LookAndFeel.UseWindowsXPTheme = true;
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(344, 234);
            this.grpFields.TabIndex = 1;
            this.grpFields.Text = "Fields";
            // 
            // checkedListBoxControl2
            // 
            this.checkedListBoxControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkedListBoxControl2.CheckOnClick = true;
            this.checkedListBoxControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxControl2.Location = new System.Drawing.Point(4, 20);
            this.checkedListBoxControl2.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.checkedListBoxControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkedListBoxControl2.Name = "checkedListBoxControl2";
            this.checkedListBoxControl2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControl2.Size = new System.Drawing.Size(336, 209);
            this.checkedListBoxControl2.TabIndex = 0;
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.btnDown);
            this.wizardPage2.Controls.Add(this.btnUp);
            this.wizardPage2.Controls.Add(this.groupControl1);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(620, 275);
            this.wizardPage2.Visible = false;
            // 
            // btnDown
            // 
            this.btnDown.Appearance.HoverImage = global::BelviFen.LorriNo.Properties.Resources.moveDown_2;
            this.btnDown.Appearance.Image = global::BelviFen.LorriNo.Properties.Resources.moveDown;
            this.btnDown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnDown.Location = new System.Drawing.Point(413, 167);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(28, 28);
            this.btnDown.TabIndex = 28;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Appearance.HoverImage = global::BelviFen.LorriNo.Properties.Resources.moveUp_2;
            this.btnUp.Appearance.Image = global::BelviFen.LorriNo.Properties.Resources.moveUp;
            this.btnUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnUp.Location = new System.Drawing.Point(413, 87);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(28, 28);
            this.btnUp.TabIndex = 29;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkedListBoxControl1);
            this.groupControl1.Location = new System.Drawing.Point(37, 20);
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(344, 236);
            this.groupControl1.TabIndex = 27;
            this.groupControl1.Text = "Fields";
            // 
            // checkedListBoxControl1
            // 
            this.checkedListBoxControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkedListBoxControl1.CheckOnClick = true;
            this.checkedListBoxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxControl1.Location = new System.Drawing.Point(4, 20);
            this.checkedListBoxControl1.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.checkedListBoxControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControl1.Size = new System.Drawing.Size(336, 211);
            this.checkedListBoxControl1.TabIndex = 0;
            // 
            // ExportWizard
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(658, 454);
            this.Controls.Add(this.wizardControl1);
            this.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ExportWizard";
            this.Text = "ExportWizard";
            this.Load += new System.EventHandler(this.ExportWizard_Load);
            this.Controls.SetChildIndex(this.wizardControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFileEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSourceFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileType)).EndInit();
            this.grpFileType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgFileType.Properties)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefineTimeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefineDateFormat.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinLength.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFields)).EndInit();
            this.grpFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl2)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
