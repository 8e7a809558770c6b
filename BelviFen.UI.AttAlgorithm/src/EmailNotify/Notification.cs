/*
 * Collects late, early-out and absence events during attendance calculation and emails each
 * employee a summary. CreateEvent appends each event to a static list. Publish loads the email
 * settings and starts a background thread that keeps only the event kinds enabled in those
 * settings. The thread groups the rows per employee into an HTML template, sends one mail per
 * address and clears the list. RemoveAllEvent empties the list without sending, and events
 * otherwise accumulate across runs until a send.
 */
using System;
using System.Collections.Generic;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Entities.Attendance;
using BelviFen.BLL.Attendance;
using BelviFen.Entities.HR;
using BelviFen.Entities.System;
using BelviFen.Log;
using System.Windows.Forms;
using System.Threading;
using BelviFen.BLL.System;
using Sharplib.Mail;
using MailKit.Security;


namespace BelviFen.UI.AttAlgorithm.EmailNotify
{
    public class Notification
    {

        /// <summary>
        /// Any exception is logged and yields null, which makes ThreadRun send nothing.
        /// </summary>
        private static EmailSetEntity GetEmailSetting()
        {
            EmailSetEntity objESEntity = null;
            try
            {
                objESEntity = (new ConfigBLL()).GetEmailSet();
            }
            catch (Exception ex)
            {
                BelviFen.Log.LogHelper.Error(ex.Message, ex);
                objESEntity = null;
            }
            return objESEntity;
        }

        /// <summary>
        /// Loaded by Publish and read by the sending thread.
        /// </summary>
        static EmailSetEntity ese = null;
        /// <summary>
        /// Shared by CreateEvent, RemoveAllEvent and the sending thread.
        /// </summary>
        static List<NotificationBody> NotifyBody = new List<NotificationBody>();



        const string NotificationFileName = "Notification.htm";

        /// <summary>
        /// These texts are both the label shown in the mail's event column and the key that
        /// ComposeNotification filters on.
        /// </summary>
        const string LateEvent = "Late come";
        const string EarlyOutEvent = "Early out";
        const string AbsenceEvent = "Absence";

        /// <summary>
        /// EventType 0, 1 and 2 record late, early out and absence, and any other value is dropped.
        /// A null timetable leaves the shift blank, and DateTime.MaxValue as punchTime leaves the
        /// time empty. Minutes are rounded to whole numbers, so 12.6 becomes "13".
        /// </summary>
        public static void CreateEvent(Employee emp, DateTime Date, Timetable timeTableInfo, DateTime punchTime, double minutes, int EventType)
        {
            string shitInfo = string.Empty;
            if (timeTableInfo != null)
            {
                shitInfo = timeTableInfo.timetable_info.timetabledesc.ToString();
            }

            string stringPunchTime = string.Empty;
            if (punchTime != DateTime.MaxValue)
            {
                stringPunchTime = punchTime.ToString(GlobaVaribles.TimeFormatStr);
            }

            EmpAttInfo info = new EmpAttInfo
            {
                emp = emp,
                Date = Date.ToString(GlobaVaribles.DateFormatStr),
                shiftInfo = shitInfo,
                punchTime = stringPunchTime,
                minutes = minutes.ToString("f0")
            };

            if (EventType == 0)
            {
                NotifyBody.Add(new NotificationBody { Info = info, EventType = LateEvent });
            }
            else if (EventType == 1)
            {
                NotifyBody.Add(new NotificationBody { Info = info, EventType = EarlyOutEvent });
            }
            else if (EventType == 2)
            {
                NotifyBody.Add(new NotificationBody { Info = info, EventType = AbsenceEvent });
            }
        }

        public static void RemoveAllEvent()
        {
            NotifyBody.Clear();
        }

        static Thread notificationStart = null;
        /// <summary>
        /// True while ThreadRun is working. During that time Publish creates a thread but does not
        /// start it.
        /// </summary>
        static bool isRunning = false;
        //star publish notification
        public static void Publish()
        {
            // Settings are reloaded on each Publish, so a change takes effect on the next send.
            ese = GetEmailSetting();
            notificationStart = new Thread(ThreadRun);
            // A background thread doesn't keep the process alive, so a send in progress ends when
            // the application exits.
            notificationStart.IsBackground = true;
            if (!isRunning)
            {
                notificationStart.Start();
            }
        }

        static void DoSend(List<NotificationInfo> list_notification, string subject)
        {
            if (ese == null)
            {
                LogHelper.Error("Not setting email server.",null);
            }

            
            // SSLFlag selects a connection encrypted from the start. Otherwise MailKind 1 uses
            // STARTTLS and any other kind uses Auto.
            IMail MailClient = EmailHelper.GetMailClient(new MailSetting()
            {
                Address = ese.sendEmail, 
                Authenticate = ese.CredentialsFlag, 
                MailServer = ese.smtpServer, 
                MailServerPort = ese.smtpPort, 
                Password = ese.password, 
                Sender = ese.Alias, 
                SSOption = ese.SSLFlag ? SecureSocketOptions.SslOnConnect : GlobaVaribles.MailKind == 1 ? SecureSocketOptions.StartTls : SecureSocketOptions.Auto
            },
                (MailKind)(GlobaVaribles.MailKind));

            foreach (NotificationInfo notify in list_notification)
            {

                // Employees without an address get no mail. A failed send is logged and the loop
                // moves on to the next recipient.
                if (!string.IsNullOrEmpty(notify.eMailTo))
                {
                    try
                    {

                        MailClient.SendMail(subject, notify.content, string.Empty, notify.eMailTo);

                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message,null);
                    }
                }


            }

        }

