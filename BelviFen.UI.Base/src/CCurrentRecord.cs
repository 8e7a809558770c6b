// The current record's state (missing from the first commit), as its callers use it: whether the
// record shown by a module may be deleted.
namespace BelviFen.UI.Base
{
    public static class CCurrentRecord
    {
        public static bool AllowDelete { get; set; }
    }
}
