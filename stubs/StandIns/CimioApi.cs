// Stand-in for the manager API library (namespace BelneLia.CIMIO.API) and for the manager
// service behind it. The manager's state lives in the CIMIOROOT folder (see StandInFiles.cs):
//   interfaces/NAME.txt   one interface: key=value settings, status and Process= lines
//   manager.txt           Running, Startable, AutoStart, CollaborativeChange, Notified,
//                         SourceForwardStatus
//   environment.txt       the values of CIMIOEnvironment
//   logicaldevices.txt    NAME=node,service
//   machine.txt           what is installed here: FchInstalled, FoxAPIInstalled, RNIInstalled,
//                         PIInstalled, RsLinxInstalled, SetCimInstalled, WesthouseInstalled,
//                         IP21Running (true/false)
//   nodes/NODE/           other machines: opcda.txt and opchda.txt (one server per line),
//                         adsa.txt, opcua.txt
//   io/, etc/             CIMIOIO and CIMIOETC
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace BelneLia.CIMIO.API
{
    public static class CimioApi
    {
        private const string WatchdogPattern = @"\s*-wdtag\s+(\S+)(\s+-wdtime\s+(\S+))?";
        private static string session;

        private static string ManagerFile { get { return StandInFiles.PathOf("manager.txt"); } }

        /// <summary>
        /// Opens a session with the manager; fails when the manager folder cannot be used.
        /// </summary>
        public static void Init(string sessionName)
        {
            try
            {
                Directory.CreateDirectory(StandInFiles.PathOf("interfaces"));
                Directory.CreateDirectory(CIMIOEnvironment.CIMIOIO);
                Directory.CreateDirectory(CIMIOEnvironment.CIMIOETC);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(string.Format("The manager folder {0} cannot be used: {1}", StandInFiles.Root, ex.Message), ex);
            }
            session = sessionName;
        }

        public static void Exit()
        {
            session = null;
        }

        public static bool IsCIMIOManagerRunning()
        {
            RequireSession();
            return ManagerSetting("Running", true);
        }

        /// <summary>
        /// Starts the manager service; fails when the service cannot start.
        /// </summary>
        public static void StartCIMIOManagerService(int timeoutSeconds)
        {
            RequireSession();
            if (!ManagerSetting("Startable", true))
            {
                throw new InvalidOperationException(string.Format("The manager service did not start within {0} seconds.", timeoutSeconds));
            }
            StandInFiles.Set(ManagerFile, "Running", "true");
        }

        public static bool GetCIMAutoStartStatus()
        {
            return ManagerSetting("AutoStart", false);
        }

        public static void SetCIMAutoStartStatus(bool autoStart)
        {
            StandInFiles.Set(ManagerFile, "AutoStart", autoStart.ToString());
        }

        /// <summary>
        /// A fresh object of the right class for every interface, in name order.
        /// </summary>
        public static List<CimioServer> ListAllServer()
        {
            RequireManager();
            return Directory.GetFiles(StandInFiles.PathOf("interfaces"), "*.txt").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).Select(Load).ToList();
        }

        /// <summary>
        /// Reloads every setting of the object; a removed interface reads as Invalid.
        /// </summary>
        public static void GetServerConfiguration(CimioServer server)
        {
            CimioServer stored = Find(server);
            if (stored == null)
            {
                server.ServerStatus = CimioServerStatus.Invalid;
                return;
            }
            server.InitFromBaseObject(stored);
        }

        /// <summary>
        /// Reloads the status and the connection state of the processes; a removed interface reads
        /// as Invalid.
        /// </summary>
        public static void GetServerStatus(CimioServer server)
        {
            CimioServer stored = Find(server);
            if (stored == null)
            {
                server.ServerStatus = CimioServerStatus.Invalid;
                return;
            }
            server.ServerStatus = stored.ServerStatus;
            foreach (CimioProcess process in server.Processes)
            {
                CimioProcess current = stored.Processes.FirstOrDefault(p => p.Name == process.Name);
                if (current != null)
                {
                    process.UaConnectionStatus = current.UaConnectionStatus;
                }
            }
        }

        /// <summary>
        /// Saves the settings. The status stays the manager's; the store and forward processes
        /// follow EnableStoreForward, and the store's argument line follows the queue limits.
        /// </summary>
        public static void SetServerConfiguration(CimioServer server)
        {
            CimioServer stored = Get(server);
            server.ServerStatus = stored.ServerStatus;
            server.WdAlamLevel = stored.WdAlamLevel;
            server.Processes.RemoveAll(p => !server.EnableStoreForward && p.Type != ProcessType.IODRIVER);
            if (server.EnableStoreForward && !server.Processes.Any(p => p.Type == ProcessType.STORE))
            {
                AddStoreAndForwardProcesses(server);
            }
            foreach (CimioProcess store in server.Processes.Where(p => p.Type == ProcessType.STORE))
            {
                string argument = Regex.Replace(store.Argument ?? server.DLGPService, @"\s*-(MaxTimeInQueue|MaxQueueFileSize)\s+\d+", "", RegexOptions.IgnoreCase);
                store.Argument = string.Format("{0} -MaxTimeInQueue {1} -MaxQueueFileSize {2}", argument, server.ST_MaxTimeInQueue, server.ST_MaxQueueFileSize);
            }
            Save(server);
        }

        /// <summary>
        /// Creates an interface with the processes its type runs; a name already used is refused.
        /// </summary>
        public static void AddServer(CimioServer server)
        {
            RequireManager();
            if (Find(server) != null)
            {
                throw new InvalidOperationException(string.Format("The interface {0} already exists.", server.DLGPService));
            }
            server.Processes = new List<CimioProcess>();
            string executable = "cimio_" + server.Type.ToString().ToLowerInvariant() + "_dlgp.exe";
            if (server.Type == CimioServerType.OPCUA || server.Type == CimioServerType.SIMUA)
            {
                foreach (string name in new[] { "OPC UA READ DIOP process", "OPC UA WRITE process", "OPC UA UNSOL process" })
                {
                    server.Processes.Add(new CimioProcess { Name = name, Service = server.DLGPService, Executable = executable, Argument = server.DLGPService, Type = ProcessType.IODRIVER, UaConnectionStatus = CimioOpcUaConnectionStatus.Disconnected });
                }
            }
            else
            {
                server.Processes.Add(new CimioProcess { Name = "DLGP process", Service = server.DLGPService, Executable = executable, Argument = server.DLGPService, Type = ProcessType.IODRIVER });
            }
            if (server.EnableStoreForward)
            {
                AddStoreAndForwardProcesses(server);
            }
            server.ServerStatus = CimioServerStatus.Stopped;
            Save(server);
        }

        public static void RemoveServer(CimioServer server)
        {
            Get(server);
            File.Delete(FileOf(server.DLGPService));
        }

        /// <summary>
        /// Starts the interface's processes. An OPC UA process connects when the node it points
        /// at offers the interface's endpoint.
        /// </summary>
        public static void StartServer(CimioServer server)
        {
            CimioServer stored = Get(server);
            CimioOpcUa ua = stored as CimioOpcUa;
            bool connected = ua != null && OpcUaEndpointOffered(ua);
            SetState(server, stored, CimioServerStatus.Running, connected ? CimioOpcUaConnectionStatus.Connected : CimioOpcUaConnectionStatus.Disconnected);
        }

        public static void StopServer(CimioServer server)
        {
            SetState(server, Get(server), CimioServerStatus.Stopped, CimioOpcUaConnectionStatus.Disconnected);
        }

        /// <summary>
        /// Reads the watchdog tag and maximum time from the I/O driver's argument line, and the
        /// alarm level the manager last saw for the tag.
        /// </summary>
        public static void GetWatchDogData(CimioServer server)
        {
            CimioServer stored = Get(server);
            string tag, maxTime;
            ExtractOpcDaWatchdogArguments(stored.Processes.Count > 0 ? stored.Processes[0].Argument : null, out tag, out maxTime);
            server.WdTag = tag;
            server.WdMaxTime = maxTime;
            server.WdAlamLevel = stored.WdAlamLevel;
        }

        public static void ExtractOpcDaWatchdogArguments(string argument, out string tag, out string maxTime)
        {
            Match match = Regex.Match(argument ?? "", WatchdogPattern, RegexOptions.IgnoreCase);
            tag = match.Success ? match.Groups[1].Value : null;
            maxTime = match.Success && match.Groups[3].Success ? match.Groups[3].Value : null;
        }

        /// <summary>
        /// Writes the watchdog tag and maximum time into an OPC DA interface's I/O driver argument
        /// line, on the object and in the stored interface. Other types have no watchdog.
        /// </summary>
        public static void UpdateOpcDaWatchdogArguments(CimioServer server, string tag, string maxTime)
        {
            if (server.Type != CimioServerType.OPCDA || server.Processes.Count == 0)
            {
                return;
            }
            CimioServer stored = Find(server);
            foreach (CimioServer target in stored == null ? new[] { server } : new[] { server, stored })
            {
                string argument = Regex.Replace(target.Processes[0].Argument ?? "", WatchdogPattern, "", RegexOptions.IgnoreCase);
                if (!string.IsNullOrEmpty(tag))
                {
                    argument += " -wdtag " + tag + (string.IsNullOrEmpty(maxTime) ? "" : " -wdtime " + maxTime);
                }
                target.Processes[0].Argument = argument;
                target.WdTag = tag;
                target.WdMaxTime = maxTime;
            }
            if (stored != null)
            {
                Save(stored);
            }
        }

        public static void GetServerPutConfiguration(CimioServer server)
        {
            CimioServer stored = Get(server);
            server.m_enablePutsOperations = stored.m_enablePutsOperations;
            server.m_allowPutsToAllTags = stored.m_allowPutsToAllTags;
            server.m_allowPutsToSomeTags = stored.m_allowPutsToSomeTags;
        }

        public static void SetServerPutsConfiguration(CimioServer server)
        {
            CimioServer stored = Get(server);
            stored.m_enablePutsOperations = server.m_enablePutsOperations;
            stored.m_allowPutsToAllTags = server.m_allowPutsToAllTags;
            stored.m_allowPutsToSomeTags = server.m_allowPutsToSomeTags;
            Save(stored);
        }

        public static CollaborativeChangeType GetCollaborativeChangeType()
        {
            RequireManager();
            return (CollaborativeChangeType)Enum.Parse(typeof(CollaborativeChangeType), StandInFiles.Get(ManagerFile, "CollaborativeChange", "NoChange").Trim(), true);
        }

        /// <summary>
        /// Notifies the collaborating managers of the change. With complete the change is done;
        /// otherwise it waits for the source's queue and ResumeCollaborative. A conflict cannot be
        /// notified.
        /// </summary>
        public static bool RefreshCollaborative(bool complete)
        {
            if (GetCollaborativeChangeType() == CollaborativeChangeType.DisableConflict)
            {
                return false;
            }
            if (complete)
            {
                StandInFiles.Set(ManagerFile, "CollaborativeChange", CollaborativeChangeType.NoChange.ToString());
            }
            StandInFiles.Set(ManagerFile, "Notified", (!complete).ToString());
            return true;
        }

        /// <summary>
        /// The state of the source manager's forward queue.
        /// </summary>
        public static CollabSourceFwdStatus GetCollabSourceForwardStatus()
        {
            RequireManager();
            return (CollabSourceFwdStatus)Enum.Parse(typeof(CollabSourceFwdStatus), StandInFiles.Get(ManagerFile, "SourceForwardStatus", "SourceStatusReady").Trim(), true);
        }

        /// <summary>
        /// Resumes forwarding after a notified change, once the source's queue is ready.
        /// </summary>
        public static bool ResumeCollaborative()
        {
            if (GetCollaborativeChangeType() != CollaborativeChangeType.COLLABORATIVE_STATUS_CHG_RESUMED_FWD
                || !ManagerSetting("Notified", false)
                || GetCollabSourceForwardStatus() != CollabSourceFwdStatus.SourceStatusReady)
            {
                return false;
            }
            StandInFiles.Set(ManagerFile, "CollaborativeChange", CollaborativeChangeType.NoChange.ToString());
            StandInFiles.Set(ManagerFile, "Notified", "false");
            return true;
        }

        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        public static List<string> GetOPCDAServer(string node)
        {
            return NodeList(node, "opcda.txt");
        }

        public static List<string> GetOPCHDAServer(string node)
        {
            return NodeList(node, "opchda.txt");
        }

        /// <summary>
        /// The store-and-forward queue folders of a service: the folder named after it under
        /// CIMIOIO and under the interface's own store path, where they exist.
        /// </summary>
        public static List<string> GetSFQueues(string dlgpService)
        {
            List<string> locations = new List<string> { CIMIOEnvironment.CIMIOIO };
            CimioServer stored = Find(new CimioServer { DLGPService = dlgpService });
            if (stored != null && stored.StoreFilePath != "Default")
            {
                locations.Add(stored.StoreFilePath.Trim(' ', '"').TrimEnd('/', '\\'));
            }
            return locations.Select(l => l + "\\" + dlgpService).Where(Directory.Exists).ToList();
        }

        /// <summary>
        /// A one-way transform of a password for storage.
        /// </summary>
        public static string EncryptString(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }

        /// <summary>
        /// The fixed name of a single-instance type, or the first free numbered name.
        /// </summary>
        public static string GenerateDefaultServerName(CimioServerType type)
        {
            switch (type)
            {
                case CimioServerType.FOXB_FOXAPI: return "CIMIOFOXIA";
                case CimioServerType.SIMUL: return "CIMIOSIMUL";
                case CimioServerType.SETCIM_200: return "CIMIOSETCIM_200";
                case CimioServerType.ODXA: return "CIMIOODX";
                case CimioServerType.SIMUA: return "CIMIOOPCUA";
                case CimioServerType.DMCPLUS: return "CIMIODMCP";
            }
            string prefix = type == CimioServerType.OPCDA ? "IO_OPC" : type == CimioServerType.PROCESS_DATA ? "IO_PD" : "IO_" + type;
            int number = 1;
            while (File.Exists(FileOf(prefix + number)))
            {
                number++;
            }
            return prefix + number;
        }

        public static string GenerateHistoryServiceName(string dlgpService, CimioServerType type)
        {
            return dlgpService + "_HIST";
        }

        /// <summary>
        /// Adds the logical device, or points an existing one of that name at the new service.
        /// </summary>
        public static void AddLogicalDevice(LogicalDevice device)
        {
            StandInFiles.Set(StandInFiles.PathOf("logicaldevices.txt"), device.Name, device.PrimaryNode + "," + device.PrimaryService);
        }

        public static void RemoveLogicalDevice(LogicalDevice device)
        {
            StandInFiles.Set(StandInFiles.PathOf("logicaldevices.txt"), device.Name, null);
        }

        public static bool IsIP21Running()
        {
            return InterfaceDepends.MachineSetting("IP21Running");
        }

        private static void RequireSession()
        {
            if (session == null)
            {
                throw new InvalidOperationException("There is no session with the manager.");
            }
        }

        private static void RequireManager()
        {
            if (!IsCIMIOManagerRunning())
            {
                throw new InvalidOperationException("The manager service is not running.");
            }
        }

        private static bool ManagerSetting(string key, bool defaultValue)
        {
            return bool.Parse(StandInFiles.Get(ManagerFile, key, defaultValue.ToString()));
        }

        private static List<string> NodeList(string node, string file)
        {
            string folder = StandInFiles.NodeFolder(node);
            if (folder == null)
            {
                throw new InvalidOperationException("The node " + node + " could not be reached.");
            }
            return StandInFiles.ReadLines(Path.Combine(folder, file));
        }

        private static bool OpcUaEndpointOffered(CimioOpcUa server)
        {
            string node = server.OpcUaServerNode;
            Uri url;
            if (Uri.TryCreate(node, UriKind.Absolute, out url))
            {
                node = url.Host;
            }
            string folder = StandInFiles.NodeFolder(node);
            return folder != null && StandInFiles.ReadLines(Path.Combine(folder, "opcua.txt"))
                .Any(l => l.Split('|').Length > 1 && string.Equals(l.Split('|')[1].Trim(), server.OpcUaEndpoint, StringComparison.OrdinalIgnoreCase));
        }

        private static void AddStoreAndForwardProcesses(CimioServer server)
        {
            server.Processes.Add(new CimioProcess { Name = "Store process", Service = server.DLGPService, Executable = "cimio_sf_store.exe", Argument = string.Format("{0} -MaxTimeInQueue {1} -MaxQueueFileSize {2}", server.DLGPService, server.ST_MaxTimeInQueue, server.ST_MaxQueueFileSize), Type = ProcessType.STORE });
            server.Processes.Add(new CimioProcess { Name = "Forward process", Service = server.DLGPService, Executable = "cimio_sf_forward.exe", Argument = server.DLGPService, Type = ProcessType.FORWARD });
        }

        private static void SetState(CimioServer server, CimioServer stored, CimioServerStatus status, CimioOpcUaConnectionStatus uaStatus)
        {
            stored.ServerStatus = status;
            stored.Processes.ForEach(p => p.UaConnectionStatus = uaStatus);
            Save(stored);
            GetServerStatus(server);
        }

        private static string FileOf(string dlgpService)
        {
            return StandInFiles.PathOf("interfaces", dlgpService + ".txt");
        }

        private static CimioServer Find(CimioServer server)
        {
            RequireManager();
            string file = FileOf(server.DLGPService);
            return File.Exists(file) ? Load(file) : null;
        }

        private static CimioServer Get(CimioServer server)
        {
            CimioServer stored = Find(server);
            if (stored == null)
            {
                throw new InvalidOperationException(string.Format("The interface {0} does not exist.", server.DLGPService));
            }
            return stored;
        }

        /// <summary>
        /// Settings of an interface: properties with a setter and public fields.
        /// </summary>
        private static IEnumerable<MemberInfo> Settings(Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (property.GetSetMethod(true) != null && property.GetGetMethod(true) != null && property.PropertyType != typeof(List<CimioProcess>))
                {
                    yield return property;
                }
            }
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                yield return field;
            }
        }

        private static void Save(CimioServer server)
        {
            List<KeyValuePair<string, string>> lines = new List<KeyValuePair<string, string>>();
            foreach (MemberInfo member in Settings(server.GetType()))
            {
                PropertyInfo property = member as PropertyInfo;
                object value = property != null ? property.GetValue(server) : ((FieldInfo)member).GetValue(server);
                if (value != null)
                {
                    lines.Add(new KeyValuePair<string, string>(member.Name, Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
            }
            foreach (CimioProcess p in server.Processes)
            {
                lines.Add(new KeyValuePair<string, string>("Process", string.Join("|", p.Name, p.Service, p.Executable, p.Argument, p.Type, p.UaConnectionStatus)));
            }
            StandInFiles.WritePairs(FileOf(server.DLGPService), lines);
        }

        private static CimioServer Load(string file)
        {
            List<KeyValuePair<string, string>> pairs = StandInFiles.ReadPairs(file);
            string type = pairs.Where(p => p.Key == "Type").Select(p => p.Value).DefaultIfEmpty("OPCDA").First();
            CimioServer server = CimioServerFactory.CreateServerObject((CimioServerType)Enum.Parse(typeof(CimioServerType), type, true));
            List<MemberInfo> settings = Settings(server.GetType()).ToList();
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                if (pair.Key == "Process")
                {
                    string[] f = pair.Value.Split('|');
                    server.Processes.Add(new CimioProcess { Name = f[0], Service = f[1], Executable = f[2], Argument = f[3], Type = (ProcessType)Enum.Parse(typeof(ProcessType), f[4], true), UaConnectionStatus = (CimioOpcUaConnectionStatus)Enum.Parse(typeof(CimioOpcUaConnectionStatus), f[5], true) });
                    continue;
                }
                MemberInfo member = settings.FirstOrDefault(m => m.Name == pair.Key);
                PropertyInfo property = member as PropertyInfo;
                Type valueType = property != null ? property.PropertyType : member is FieldInfo ? ((FieldInfo)member).FieldType : null;
                if (valueType == null)
                {
                    continue;
                }
                object value = valueType.IsEnum ? Enum.Parse(valueType, pair.Value.Trim(), true) : Convert.ChangeType(valueType == typeof(string) ? pair.Value : pair.Value.Trim(), valueType, CultureInfo.InvariantCulture);
                if (property != null)
                {
                    property.SetValue(server, value);
                }
                else
                {
                    ((FieldInfo)member).SetValue(server, value);
                }
            }
            if (server.DLGPService == null)
            {
                server.DLGPService = Path.GetFileNameWithoutExtension(file);
            }
            return server;
        }
    }

    /// <summary>
    /// Which interface libraries are installed on this machine (machine.txt).
    /// </summary>
    public static class InterfaceDepends
    {
        public static bool FchInstalled() { return MachineSetting("FchInstalled"); }
        public static bool FoxAPIInstalled() { return MachineSetting("FoxAPIInstalled"); }
        public static bool RNIInstalled() { return MachineSetting("RNIInstalled"); }
        public static bool PIInstalled() { return MachineSetting("PIInstalled"); }
        public static bool RsLinxInstalled() { return MachineSetting("RsLinxInstalled"); }
        public static bool SetCimInstalled() { return MachineSetting("SetCimInstalled"); }
        public static bool WesthouseInstalled() { return MachineSetting("WesthouseInstalled"); }

        internal static bool MachineSetting(string key)
        {
            return bool.Parse(StandInFiles.Get(StandInFiles.PathOf("machine.txt"), key, "false"));
        }
    }

    /// <summary>
    /// The manager's environment settings (environment.txt) and folders.
    /// </summary>
    public static class CIMIOEnvironment
    {
        private static string File { get { return StandInFiles.PathOf("environment.txt"); } }

        public static int CIMIOMgrTimeout { get { return Int("CIMIOMgrTimeout", 300); } set { Set("CIMIOMgrTimeout", value); } }
        public static int CIMIOMgrHealthCheckPeriod { get { return Int("CIMIOMgrHealthCheckPeriod", 600); } set { Set("CIMIOMgrHealthCheckPeriod", value); } }
        public static int CIMIOPingFrequency { get { return Int("CIMIOPingFrequency", 60); } set { Set("CIMIOPingFrequency", value); } }
        public static int CIMIOMaxPingFailures { get { return Int("CIMIOMaxPingFailures", 3); } set { Set("CIMIOMaxPingFailures", value); } }
        public static int CIMIOMaxLogSizeMB { get { return Int("CIMIOMaxLogSizeMB", 10); } set { Set("CIMIOMaxLogSizeMB", value); } }
        public static int CIMIOChecksum { get { return Int("CIMIOChecksum", 1); } set { Set("CIMIOChecksum", value); } }
        public static int SocketSecurityMode { get { return Int("SocketSecurityMode", 1); } set { Set("SocketSecurityMode", value); } }
        public static string CIMIOSECURITY { get { return StandInFiles.Get(File, "CIMIOSECURITY", "0"); } set { StandInFiles.Set(File, "CIMIOSECURITY", value); } }
        public static bool EnableSocketSecurity { get { return bool.Parse(StandInFiles.Get(File, "EnableSocketSecurity", "false")); } set { Set("EnableSocketSecurity", value); } }
        public static string[] SocketSecurityList { get { return List("SocketSecurityList"); } set { StandInFiles.Set(File, "SocketSecurityList", string.Join(",", value ?? new string[0])); } }
        public static string[] CIMIOExcludedNodes { get { return List("CIMIOExcludedNodes"); } set { StandInFiles.Set(File, "CIMIOExcludedNodes", string.Join(",", value ?? new string[0])); } }
        public static string CIMIOETC { get { return StandInFiles.PathOf("etc") + Path.DirectorySeparatorChar; } }
        public static string CIMIOIO { get { return StandInFiles.PathOf("io"); } }

        private static int Int(string key, int defaultValue)
        {
            return int.Parse(StandInFiles.Get(File, key, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        private static void Set(string key, object value)
        {
            StandInFiles.Set(File, key, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static string[] List(string key)
        {
            return StandInFiles.Get(File, key, "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>
    /// The diagnostic logging configuration file: key=value settings and one Entry= line per log
    /// filter entry.
    /// </summary>
    public class DiagnosticConfiguration
    {
        public DiagnosticConfiguration()
        {
            LogStatus = DiagnosticLogStatus.DIAG_NA;
            MaxLogSize = 10;
            ReloadInterval = 60;
            ThreadLockTimeout = 5;
            LogFileLockTimeout = 5;
            DefaultLog = "CIMIO_DIAG.LOG";
            LogEntrys = new List<string>();
        }

        public DiagnosticLogStatus LogStatus { get; set; }
        public int MaxLogSize { get; set; }
        public int ReloadInterval { get; set; }
        public int ThreadLockTimeout { get; set; }
        public int LogFileLockTimeout { get; set; }
        public string DefaultLog { get; set; }
        public List<string> LogEntrys { get; set; }

        public void LoadConfiguration(string path)
        {
            List<string> entries = new List<string>();
            foreach (KeyValuePair<string, string> pair in StandInFiles.ReadPairs(path))
            {
                switch (pair.Key)
                {
                    case "LogStatus": LogStatus = (DiagnosticLogStatus)Enum.Parse(typeof(DiagnosticLogStatus), pair.Value.Trim(), true); break;
                    case "MaxLogSize": MaxLogSize = int.Parse(pair.Value); break;
                    case "ReloadInterval": ReloadInterval = int.Parse(pair.Value); break;
                    case "ThreadLockTimeout": ThreadLockTimeout = int.Parse(pair.Value); break;
                    case "LogFileLockTimeout": LogFileLockTimeout = int.Parse(pair.Value); break;
                    case "DefaultLog": DefaultLog = pair.Value; break;
                    case "Entry": entries.Add(pair.Value); break;
                }
            }
            LogEntrys = entries;
        }

        public void SaveConfiguration(string path)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("LogStatus", LogStatus.ToString()),
                new KeyValuePair<string, string>("MaxLogSize", MaxLogSize.ToString()),
                new KeyValuePair<string, string>("ReloadInterval", ReloadInterval.ToString()),
                new KeyValuePair<string, string>("ThreadLockTimeout", ThreadLockTimeout.ToString()),
                new KeyValuePair<string, string>("LogFileLockTimeout", LogFileLockTimeout.ToString()),
                new KeyValuePair<string, string>("DefaultLog", DefaultLog ?? "")
            };
            pairs.AddRange((LogEntrys ?? new List<string>()).Select(e => new KeyValuePair<string, string>("Entry", e)));
            StandInFiles.WritePairs(path, pairs);
        }
    }
}
