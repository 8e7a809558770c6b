/*
 * Shares a row-count constant and the space-padded format used for tooltip lines.
 */
namespace BelviFen.UI.Base
{
    public class ComControlBase
    {
        public const int CellRowCount = 5;
        public const string TxtEmptyFormat = "   {0}    ";

        public ComControlBase()
        {
        }
    }
}
