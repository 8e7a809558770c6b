using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
            byte[] jpeg;
            using (Bitmap bitmap = new Bitmap(16, 12))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.SetPixel(3, 4, Color.Red);
                bitmap.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            device.Photos["20260105083000-8601"] = jpeg;
            string path = GlobaVaribles.AttPhotoDirectory + "\\TUI-86\\20260105083000-8601.jpg";
            if (File.Exists(path)) File.Delete(path);

            using (MainForm main = new MainForm())
            {
                // Chosen on the terminal's card of the dashboard (the Real Time row).
                main.Show();
                var dashboard = (TerminalCardList)main.OpenModule(new MenuDAL().FindAll().Single(m => m.MenuFlag == EnumSecondMenu.RealTime.ToString()));
                TerminalCard card = Get<List<TerminalCard>>(dashboard, "terminalCardControlList").Single(c => c.TerminalCardModel.terminal_id == ter.id);
                Assert.True(WaitFor(() => card.TerminalCardModel.status == TerminalStatus.Connected));
                DashboardTests.Choose(card, "barBtnDownloadPhoto");
                Assert.True(WaitFor(() => File.Exists(path)));
                dashboard.ExitRealTimeMonitor();
            }

            byte[] stored = global::Utils.ImageHelper.GetImageDataFromPath(path);
            Assert.NotEqual(jpeg, stored);
            byte[] shown = global::Utils.ImageHelper.GetDecryptImageAsJpeg(stored);
            Assert.Equal(jpeg, shown);
            using (Image image = Image.FromStream(new MemoryStream(shown)))
            {
                Assert.Equal(16, image.Width);
            }
        }
    }
}
