// The example host: loads the contacts, loads the plug-in into the host stand-in, logs on and shows
// the host's window; on close it logs off and unloads the plug-in.
using System;
using System.Windows.Forms;
using Act.UI;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ActApplication application = new ActApplication(args[0]);
            IPlugin plugin = new ACT_RecycleBin.InitialiseMenu();
            plugin.OnLoad(application);
            application.Logon(args.Length > 1 ? args[1] : "Example User");

            Application.Run(application.Explorer);

            application.Logoff();
            plugin.OnUnLoad();
        }
    }
}
