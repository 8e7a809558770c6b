// The program's own button (BelviFen.LorriNo.SimpleButton, missing from the first commit) that the
// designers of 012, 022, 023 and 024 place: a DevExpress SimpleButton.
namespace BelviFen.LorriNo
{
    public class SimpleButton : DevExpress.XtraEditors.SimpleButton
    {
    }
}
