using System;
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
            FormPopupNotify.Instance().Close(); // the log a window before left open (the dashboard's)
            FormPopupNotify popup = FormPopupNotify.Instance();
            popup.Show();
            try
            {
                popup.AddItems(new ListViewItem(new[] { "10:00:00", "Terminal 1 connected" }));
                popup.AddItems(new ListViewItem(new[] { "10:00:01", "Downloaded 3 punches" }));
                ListView list = Ui.Field<ListView>(popup, "listView1");
                Assert.True(Ui.WaitFor(() => list.Items.Count == 2));
                Assert.Equal("Downloaded 3 punches", list.Items[1].SubItems[1].Text);
                Assert.Equal(Language.Language.GetLanguageRes().GetString("MessageStr"), list.Columns[1].Text);
            }
            finally
            {
                popup.Close();
            }
        }
    }
}
