using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.DAL.System;
using BelviFen.LorriNo;
using TerminalDevice;
using Xunit;
using static BelviFen.Tests.HR.HrUi;
using static BelviFen.Tests.TerminalUI.TerminalUi;

namespace BelviFen.Tests.TerminalUI
{
    /// <summary>The dashboard's photo download, which the terminal screens serve.</summary>
    [Collection("Database")]
    public class DownloadPhotoTests
    {
        [Fact]
        public void PhotosAreStoredEncryptedAndShowAgain()
        {
            Seed();
            Device("127.0.0.86", "TUI-86");
            StandaloneTerminal device;
            Terminal ter = BelviFen.Tests.Terminals.Devices.Register("127.0.0.86", "TUI-86", out device);
            DateTime time = DateTime.Today;
            string name = time.ToString("yyyyMMddHHmmss") + "-8601", path = GlobaVaribles.AttPhotoDirectory + "\\TUI-86\\" + name + ".jpg";
            if (File.Exists(path)) File.Delete(path);

            using (MainForm main = new MainForm())
            {
                // Chosen on the terminal's card of the dashboard (the Real Time row).
                main.Show();
                var dashboard = (TerminalCardList)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == EnumSecondMenu.RealTime.ToString()));
                TerminalCard card = Get<List<TerminalCard>>(dashboard, "terminalCardControlList").Single(c => c.TerminalCardModel.terminal_id == ter.id);
                Assert.True(WaitFor(() => card.TerminalCardModel.status == TerminalStatus.Connected));
                // The terminal's camera takes a photo with the punch (as `punch 8601 photo` on its console).
                device.Punch("8601", time, photo: true);
                Assert.True(WaitFor(() => Get<List<MonitorDetail>>(dashboard, "monitorDetailList").Any(d => d.pin == "8601")), "listed");
                DashboardTests.Choose(card, "barBtnDownloadPhoto");
                Assert.True(WaitFor(() => File.Exists(path)));
                // Picking the punch's row in the monitor shows its photo.
                GridView rows = Get<GridView>(dashboard, "gridViewMonitorDetails");
                rows.ClearSelection();
                rows.SelectRow(rows.FocusedRowHandle);
                PictureEdit photo = Get<PictureEdit>(dashboard, "picAttPhoto");
                Assert.Equal(96, photo.Image?.Width);
                // It is shown whole beside the monitor: each panel holding it, up to the dashboard, takes it in.
                Rectangle area = photo.RectangleToScreen(photo.ClientRectangle);
                for (Control c = photo.Parent; c != dashboard.Parent; c = c.Parent)
                    Assert.True(c.RectangleToScreen(c.ClientRectangle).Contains(area), c.GetType().Name + " " + c.Name);
                dashboard.ExitRealTimeMonitor();
            }

            byte[] jpeg = device.Photos[name];
            byte[] stored = global::Utils.ImageHelper.GetImageDataFromPath(path);
            Assert.NotEqual(jpeg, stored);
            byte[] shown = global::Utils.ImageHelper.GetDecryptImageAsJpeg(stored);
            Assert.Equal(jpeg, shown);
        }
    }
}
