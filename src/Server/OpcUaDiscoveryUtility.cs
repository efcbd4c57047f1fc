using System;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;

using BelneLia.UA.Client.AC.DiscoveryModule;
using BelneLia.UA.Client.AC.MVVM.Interfaces;
using BelneLia.UA.Client.AC.MVVM.Services;

using Opc.Ua;
using Opc.Ua.Configuration;


namespace BelneLia.CIMIO.Management.Server
{
    public static class OpcUaDiscoveryUtility
    {
        /// <summary>
        /// Builds a fresh client configuration and discovery module on every call, so nothing is
        /// cached between discoveries and each call pays the full configuration load.
        /// </summary>
        internal static System.Collections.ObjectModel.ObservableCollection<UAServerDiscoveryDetails> DiscoverUAServers(BelneLia.CIMIO.API.OpcUaDiscoveryType discoveryType, string nodeName)
        {
            IServiceContainer serviceContainer = new ServiceContainer();
            String currentProcessName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            //If this manager is getting called from test case, we need to use the .Config.XML from the Manager folder. using Assembly location should do the trick
            // If this manager is used from the development path , then still we should be good.
            string installationDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(OpcUAPropertyControl)).Location);
            // The configuration file is looked up next to the assembly holding
            // OpcUAPropertyControl, not next to the running process, so the same file is found
            // whether the caller is the console or a test host.
            string configFileName = System.IO.Path.Combine(installationDirectory, "Cim-IO Interface Manager.Config.xml");

            // Must run before the configuration is loaded below, since it ties the config file to
            // the current process.
            ConfigUtils.UpdateConfigurationLocation(currentProcessName, configFileName);
            ApplicationInstance applicationInstance = new ApplicationInstance();
            applicationInstance.ApplicationType = Opc.Ua.ApplicationType.Client;
            applicationInstance.LoadApplicationConfiguration(configFileName, false);
            serviceContainer.ApplicationConfiguration = applicationInstance.ApplicationConfiguration;


            IDiscoveryModule discoveryModule = new DiscoveryModuleController(serviceContainer);
            // Any discovery type other than GDS falls back to LDS.
            DiscoveryType discType = ((discoveryType == BelneLia.CIMIO.API.OpcUaDiscoveryType.GDS)? DiscoveryType.GDS : DiscoveryType.LDS);
            discoveryModule.SetDiscoveryType(discType);

            // The chosen host is set after the discovery type.
            discoveryModule.DiscoveryHost = nodeName;

            return discoveryModule.DiscoverUAServers();

        }
    }
}
