/*
 * Sets which resize handles the Windows Forms designer shows for the control it is attached to,
 * based on that control's AutoSize property.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    internal class ScrollbarControlDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {

            get
            {
                SelectionRules selectionRule = base.SelectionRules;

                // get AutoSize value from control and disable sizing handles accordingly
                PropertyDescriptor descriptor = System.ComponentModel.TypeDescriptor.GetProperties(Component)["AutoSize"];
                // Without an AutoSize property, the base rules are returned unchanged. When it
                // exists, the result is rebuilt from scratch, so other base flags are not carried
                // over. AutoSize true leaves only the top and bottom handles, and false adds the
                // left and right handles as well.
                if (descriptor != null)
                {
                    if ((bool)descriptor.GetValue(Component))
                    {
                        // Auto sizing, NO left/right drag handles
                        selectionRule = SelectionRules.Moveable | SelectionRules.Visible |
                            SelectionRules.TopSizeable | SelectionRules.BottomSizeable;
                    }
                    else
                    {
                        // NO Auto sizing, YES left/right drag handles
                        selectionRule = SelectionRules.Moveable | SelectionRules.Visible |
                            SelectionRules.TopSizeable | SelectionRules.BottomSizeable |
                            SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
                    }
                }
                return selectionRule;
            }
        }
    }
}
