// The service settings that Feedback reloads when it opens (ServiceSetting is missing from the
// first commit): the mail server its report goes through, from appSettings FeedbackMailServer,
// FeedbackMailServerPort and FeedbackMailSecurity (a MailKit SecureSocketOptions name). Unset
// keys leave Feedback's own server.
using System;
using System.Configuration;
using MailKit.Security;

namespace BelviFen
{
    public static class ServiceSetting
    {
        public static string MailServer { get; private set; }
        public static int? MailServerPort { get; private set; }
        public static SecureSocketOptions? MailSecurity { get; private set; }

        public static void Update()
        {
            ConfigurationManager.RefreshSection("appSettings");
            string server = ConfigurationManager.AppSettings["FeedbackMailServer"];
            string port = ConfigurationManager.AppSettings["FeedbackMailServerPort"];
            string security = ConfigurationManager.AppSettings["FeedbackMailSecurity"];
            MailServer = string.IsNullOrWhiteSpace(server) ? null : server;
            MailServerPort = string.IsNullOrWhiteSpace(port) ? (int?)null : int.Parse(port);
            MailSecurity = string.IsNullOrWhiteSpace(security) ? (SecureSocketOptions?)null
                : (SecureSocketOptions)Enum.Parse(typeof(SecureSocketOptions), security);
        }
    }
}
