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
            Ui.WhileOpen<FrmInformation, DialogResult>(() => { XtraMessageBoxHelper.Information("Saved."); return DialogResult.None; },
                f => { shown = Ui.Text(f, "labMessage"); caption = f.Text; Ui.Click(f, "btnOK"); });
            Assert.Equal("Saved.", shown);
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
        }

        [Fact]
        public void ConfirmYesNoReturnsTheAnswer()
        {
            string shown = null;
            DialogResult yes = Ui.WhileOpen<FrmConfirm, DialogResult>(() => XtraMessageBoxHelper.ConfirmYesNo("Delete it?"),
                f => { shown = Ui.Text(f, "labMessage"); Ui.Click(f, "btnYes"); });
            DialogResult no = Ui.WhileOpen<FrmConfirm, DialogResult>(() => XtraMessageBoxHelper.Confirm("Delete it?"),
                f => Ui.Click(f, "btnNo"));
            Assert.Equal("Delete it?", shown);
            Assert.Equal(DialogResult.Yes, yes);
            Assert.Equal(DialogResult.No, no);
        }
    }
}
