using System;
using System.Net;
using System.Windows.Forms;

using Ixleria.Common.Classes;
using Ixleria.Configuration;

namespace Ixleria.ACT_RecycleBin.Common
{
    /// <summary>
    /// Tells the user when a newer version of the plug-in is out. The update URL in the settings
    /// names a text file holding the latest version number.
    /// </summary>
    public class Updater
    {
        #region " Public Methods "
        public static void CheckForUpdates()
        {
            string updateUrl = Settings.GetValue("UpdateUrl");
            if (updateUrl == string.Empty)
            {
                return;
            }

            Version latestVersion;
            try
            {
                using (WebClient client = new WebClient())
                {
                    latestVersion = new Version(client.DownloadString(updateUrl).Trim());
                }
            }
            catch (Exception)
            {
                // No server or no version there: the check is skipped and the logon goes on.
                return;
            }

            if (latestVersion > new Version(AssemblyInfo.Version))
            {
                MessageBox.Show("Version " + latestVersion + " of " + AssemblyInfo.Product + " is out; this is version " + AssemblyInfo.Version + ".", AssemblyInfo.Product, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
