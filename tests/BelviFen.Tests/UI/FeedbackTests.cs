/*
 * Fills in the Feedback form and sends it to an in-process SMTP server on the port the
 * configuration names, then checks the reply box and the mail's subject, body and attachment. A
 * second test opens the form from the main window's link and checks that a missing name is refused
 * with nothing sent. Each server is made before the form, so it is listening before anything is
 * sent.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.UI.Base;
using MimeKit;
using Xunit;

namespace BelviFen.Tests.UI
{
    /// <summary>
    /// Feedback, filled in and sent, mails its report to the SMTP server that App.config names
    /// (the test's local server on 127.0.0.1:25262).
    /// </summary>
    [Collection("Database")]
    public class FeedbackTests
    {
        [Fact]
        public void SentReportReachesTheServerWithItsAttachment()
        {
            string file = Path.Combine(Path.GetTempPath(), "feedback-log.txt");
            File.WriteAllText(file, "log line");
            using (LocalSmtpServer server = new LocalSmtpServer(25262))
            using (Feedback form = new Feedback())
            {
                form.Show();
                Ui.Field<TextBox>(form, "textBoxName").Text = "Ann";
                Ui.Field<TextBox>(form, "txtBody1").Text = "The report is empty.";
                // The attachment is given as a full path, but the mail is expected to carry only
                // its file name.
                Ui.Field<TextBox>(form, "txtDocument").Text = file;
                string answer = null;
                Ui.WhileOpen<FrmInformation, bool>(() => { Ui.Field<Button>(form, "btnSendFeedback").PerformClick(); return true; },
                    f => { answer = Ui.Text(f, "labMessage"); Ui.Click(f, "btnOK"); });

                Assert.Equal(Language.Language.GetLanguageRes().GetString("sendFeedbackSuccess"), answer);
                // Single also fails if the server received more than one mail.
                MimeMessage mail = server.Messages.Single();
                Assert.StartsWith("BelviFenV3-0.2-3.4.3.5", mail.Subject);
                Assert.Contains("The report is empty.", mail.HtmlBody);
                Assert.Equal("feedback-log.txt", ((MimePart)mail.Attachments.Single()).FileName);
            }
        }

        [Fact]
        public void EmptyNameIsRefused()
        {
            using (LocalSmtpServer server = new LocalSmtpServer(25262))
            using (MainForm main = new MainForm())
            {
                // Opened from the main window's link, the form stays open to show its checks.
                main.Show();
                LinkLabel link = Ui.Field<LinkLabel>(main, "linkFeedback");
                Feedback form = Ui.WhileOpen<Feedback, Feedback>(() =>
                {
                    // OnLinkClicked is protected, so it is called through reflection to act as a
                    // click on the link's first link.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    return Application.OpenForms.OfType<Feedback>().Single();
                }, f => f.Close());
                Ui.Field<TextBox>(form, "txtBody1").Text = "Something";
                Ui.Field<Button>(form, "btnSendFeedback").PerformClick();
                Application.DoEvents();
                // Still visible after the click means the send was stopped by the name check.
                Assert.True(form.Visible);
                ErrorProvider errors = Ui.Field<ErrorProvider>(form, "errorProvider1");
                Assert.Equal("Name can not be null", errors.GetError(Ui.Field<TextBox>(form, "textBoxName")));
                Assert.Empty(server.Messages);
            }
        }
    }
}
