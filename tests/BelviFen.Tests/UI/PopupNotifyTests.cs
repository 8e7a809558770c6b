/*
 * Creates the activity log popup for a fresh owner form and checks that it sits in the
 * bottom-right of the working area. It then adds two items and waits until both appear in its
 * list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelviFen.UI.Base;
using Xunit;

namespace BelviFen.Tests.UI
{
    /// <summary>The activity log window collects items and shows them on its next tick.</summary>
    [Collection("Database")]
    public class PopupNotifyTests
    {
        [Fact]
        public void AddedItemsShowInTheList()
        {
            FormPopupNotify.Instance().Dispose(); // the log a window before left (the dashboard's)
            using (Form main = new Form())
            {
                main.Show();
                FormPopupNotify popup = FormPopupNotify.Instance(main);
                popup.Show();
                try
                {
                    Rectangle area = Screen.PrimaryScreen.WorkingArea;
                    // Built from the working area's width and height, so the popup's right and
                    // bottom edges meet them.
                    Assert.Equal(new Point(area.Width - popup.Width, area.Height - popup.Height), popup.Location);
                    popup.AddItems(new ListViewItem(new[] { "10:00:00", "Terminal 1 connected" }));
                    popup.AddItems(new ListViewItem(new[] { "10:00:01", "Downloaded 3 punches" }));
                    ListView list = Ui.Field<ListView>(popup, "listView1");
                    // Monitors of windows before may still report beside them.
                    Func<string, bool> shown = text => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == text);
                    Assert.True(Ui.WaitFor(() => shown("Terminal 1 connected") && shown("Downloaded 3 punches")));
                    Assert.Equal(Language.Language.GetLanguageRes().GetString("MessageStr"), list.Columns[1].Text);
                }
                finally
                {
                    // Closing in finally keeps the popup from outliving a failed assertion.
                    popup.Close();
                }
            }
        }
    }
}
