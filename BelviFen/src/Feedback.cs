/*
 * Collects a feedback report from the user and emails it. On load the form fills the two subject
 * combos with keys from subject1 and subject2 paired with localized text, and fills the country
 * combo from CountriesEx. The send click checks the inputs and builds a subject line and a body
 * whose fields are separated by <hr>. It then hands the mail work to a FormWaiter delegate, which
 * appends WMI machine details and a timestamp before sending through the client that EmailHelper
 * returns. An exception passed to the constructor travels with the report: its message prefills
 * the body and its stack trace is appended, while the attachment picture box stores one chosen
 * file path that is sent with the mail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;

using Sharplib.Mail;

using BelviFen.BLL.System;
using BelviFen.Entities.System;
using BelviFen.Global.Core;
using BelviFen.UI.Base;
using BelviFen.Global.Utilities;
using BelviFen.Properties;
using BelviFen.LorriNo;
using BelviFen.Log;

namespace BelviFen
{
    public partial class Feedback : FrmBase
    {
        /// <summary>
        /// Set in Feedback_Load to the first config of type EmailSet that ConfigBLL returns.
        /// </summary>
        private Config currentEmailSet;
        /// <summary>
        /// receiver's email address
        /// </summary>
        private string receiver
        {
            // Read from GlobaVaribles on every access rather than stored in the form.
            get { return GlobaVaribles.ProductEmail; }
        }
        /// <summary>
        /// sender's email address
        /// </summary>
        private string sendmail
        {
            get { return GlobaVaribles.IssueEmail; }
        }
        /// <summary>
        /// Fallback SMTP host, used only when ServiceSetting.MailServer is null.
        /// </summary>
        private string host = "smtp.feedback.example";
        /// <summary>
        /// Fallback port, used only when ServiceSetting.MailServerPort is null; it pairs with the
        /// StartTls fallback in the mail settings.
        /// </summary>
        private int port = 587;
        private string password
        {
            get
            {
                // Fetched from GlobaVaribles each time the mail settings are built, not kept in a
                // field.
                return GlobaVaribles.IssuePassword;
            }
        }
        /// <summary>
        /// Display name placed in the MailSetting Sender field, next to the sendmail address.
        /// </summary>
        private string name = "Customer";

        /// <summary>
        /// Keys for the feedback type. Feedback_Load looks each key up in crm for its display text,
        /// and the selected key, not the translation, goes into the mail subject.
        /// </summary>
        private string[] subject1 = new string[] { "Suggestions", "Bugs", "Others" };
        /// <summary>
        /// Keys for the feedback module, handled the same way as subject1; the chosen key becomes
        /// the last part of the subject.
        /// </summary>
        private string[] subject2 = new string[] { "SystemModule", "HRModule", "AttendanceModule", "AccessModule", "AttendanceReports", "DeviceModule", "PayrollModule", "Others" };
        /// <summary>
        /// Exception the form was opened for, or null; when it is set, its stack trace is appended
        /// to the mail body.
        /// </summary>
        private Exception error;

        /// <summary>
        /// Opens a plain feedback form by chaining to the exception constructor with null.
        /// </summary>
        public Feedback()
            : this(null)
        {

        }



        /// <summary>
        /// Opens the form for a reported exception, which may be null.
        /// </summary>
        public Feedback(Exception e)
        {
            // Must run before txtBody1 is touched, because the text box is created here.
            InitializeComponent();
            this.error = e;
            // Prefilling the description with the message also satisfies the description check in
            // btnSendFeedback_Click, unless the user clears it.
            if (error != null)
                this.txtBody1.Text = error.Message;
        }
        /// <summary>
        /// Countries offered in the country combo, turned into display text by Feedback_Load. Only
        /// the first three members have explicit values and the rest count up from Albania = 2, so
        /// Algeria is 3 and American_Samoa is 4; inserting a member shifts every value after it.
        /// </summary>
        public enum CountriesEx
        {
            /// <summary>
            /// Zero entry shown as a blank item and selected by default, so an untouched combo
            /// sends two spaces as the country.
            /// </summary>
            No_Select = 0,
            Afghanistan = 1,
            Albania = 2,
            Algeria,
            American_Samoa,
            Andorra,
            Angola,
            Anguilla,
            Antarctica,
            Antigua_and_Barbuda,
            Argentina,
            Armenia,
            Aruba,
            Australia,
            Austria,
            Azerbaijan,
            Bahamas,
            Bahrain,
            Bangladesh,
            Barbados,
            Belarus,
            Belgium,
            Belize,
            Benin,
            Bermuda,
            Bhutan,
            Bolivia,
            Bosnia_Hercegovina,
            Botswana,
            Bouvet_Island,
            Brazil,
            British_Indian_Ocean_Territory,
            Brunei_Darussalam,
            Bulgaria,
            Burkina_Faso,
            Burundi,
            Cambodia,
            Cameroon,
            Canada,
            Cape_Verde,
            Cayman_Islands,
            Central_African_Republic,
            Chad,
            Chile,
            China,
            Christmas_Island,
            Cocos_Islands,
            Colombia,
            Comoros,
            Congo,
            Cook_Islands,
            Costa_Rica,
            Croatia,
            Cuba,
            Cyprus,
            Czech_Republic,
            Denmark,
            Djibouti,
            Dominica,
            Dominican_Republic,
            East_Timor,
            Ecuador,
            Egypt,
            El_Salvador,
            Equatorial_Guinea,
            Estonia,
            Ethiopia,
            Falkland_Islands,
            Faroe_Islands,
            Fiji,
            Finland,
            France,
            French_Guiana,
            French_Polynesia,
            French_Southern_Territories,
            Gambia,
            Georgia,
            Germany,
            Ghana,
            Gibraltar,
            Gabon,
            Great_Britain,
            Greece,
            Greenland,
            Grenada,
            Guadeloupe,
            Guam,
            Guatemala,
            Guinea_Bissau,
            Guyana,
            Guynea,
            Haiti,
            Heard,
            Honduras,
            Hong_Kong,
            Hungary,
            Iceland,
            India,
            Indonesia,
            Iran,
            Iraq,
            Ireland,
            Israel,
            Italy,
            Ivory_Coast,
            Jamaica,
            Japan,
            Jordan,
            Kazakhstan,
            Kenya,
            Kiribati,
            Korea_North,
            Korea_South,
            Kuwait,
            Kyrgyzstan,
            Lao_Peoples_Republic,
            Latvia,
            Lebanon,
            Lesotho,
            Liberia,
            Libya,
            Liechtenstein,
            Lithuania,
            lovenia,
            Luxembourg,
            Macau,
            Madagascar,
            Malawi,
            Malaysia,
            Maldives,
            Mali,
            Malta,
            Marshall_Islands,
            Martinique,
            Mauritania,
            Mauritius,
            Mexico,
            Micronesia,
            Moldova,
            Monaco,
            Mongolia,
            Montserrat,
            Morocco,
            Mozambique,
            Myanmar,
            Namibia,
            Nauru,
            Nepal,
            Netherlands,
            Netherlands_Antilles,
            Neutral_Zone,
            New_Caledonia,
            New_Zealand,
            Nicaragua,
            Niger,
            Nigeria,
            Niue,
            Norfolk_Island,
            Northern_Mariana_Islands,
            Norway,
            Oman,
            Pakistan,
            Palau,
            Panama,
            Papua_New_Guinea,
            Paraguay,
            Peru,
            Philippines,
            Pitcairn_Island,
            Poland,
            Portugal,
            Puerto_Rico,
            Qatar,
            Reunion_Island,
            Romania,
            Russian_Federation,
            Rwanda,
            Samoa,
            San_Marino,
            Sao_Tome,
            Saudi_Arabia,
            Senegal,
            Seychelles,
            Sierra_Leone,
            Singapore,
            Slovakia,
            Solomon_Islands,
            Somalia,
            South_Africa,
            Spain,
            Sri_Lanka,
            St_Helena,
            St_Kitts,
            St_Lucia,
            St_Pierre,
            St_Vincent,
            Sudan,
            Suriname,
            Svalbard,
            Swaziland,
            Sweden,
            Switzerland,
            Syrian_Arab_Republic,
            Taiwan,
            Tajikistan,
            Tanzania,
            Thailand,
            Togo,
            Tokelau,
            Tonga,
            Trinidad,
            Tunisia,
            Turkey,
            Turkmenistan,
            Tuvalu,
            Uganda,
            Ukraine,
            United_Arab_Emirates,
            United_Kingdom,
            United_States,
            Uruguay,
            Uzbekistan,
            Vanuatu,
            Vatican_City_State,
            Venezuela,
            Vietnam,
            Virgin_Islands,
            Wallis,
            Western_Sahara,
            Yemen,
            Yugoslavia,
            Zaire,

            Zambia,
            Zimbabwe
        }
        /// <summary>
        /// Validates the form, then builds the feedback mail and sends it.
        /// </summary>
        private void btnSendFeedback_Click(object sender, EventArgs e)
        {
            // Returns without any message when either subject combo has no selection.
            if (this.cmbSubject1.SelectedItem == null || this.cmbSubject2.SelectedItem == null)
                return;
            // A description or an attachment is enough; the error icon is set on txtBody1 only
            // when both are blank.
            if (string.IsNullOrWhiteSpace(this.txtBody1.Text) && string.IsNullOrWhiteSpace(txtDocument.Text))
            {
                this.errorProvider1.SetError(this.txtBody1, "Description can not be null");
                return;
            }
            // The name is required on its own and is checked only after the description passes.
            if (string.IsNullOrWhiteSpace(this.textBoxName.Text))
            {
                this.errorProvider1.SetError(this.textBoxName, "Name can not be null");
                return;
            }
            // The list holds exactly one entry, the attachment path text, which is empty when
            // nothing was picked.
            List<string> documentpath = new List<string>();
            documentpath.Add(txtDocument.Text);
            string subject = string.Format("{0}-{1}-{2}-{3}-{4}",
                                                              "BelviFenV3",
                                                              string.Format("{0}.{1}",
                                                                             "0",
                                                                             "2"),
                                                              string.Format("{0}({1})",
                                                                            "3.4.3.5",
                                                                            "0." + BelviFen.Global.Core.BelviFenAssemblyInfo.num),
                                                               cmbSubject1.SelectedValue.ToString(),
                                                               cmbSubject2.SelectedValue.ToString());
            // Each body field ends with an <hr> HTML tag, and the user's text is inserted exactly
            // as typed.
            StringBuilder content = new StringBuilder();
            content.Append("Subject :  " + subject + "<hr>");
            content.Append("Feedback :  " + this.txtBody1.Text.ToString() + "<hr>");
            content.Append("Name :  " + this.textBoxName.Text + "<hr>");
            // When the country combo has no selection, an empty value is written instead of
            // calling ToString on null.
            content.Append("Country :  " + (this.comCountry.SelectedItem == null ? "" : this.comCountry.SelectedItem.ToString()) + "<hr>");
            content.Append("Contacts :  " + this.txtBoxContacts.Text + "<hr>");
            content.Append("Email :  " + this.txtBoxEmail.Text + "<hr>");
            // The stack trace is added only for forms opened with an exception; the message
            // already reached the body through the constructor.
            if (error != null)
                content.Append(error.StackTrace + "<hr>");

            // The rest of the work, including gathering system info and sending, is passed as a
            // delegate to FormWaiter.ShowDialog, with the localized sending text as the waiter's
            // message.
            FormWaiter fw = new FormWaiter(true);
            fw.SetMessage(GetText("TextSending"));
            fw.ShowDialog(delegate
            {
                string systemInfo = string.Empty;
                // A system info failure is logged and leaves systemInfo empty, so the mail is
                // still sent without machine details.
                try
                {
                    systemInfo = GetSystemInfo();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message, ex);
                }
                content.Append(systemInfo + "<hr>");
                // A local timestamp in a fixed 24-hour format ends the body.
                content.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // Each ServiceSetting value overrides the matching field when it is not null. The
                // client type comes from GlobaVaribles.MailKind cast to MailKind.
                IMail mail = EmailHelper.GetMailClient(new MailSetting()
                {
                    Address = sendmail,
                    Authenticate = true,
                    MailServer = ServiceSetting.MailServer ?? host,
                    MailServerPort = ServiceSetting.MailServerPort ?? port,
                    Password = password,
                    Sender = name,
                    // Port 587 takes STARTTLS, not a TLS connection from the start.
                    SSOption = ServiceSetting.MailSecurity ?? MailKit.Security.SecureSocketOptions.StartTls
                }, (MailKind)GlobaVaribles.MailKind);
                try
                {
                    // Passes the subject, body, receiver and the single path in documentpath to
                    // SendMail.
                    mail.SendMail(subject, content.ToString(), "", receiver, documentpath);
                    // The success message is shown from inside the delegate, only after SendMail
                    // returns without throwing.
                    ShowInfo( crm.GetString("sendFeedbackSuccess"));
                }
                catch (Exception ex)
                {
                    // A failed send is logged and its message shown; the delegate returns true
                    // whether or not the send succeeded.
                    LogHelper.Error(ex.Message, ex);
                    ShowError(ex.Message);
                }
                return true;
            }, () => { return 0; });
        }
        /// <summary>
        /// Gathers machine details for the mail body: the OS version string, then processor,
        /// computer system and operating system properties read through WMI. Each block is
        /// separated by &lt;br/&gt; and a line break. WMI errors are not caught here, so they reach
        /// the caller, which logs them.
        /// </summary>
        private static string GetSystemInfo()
        {

            string localComputerName = System.Environment.MachineName;// 本地计算机名  

            string osVersionName = GetOsVersion(System.Environment.OSVersion.Version);
            string osServicePack = System.Environment.OSVersion.ServicePack;
            string osInfo = osVersionName + " " + osServicePack;// 操作系统版本及日期  

            string osUserName = System.Environment.UserName;// 操作系统登录名  
            string osUserDomain = System.Environment.UserDomainName;// 操作系统所属域  

            string upTime = (System.Environment.TickCount / 1000).ToString() + "s";// 系统启动时间  
            string physicalMemory = (System.Environment.SystemPageSize / 1024).ToString() + "KB";

            System.Environment.SystemDirectory.ToString();
            System.Environment.StackTrace.ToString();
            System.Environment.ProcessorCount.ToString();    //  获取处理器数
            System.Environment.OSVersion.Platform.ToString();        //  获取操作系统
            System.Environment.NewLine.ToString();//换行符 

            System.Environment.Is64BitOperatingSystem.ToString(); // 判断是否为64位
            System.Environment.Is64BitProcess.ToString();    // 判断是否为64位程序
            System.Environment.CurrentDirectory.ToString();//  当前程序所在目录
            System.Environment.CommandLine.ToString();//获取命令行字符串
            System.Environment.GetLogicalDrives();

            StringBuilder builder = new StringBuilder();
            builder.Append(System.Environment.OSVersion.VersionString + " <br/>\r\n");
            // Each call keeps only the listed property names for every instance of its class, so a
            // machine with two processors yields two Caption and Name pairs.
            string all = GetPhicnalInfo(ManagementEnum.Win32_Processor, new List<string>(new string[] { "Caption", "Name" }));
            string all2 = GetPhicnalInfo(ManagementEnum.Win32_ComputerSystem, new List<string>(new string[] { "Manufacturer", "Model", "Name", "SystemType", "TotalPhysicalMemory" }));
            string all3 = GetPhicnalInfo(ManagementEnum.Win32_OperatingSystem, new List<string>(new string[] { "Caption", "CountryCode", "InstallDate", "OSArchitecture", "OSLanguage" }));
            builder.Append(all + " <br/>\r\n");
            builder.Append(all2 + " <br/>\r\n");
            builder.Append(all3);
            return builder.ToString();
        }
        /// <summary>
        /// Maps an OS version to a short name by its major and minor numbers; for example 6.1 gives
        /// Win 7 and 6.3 gives Win 8.1. Any major 10 gives Win 10 whatever the minor, and versions
        /// not listed give Unknown.
        /// </summary>
        private static string GetOsVersion(Version ver)
        {
            string result = "";
            if (ver.Major == 5 && ver.Minor == 0)
                result = "Win 2000";
            else if (ver.Major == 5 && ver.Minor == 1)
                result = "Win XP";
            else if (ver.Major == 6 && ver.Minor == 0)
                result = "Win Vista";
            else if (ver.Major == 6 && ver.Minor == 1)
                result = "Win 7";
            else if (ver.Major == 6 && ver.Minor == 2)
                result = "Win 8";
            else if (ver.Major == 6 && ver.Minor == 3)
                result = "Win 8.1";
            else if (ver.Major == 10)
                result = "Win 10";
            else
                result = "Unknown";
            return result;
        }
        /// <summary>
        /// GetPhicnalInfo turns the member names into WMI class names through ToString(), so
        /// renaming a member changes the class it queries.
        /// </summary>
        enum ManagementEnum
        {
            Win32_Processor,
            Win32_PhysicalMemory,
            Win32_Keyboard,
            Win32_ComputerSystem,
            Win32_OperatingSystem

        }
        /// <summary>
        /// Lists the properties of every instance of a WMI class, one line each as Name： Value
        /// followed by &lt;br/&gt; and a line break. A null or empty filter list keeps every
        /// property; otherwise only names that exactly match an entry, case-sensitively, are kept.
        /// </summary>
        private static string GetPhicnalInfo(ManagementEnum src = ManagementEnum.Win32_Processor, List<string> filters = null)
        {
            filters = filters ?? new List<string>();
            StringBuilder builer = new StringBuilder();
            ManagementClass mcManagement = new ManagementClass(src.ToString());
            var items = mcManagement.GetInstances();//获取计算机信息
            foreach (var item in items)
            {
                foreach (PropertyData pro in item.Properties)
                {
                    if (filters.Count == 0 || filters.Contains(pro.Name))
                    {
                        // A null pro.Value is formatted as nothing after the colon.
                        builer.Append(string.Format("{0}： {1}{2}", pro.Name, pro.Value, " <br/>\r\n"));
                    }
                }
            }
            return builer.ToString();
        }
        /// <summary>
        /// Sums the Capacity, in bytes, of every Win32_PhysicalMemory instance and returns the
        /// total in megabytes. Instances with a null Capacity are skipped, and any Capacity that
        /// fails to parse makes the whole result 0.
        /// </summary>
        private int GetPhisicalMemory()
        {
            ManagementObjectSearcher mos = new ManagementObjectSearcher();//用于查询一些如系统信息的管理对象 
            mos.Query = new SelectQuery("Win32_PhysicalMemory ", "", new string[] { "Capacity" });//Win32_PhysicalMemory ：取物理内存容量
            ManagementObjectCollection.ManagementObjectEnumerator mom = mos.Get().GetEnumerator();
            long capacity = 0;
            while (mom.MoveNext())
            {
                ManagementObject mo = (ManagementObject)mom.Current;
                if (mo.Properties["Capacity"].Value != null)
                {
                    try
                    {
                        capacity += long.Parse(mo.Properties["Capacity"].Value.ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }
            // Two divisions by 1024 turn bytes into MB; for example two 8 GiB modules give
            // 17179869184 bytes, which becomes 16384. The cast to int truncates.
            return (int)(capacity / 1024 / 1024);//返回值以M为单位
        }
        /// <summary>
        /// Runs when the form loads: binds the subject combos, reads the email config and fills the
        /// country list.
        /// </summary>
        private void Feedback_Load(object sender, EventArgs e)
        {
            // Called before anything reads ServiceSetting, including the send click that uses its
            // mail server values.
            ServiceSetting.Update();
            this.FormCaption = (crm.GetString("Feedback", "Feedback"));
            // Pairs each key with its crm translation. DisplayMember Value shows the translation,
            // while ValueMember Key is what SelectedValue returns.
            List<KeyValuePair<string, string>> dic1 = new List<KeyValuePair<string, string>>();
            subject1.ToList().ForEach(item =>
            {
                dic1.Add(new KeyValuePair<string, string>(item, crm.GetString(item)));
            });
            // Removes the placeholder items 1 to 3 added in the designer, so only the bound list
            // shows.
            this.cmbSubject1.Items.Clear();
            this.cmbSubject1.DisplayMember = "Value";
            this.cmbSubject1.ValueMember = "Key";
            this.cmbSubject1.DataSource = dic1;
            List<KeyValuePair<string, string>> dic2 = new List<KeyValuePair<string, string>>();
            subject2.ToList().ForEach(item =>
            {
                dic2.Add(new KeyValuePair<string, string>(item, crm.GetString(item)));
            });
            // Same as above for the four designer placeholders of the module combo.
            this.cmbSubject2.Items.Clear();
            this.cmbSubject2.DisplayMember = "Value";
            this.cmbSubject2.ValueMember = "Key";
            this.cmbSubject2.DataSource = dic2;

            ConfigBLL confBLL = new ConfigBLL();
            currentEmailSet = confBLL.GetFirstConfig(ConfigType.EmailSet);

            // Builds display text for every CountriesEx member in ascending value order. A few
            // members get hand-written names and the rest are derived from their member names.
            List<KeyValuePair<int, string>> dics = new List<KeyValuePair<int, string>>();
            foreach (CountriesEx ce in Enum.GetValues(typeof(CountriesEx)))
            {
                // No_Select is shown as two spaces so the first item looks blank.
                if (ce == CountriesEx.No_Select)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "  "));
                    continue;
                }
                if (ce == CountriesEx.Great_Britain)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Great Britain (UK)"));
                    continue;
                }
                if (ce == CountriesEx.Guinea_Bissau)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Guinea-Bissau"));
                    continue;
                }
                if (ce == CountriesEx.Korea_North)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Korea-North"));
                    continue;
                }
                if (ce == CountriesEx.Korea_South)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Korea-South"));
                    continue;
                }
                if (ce == CountriesEx.Lao_Peoples_Republic)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Lao People's Republic"));
                    continue;
                }
                if (ce == CountriesEx.St_Helena)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "St. Helena"));
                    continue;
                }
                if (ce == CountriesEx.St_Kitts)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "St. Kitts"));
                    continue;
                }
                if (ce == CountriesEx.St_Lucia)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "St. Lucia"));
                    continue;
                }
                if (ce == CountriesEx.St_Pierre)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "St. Pierre"));
                    continue;
                }
                if (ce == CountriesEx.St_Vincent)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "St. Vincent"));
                    continue;
                }
                // Hong_Kong, Taiwan and Macau get a suffix after a comma, which the underscore
                // rule below would not produce.
                if (ce == CountriesEx.Hong_Kong)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Hong Kong,China"));
                    continue;
                }
                if (ce == CountriesEx.Taiwan)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Taiwan,China"));
                    continue;
                }
                if (ce == CountriesEx.Macau)
                {
                    dics.Add(new KeyValuePair<int, string>((int)ce, "Macau,China"));
                    continue;
                }

                // Underscores become spaces, so Bosnia_Hercegovina shows as Bosnia Hercegovina;
                // any other member is shown as spelled.
                dics.Add(new KeyValuePair<int, string>((int)ce, ce.ToString().Replace("_", " ")));

            }
            // Only the display strings go into the combo and the int keys stay in dics, so the
            // send path reads the country by its text.
            dics.ForEach(item =>
            {
                this.comCountry.Properties.Items.Add(item.Value);
            });
            // dics[0] is No_Select, the first value GetValues returns, so the blank entry starts
            // selected.
            this.comCountry.SelectedItem = dics[0].Value;
        }


        /// <summary>
        /// Lets the user pick one file and stores only its path in the read-only txtDocument;
        /// picking again replaces the earlier path.
        /// </summary>
        private void pbAtt_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileD = new OpenFileDialog();
            openFileD.Filter = "All files（*.*）|*.*|All files(*.*)|*.* ";
            if (openFileD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The limit is 5 * 1024 * 1024 * 10 = 52428800 bytes, or 50 MB. A larger file is
                // refused and the earlier path, if any, is kept.
                if (new System.IO.FileInfo(openFileD.FileName).Length > 5 * 1024 * 1024 * 10)//超出大小 
                {
                    XtraMessageBoxHelper.Information(crm.GetString("AddFailed"));
                }
                else
                {
                    this.txtDocument.Text = openFileD.FileName.ToString();
                    XtraMessageBoxHelper.Information(crm.GetString("AddSuccessfully"));
                }
            }
        }


        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the vendor site by passing its address to explorer.exe.
            System.Diagnostics.Process.Start("explorer.exe", "http://www.vendor.example");
        }

        private void pbAtt_MouseEnter(object sender, EventArgs e)
        {
            // Shows the gray image while the pointer is over the attachment icon.
            this.pbAtt.Image = Resources.att_gray;
        }

        private void pbAtt_MouseLeave(object sender, EventArgs e)
        {
            // Restores the green image the designer sets at start.
            this.pbAtt.Image = Resources.att_green;
        }
    }
}
