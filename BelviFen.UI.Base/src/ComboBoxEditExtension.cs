/*
 * Selects the first ComboxData item whose Value equals the given string; if none matches, the
 * current selection is left as it was.
 */
using DevExpress.XtraEditors;
using BelviFen.Global.Core;

namespace BelviFen.UI.Base
{
    public static class ComboBoxEditExtension
    {
        public static void eSelectedItem(this ComboBoxEdit cbb, string value)
        {
            foreach(ComboxData cData in cbb.Properties.Items)
            {
                if (cData.Value == value)
                {
                    cbb.SelectedItem = cData;
                    return;
                }
            }
        }
    }
}
