/*
 * Declares CellStyleEnum, an empty class with no members.
 */
using BelviFen.Language;

namespace BelviFen.UI.Base
{
    public class CellStyleEnum
    {
    }
}
