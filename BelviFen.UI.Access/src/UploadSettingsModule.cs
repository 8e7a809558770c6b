// The screen of the menu row UploadACPrivilege (missing from the first commit): picks terminals and
// what to send, then runs UploadSettingsThread and shows what each terminal took.
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BelviFen.BLL.Terminal;
using BelviFen.UI.Base;
using Terminal = BelviFen.Entities.Terminals.Terminal;

namespace BelviFen.UI.Access
{
    /// <summary>
    /// A module screen whose two checked lists and one button drive the upload; every choice
    /// reaches UploadSettingsThread through its static fields, not through arguments.
    /// </summary>
    public class UploadSettingsModule : ModuleBase
    {
        private CheckedListBox lstTerminals = new CheckedListBox();
        private CheckedListBox lstSettings = new CheckedListBox();
        private BelviFen.LorriNo.SimpleButton btnUpload = new BelviFen.LorriNo.SimpleButton();

        public UploadSettingsModule()
        {
            this.Name = "UploadSettingsModule";
            lstTerminals.Name = "lstTerminals";
            lstTerminals.CheckOnClick = true;
            lstTerminals.SetBounds(12, 12, 300, 300);
            // Only terminals with a TCP/IP connection are offered. The Terminal objects themselves
            // are the items, shown by their ToString text since no DisplayMember is set, so the
            // click handler can cast checked items straight back to Terminal.
            foreach (Terminal ter in new TerminalBLL().GetAllActiveTerminals(false))
            {
                if (ter.IsTCPIPConnection)
                {
                    lstTerminals.Items.Add(ter);
                }
            }
            lstSettings.Name = "lstSettings";
            lstSettings.CheckOnClick = true;
            lstSettings.SetBounds(324, 12, 240, 160);
            UploadSettingsThread.empInfo = crm.GetString("EmployeeInfo", "Employees");
            UploadSettingsThread.TemFingerprint = crm.GetString("Fingerprint", "Fingerprints");
            UploadSettingsThread.acTimezone = crm.GetString("ACTimezone", "Time zones");
            UploadSettingsThread.acGroup = crm.GetString("ACGroup", "Groups");
            UploadSettingsThread.acUnlockComb = crm.GetString("ACUnlockComb", "Unlock combinations");
            UploadSettingsThread.acUserGroup = crm.GetString("ACUserPrivilege", "User privileges");
            UploadSettingsThread.acHoliday = crm.GetString("ACHoliday", "Holidays");
            // Item order is a contract: btnUpload_Click reads the choices by index, from 0 for
            // employees to 6 for holidays, so inserting or reordering an item here shifts which
            // flag each box sets.
            lstSettings.Items.AddRange(new object[] { UploadSettingsThread.empInfo, UploadSettingsThread.TemFingerprint, UploadSettingsThread.acTimezone,
                UploadSettingsThread.acGroup, UploadSettingsThread.acUnlockComb, UploadSettingsThread.acUserGroup, UploadSettingsThread.acHoliday });
            btnUpload.Name = "btnUpload";
            btnUpload.Text = crm.GetString("btnUpload.Text", "Upload data to terminal");
            btnUpload.SetBounds(324, 184, 240, 28);
            btnUpload.Click += btnUpload_Click;
            this.Controls.Add(lstTerminals);
            this.Controls.Add(lstSettings);
            this.Controls.Add(btnUpload);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            List<Terminal> terminals = new List<Terminal>();
            foreach (Terminal ter in lstTerminals.CheckedItems)
            {
                terminals.Add(ter);
            }
            // With nothing checked the handler stops before it assigns any static field, so the
            // settings from the previous run stay as they were.
            if (terminals.Count == 0)
            {
                ShowError(crm.GetString("SelectTerminal", "Select terminal"));
                return;
            }
            // Static fields keep their values after a run, so each click assigns every flag, as
            // the lines below do; a flag left out would carry over a stale choice from an earlier
            // click.
            UploadSettingsThread.lst_TerList = terminals;
            UploadSettingsThread.bUploadUserInfo = lstSettings.GetItemChecked(0);
            UploadSettingsThread.bUploadTemplate = lstSettings.GetItemChecked(1);
            UploadSettingsThread.bUploadTimeZone = lstSettings.GetItemChecked(2);
            UploadSettingsThread.bUploadAccGroup = lstSettings.GetItemChecked(3);
            UploadSettingsThread.bUploadUnlockComb = lstSettings.GetItemChecked(4);
            UploadSettingsThread.bUploadUserPriviledge = lstSettings.GetItemChecked(5);
            UploadSettingsThread.bUploadHolidaySetting = lstSettings.GetItemChecked(6);
            UploadSettingsThread.connect2Ter = crm.GetString("Connect2Terminal", "Connecting to {0}");
            UploadSettingsThread.connectFailedStr = crm.GetString("CanNotConnect2Terminal", "Can not connect to {0}");
            UploadSettingsThread.uploadData2Terminal = crm.GetString("UploadData2Terminal", "{0} {1} uploaded to {2}");
            UploadSettingsThread.uploadData2TerSuccess = crm.GetString("UploadData2TerSuccess", "Upload to {0} finished");
            StringBuilder lines = new StringBuilder();
            // The callback only collects message text and ignores the terminal id and the finished
            // flag; the collected lines are shown together once the dialog has closed.
            UploadSettingsThread.PopupMsg = (message, terminal_id, finished) => lines.AppendLine(message);
            FormWaiter waiter = new FormWaiter(true);
            waiter.SetMessage(btnUpload.Text);
            // ShowDialog blocks until BeginUpload returns on FormWaiter's worker thread. The
            // progress function's 0 is never read because the waiter is in marquee mode. An
            // exception from the upload is thrown again here, so ShowInfo is then skipped.
            waiter.ShowDialog(() => { UploadSettingsThread.BeginUpload(); return true; }, () => 0);
            // The collected messages come first, followed by UploadSettingsThread.Result.
            ShowInfo(lines.ToString() + UploadSettingsThread.Result);
        }
    }
}
