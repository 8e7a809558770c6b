// The button of the terminal editor (missing from the first commit): the program's SimpleButton.
namespace BelviFen.UI.Terminal
{
    public class SimpleButton2 : BelviFen.LorriNo.SimpleButton
    {
    }
}
