using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.DAL.System;
using BelviFen.Language;
using BelviFen.LorriNo;
using BelviFen.Tests.HR;
using Xunit;
using Menu = BelviFen.Entities.System.Menu;

namespace BelviFen.Tests.UI
{
    /// <summary>
    /// The English texts shipped with the program (Resources/ResourceUS.resx), read the way Language
    /// reads them; a key they lack falls back to the caller's default, or to the key itself.
    /// </summary>
    [Collection("Database")]
    public class LanguageTests
    {
        [Fact]
        public void TextsLoadAndMissingKeysFallBack()
        {
            var crm = new ResourcesManagement(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Resource" + Language.Language.GetCultureShortName("en-US") + ".resx"));
            Assert.Equal("Information", crm.GetString("MsgInformationStr"));
            Assert.Equal("Your feedback has been sent.", crm.GetString("sendFeedbackSuccess", "Sent"));
            Assert.Equal("Cannot read the file a.txt", string.Format(crm.GetString("OperFileError"), "a.txt"));
            Assert.Equal("Default text", crm.GetString("NoSuchKey", "Default text"));
            Assert.Equal("NoSuchKey", crm.GetString("NoSuchKey"));
        }

        /// <summary>
        /// Opened from the main window, a module and the dialogs take the language file's text for
        /// each control's name (Pay Formula's labels, Feedback's Send button, the import wizard's
        /// buttons), and the import wizard's fields show captions rather than column names.
        /// </summary>
        [Fact]
        public void ScreensFromTheMainWindowShowEnglishCaptions()
        {
            HrUi.Seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                List<Menu> menus = new MenuDAL().FindAll().ToList();
                Control formula = main.OpenModule(menus.First(m => m.type.StartsWith("BelviFen.UI.Payroll.FormulaModule,")));
                Assert.Equal(new[] { "Name", "Payment Type", "Remarks", "Salary mode" }, new[] { "lblName", "lblPaymentType", "lblRemarks", "labSalaryMode" }.Select(n => Ui.Text(formula, n)));

                LinkLabel link = Ui.Field<LinkLabel>(main, "linkFeedback");
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                using (Feedback feedback = Application.OpenForms.OfType<Feedback>().Single())
                    Assert.Equal("Send", Ui.Text(feedback, "btnSendFeedback"));

                string[] texts = null;
                Ui.WhileOpen<ImportWizard, Control>(() => main.OpenModule(menus.First(m => m.MenuFlag == "Employees" && m.type.StartsWith("BelviFen.LorriNo.ImportWizard"))), w =>
                {
                    texts = new[] { Ui.Text(w, "btnAutoFill"), Ui.Text(w, "lblFields") }.Concat(Ui.Field<List<ImportFields>>(w, "importFields").Select(f => f.DisplayText)).ToArray();
                    w.Close();
                });
                Assert.Equal(new[] { "Auto fill", "Fields", "Employee number" }, texts.Take(3));
                Assert.Contains("Hire date", texts);
                Assert.DoesNotContain(texts, t => t.Contains("_"));
            }
        }
    }
}
