/*
 * Copies account, mode and user settings from the app configuration into static and session
 * globals, loads that user's module rights from the generic service, and runs the main console
 * with the session and service.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 程序入口：signs in the user and shop of the settings and opens the main console.
    /// </summary>
    static class Startup
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            NameValueCollection settings = ConfigurationManager.AppSettings;
            WebServiceDorvitecAccountAuth.AccountNo = settings["AccountNo"];
            GlobalDorvitec.CustomerMathod = settings["CustomerMathod"];
            GlobalDorvitec.MiteNixMode = GenericObject.IsCheck(settings["MiteNixMode"]);
            GlobalDorvitec.TongRuiMode = GenericObject.IsCheck(settings["TongRuiMode"]);

            GlobalDorvitec gr = new GlobalDorvitec();
            gr.UserID = settings["UserID"];
            gr.UserName = settings["UserName"];
            gr.ShopID = settings["ShopID"];
            gr.ShopName = settings["ShopName"];
            WebServiceDorvitecGeneric ws = new WebServiceDorvitecGeneric();
            // Rights are fetched before the console is built, so the session object it receives
            // already carries them.
            gr.RightListObject = new RightList(ws.GetModuleRights(gr.UserID));

            MainConsole console = new MainConsole(gr, ws);
            console.StartUseLog();
            Application.Run(console);
        }
    }
}
