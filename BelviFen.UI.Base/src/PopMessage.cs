// The pop-up message delegate (missing from the first commit). Callers write both
// `AddItemsToPopWindow` and `PopMessage.AddItemsToPopWindow` after `using BelviFen.UI.Base.PopMessage;`,
// so the namespace holds the delegate and a class of the same name holding it again.
using System;
using System.Drawing;
using System.Windows.Forms;
using BelviFen.Global.Core;

namespace BelviFen.UI.Base.PopMessage
{
    public delegate void AddItemsToPopWindow(string message, int terminal_id, bool finished);

    public static class PopMessage
    {
        public delegate void AddItemsToPopWindow(string message, int terminal_id, bool finished);

        /// <summary>
        /// Puts a line into the pop-up log window owned by the control's form; a line from a worker
        /// thread is passed to the control's thread.
        /// </summary>
        public static void AddItem(Control control, string message, int terminal_id, bool finished)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(new MethodInvoker(() => AddItem(control, message, terminal_id, finished)));
                return;
            }
            FormPopupNotify frm = FormPopupNotify.Instance(control.FindForm());
            if (!frm.Visible)
            {
                frm.Show();
                GlobaVaribles.FrmPopupNotifyShowed = true;
            }
            ListViewItem item = new ListViewItem(DateTime.Now.ToString("HH:mm:ss"));
            item.SubItems.Add(message);
            item.ForeColor = finished ? Color.Black : Color.Red;
            frm.AddItems(item);
        }
    }
}
