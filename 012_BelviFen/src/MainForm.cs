// The main window (missing from the first commit), as short as the plan allows: the sys_menu rows
// on the left; choosing one sets Menu.CurrentMenu and shows the module whose class the row's type
// names on the right. A link opens the Feedback form. A module that takes the shell's actions
// (IActionBase: "called by framework") gets New, Save, Delete and Cancel above it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelviFen.DAL.System;
using BelviFen.Log;
using BelviFen.UI.Base;
using BelviFen.UI.Interfaces;
using Menu = BelviFen.Entities.System.Menu;

namespace BelviFen
{
    public class MainForm : FrmBase
    {
        private ListBox listMenu = new ListBox();
        private Panel panModule = new Panel();
        private LinkLabel linkFeedback = new LinkLabel();
        private ToolStrip toolActions = new ToolStrip();
        private Dictionary<int, Control> modules = new Dictionary<int, Control>();
        private Control current;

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
                if (listMenu.SelectedItem != null)
                    OpenModule((Menu)listMenu.SelectedItem);
            };
            linkFeedback.Name = "linkFeedback";
            linkFeedback.Text = crm.GetString("Feedback", "Feedback");
            linkFeedback.Dock = DockStyle.Bottom;
            linkFeedback.Padding = new Padding(4);
            linkFeedback.Height = 28;
            linkFeedback.LinkClicked += (s, e) => new Feedback().ShowDialog(this);
            Panel panLeft = new Panel { Dock = DockStyle.Left, Width = 200 };
            panLeft.Controls.Add(listMenu);
            panLeft.Controls.Add(linkFeedback);
            panModule.Name = "panModule";
            panModule.Dock = DockStyle.Fill;
            this.Controls.Add(panModule);
            toolActions.Name = "toolActions";
            toolActions.Visible = false;
            bool isNew;
            toolActions.Items.Add(crm.GetString("New", "New"), null, (s, e) => Action.LoadData(null)).Name = "btnNew";
            toolActions.Items.Add(crm.GetString("Save", "Save"), null, (s, e) => Action.SaveData(out isNew)).Name = "btnSave";
            toolActions.Items.Add(crm.GetString("Delete", "Delete"), null, (s, e) => Action.DeleteData(false)).Name = "btnDelete";
            toolActions.Items.Add(crm.GetString("Cancel", "Cancel"), null, (s, e) => Action.DeleteData(true)).Name = "btnCancel";
            this.Controls.Add(toolActions);
            this.Controls.Add(new Splitter { Dock = DockStyle.Left });
            this.Controls.Add(panLeft);
            listMenu.Items.AddRange(new MenuDAL().FindAll().OrderBy(m => m.MenuNo, StringComparer.Ordinal).ToArray());
        }

        private IActionBase Action
        {
            get { return (IActionBase)current; }
        }

        /// <summary>
        /// Shows the module of a menu row, made once and kept while the window lives. A row whose
        /// class cannot be found or made shows an error.
        /// </summary>
        public Control OpenModule(Menu menu)
        {
            Control module;
            if (!modules.TryGetValue(menu.id, out module))
            {
                Type type = string.IsNullOrWhiteSpace(menu.type) ? null : Type.GetType(menu.type, false);
                if (type == null)
                {
                    ShowError(string.Format("{0}: {1}", crm.GetString("ModuleNotFound", "Module not found"), menu.type));
                    return null;
                }
                Entities.System.Menu.CurrentMenu = menu;
                try
                {
                    module = (Control)Activator.CreateInstance(type);
                    if (module is Form)
                    {
                        // A dialog (the import and export wizards) opens over the window.
                        using (module)
                        {
                            ((Form)module).ShowDialog(this);
                        }
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Exception inner = ex.InnerException ?? ex;
                    LogHelper.Error(inner.Message, inner);
                    ShowError(inner.Message);
                    return null;
                }
                module.Dock = DockStyle.Fill;
                modules[menu.id] = module;
            }
            Entities.System.Menu.CurrentMenu = menu;
            if (current != null && current != module)
            {
                panModule.Controls.Remove(current);
                ModuleBase old = current as ModuleBase;
                if (old != null)
                    old.LossParent();
            }
            if (module.Parent != panModule)
                panModule.Controls.Add(module);
            current = module;
            toolActions.Visible = module is IActionBase;
            return module;
        }
    }
}
