// The program's own button (BelviFen.LorriNo.SimpleButton, missing from the first commit) that the
// designers of BelviFen, BelviFen.UI.HR, BelviFen.UI.Payroll and BelviFen.UI.Terminal place: a DevExpress SimpleButton.
namespace BelviFen.LorriNo
{
    public class SimpleButton : DevExpress.XtraEditors.SimpleButton
    {
    }
}
