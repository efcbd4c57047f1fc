// Stand-in for the manager API library (namespace BelneLia.CIMIO.API): the interface
// classes, their settings and the enums. Only the members the snap-in calls are here; the
// manager's behaviour is in CimioApi.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BelneLia.CIMIO.API
{
    public enum CimioServerType { OPCDA, OPCUA, PROCESS_DATA, FOXCHIP, FOXRNI, FIC, RSLINX, PIDAS, WIN, DIR42, SETCIM_200, FOXB_FOXAPI, ODXA, SIMUL, SIMUA, DMCPLUS }

    public enum CimioServerStatus { Unknown, Stopped, Starting, Running, Stopping, Error, Invalid, PartiallyRunning, CIMIO_SERVER_STATUS_RUNNING_NEED_BACKFILL }

    public enum OpcUaDiscoveryType { Server, Endpoint, GDS }

    public enum OpcUaSecureMode { None, Sign, SignAndEncrypt }

    public enum TimestampSource { FromOPCUAServer, FromDevice, FromCIMIOServer, TS_NOTYET_DEFINED }

    public enum CimioOpcUaConnectionStatus { Connected, Disconnected }

    public enum ProcessType { IODRIVER, STORE, FORWARD }

    public enum DiagnosticLogStatus { DIAG_ON, DIAG_OFF, DIAG_NA }

    public enum CollaborativeChangeType { NoChange, Changed, COLLABORATIVE_STATUS_CHG_RESUMED_FWD, DisableConflict }

    public enum CollabSourceFwdStatus { SourceStatusPending, SourceStatusReady }

    public enum Alarm { AL_UNDEFINED, AL_DIAGNOSTIC, AL_ADVISORY, AL_NONCRITICAL, AL_CRITICAL }

    public enum SemAPIDebugLevel { ALL = -1, OFF, ERROR, WARNING, LOW, MED, HIGH, DEBUG }

    public enum RNIDebugLevel { LEVEL_0, LEVEL_1, LEVEL_2, LEVEL_3, LEVEL_4, LEVEL_5, LEVEL_6, LEVEL_7, LEVEL_8, LEVEL_9, LEVEL_10, LEVEL_11 }

    /// <summary>
    /// A process the manager runs for an interface.
    /// </summary>
    public class CimioProcess
    {
        public string Name { get; set; }
        public string Service { get; set; }
        public string Executable { get; set; }
        public string Argument { get; set; }
        public ProcessType Type { get; set; }
        public CimioOpcUaConnectionStatus UaConnectionStatus { get; set; }

        internal CimioProcess Copy()
        {
            return (CimioProcess)MemberwiseClone();
        }
    }

    /// <summary>
    /// An interface of the manager with the settings every type has.
    /// </summary>
    public class CimioServer
    {
        private string username = "";
        private string password = "";

        public CimioServer()
        {
            Name = " ";
            StoreFilePath = "Default";
            SC_Timeout = SC_NOTAGINFO = SC_DEVICE = ST_Timeout = ST_NOTAGINFO = FW_Timeout = FW_MSGS = "Default";
            ST_MaxTimeInQueue = ST_MaxTimeInQueue_DEFAULT();
            ST_MaxQueueFileSize = ST_MaxQueueFileSize_DEFAULT();
            Processes = new List<CimioProcess>();
            ServerStatus = CimioServerStatus.Stopped;
        }

        internal CimioServerType Type { get; set; }
        public string DLGPService { get; set; }
        public string Name { get; set; }
        public string Username { get { return username; } set { username = value ?? ""; } }
        public string Password { get { return password; } set { password = value ?? ""; } }
        public bool EnableStoreForward { get; set; }
        public bool StartAtBoot { get; set; }
        public bool HealthCheck { get; set; }
        public string HistDlgpService { internal get; set; }
        public string StoreFilePath { get; set; }
        public int ST_MaxTimeInQueue { get; set; }
        public int ST_MaxQueueFileSize { get; set; }
        public string SC_Timeout { get; set; }
        public string SC_NOTAGINFO { get; set; }
        public string SC_DEVICE { get; set; }
        public string ST_Timeout { get; set; }
        public string ST_NOTAGINFO { get; set; }
        public string FW_Timeout { get; set; }
        public string FW_MSGS { get; set; }
        public CimioServerStatus ServerStatus { get; set; }
        public List<CimioProcess> Processes { get; set; }
        public string WdTag { get; set; }
        public string WdMaxTime { get; set; }
        public string WdAlamLevel { get; internal set; }
        public bool m_enablePutsOperations;
        public bool m_allowPutsToAllTags;
        public bool m_allowPutsToSomeTags;

        public int SC_Timeout_DEFAULT() { return 10; }
        public int ST_Timeout_DEFAULT() { return 10; }
        public int FW_Timeout_DEFAULT() { return 10; }
        public int FW_MSGS_DEFAULT() { return 100; }
        public int ST_MaxTimeInQueue_DEFAULT() { return 24; }
        public int ST_MaxTimeInQueue_MINIMUM() { return 1; }
        public int ST_MaxTimeInQueue_MAXIMUM() { return 8760; }
        public int ST_MaxQueueFileSize_DEFAULT() { return 400; }
        public int ST_MaxQueueFileSize_MINIMUM() { return 40; }
        public int ST_MaxQueueFileSize_MAXIMUM() { return 40000; }
        public int ST_PrimaryQueueSize_DEFAULT() { return 10; }
        public int ST_NumOverflowFiles_DEFAULT() { return 4; }

        /// <summary>
        /// Copies every setting, processes included, of the classes this object and source share.
        /// </summary>
        public void InitFromBaseObject(CimioServer source)
        {
            for (Type type = GetType(); type != typeof(object); type = type.BaseType)
            {
                if (!type.IsInstanceOfType(source))
                {
                    continue;
                }
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(source);
                    List<CimioProcess> processes = value as List<CimioProcess>;
                    field.SetValue(this, processes == null ? value : processes.Select(p => p.Copy()).ToList());
                }
            }
        }

        /// <summary>
        /// Reads the queue limits from the store process's argument line.
        /// </summary>
        public void ParseSNFArguments()
        {
            CimioProcess store = Processes.FirstOrDefault(p => p.Type == ProcessType.STORE);
            if (store != null && store.Argument != null)
            {
                Match time = Regex.Match(store.Argument, @"-MaxTimeInQueue\s+(\d+)", RegexOptions.IgnoreCase);
                Match size = Regex.Match(store.Argument, @"-MaxQueueFileSize\s+(\d+)", RegexOptions.IgnoreCase);
                if (time.Success)
                {
                    ST_MaxTimeInQueue = int.Parse(time.Groups[1].Value);
                }
                if (size.Success)
                {
                    ST_MaxQueueFileSize = int.Parse(size.Groups[1].Value);
                }
            }
        }

        /// <summary>
        /// Whether the interface type has a history service next to its DLGP service.
        /// </summary>
        public bool SupportHistoryDLGP()
        {
            return Type == CimioServerType.OPCDA || Type == CimioServerType.OPCUA;
        }
    }

    public class CimioOpc : CimioServer
    {
        public CimioOpc()
        {
            OpcServer = OpcServerNode = RedundantOpcServerNode = OpcHDANode = OpcHDAServer = "";
            HistoryRecoveryInterval = "60";
        }

        public bool Redundant { get { return RedundantOpcServerNode.Length > 0; } }
        public bool ReadOnly { get; set; }
        public string OpcServer { get; set; }
        public string OpcServerNode { get; set; }
        public string RedundantOpcServerNode { get; set; }
        public string OpcHDANode { get; set; }
        public string OpcHDAServer { get; set; }
        public string HistoryRecoveryInterval { get; set; }
        public string WatchDogTag { get; set; }
        public string WatchDogMaxTime { get; set; }
        public string WdTagDataType { get; set; }
    }

    public class CimioOpcUa : CimioServer
    {
        public CimioOpcUa()
        {
            OpcUaServerNode = OpcUaServerName = OpcUaEndpoint = OpcUaUsername = OpcUaPassword = "";
            OpcUaSecurityPolicy = "None";
            OpcUaTimeout = 90;
            OpcUaKeepAliveInterval = 5;
            OpcUaSamplesPerInterval = 20;
            OpcUaHistoryRecoveryInterval = 60;
        }

        public string OpcUaServerNode { get; set; }
        public string OpcUaServerName { get; set; }
        public string OpcUaEndpoint { get; set; }
        public string OpcUaSecurityPolicy { get; set; }
        public string OpcUaUsername { get; set; }
        public string OpcUaPassword { get; set; }
        public OpcUaSecureMode OpcUaMode { get; set; }
        public OpcUaDiscoveryType OpcUaDiscovery { get; set; }
        public int OpcUaTimeout { get; set; }
        public int OpcUaKeepAliveInterval { get; set; }
        public int OpcUaSamplesPerInterval { get; set; }
        public int OpcUaHistoryRecoveryInterval { get; set; }
        public TimestampSource OpcUaTimeOrigin { get; set; }
    }

    public class CimioSemAPI : CimioServer
    {
        public CimioSemAPI()
        {
            WaitBetweenPolls = 100;
            ICIReconnectDelay = 5;
            ModuleWatchDog = 300;
            WatchDogTimer = 5;
            LogicalICI = 1;
            ReceiveTimeout = SendTimeout = 50;
            ShutdownTimeout = 300;
            TimeSyncTimeout = ExceptSleepTime = 1;
            MaxExceptionRead = 255;
            DLGPLog1FileName = "dlgp1.log";
            DLGPLog2FileName = "dlgp2.log";
            DIOPLog1FileName = "diop1.log";
            DIOPLog2FileName = "diop2.log";
            DebugLevel = SemAPIDebugLevel.OFF;
        }

        public int WaitBetweenPolls { get; set; }
        public int DCSTimeOffset { get; set; }
        public int ICIReconnectDelay { get; set; }
        public int ModuleWatchDog { get; set; }
        public int WatchDogTimer { get; set; }
        public int LogicalICI { get; set; }
        public int ReceiveTimeout { get; set; }
        public int SendTimeout { get; set; }
        public int ShutdownTimeout { get; set; }
        public int ClientTimeout { get; set; }
        public int ForceUpdate { get; set; }
        public int TimeSyncTimeout { get; set; }
        public int ExceptSleepTime { get; set; }
        public int MaxExceptionRead { get; set; }
        public bool UseDcsTime { get; set; }
        public bool UseLocalTime { get; set; }
        public bool UnsolNewTimes { get; set; }
        public bool StationControl { get; set; }
        public bool HNCCEnabled { get; set; }
        public bool DisableWallClock { get; set; }
        public bool AutoDisconnect { get; set; }
        public bool RestartIC { get; set; }
        public bool LowerPriority { get; set; }
        public bool LogFileAlwaysOpen { get; set; }
        public bool UseExceptionScreen { get; set; }
        public string DLGPLog1FileName { get; set; }
        public string DLGPLog2FileName { get; set; }
        public string DIOPLog1FileName { get; set; }
        public string DIOPLog2FileName { get; set; }
        public SemAPIDebugLevel DebugLevel { get; set; }
    }

    public class CimioRNI : CimioServer
    {
        public CimioRNI()
        {
            RNITimeout = 60;
            RNIUpdate1 = RNIUpdate2 = RNIUpdate3 = RNIUpdate4 = 1;
            MaxDDSTime = MaxCIMIOTime = 50;
            RNINode = RNIUser = RNIPassword = "";
        }

        public int RNITimeout { get; set; }
        public int RNIUpdate1 { get; set; }
        public int RNIUpdate2 { get; set; }
        public int RNIUpdate3 { get; set; }
        public int RNIUpdate4 { get; set; }
        public int UseDDSRate { get; set; }
        public int MaxDDSTime { get; set; }
        public int MaxCIMIOTime { get; set; }
        public string RNINode { get; set; }
        public string RNIUser { get; set; }
        public string RNIPassword { get; set; }
        public RNIDebugLevel DebugLevel { get; set; }
    }

    public class CimioChip : CimioServer
    {
        public CimioChip()
        {
            NumberOfLists = 1;
            Timeout = 60;
            IOTagDelimiter = ":";
        }

        public int UserID { get; set; }
        public int NumberOfLists { get; set; }
        public int Timeout { get; set; }
        public bool ModifyException { get; set; }
        public bool DataGapFlag { get; set; }
        public bool LoadBalancingFlag { get; set; }
        public bool OutputToConsole { get; set; }
        public bool ForkDIOPs { get; set; }
        public string IOTagDelimiter { get; set; }
        public int DebugLevel { get; set; }
    }

    public class CimioSetcim : CimioServer
    {
        public CimioSetcim()
        {
            SetcimTimeout = 20;
            SetcimGroup = 200;
        }

        public int SetcimTimeout { get; set; }
        public int SetcimGroup { get; set; }
    }

    public class CimioODX : CimioServer
    {
        public CimioODX()
        {
            PeerName = PeerPort = "";
        }

        public string PeerName { get; set; }
        public string PeerPort { get; set; }
    }

    public class CimioPD : CimioServer
    {
        private string pdServerNode = "";

        public CimioPD()
        {
            PDServer = PDType = PDProperty = "";
        }

        public string PDServer { get; set; }
        public string PDServerNode { get { return pdServerNode; } set { pdServerNode = value ?? ""; } }
        public string PDType { get; set; }
        public string PDProperty { get; set; }

        /// <summary>
        /// The ADSA data source servers of a node, read from nodes/NODE/adsa.txt (lines
        /// "server|data source type|key property"). An unknown node throws.
        /// </summary>
        public static List<ADSAServer> GetADSAServers(string node)
        {
            string folder = StandInFiles.NodeFolder(node);
            if (folder == null)
            {
                throw new InvalidOperationException("The node " + node + " could not be reached.");
            }
            List<ADSAServer> servers = new List<ADSAServer>();
            foreach (string line in StandInFiles.ReadLines(System.IO.Path.Combine(folder, "adsa.txt")))
            {
                string[] fields = line.Split('|');
                ADSAServer server = servers.FirstOrDefault(s => s.Name == fields[0].Trim());
                if (server == null)
                {
                    server = new ADSAServer { Name = fields[0].Trim() };
                    servers.Add(server);
                }
                if (fields.Length >= 3)
                {
                    server.DataSources.Add(new DataSourceConfig { DSName = fields[1].Trim(), PropertyKey = fields[2].Trim() });
                }
            }
            return servers;
        }

        /// <summary>
        /// The data source type and key property of an ADSA server; empty when the node or the
        /// server is not known.
        /// </summary>
        public static DataSourceConfig GetADSAServerTypeandKeyProperty(string node, string server)
        {
            if (StandInFiles.NodeFolder(node) != null)
            {
                ADSAServer found = GetADSAServers(node).FirstOrDefault(s => string.Equals(s.Name, server, StringComparison.OrdinalIgnoreCase));
                if (found != null && found.DataSources.Count > 0)
                {
                    return found.DataSources[0];
                }
            }
            return new DataSourceConfig { DSName = "", PropertyKey = "" };
        }
    }

    public class ADSAServer
    {
        public ADSAServer()
        {
            DataSources = new List<DataSourceConfig>();
        }

        public string Name { get; set; }
        public List<DataSourceConfig> DataSources { get; private set; }
    }

    public class DataSourceConfig
    {
        public string DSName { get; set; }
        public string PropertyKey { get; set; }
    }

    public class LogicalDevice
    {
        public string Name { get; set; }
        public string PrimaryNode { get; set; }
        public string PrimaryService { get; set; }
    }

    /// <summary>
    /// Gives the type of an interface and creates the class that holds each type's settings.
    /// </summary>
    public static class CimioServerFactory
    {
        public static CimioServerType GetServerType(CimioServer server)
        {
            return server.Type;
        }

        public static CimioServer CreateServerObject(CimioServerType type)
        {
            CimioServer server;
            switch (type)
            {
                case CimioServerType.OPCDA: server = new CimioOpc(); break;
                case CimioServerType.OPCUA:
                case CimioServerType.SIMUA: server = new CimioOpcUa(); break;
                case CimioServerType.PROCESS_DATA: server = new CimioPD(); break;
                case CimioServerType.FOXCHIP: server = new CimioChip(); break;
                case CimioServerType.FOXRNI: server = new CimioRNI(); break;
                case CimioServerType.FIC: server = new CimioSemAPI(); break;
                case CimioServerType.SETCIM_200: server = new CimioSetcim(); break;
                case CimioServerType.ODXA: server = new CimioODX(); break;
                default: server = new CimioServer(); break;
            }
            server.Type = type;
            return server;
        }
    }
}
