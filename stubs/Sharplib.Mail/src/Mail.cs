// Stands in for Sharplib.Mail (an outside mail library): EmailHelper, MailSetting, IMail and
// MailKind as BelviFen Feedback and BelviFen.UI.AttAlgorithm Notification call them, handing on to MailKit's SmtpClient.
using System.Collections.Generic;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Sharplib.Mail
{
    /// <summary>How mail is sent; the program keeps it as an int (GlobaVaribles.MailKind).</summary>
    public enum MailKind
    {
        Smtp = 0
    }

    public class MailSetting
    {
        /// <summary>Sender's address, also the login name.</summary>
        public string Address { get; set; }
        public bool Authenticate { get; set; }
        public string MailServer { get; set; }
        public int MailServerPort { get; set; }
        public string Password { get; set; }
        /// <summary>Sender's display name.</summary>
        public string Sender { get; set; }
        public SecureSocketOptions SSOption { get; set; }
    }

    public interface IMail
    {
        /// <summary>Sends an HTML body to one or more addresses (separated by ';' or ','), with the
        /// files named in attachments; blank entries are skipped.</summary>
        void SendMail(string subject, string body, string cc, string to, List<string> attachments = null);
    }

    public static class EmailHelper
    {
        public static IMail GetMailClient(MailSetting setting, MailKind kind)
        {
            return new SmtpMail(setting);
        }
    }

    internal class SmtpMail : IMail
    {
        private readonly MailSetting setting;

        public SmtpMail(MailSetting setting)
        {
            this.setting = setting;
        }

        public void SendMail(string subject, string body, string cc, string to, List<string> attachments = null)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(setting.Sender ?? "", setting.Address));
            message.To.AddRange(InternetAddressList.Parse(to.Replace(';', ',')));
            if (!string.IsNullOrWhiteSpace(cc))
                message.Cc.AddRange(InternetAddressList.Parse(cc.Replace(';', ',')));
            message.Subject = subject;
            BodyBuilder builder = new BodyBuilder { HtmlBody = body };
            if (attachments != null)
            {
                foreach (string file in attachments)
                {
                    if (!string.IsNullOrWhiteSpace(file))
                        builder.Attachments.Add(file);
                }
            }
            message.Body = builder.ToMessageBody();
            using (SmtpClient client = new SmtpClient())
            {
                client.Connect(setting.MailServer, setting.MailServerPort, setting.SSOption);
                // A server that offers no login (a local test server) is used without one.
                if (setting.Authenticate && client.Capabilities.HasFlag(SmtpCapabilities.Authentication))
                    client.Authenticate(setting.Address, setting.Password);
                client.Send(message);
                client.Disconnect(true);
            }
        }
    }
}
