// Stand-in for the OPC UA stack (namespaces Opc.Ua, Opc.Ua.Configuration) and for the UA client
// discovery module (BelneLia.UA.Client.AC.*). The client configuration is read from its XML file
// for real. The network is what the CIMIOROOT folder says of other machines: nodes/HOST/opcua.txt
// lists the servers a host offers, one endpoint per line:
//   server name|endpoint URL|security mode (None, Sign, SignAndEncrypt)|security policy
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BelneLia.CIMIO.API;
using BelneLia.UA.Client.AC.MVVM.Interfaces;
using Opc.Ua;

namespace Opc.Ua
{
    public enum ApplicationType { Server, Client, ClientAndServer, DiscoveryServer }

    /// <summary>
    /// Unlike the OPC UA stack, which has an Invalid member at 0 and numbers None, Sign and
    /// SignAndEncrypt 1, 2 and 3, this stub has no Invalid member and numbers the three from 0, so
    /// integer casts to and from this enum give other values than the stack's.
    /// </summary>
    public enum MessageSecurityMode { None, Sign, SignAndEncrypt }

    /// <summary>
    /// The configuration of a UA application as read from its file.
    /// </summary>
    public class ApplicationConfiguration
    {
        public string ApplicationName { get; set; }
        public ApplicationType ApplicationType { get; set; }
    }
}

namespace Opc.Ua.Configuration
{
    public static class ConfigUtils
    {
        internal static readonly Dictionary<string, string> Locations = new Dictionary<string, string>();

        /// <summary>
        /// Records the configuration file an executable uses; ApplicationInstance falls back to it
        /// when it is given no file.
        /// </summary>
        public static void UpdateConfigurationLocation(string executableFile, string configurationFile)
        {
            Locations[executableFile] = configurationFile;
        }
    }

    public class ApplicationInstance
    {
        public ApplicationType ApplicationType { get; set; }
        public ApplicationConfiguration ApplicationConfiguration { get; private set; }

        /// <summary>
        /// Reads the configuration file: an ApplicationConfiguration element with the
        /// ApplicationName and, optionally, the ApplicationType it was written for.
        /// </summary>
        public ApplicationConfiguration LoadApplicationConfiguration(string filePath, bool silent)
        {
            string exe = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            if (string.IsNullOrEmpty(filePath) && ConfigUtils.Locations.ContainsKey(exe))
            {
                filePath = ConfigUtils.Locations[exe];
            }
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("The OPC UA configuration file " + filePath + " does not exist.", filePath);
            }
            XElement root;
            try
            {
                root = XDocument.Load(filePath).Root;
            }
            catch (Exception ex)
            {
                throw new InvalidDataException("The OPC UA configuration file " + filePath + " is not valid: " + ex.Message, ex);
            }
            XElement name = root.Elements().FirstOrDefault(e => e.Name.LocalName == "ApplicationName");
            XElement type = root.Elements().FirstOrDefault(e => e.Name.LocalName == "ApplicationType");
            if (root.Name.LocalName != "ApplicationConfiguration" || name == null)
            {
                throw new InvalidDataException("The OPC UA configuration file " + filePath + " has no ApplicationConfiguration with an ApplicationName.");
            }
            ApplicationType fileType = type == null ? ApplicationType : (ApplicationType)Enum.Parse(typeof(ApplicationType), type.Value.Trim(), true);
            if (fileType != ApplicationType && fileType != ApplicationType.ClientAndServer)
            {
                throw new InvalidDataException("The OPC UA configuration file " + filePath + " is for a " + fileType + ", not a " + ApplicationType + ".");
            }
            ApplicationConfiguration = new ApplicationConfiguration { ApplicationName = name.Value.Trim(), ApplicationType = fileType };
            return ApplicationConfiguration;
        }
    }
}

