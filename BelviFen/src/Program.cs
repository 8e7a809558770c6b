// The main program's start (missing from the first commit): it reads App.config, opens the
// database (NHibernate builds the schema, hbm2ddl.auto), loads the seed rows into an empty one and
// shows the main window.
using System;
using System.IO;
using System.Windows.Forms;
using BelviFen.DAL.Base;
using BelviFen.Log;
using BelviFen.UI.Base;
using BelviFen.WDMSControler;

namespace BelviFen
{
    static class Program
    {
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                NHibernateDaoHelper.TryConnect();
                SeedData.LoadIfEmpty(Path.Combine(Application.StartupPath, "Data"));
                // WDMS sync starts with the program; Start does nothing unless the WDMSAutoSync setting asks for it.
                WDMSMain.WDMSFunInstance = new WDMSFunction();
                WDMSMain.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                XtraMessageBoxHelper.Error(ex.Message);
                return 1;
            }
            Application.Run(new MainForm());
            return 0;
        }
    }
}
