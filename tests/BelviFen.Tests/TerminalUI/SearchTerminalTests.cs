using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.UI.Base;
using BelviFen.UI.Terminal;
using TerminalDevice;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using static BelviFen.Tests.TerminalUI.TerminalUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The terminal screen's LAN search.</summary>
    [Collection("Database")]
    public class SearchTerminalTests
    {
        [Fact]
        public void FoundTerminalsAreStoredWithinTheLicence()
        {
            Device("127.0.0.87", "TUI-87");
            Device("127.0.0.88", "TUI-88");
            Terminal stored;
            using (MainForm main = new MainForm())
            {
                TerminalModule m = OpenTerminals(main);
                // Stored after the window listed its terminals: the search's refresh lists it.
                StandaloneTerminal known;
                stored = BelviFen.Tests.Terminals.Devices.Register("127.0.0.87", "TUI-87", out known);
                // The port is changed after registration, so the stored row keeps 4370 until the
                // search writes 4371.
                known.Port = 4371;
                string shown = string.Empty;
                // The action waits for the FrmInformation handler to fill shown, while the On
                // handlers answer each dialog the search opens.
                Answering(() =>
                {
                    Click(m, "btnSearchTerminal");
                    return WaitFor(() => shown.Length > 0);
                },
                On<SearchTerminalList>(f =>
                {
                    CheckedListBox list = (CheckedListBox)f.Controls.Find("lstTerminals", true).Single();
                    for (int i = 0; i < list.Items.Count; i++)
                    {
                        list.SetItemChecked(i, ((Terminal)list.Items[i]).terminal_tcpip == "127.0.0.87" || ((Terminal)list.Items[i]).terminal_tcpip == "127.0.0.88");
                    }
                    Press(f, "btnOK");
                }),
                On<FrmInformation>(f =>
                {
                    shown = f.Controls.Find("labMessage", true).Single().Text;
                    Press(f, "btnOK");
                }));
                // The refreshed list in the main window must show an entry starting with TUI-87.
                Assert.True(WaitFor(() => Get<ListView>(main, "listRecords").Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith("TUI-87"))));
            }

            TerminalBLL bll = new TerminalBLL();
            // The stored terminal takes what the search found; the new one is over the licence's
            // device limit (one terminal) and is not added.
            Assert.Equal(4371, bll.GetTerminalZoneByID(stored.id).terminal_port);
            Assert.Null(bll.GetTerminalByIP("127.0.0.88"));
        }
    }
}
