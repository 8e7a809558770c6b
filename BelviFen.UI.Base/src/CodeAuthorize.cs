/*
 * Runs a machine authorization check through the native ZKDevCA.dll when the singleton is first
 * built, and closes the application if the check is refused. ReCheck reads an access key from
 * accesskey.lbs, or asks for one in a dialog. It passes the key with the fixed product code to the
 * native check and inspects the UTF-8 text written back into the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelviFen.Language;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace BelviFen.UI.Base
{
    public class CodeAuthorize
    {
        private const string path = "ZKDevCA.dll";
        private const string productCode = "008";

        [DllImport(path, EntryPoint = "ZKDevCA_CheckMachine")]
        private static extern int checkMachine(string accessKey, string productCode, byte[] data, ref int size);

        [DllImport(path, EntryPoint = "ZKDevCA_UploadMachineInfo")]
        private static extern int uploadMachineInfo(byte[] data, ref int size);

        /// <summary>
        /// Created eagerly, so the constructor's ReCheck runs the first time the class is used.
        /// </summary>
        private static CodeAuthorize instance = new CodeAuthorize();
        public static CodeAuthorize Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CodeAuthorize();
                }
                return instance;
            }
        }

        private Dictionary<string, string> dic = new Dictionary<string, string>();

        private CodeAuthorize()
        {
            ReCheck();
        }

        public void Check()
        {
            return;
        }

        public void ReCheck()
        {
            string processName = Process.GetCurrentProcess().ProcessName;
            // The check runs only when the upper-cased process name contains .VSHOST; for any
            // other process name ReCheck returns without doing anything.
            if (processName.ToUpperInvariant().Contains(".VSHOST"))
            {
                // The native call fills this 8192-byte buffer and receives its capacity through
                // size[0], which is passed by reference.
                byte[] data = new byte[8192];
                int[] size = { 8192 };
                int ret;
                string accessKey = string.Empty;
                if (File.Exists("accesskey.lbs"))
                {
                    accessKey = File.ReadAllText("accesskey.lbs");
                }
                // An empty or whitespace key file falls back to the dialog, and whatever is in its
                // license text box when it closes is used, even if it is blank.
                if (string.IsNullOrWhiteSpace(accessKey))
                {
                    frmCodeAuthorize frmCodeAuth = new frmCodeAuthorize();
                    frmCodeAuth.ShowDialog();
                    accessKey = frmCodeAuth.txtBoxLicense.Text;
                }

                ret = checkMachine(accessKey, productCode, data, ref size[0]);
                if (ret == 0)
                {
                    // The whole buffer is decoded, trailing zero bytes included. A zero return
                    // code is not enough on its own: the text must also contain the quoted marker,
                    // or it is shown to the user and the application exits.
                    string txt = Encoding.UTF8.GetString(data);
                    if (!txt.Contains("\"00000000\""))
                    {
                        MessageBox.Show(txt);
                        Application.Exit();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Check Authorization Failed");
                    Application.Exit();
                    return;
                }
            }
        }
    }
}