        /// <summary>
        /// One table row per event, with pin, full name, date, shift, event label, punch time and
        /// minutes in that order.
        /// </summary>
        const string CONTENT = "<tr><td style='width: 128px;'>{0}</td> <td style='width: 113px;'>{1}</td> <td style='width: 97px;'>{2}</td> <td style='width: 135px;'>{3}</td> <td>{4}</td> <td>{5}</td> <td>{6}</td></tr>";
        
        /// <summary>
        /// convert notification msg to notification info
        /// </summary>
        static List<NotificationInfo> ConvertToNotificationInfo(List<NotificationBody> msgs, string file)
        {

            // The template is read from Resources\MsgTemplate under the application's base folder
            // (the program's folder; a test's output folder); a missing or empty file yields null.
            string templates = TextReader.GetText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "MsgTemplate", file));

            // A non-breaking space keeps the cell visible when no punch time is recorded.
            string punchTime = "&nbsp";

            if (string.IsNullOrEmpty(templates))
            {
                return null;
            }

            List<NotificationInfo> nis = new List<NotificationInfo>();

            // Rows are joined per Employee key, so an employee who was late on Monday and absent
            // on Tuesday gets one mail with two rows. Whether two objects count as one key is
            // decided by Employee's equality.
            Dictionary<Employee, string> li = new Dictionary<Employee, string>();

            foreach (NotificationBody nb in msgs)
            {


                if (!string.IsNullOrEmpty(nb.Info.punchTime))
                {
                    punchTime = nb.Info.punchTime;
                }
                else
                {
                    punchTime = "&nbsp";
                }


                // If building a row throws, for example on a missing name, the error is logged and
                // that event is left out.
                try
                {
                    if (li.ContainsKey(nb.Info.emp))
                    {
                        li[nb.Info.emp] +=
                         string.Format(CONTENT, nb.Info.emp.emp_pin,
                                               nb.Info.emp.emp_Name.Fullname,
                                               nb.Info.Date,
                                               nb.Info.shiftInfo,
                                               nb.EventType,
                                               punchTime,
                                               nb.Info.minutes);
                    }
                    else
                    {
                        li.Add(nb.Info.emp,
                        string.Format(
                                      CONTENT, nb.Info.emp.emp_pin,
                                               nb.Info.emp.emp_Name.Fullname,
                                               nb.Info.Date,
                                               nb.Info.shiftInfo,
                                               nb.EventType,
                                               punchTime,
                                               nb.Info.minutes));
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message,null);
                }
            }
            foreach (KeyValuePair<Employee, string> kp in li)
            {
                try
                {
                    // The template is a format string whose {0} receives all of the employee's
                    // rows, so any other braces in it must be doubled. If formatting throws, an
                    // empty body is queued and both the template and the rows are logged.
                    nis.Add(new NotificationInfo { eMailTo = kp.Key.emp_email, eMailCC = "", content = string.Format(templates, kp.Value) });
                }
                catch
                {
                    nis.Add(new NotificationInfo { eMailTo = kp.Key.emp_email, eMailCC = "", content = string.Empty });
                    LogHelper.Error(templates,null);
                    LogHelper.Error(kp.Value,null);
                }
            }

            return nis;
        }

        /// <summary>
        /// thread runn for send notification
        /// </summary>
        static void ThreadRun()
        {
            // Without settings the thread ends before reading the list, so queued events wait for
            // the next Publish.
            isRunning = true;
            if (ese == null)
            {
                isRunning = false;
                return;
            }
            try
            {

                List<NotificationBody> msgs = ComposeNotification(ese.sendLate, ese.sendEarlyOut, ese.sendAbsent);

                List<NotificationInfo> lis = ConvertToNotificationInfo(msgs, NotificationFileName);

                DoSend(lis, "BelviFen Notification");

                // The whole list is cleared, including kinds switched off in the settings that
                // were never sent. If anything above throws, the list is kept.
                NotifyBody.Clear();
                msgs.Clear();
                lis.Clear();
            }
            catch (Exception ex)
            {
                BelviFen.Log.LogHelper.Error(ex.Message, ex);
            }
            isRunning = false;
        }

        /// <summary>
        /// Late events come first, then early out, then absence, and this sets the order of rows
        /// within each mail.
        /// </summary>
        static List<NotificationBody> ComposeNotification(bool lateCome, bool earlyOut, bool Absence)
        {
            List<NotificationBody> li = new List<NotificationBody>();
            if (lateCome)
            {

                List<NotificationBody> late = NotifyBody.FindAll(nb => nb.EventType == LateEvent);

                li.AddRange(late);

            }

            if (earlyOut)
            {
                List<NotificationBody> eo = NotifyBody.FindAll(nb => nb.EventType == EarlyOutEvent);

                li.AddRange(eo);
            }

            if (Absence)
            {
                List<NotificationBody> absence = NotifyBody.FindAll(nb => nb.EventType == AbsenceEvent);

                li.AddRange(absence);
            }

            return li;
        }
    }

    /// <summary>
    /// One queued event, holding the employee's attendance details and the event label.
    /// </summary>
    public class NotificationBody
    {
        public EmpAttInfo Info;
        public string EventType;//Absence, Late come, Early out
    }

    /*************class for notification***********/
    //one notification for one employee    

    public class NotificationInfo
    {
        /// <summary>
        /// An empty address means no mail is sent for this entry.
        /// </summary>
        public string eMailTo;
        public string eMailCC;
        /// <summary>
        /// Finished HTML mail body.
        /// </summary>
        public string content;
    }
}