namespace BelneLia.UA.Client.AC.MVVM.Interfaces
{
    /// <summary>
    /// The services shared by the modules of the UA client.
    /// </summary>
    public interface IServiceContainer
    {
        ApplicationConfiguration ApplicationConfiguration { get; set; }
    }
}

namespace BelneLia.UA.Client.AC.MVVM.Services
{
    public class ServiceContainer : IServiceContainer
    {
        public ApplicationConfiguration ApplicationConfiguration { get; set; }
    }
}

namespace BelneLia.UA.Client.AC.DiscoveryModule
{
    public enum DiscoveryType { LDS, GDS }

    public class UAServerEndpointDetails
    {
        public string Uri { get; set; }
        public MessageSecurityMode SecurityMode { get; set; }
        public string SecurityPolicyUriType { get; set; }
    }

    public class UAServerDiscoveryDetails
    {
        public UAServerDiscoveryDetails()
        {
            EndpointList = new List<UAServerEndpointDetails>();
        }

        public string Name { get; set; }
        public List<UAServerEndpointDetails> EndpointList { get; private set; }
    }

    public class InvalidHostException : Exception
    {
        public InvalidHostException(string message) : base(message)
        {
        }
    }

    public class InvalidDiscoveryUrlException : Exception
    {
        public InvalidDiscoveryUrlException(string message) : base(message)
        {
        }
    }

    public interface IDiscoveryModule
    {
        string DiscoveryHost { get; set; }
        void SetDiscoveryType(DiscoveryType discoveryType);
        ObservableCollection<UAServerDiscoveryDetails> DiscoverUAServers();
    }

    /// <summary>
    /// Finds the UA servers of a host, or the server behind an opc.tcp:// endpoint URL, and their
    /// endpoints.
    /// </summary>
    public class DiscoveryModuleController : IDiscoveryModule
    {
        private DiscoveryType discoveryType;

        public DiscoveryModuleController(IServiceContainer services)
        {
            if (services.ApplicationConfiguration == null)
            {
                throw new ArgumentException("The discovery module needs a loaded client configuration.");
            }
        }

        public string DiscoveryHost { get; set; }

        public void SetDiscoveryType(DiscoveryType type)
        {
            discoveryType = type;
        }

        public ObservableCollection<UAServerDiscoveryDetails> DiscoverUAServers()
        {
            string host = (DiscoveryHost ?? "").Trim();
            string endpoint = null;
            if (host.Contains("://"))
            {
                Uri url;
                if (!Uri.TryCreate(host, UriKind.Absolute, out url) || url.Scheme != "opc.tcp" || url.Host.Length == 0)
                {
                    throw new InvalidDiscoveryUrlException("The discovery URL " + host + " is not a valid opc.tcp URL.");
                }
                endpoint = host.TrimEnd('/');
                host = url.Host;
            }
            string folder = StandInFiles.NodeFolder(host);
            if (folder == null)
            {
                throw new InvalidHostException("The host " + host + " could not be found (" + discoveryType + " discovery).");
            }
            ObservableCollection<UAServerDiscoveryDetails> servers = new ObservableCollection<UAServerDiscoveryDetails>();
            foreach (string line in StandInFiles.ReadLines(Path.Combine(folder, "opcua.txt")))
            {
                string[] fields = line.Split('|').Select(f => f.Trim()).ToArray();
                if (fields.Length < 4 || (endpoint != null && !string.Equals(fields[1].TrimEnd('/'), endpoint, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                UAServerDiscoveryDetails server = servers.FirstOrDefault(s => s.Name == fields[0]);
                if (server == null)
                {
                    server = new UAServerDiscoveryDetails { Name = fields[0] };
                    servers.Add(server);
                }
                server.EndpointList.Add(new UAServerEndpointDetails { Uri = fields[1], SecurityMode = (MessageSecurityMode)Enum.Parse(typeof(MessageSecurityMode), fields[2], true), SecurityPolicyUriType = fields[3] });
            }
            return servers;
        }
    }
}
