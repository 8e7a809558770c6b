// The list of terminals a LAN search found (missing from the first commit, written from
// TerminalModule.SearchTerminal): the user ticks the ones to add.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelviFen.LorriNo;
using BelviFen.UI.Base;

namespace BelviFen.UI.Terminal
{
    /// <summary>
    /// Dialog that shows the terminals it is given as a checked list and, on OK, hands back the
    /// ticked ones through SelectedTerminal.
    /// </summary>
    public class SearchTerminalList : FrmBase
    {
        private CheckedListBox lstTerminals = new CheckedListBox();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>The ticked terminals once OK was pressed.</summary>
        public List<object> SelectedTerminal { get; private set; }

        public SearchTerminalList(List<object> terminals)
        {
            this.Name = "SearchTerminalList";
            this.FormCaption = crm.GetString("searchTerminal", "Search terminal");
            this.ClientSize = new Size(420, 320);
            lstTerminals.Name = "lstTerminals";
            // One click ticks or unticks an item, so no separate selection click is needed first.
            lstTerminals.CheckOnClick = true;
            lstTerminals.SetBounds(12, 12, 396, 260);
            // Items are added as the objects themselves, so the list shows each one's ToString
            // text and OK returns the same objects.
            lstTerminals.Items.AddRange(terminals.ToArray());
            btnOK.Name = "btnOK";
            btnOK.Text = crm.GetString("btnOK.Text", "OK");
            btnOK.SetBounds(232, 284, 84, 26);
            btnOK.Click += (s, e) =>
            {
                // SelectedTerminal stays null until OK is pressed and stays null after Cancel.
                // Each OK press builds a new list, which is empty when nothing is ticked.
                SelectedTerminal = new List<object>();
                foreach (object item in lstTerminals.CheckedItems)
                {
                    SelectedTerminal.Add(item);
                }
                // Setting DialogResult closes a modally shown dialog with OK.
                this.DialogResult = DialogResult.OK;
            };
            btnCancel.Name = "btnCancel";
            btnCancel.Text = crm.GetString("btnCancel.Text", "Cancel");
            btnCancel.SetBounds(324, 284, 84, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(lstTerminals);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Enter runs the OK handler and Esc acts as Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }
    }
}

namespace BelviFen.UI.Terminal
{
    /// <summary>The LAN search of the terminal screen: the standalone terminals that answer.</summary>
    public class TerminalSearch : BelviFen.UI.Interfaces.ISearchTerminal
    {
        public List<object> SearchTerminal(out BelviFen.Global.Core.ST_ErrorCode errorCode)
        {
            // The error code is always Correct. The SDK's terminal list is converted element by
            // element to a list of objects.
            errorCode = BelviFen.Global.Core.ST_ErrorCode.Correct;
            return BelviFen.SDKFactory.SDKS.StandaloneSDK.SearchTerminals().ConvertAll(t => (object)t);
        }
    }
}
