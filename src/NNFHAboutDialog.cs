using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management
{
    /// <summary>
    /// The About dialog of the snap-in.
    /// </summary>
    internal static class NNFHAboutDialog
    {
        /// <summary>
        /// Shows the snap-in's name, description and version, as its snap-in settings and its
        /// assembly give them.
        /// </summary>
        public static void ShowCIMAboutDialog()
        {
            SnapInSettingsAttribute settings = (SnapInSettingsAttribute)Attribute.GetCustomAttribute(typeof(ManagerSnapIn), typeof(SnapInSettingsAttribute));
            Version version = typeof(ManagerSnapIn).Assembly.GetName().Version;
            MessageBox.Show(string.Format("{0}\r\n{1}\r\nVersion {2}", settings.DisplayName, settings.Description, version), "About " + settings.DisplayName);
        }
    }
}
