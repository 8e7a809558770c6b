/*
 * Opens XtraMessageBoxHelper's information, error and confirm dialogs, reads their message label
 * and answers them through Ui.WhileOpen. It then checks the text shown and the DialogResult
 * returned. One case checks that a nine-line error message fits its label without running under
 * the OK button.
 */
using System.Linq;
using System.Windows.Forms;
using BelviFen.UI.Base;
using Xunit;

namespace BelviFen.Tests.UI
{
    /// <summary>XtraMessageBoxHelper's dialogs show their text and give back the answer (in the Database
    /// collection, as the other tests that open windows, so that no two run at once).</summary>
    [Collection("Database")]
    public class MessageBoxTests
    {
        [Fact]
        public void InformationShowsItsText()
        {
            string shown = null, caption = null;
            // Information gives no result, so the action returns None only to fit WhileOpen's
            // result type.
            Ui.WhileOpen<FrmInformation, DialogResult>(() => { XtraMessageBoxHelper.Information("Saved."); return DialogResult.None; },
                f => { shown = Ui.Text(f, "labMessage"); caption = f.Text; Ui.Click(f, "btnOK"); });
            Assert.Equal("Saved.", shown);
            // The caption comes from the language resource, not from the call.
            Assert.Equal(Language.Language.GetLanguageRes().GetString("MsgInformationStr"), caption);
        }

        [Fact]
        public void ErrorShowsItsTextAndClosesWithOk()
        {
            string shown = null;
            DialogResult result = Ui.WhileOpen<FrmInformation, DialogResult>(() => XtraMessageBoxHelper.Error("Cannot connect.", null),
                f => { shown = Ui.Text(f, "labMessage"); Ui.Click(f, "btnOK"); });
            Assert.Equal("Cannot connect.", shown);
            Assert.Equal(DialogResult.OK, result);

            // A long message (Upload Access Settings with all its items) is shown whole: the box grows.
            string longText = string.Join("\r\n", Enumerable.Range(1, 9).Select(i => "Line " + i + " finished."));
            bool whole = false;
            Ui.WhileOpen<FrmInformation, DialogResult>(() => XtraMessageBoxHelper.Error(longText, null), f =>
            {
                Label label = (Label)f.Controls.Find("labMessage", true)[0];
                // The text fits if its measured height is no more than the label's and the label
                // ends above the OK button's container.
                whole = TextRenderer.MeasureText(longText, label.Font).Height <= label.Height && label.Bottom <= f.Controls.Find("btnOK", true)[0].Parent.Top;
                Ui.Click(f, "btnOK");
            });
            Assert.True(whole);
        }

        [Fact]
        public void ConfirmYesNoReturnsTheAnswer()
        {
            string shown = null;
            DialogResult yes = Ui.WhileOpen<FrmConfirm, DialogResult>(() => XtraMessageBoxHelper.ConfirmYesNo("Delete it?"),
                f => { shown = Ui.Text(f, "labMessage"); Ui.Click(f, "btnYes"); });
            // Confirm, like ConfirmYesNo, shows an FrmConfirm; here No is clicked and No comes
            // back.
            DialogResult no = Ui.WhileOpen<FrmConfirm, DialogResult>(() => XtraMessageBoxHelper.Confirm("Delete it?"),
                f => Ui.Click(f, "btnNo"));
            Assert.Equal("Delete it?", shown);
            Assert.Equal(DialogResult.Yes, yes);
            Assert.Equal(DialogResult.No, no);
        }
    }
}
