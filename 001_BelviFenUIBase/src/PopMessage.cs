// The pop-up message delegate (missing from the first commit). Callers write both
// `AddItemsToPopWindow` and `PopMessage.AddItemsToPopWindow` after `using BelviFen.UI.Base.PopMessage;`,
// so the namespace holds the delegate and a class of the same name holding it again.
namespace BelviFen.UI.Base.PopMessage
{
    public delegate void AddItemsToPopWindow(string message, int terminal_id, bool finished);

    public static class PopMessage
    {
        public delegate void AddItemsToPopWindow(string message, int terminal_id, bool finished);
    }
}
