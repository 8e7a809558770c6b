// The main window (missing from the first commit), as short as the plan allows: the sys_menu rows
// on the left; choosing one sets Menu.CurrentMenu and shows the module whose class the row's type
// names on the right. A link opens the Feedback form. A module that takes the shell's actions
// (IActionBase: "called by framework") gets New, Save, Delete and Cancel above it; a row with
// GridListVisiable lists its records beside the module (with check boxes where GLCheckBoxVisiable):
// picking one loads it, and the function buttons (FunctionBtnVisiable) of IBatchUpdata and
// IDeleteEmpExtInfo act on the checked ones. A module that waits hidden (the dashboard) is shown,
// and the dashboard's photo download is served from the start.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Payroll;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.System;
using BelviFen.Entities.HR;
using BelviFen.Entities.Payroll;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.Log;
using BelviFen.LorriNo;
using BelviFen.UI.Base;
using BelviFen.UI.Base.PopMessage;
using BelviFen.UI.Interfaces;
using BelviFen.UI.Terminal;
using Menu = BelviFen.Entities.System.Menu;

namespace BelviFen
{
    public class MainForm : FrmBase
    {
        private ListBox listMenu = new ListBox();
        private Panel panModule = new Panel();
        private LinkLabel linkFeedback = new LinkLabel();
        private ToolStrip toolActions = new ToolStrip();
        private Control current;
        private ListView listRecords = new ListView();
        private TerminalCardList dashboard;

        // The records a menu row lists, and how the window deletes one whose module leaves that to
        // it (DeleteData returns false).
        private static readonly Dictionary<string, Func<IEnumerable<object>>> records = new Dictionary<string, Func<IEnumerable<object>>>
        {
            { EnumSecondMenu.Employees.ToString(), () => new EmployeeBLL().GetAllEmployee() },
            { EnumSecondMenu.DeviceManagement.ToString(), () => new TerminalBLL().GetAllTerminal() },
            { EnumSecondMenu.PayFormula.ToString(), () => new FormulaBLL().GetMainFields() },
        };
        private static readonly Dictionary<string, Func<object, ErrorCode>> deleters = new Dictionary<string, Func<object, ErrorCode>>
        {
            { EnumSecondMenu.Employees.ToString(), o => new EmployeeBLL().DeleteEmployee((Employee)o) },
            { EnumSecondMenu.DeviceManagement.ToString(), o => new TerminalBLL().DeleteTerminal((Terminal)o, true) },
        };

