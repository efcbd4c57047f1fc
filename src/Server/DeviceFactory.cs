using System;
using System.Windows.Forms;
using System.Resources;

using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Interface provided by all device dialogs
    /// </summary>
    public interface IPropertyControl
    {
        /// <summary>
        /// Called by the framework when the device modifies its ServerConnectionType object
        /// </summary>
        /// <returns>Whether OK was clicked</returns>
        bool Apply();

        /// <summary>
        /// Initializes the device dialog with the last saved settings
        /// </summary>
        void Initialize();
    }

    /// <summary>
    /// Type of network service.
    /// </summary>			
    public enum ServiceType
    {
        /// <summary>
        /// Tcp Service Type
        /// </summary>
        TCP,

        /// <summary>
        /// Udp Service Type
        /// </summary>
        UDP,
        /// <summary>
        /// Unknow Service Type
        /// </summary>
        Unknown
    };
}
