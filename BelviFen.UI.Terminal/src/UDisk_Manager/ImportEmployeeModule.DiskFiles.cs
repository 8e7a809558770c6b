// The answer to the screen's own Refresh / ImportLocale messages (missing from the first commit):
// the data files of a U-disk (Refresh: the first removable drive; ImportLocale: a folder the user
// picks) fill the screen's file lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.Global.Utilities;

namespace BelviFen.UI.Terminal.UDisk_Manager
{
    public partial class ImportEmployeeModule
    {
        private void UDiskMessage(object sender, object message)
        {
            if (IsDisposed)
            {
                ObserverMidModule.OnMessage -= UDiskMessage;
                return;
            }
            string folder = null;
            if ("ImportLocale".Equals(message))
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        folder = dialog.SelectedPath;
                    }
                }
            }
            else if ("Refresh".Equals(message))
            {
                folder = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady).Select(d => d.RootDirectory.FullName).FirstOrDefault() ?? string.Empty;
            }
            if (folder != null)
            {
                LoadDiskFiles(folder);
            }
        }

        /// <summary>Lists the folder's user, template, face and biodata files (terminal number: the name's part before "_").</summary>
        public void LoadDiskFiles(string folder)
        {
            // An empty folder (no removable drive) holds no files.
            DirectoryInfo dir = folder == string.Empty ? null : new DirectoryInfo(folder);
            Func<string, List<DiskFileInfo>> files = pattern => dir == null || !dir.Exists ? new List<DiskFileInfo>() : dir.GetFiles(pattern).Select(f => new DiskFileInfo
            {
                FileName = f,
                TerminalNumber = f.Name.IndexOf('_') > 0 ? f.Name.Substring(0, f.Name.IndexOf('_')) : string.Empty,
                DownloadTime = f.LastWriteTime,
                FileSize = f.Length
            }).ToList();
            Template9FileList = files("*template.dat");
            Template10FileList = files("*template.fp10*");
            FaceFileList = files("*face*.dat");
            BioTemplateFileList = files("*biodata*");
            UDiskDriver = folder;
            DiskFileList = files("*user*.dat");
        }
    }
}