        public MainForm()
        {
            this.Name = "MainForm";
            this.FormCaption = "BelviFen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(1100, 700);
            listMenu.Name = "listMenu";
            listMenu.Dock = DockStyle.Fill;
            listMenu.IntegralHeight = false;
            listMenu.FormattingEnabled = true;
            listMenu.Format += (s, e) =>
            {
                Menu menu = (Menu)e.ListItem;
                e.Value = crm.GetString(menu.MenuFlag, string.IsNullOrEmpty(menu.MenuName) ? menu.MenuFlag : menu.MenuName);
            };
            listMenu.SelectedIndexChanged += (s, e) =>
            {
                // A failed save keeps the edited record, and its row, in place.
                if (listMenu.SelectedItem == Entities.System.Menu.CurrentMenu)
                    return;
                if (!AskToSave())
                    listMenu.SelectedItem = Entities.System.Menu.CurrentMenu;
                else if (listMenu.SelectedItem != null)
                    OpenModule((Menu)listMenu.SelectedItem);
            };
            linkFeedback.Name = "linkFeedback";
            linkFeedback.Text = crm.GetString("Feedback", "Feedback");
            linkFeedback.Dock = DockStyle.Bottom;
            linkFeedback.Padding = new Padding(4);
            linkFeedback.Height = 28;
            linkFeedback.LinkClicked += (s, e) => new Feedback().Show(this);
            Panel panLeft = new Panel { Dock = DockStyle.Left, Width = 200 };
            panLeft.Controls.Add(listMenu);
            panLeft.Controls.Add(linkFeedback);
            panModule.Name = "panModule";
            panModule.Dock = DockStyle.Fill;
            panModule.AutoScroll = true;
            this.Controls.Add(panModule);
            listRecords.Name = "listRecords";
            listRecords.Dock = DockStyle.Left;
            listRecords.Width = 220;
            listRecords.View = View.List;
            listRecords.MultiSelect = false;
            listRecords.HideSelection = false;
            listRecords.Visible = false;
            listRecords.ItemSelectionChanged += (s, e) =>
            {
                if (e.IsSelected && AskToSave())
                    Action.LoadData(e.Item.Tag);
                else if (e.IsSelected)
                    e.Item.Selected = false;
            };
            // The terminals that the LAN search adds join the list; the employees saved, imported
            // or synced while the program runs join the dashboard's (its monitor, log download and
            // sync), at once on the window's thread, as the U-disk import empties its lists after.
            ObserverMidModule.MessageHandler refresh = (s, message) =>
            {
                MethodInvoker take = () => dashboard?.RefreshEmployeeList((ChangedEmployee)message);
                if ("refreshTerminal".Equals(message) && IsHandleCreated)
                    BeginInvoke(new MethodInvoker(ListRecords));
                else if (message is ChangedEmployee && InvokeRequired && IsHandleCreated)
                    BeginInvoke(take);
                else if (message is ChangedEmployee)
                    take();
            };
            ObserverMidModule.OnMessage += refresh;
            this.Disposed += (s, e) => ObserverMidModule.OnMessage -= refresh;
            this.Controls.Add(listRecords);
            toolActions.Name = "toolActions";
            toolActions.Visible = false;
            bool isNew;
            toolActions.Items.Add(crm.GetString("New", "New"), null, (s, e) => Action.AppendNewData()).Name = "btnNew";
            toolActions.Items.Add(crm.GetString("Save", "Save"), null, (s, e) =>
            {
                if (Action.SaveData(out isNew) != null)
                    ListRecords();
            }).Name = "btnSave";
            toolActions.Items.Add(crm.GetString("Delete", "Delete"), null, (s, e) => Delete()).Name = "btnDelete";
            toolActions.Items.Add(crm.GetString("Cancel", "Cancel"), null, (s, e) => Action.DeleteData(true)).Name = "btnCancel";
            string code;
            toolActions.Items.Add(crm.GetString("logBatchUpdateEmployee", "Batch update"), null,
                (s, e) => OnChecked(list => ((IBatchUpdata)current).BatchUpdate(list, out code))).Name = "btnBatchUpdate";
            foreach (OperateType type in Enum.GetValues(typeof(OperateType)))
            {
                toolActions.Items.Add(crm.GetString(type.ToString(), type.ToString()), null,
                    (s, e) => OnChecked(list => ((IDeleteEmpExtInfo)current).DeleteEmpExtendInfo(list, (int)type) != null)).Name = "btn" + type;
            }
            this.Controls.Add(toolActions);
            this.Controls.Add(new Splitter { Dock = DockStyle.Left });
            this.Controls.Add(panLeft);
            TerminalModule.ListenForPhotoDownloads();
            TerminalCardList.LoadConfiguration();
            listMenu.Items.AddRange(new MenuDAL().FindAll().OrderBy(m => m.MenuNo, StringComparer.Ordinal).ToArray());
        }

        private IActionBase Action
        {
            get { return (IActionBase)current; }
        }

        /// <summary>
        /// Shows the module of a menu row, made anew at each showing so that its own loading shows
        /// the current data (the dashboard, made once, brings its cards up to date); the one it
        /// replaces is disposed. A row whose class cannot be found or made shows an error.
        /// </summary>
        public Control OpenModule(Menu menu)
        {
            Control module;
            bool dialog = false;
            Type type = string.IsNullOrWhiteSpace(menu.type) ? null : Type.GetType(menu.type, false);
            if (type == null)
            {
                ShowError(string.Format("{0}: {1}", crm.GetString("ModuleNotFound", "Module not found"), menu.type));
                return null;
            }
            Menu shown = Entities.System.Menu.CurrentMenu;
            Entities.System.Menu.CurrentMenu = menu;
            try
            {
                module = type == typeof(TerminalCardList) && dashboard != null ? dashboard : (Control)Activator.CreateInstance(type);
                if (module is Form)
                {
                    // A dialog (the import and export wizards) opens over the window.
                    using (module)
                    {
                        ((Form)module).ShowDialog(this);
                    }
                    module = null;
                    dialog = true;
                }
            }
            catch (Exception ex)
            {
                Exception inner = ex.InnerException ?? ex;
                LogHelper.Error(inner.Message, inner);
                ShowError(inner.Message);
                module = null;
            }
            if (module == null)
            {
                // The row of the module still shown is picked again; after a dialog its module is
                // made anew, to show what the dialog changed (the employees it imported).
                Entities.System.Menu.CurrentMenu = shown;
                listMenu.SelectedItem = shown;
                if (dialog && current != null)
                    OpenModule(shown);
                return null;
            }
            // Its controls take the language file's texts by name before its own Load sets others.
            Language.Language.SetFormLanguage(module);
            // A module keeps the width it was designed for; the window scrolls to what lies past its edge.
            module.MinimumSize = new Size(module.Width, 0);
            module.Dock = DockStyle.Fill;
            if (current != null && current != module)
            {
                panModule.Controls.Remove(current);
                ModuleBase old = current as ModuleBase;
                // The dashboard lives on, hidden, and monitors in the background when the user
                // chose so; the others are disposed.
                if (current == dashboard)
                    dashboard.Visible = false;
                if (old != null)
                    old.LossParent();
                if (current != dashboard)
                    current.Dispose();
            }
            if (module.Parent != panModule)
                panModule.Controls.Add(module);
            panModule.AutoScrollMinSize = module.MinimumSize;
            // A module may wait hidden until the window shows it; the dashboard then lays out a
            // card, with its monitor, for each stored terminal.
            module.Visible = true;
            if (module is TerminalCardList)
            {
                dashboard = (TerminalCardList)module;
                dashboard.AddItem = (message, terminal_id, finished) => PopMessage.AddItem(this, message, terminal_id, finished);
                dashboard.UpdateTerminalCards(true);
            }
            current = module;
            toolActions.Visible = module is IActionBase;
            // Visible, not Available: under Mono an item made unavailable while the strip is hidden
            // stays hidden when made available again.
            toolActions.Items["btnBatchUpdate"].Visible = menu.FunctionBtnVisiable && module is IBatchUpdata;
            foreach (OperateType operate in Enum.GetValues(typeof(OperateType)))
                toolActions.Items["btn" + operate].Visible = menu.FunctionBtnVisiable && module is IDeleteEmpExtInfo;
            listRecords.Visible = menu.GridListVisiable && records.ContainsKey(menu.MenuFlag);
            listRecords.CheckBoxes = menu.GLCheckBoxVisiable;
            ListRecords();
            return module;
        }

        /// <summary>
        /// Before another record or menu row replaces the one being edited: when the module finds it
        /// changed, asks whether to save it, and saves through the module's save action on Yes.
        /// False when that save fails.
        /// </summary>
        private bool AskToSave()
        {
            bool valid, isNew;
            if (current is ICheckData && current is IActionBase && ((ICheckData)current).ChangedData(out valid)
                && XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("MsgSaveChanges", "Save the changes?")) == DialogResult.Yes)
            {
                if (Action.SaveData(out isNew) == null)
                    return false;
                // Once the pick is done the list shows the change, with the picked record picked again.
                BeginInvoke(new MethodInvoker(() =>
                {
                    string picked = listRecords.SelectedItems.Count > 0 ? listRecords.SelectedItems[0].Text : null;
                    ListRecords();
                    ListViewItem again = listRecords.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == picked);
                    if (again != null)
                        again.Selected = true;
                }));
            }
            return true;
        }

        /// <summary>Fills the record list of the current menu row anew.</summary>
        private void ListRecords()
        {
            listRecords.Items.Clear();
            Func<IEnumerable<object>> source;
            if (!Entities.System.Menu.CurrentMenu.GridListVisiable || !records.TryGetValue(Entities.System.Menu.CurrentMenu.MenuFlag, out source))
                return;
            foreach (object entity in source())
            {
                Employee employee = entity as Employee;
                Formula formula = entity as Formula;
                listRecords.Items.Add(employee != null ? employee.emp_pin + " " + employee : formula != null ? formula.Name : entity.ToString()).Tag = entity;
            }
        }

        /// <summary>
        /// Deletes the record shown, once the user confirms where it was picked in the list: the
        /// module deletes it, or leaves that to the window.
        /// </summary>
        private void Delete()
        {
            bool picked = listRecords.SelectedItems.Count > 0;
            if (picked && XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("MsgBeSureToDelete")) != DialogResult.Yes)
                return;
            Func<object, ErrorCode> delete;
            if (!Action.DeleteData(false) && picked && deleters.TryGetValue(Entities.System.Menu.CurrentMenu.MenuFlag, out delete)
                && delete(listRecords.SelectedItems[0].Tag) != ErrorCode.SAVESUCCEED)
                ShowError(crm.GetString("DeleteFailed", "Delete failed"));
            ListRecords();
        }

        /// <summary>
        /// Runs a function button on the checked records, the first of them loaded when none is; the
        /// record shown is loaded again once the button has acted.
        /// </summary>
        private void OnChecked(Func<List<object>, bool> run)
        {
            List<object> list = listRecords.CheckedItems.Cast<ListViewItem>().Select(i => i.Tag).ToList();
            if (list.Count == 0)
                return;
            if (listRecords.SelectedItems.Count == 0)
                listRecords.CheckedItems[0].Selected = true;
            if (run(list))
                Action.LoadData(listRecords.SelectedItems[0].Tag);
        }
    }
}
