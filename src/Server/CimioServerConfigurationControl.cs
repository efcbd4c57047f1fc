/*
 * Hosts the server-configuration view of a management console snap-in: a WPF list of CIMIO servers
 * on top and five settings tabs below, which read from and write to CIMIOEnvironment, the
 * diagnostic config file and CimioApi. The console calls IFormViewControl.Initialize once the form
 * view exists; it wires the add-server link to the root scope node and fills every tab, and
 * RefreshListView then rebuilds the list from a server collection. Security flags, the socket
 * address list, checksum, excluded nodes and autostart are written the moment their control
 * changes. Variables, diagnostics and manager parameters wait for a Save button, which TextChanged
 * handlers enable once an entry differs from the stored value. Manager timing values sit in static
 * fields shared by every instance.
 */
using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using BelneLia.CIMIO.Management.Resources;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// The list part is a WPF control hosted in an ElementHost and driven by a view model, while
    /// the tabs are plain Windows Forms controls, so list updates go through the view model's
    /// collection rather than through the host.
    /// </summary>
    public class CimioServerConfigurationControl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Listeners receive the Name of the selected list item, which RefreshListView fills from
        /// the server's DLGPService, not from its display name.
        /// </summary>
        public delegate void  OnServerItemActive(string servername);
        public event OnServerItemActive OnItemActive;
        /// <summary>
        /// Raw diagnostic log entry strings as last loaded from the config file;
        /// UpdateLogEntryTreeView groups them into the tree, and saving reads back from the tree
        /// instead of from this list.
        /// </summary>
        private List<string> logEntrys;       
        /// <summary>
        /// Set only in Initialize; the add-entry dialogs and the save-error dialog go through its
        /// snap-in console, so those handlers need Initialize to have run first.
        /// </summary>
        private FormView parentView;
        /// <summary>
        /// Holds the loaded diagnostic settings, and the TextChanged handlers compare edits against
        /// it to decide whether the save button becomes enabled.
        /// </summary>
        private DiagnosticConfiguration diagnosticConfig = new DiagnosticConfiguration();
        /// <summary>
        /// Static, so shared by all instances for the life of the process; -1 means not yet read,
        /// and LoadCimioMgrParameters reads the environment only while both fields are still
        /// negative. Values are stored in tenths of the displayed seconds.
        /// </summary>
        private static int m_managertimeout = -1;
        /// <summary>
        /// Same static sharing and -1 sentinel as the timeout field above; the value is also kept
        /// at ten times what the text box shows.
        /// </summary>
        private static int m_healthcheckperiod = -1;
        /// <summary>
        /// A failed read shows as false; a failed write is reported.
        /// </summary>
        public bool StartAuto
        {
            // Any exception from the API is swallowed and read as false, so the checkbox shows
            // unchecked when the status cannot be read.
            get
            {
                bool state = false;
                try
                {
                    state = CimioApi.GetCIMAutoStartStatus();
                }
                catch
                {
                    state = false;
                }
                return state;
            }
            set
            {
                // A failed write only shows a message box; the checkbox keeps the state the user
                // picked even though the stored setting did not change.
                try
                {
                    CimioApi.SetCIMAutoStartStatus(value);
                }
                catch (Exception er)
                {
                    System.Windows.Forms.MessageBox.Show(er.Message, "Error");
                }
                

            }

        }
        /// <summary>
        /// The view-model subscription must follow InitializeComponent, because that is where the
        /// view model is created.
        /// </summary>
        public CimioServerConfigurationControl()
        {
            InitializeComponent();
            m_cimServerConfigListViewControlViewModel.CimServerConfigListSelectedItemChangedEvent += M_cimServerConfigListViewControlViewModel_CimServerConfigListSelectedItemChangedEvent;
            this.Dock = DockStyle.Fill;
            // Setting Checked raises CheckedChanged when the value differs from the designer
            // default, which runs the StartAuto setter and writes the same value back through the
            // API.
            startupOnBoot.Checked = StartAuto;
        }

        /// <summary>
        /// The question is asked on the calling thread; only the reload is marshalled onto the
        /// control's thread through Invoke, and answering No leaves the tabs showing the old
        /// values.
        /// </summary>
        private void OnDiagnosticConfigurationChanged()
        {
            if (System.Windows.Forms.MessageBox.Show("Diagnostic logging configurations have been changed outside, would you like to reload it ?", "Configuration changed", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
                {
                    LoadDiagnosticSettings();
                }));
            }
        }
        /// <summary>
        /// Forwards the view model's selection change as OnItemActive; when nothing has subscribed,
        /// the change is dropped.
        /// </summary>
        private void M_cimServerConfigListViewControlViewModel_CimServerConfigListSelectedItemChangedEvent(object sender, CimServerConfigListSelectedItemChangedEventArgs e)
        {
            if (OnItemActive != null)
            {
                OnItemActive(e.Name);
            }
        }
        /// <summary>
        /// Precondition: the form view's scope node must be a ServerRootScopeNode, otherwise the
        /// as-cast yields null and subscribing AddServer throws. Each Load call sets controls whose
        /// change handlers may write the same value straight back to the environment.
        /// </summary>
        void IFormViewControl.Initialize(FormView parentView)
        {
            this.parentView = parentView;
            // Clicking the add link in the empty-list message forwards directly to the root scope
            // node's AddServer.
            messageControl.OnAddNewClick += (parentView.ScopeNode as ServerRootScopeNode).AddServer;
            LoadVariableSettings();
            LoadSocketSecuritySettings();
            LoadDiagnosticSettings();
            LoadChecksumSettings();
            LoadCimioMgrParameters();
            startupOnBoot.Checked = StartAuto;
            

        }
        /// <summary>
        /// Repaints the tab control and its current page after the splitter moves so the resized
        /// area is drawn at once.
        /// </summary>
        private void listTabSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            configurationTabControl.Update();
            configurationTabControl.SelectedTab.Update();
        }
        /// <summary>
        /// Rebuilds the whole list: the old items are cleared and the error view is hidden before
        /// the new items are added. An empty input shows the empty-list message instead of any
        /// items.
        /// </summary>
        public void RefreshListView(List<CimioServer> servers)
        {
            m_cimServerConfigListViewControlViewModel.CimioServerInterfaceList.Clear();
            errorMessageControl.Visible = false;
            ResourceManager res = new ResourceManager(typeof(Resources.Resources));
            if (servers.Count > 0)
            {
                foreach (var server in servers)
                {
                    System.Windows.Media.Imaging.BitmapImage stateImg;
                                       
                    string serverStatus = string.Empty;
                    // Maps the server state to a label and icon; any status other than Stopped,
                    // PartiallyRunning or Unknown is shown as Running.
                    switch (server.ServerStatus)
                    {

                        case CimioServerStatus.Stopped:
                            serverStatus = "Stopped";
                            stateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/Stopped.bmp", UriKind.Relative));
                            break;

                        case CimioServerStatus.PartiallyRunning:
                            serverStatus = "PartiallyRunning";
                            stateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/PartiallyRunning.bmp", UriKind.Relative));
                            break;
                        case CimioServerStatus.Unknown:
                            serverStatus = "Unknown";
                            stateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/unknown.bmp", UriKind.Relative));
                            break;
                        default:
                            serverStatus = "Running";
                            stateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/Running.bmp", UriKind.Relative));
                            break;
                    }
                    CimServerConfigListViewData item = new CimServerConfigListViewData();
                    item.Name = server.DLGPService;
                    item.Description = server.Name;
                    item.StateImg = stateImg;
                    item.Status = serverStatus;
                    // OPCUA Checkup
                    if (CimioServerFactory.GetServerType(server) == CimioServerType.OPCUA)
                    {
                        string OPC_UA_READ_PROCESS = "OPC UA READ DIOP process";
                        string OPC_UA_WRITE_PROCESS = "OPC UA WRITE process";
                        string OPC_UA_UNSOL_PROCESS = "OPC UA UNSOL process";
                        List<CimioProcess> processList = server.Processes.Where(x => string.Compare(x.Name, OPC_UA_READ_PROCESS, true) == 0 ||
                                                            (string.Compare(x.Name, OPC_UA_WRITE_PROCESS, true) == 0 ||
                                                            (string.Compare(x.Name, OPC_UA_UNSOL_PROCESS, true) == 0)))
                                                            .ToList();
                        int totalProcesscount = processList.Count;
                        if (totalProcesscount > 0)
                        {
                            // Example: three UA processes with one connected gives connected 1 and
                            // disconnected 2, so neither the all-connected nor the
                            // all-disconnected branch applies and the item is marked Partial.
                            var connectedProcessCount = processList.Where(x => x.UaConnectionStatus == CimioOpcUaConnectionStatus.Connected).Count();
                            var disconnectCount = totalProcesscount - connectedProcessCount;

                            if (connectedProcessCount == totalProcesscount)
                            {
                                item.ConnectivityStatus = "Connected";
                                item.ConnectionStateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/Running.bmp", UriKind.Relative));
                            }
                            else if (disconnectCount == totalProcesscount)
                            {
                                item.ConnectivityStatus = "Stopped";
                                item.ConnectionStateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/UaStopped.bmp", UriKind.Relative));
                                // A server reported Running whose UA processes are all
                                // disconnected is downgraded to PartiallyRunning, both in the list
                                // item and on the server object that was passed in.
                                if (serverStatus == "Running")
                                {
                                    server.ServerStatus = CimioServerStatus.PartiallyRunning;
                                    item.Status = "PartiallyRunning";
                                    item.StateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/PartiallyRunning.bmp", UriKind.Relative));

                                }
                            }
                            else    // Partially connected
                            {
                                item.ConnectivityStatus = "Partial";
                                item.ConnectionStateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/PartiallyRunning.bmp", UriKind.Relative));
                                // The same downgrade is applied when only some UA processes are
                                // connected.
                                if (serverStatus == "Running")
                                {
                                    server.ServerStatus = CimioServerStatus.PartiallyRunning;
                                    item.Status = "PartiallyRunning";
                                    item.StateImg = new System.Windows.Media.Imaging.BitmapImage(new Uri("/CIMIOInterfaceManager;component/Resources/PartiallyRunning.bmp", UriKind.Relative));

                                }
                            }
                        }
                    }
                    m_cimServerConfigListViewControlViewModel.CimioServerInterfaceList.Add(item);
                }
                // The empty-list message and the list share the same panel area, so it is hidden
                // once there is at least one server.
                if (messageControl.Visible)
                {
                    messageControl.Visible = false;
                }

            }
            else
            {
                if (!messageControl.Visible)
                {
                    messageControl.Visible = true;
                }
            }
        }
        /// <summary>
        /// The environment is read only on the first call in the process; later instances reuse the
        /// static values. The boxes show the stored value divided by ten, e.g. 300 is shown as 30.
        /// </summary>
        private void LoadCimioMgrParameters()
        {
            if (m_managertimeout < 0 && m_healthcheckperiod < 0)
            {
                m_managertimeout = CIMIOEnvironment.CIMIOMgrTimeout;
                m_healthcheckperiod = CIMIOEnvironment.CIMIOMgrHealthCheckPeriod;
            }
            CimioMgrTimeout.Text = Convert.ToString(m_managertimeout / 10);
            CimioMgrHealthCheckPeriod.Text = Convert.ToString(m_healthcheckperiod / 10);

        }
        /// <summary>
        /// Each value is written to the environment only if the entered number times ten differs
        /// from the cached one, e.g. entering 45 stores 450. A non-numeric entry throws here, and
        /// the caller reports it.
        /// </summary>
        private void SaveCimioMgrParameters()
        {
            if (m_managertimeout != Convert.ToInt32(CimioMgrTimeout.Text) * 10)
            {
                m_managertimeout = Convert.ToInt32(CimioMgrTimeout.Text) * 10;
                CIMIOEnvironment.CIMIOMgrTimeout = m_managertimeout;
            }
            if (m_healthcheckperiod != Convert.ToInt32(CimioMgrHealthCheckPeriod.Text) * 10)
            {
                m_healthcheckperiod = Convert.ToInt32(CimioMgrHealthCheckPeriod.Text) * 10;
                CIMIOEnvironment.CIMIOMgrHealthCheckPeriod = m_healthcheckperiod;
            }
        }

        #region Variable Settings

        /// <summary>
        /// Fills the three core communication boxes; each assignment raises TextChanged, but the
        /// values equal the environment's, so the save button stays disabled.
        /// </summary>
        private void LoadVariableSettings()
        {
            CIMIOPingFrequency.Text = Convert.ToString(CIMIOEnvironment.CIMIOPingFrequency);
            CIMIOMaxPingFailures.Text = Convert.ToString(CIMIOEnvironment.CIMIOMaxPingFailures);
            CIMIOMaxLogSizeMB.Text = Convert.ToString(CIMIOEnvironment.CIMIOMaxLogSizeMB);
        }
        /// <summary>
        /// All three values are converted before anything is stored only field by field, so a bad
        /// entry in a later box throws after the earlier ones are already written.
        /// </summary>
        private void SaveVariableSettings()
        {
            CIMIOEnvironment.CIMIOPingFrequency = Convert.ToInt32(CIMIOPingFrequency.Text);
            CIMIOEnvironment.CIMIOMaxPingFailures = Convert.ToInt32(CIMIOMaxPingFailures.Text);
            CIMIOEnvironment.CIMIOMaxLogSizeMB = Convert.ToInt32(CIMIOMaxLogSizeMB.Text);
        }
        #endregion

        #region Socket Security Event
        /// <summary>
        /// CIMIOSECURITY is read as a number equal to 1, or, if it is not numeric, as the text ON
        /// in any case. Examples: "1" and "on" enable it, "2" and "yes" do not, and a null value
        /// leaves it off.
        /// </summary>
        private void LoadSocketSecuritySettings()
        {
            bool enableCimioSecurity = false;
            string securityStatus = CIMIOEnvironment.CIMIOSECURITY;
            if (securityStatus!=null)
            {
                try
                {
                    enableCimioSecurity = (Convert.ToInt32(CIMIOEnvironment.CIMIOSECURITY)) == 1;
                }
                catch (Exception)
                {
                    if (string.Compare(securityStatus, "ON",true) == 0)
                    {
                        enableCimioSecurity = true;
                    }
                }
                
            }
            // Changing Checked raises CheckedChanged, which writes the flag back to the
            // environment in its "1"/"0" form.
            CIMIOSECURITY.Checked = enableCimioSecurity;
            enableSocketSecurity.Checked = CIMIOEnvironment.EnableSocketSecurity;
            // The address group follows the enable checkbox here too, because the CheckedChanged
            // handler runs only when the value actually changes.
            socketSecurityGroup.Enabled = enableSocketSecurity.Checked;
            // A mode other than 0 or 1 leaves both radio buttons unchecked.
            allowSocketSecurity.Checked = CIMIOEnvironment.SocketSecurityMode == 1;
            disallowSocketSecurity.Checked = CIMIOEnvironment.SocketSecurityMode == 0;

            string[] ipAddressList = CIMIOEnvironment.SocketSecurityList;
            // The list is cleared first, so reloading does not duplicate addresses; a null address
            // array leaves it empty.
            socketSecurityList.Items.Clear();
            if (ipAddressList!=null)
            {

                foreach (string ipaddress in ipAddressList)
                {
                    socketSecurityList.Items.Add(ipaddress);
                }
            }
        }
        #endregion

        #region Variables Settings

        /// <summary>
        /// On success the button is disabled until one of the three boxes changes again; on failure
        /// the message is shown and the button stays enabled.
        /// </summary>
        private void savevariablesettings_Click(object sender, EventArgs e)
        {
            try
            {
                SaveVariableSettings();
                savevariablesettings.Enabled = false;
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, "Error");
            }
        }
        #endregion

        #region Diagnostic Logging

        /// <summary>
        /// Reads CIMIO_DIAG.CFG from the CIMIOETC folder into diagnosticConfig; any log status
        /// other than ON or OFF selects the Disable button.
        /// </summary>
        private void LoadDiagnosticSettings()
        {
            diagnosticConfig.LoadConfiguration(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
            switch (diagnosticConfig.LogStatus)
            {

                case DiagnosticLogStatus.DIAG_ON:
                    diagnosticOn.Checked = true;
                    break;
                case DiagnosticLogStatus.DIAG_OFF:
                    diagnosticOff.Checked = true;
                    break;
                default:
                    diagnosticDisable.Checked = true;
                    break;

            }
            // Each of these assignments raises its TextChanged handler, which compares against
            // diagnosticConfig; since the values come from it, the save button is not enabled by
            // loading.
            diagLogSize.Text = Convert.ToString(diagnosticConfig.MaxLogSize);
            diagReloadInterval.Text = Convert.ToString(diagnosticConfig.ReloadInterval);
            diagThreadLock.Text = Convert.ToString(diagnosticConfig.ThreadLockTimeout);
            diagLockLogfile.Text = Convert.ToString(diagnosticConfig.LogFileLockTimeout);
            diagDefaultLog.Text = diagnosticConfig.DefaultLog;
            // The list is kept by reference from the configuration object and is used only to
            // rebuild the tree.
            logEntrys = diagnosticConfig.LogEntrys;
            UpdateLogEntryTreeView();

        }
        #endregion

        #region Check sum settings

        /// <summary>
        /// A nonzero checksum setting counts as enabled. Because the checkbox starts checked in the
        /// designer, loading a zero raises CheckedChanged, which disables the excluded-nodes group
        /// and writes 0 back.
        /// </summary>
        private void LoadChecksumSettings()
        {
            // Checksum
            enableChecksum.Checked = CIMIOEnvironment.CIMIOChecksum != 0;

            // Excluded nodes
            excludeNodeList.Items.AddRange(CIMIOEnvironment.CIMIOExcludedNodes);
        }
        #endregion

        #region socketSecurity Event

        /// <summary>
        /// Both the group's enabled state and the environment flag are updated immediately; this
        /// tab has no separate save step.
        /// </summary>
        private void enableSocketSecurity_CheckedChanged(object sender, EventArgs e)
        {
            socketSecurityGroup.Enabled = enableSocketSecurity.Checked==true;
            CIMIOEnvironment.EnableSocketSecurity = enableSocketSecurity.Checked;
        }

        private void CIMIOSECURITY_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as the string "1" or "0", which LoadSocketSecuritySettings reads back as a
            // number.
            CIMIOEnvironment.CIMIOSECURITY = CIMIOSECURITY.Checked? "1" : "0";
        }

        /// <summary>
        /// Only the Allow button has a handler; since both buttons share a group box, checking
        /// Disallow unchecks Allow, which raises this event and stores 0.
        /// </summary>
        private void allowSocketSecurity_CheckedChanged(object sender, EventArgs e)
        {
            CIMIOEnvironment.SocketSecurityMode = allowSocketSecurity.Checked? 1 : 0;
        }

        /// <summary>
        /// Lets through backspace (character 8), digits and the minus sign (character 45); any
        /// other key is marked handled and does not reach the box.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != 8 && !Char.IsDigit(e.KeyChar)) && e.KeyChar != (char)45)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Returns false as soon as any of the four parts fails to convert, including an empty box,
        /// or falls outside the range checked below; otherwise returns true.
        /// </summary>
        private bool IsIPAddressValid()
        {
            int value;
            try
            {
                value = Convert.ToInt32(ippart1.Text);
                if (value < -1 || value > 255)
                    return false;
                value = Convert.ToInt32(ippart2.Text);
                if (value < -1 || value > 255)
                    return false;
                value = Convert.ToInt32(ippart3.Text);
                if (value < -1 || value > 255)
                    return false;
                value = Convert.ToInt32(ippart4.Text);
                if (value < -1 || value > 255)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Shared by all four address boxes, so the Add button is re-evaluated after any part
        /// changes.
        /// </summary>
        private void On_IPTextChanged(object sender, EventArgs e)
        {
            addIPAddress.Enabled = IsIPAddressValid();
        }

        private void addIPAddress_Click(object sender, EventArgs e)
        {

            string ipaddress = ippart1.Text + "." + ippart2.Text + "." + ippart3.Text + "." + ippart4.Text;
            bool alreadyExist = false;
            foreach (string ipaddr in socketSecurityList.Items)
            {
                if (ipaddr.CompareTo(ipaddress) == 0)
                {
                    alreadyExist = true;
                    break;
                }
            }

            // On a new address the whole list box is copied into an array and written to the
            // environment at once, so the stored list always mirrors the list box order.
            if (!alreadyExist)
            {
                socketSecurityList.Items.Add(ipaddress);
                List<string> securiy = new List<string>();
                foreach (string ipaddr in socketSecurityList.Items)
                {
                    securiy.Add(ipaddr);
                }
                CIMIOEnvironment.SocketSecurityList = securiy.ToArray();
            }else
            {
                System.Windows.Forms.MessageBox.Show("IP Address Already Exists In List", "Error");
            }

        }

        /// <summary>
        /// Remove is enabled only while an address is selected, which removeIpAddress_Click relies
        /// on for a valid SelectedIndex.
        /// </summary>
        private void socketSecurityList_SelectedIndexChanged(object sender, EventArgs e)
        {
            removeIpAddress.Enabled = socketSecurityList.SelectedItems.Count != 0;
        }

        /// <summary>
        /// After removing the selected row, the remaining items are written to the environment as
        /// the full new list.
        /// </summary>
        private void removeIpAddress_Click(object sender, EventArgs e)
        {
            socketSecurityList.Items.RemoveAt(socketSecurityList.SelectedIndex);
            List<string> securiy = new List<string>();
            foreach (string ipaddr in socketSecurityList.Items)
            {
                securiy.Add(ipaddr);

            }
            CIMIOEnvironment.SocketSecurityList = securiy.ToArray();
        }
        #endregion

        #region Diagnostic Logging

        /// <summary>
        /// Rebuilds the tree from logEntrys under five fixed roots. An entry is placed by its first
        /// comma-separated field, ignoring case, with or without a _log suffix; e.g. "device_log,x"
        /// goes under Device. Entries whose first field matches none of the five are left out of
        /// the tree, so a later save drops them.
        /// </summary>
        private void UpdateLogEntryTreeView()
        {
            logEntryTreeView.Nodes.Clear();

            TreeNode AppFilterRoot = logEntryTreeView.Nodes.Add("Application");
            TreeNode CategoryFilterRoot = logEntryTreeView.Nodes.Add("Category");
            TreeNode DeviceFilterRoot = logEntryTreeView.Nodes.Add("Device");
            TreeNode taskIdFilterRoot = logEntryTreeView.Nodes.Add("ID");
            TreeNode taskFilterRoot = logEntryTreeView.Nodes.Add("Task");

            foreach (string entry in logEntrys)
            {
                string[] items = entry.Split(',');
                if (string.Compare(items[0], "application", true) == 0 || string.Compare(items[0], "application_log", true) == 0)
                {
                    AppFilterRoot.Nodes.Add(entry);
                }
                else if (string.Compare(items[0], "category", true) == 0 || string.Compare(items[0], "category_log", true) == 0)
                {
                    CategoryFilterRoot.Nodes.Add(entry);
                }
                else if (string.Compare(items[0], "device", true) == 0 || string.Compare(items[0], "device_log", true) == 0)
                {
                    DeviceFilterRoot.Nodes.Add(entry);
                }
                else if (string.Compare(items[0], "id", true) == 0 || string.Compare(items[0], "id_log", true) == 0)
                {
                    taskIdFilterRoot.Nodes.Add(entry);
                }
                else if (string.Compare(items[0], "task", true) == 0 || string.Compare(items[0], "task_log", true) == 0)
                {
                    taskFilterRoot.Nodes.Add(entry);
                }

            }
            // Expanding everything shows every entry without the user opening each root.
            logEntryTreeView.ExpandAll();
        }

        /// <summary>
        /// Selecting a root enables Add/Update and disables Remove; selecting an entry does the
        /// opposite, so Remove never acts on a root.
        /// </summary>
        private void logEntryTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            addLogEntry.Enabled = (logEntryTreeView.Nodes.Contains(e.Node));
            removeLogEntry.Enabled = !addLogEntry.Enabled;
        }

        /// <summary>
        /// The selected root's text decides the dialog: Category uses CategoryFilter, and every
        /// other root uses ApplicationFilter with a type chosen from the text, falling back to
        /// Task.
        /// </summary>
        private void addLogEntry_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeNode selectedNode = logEntryTreeView.SelectedNode;
            if (selectedNode != null)
            {
                string rootNode = selectedNode.Text;
                if (rootNode == "Category")
                {
                    CategoryFilter filter = new CategoryFilter();
                    // The root's current children are passed in as the starting selection, so the
                    // dialog edits the existing set rather than adding to it.
                    List<string> selected = new List<string>();
                    foreach (System.Windows.Forms.TreeNode node in selectedNode.Nodes)
                    {
                        selected.Add(node.Text);
                    }
                    filter.filterEntrys = selected;
                    this.parentView.SnapIn.Console.ShowDialog(filter);
                    // Only OK replaces the children with the dialog's list and enables saving;
                    // cancelling leaves the tree unchanged.
                    if (filter.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        selectedNode.Nodes.Clear();
                        foreach (string entry in filter.filterEntrys)
                        {
                            selectedNode.Nodes.Add(entry);
                        }
                        diagSaveSettings.Enabled = true;

                    }
                }
                else
                {
                    ApplicationFilter filter = new ApplicationFilter();
                    List<string> selected = new List<string>();
                    foreach (System.Windows.Forms.TreeNode node in selectedNode.Nodes)
                    {
                        selected.Add(node.Text);
                    }
                    filter.filterEntrys = selected;
                    if (rootNode == "Application")
                    {
                        filter.Type = ApplicationFilter.FilterType.Application;
                    }
                    else if (rootNode == "Device")
                    {
                        filter.Type = ApplicationFilter.FilterType.Device;
                    }
                    else if (rootNode == "ID")
                    {
                        filter.Type = ApplicationFilter.FilterType.ID;
                    }
                    else
                    {
                        filter.Type = ApplicationFilter.FilterType.Task;
                    }
                    this.parentView.SnapIn.Console.ShowDialog(filter);
                    if (filter.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        selectedNode.Nodes.Clear();
                        foreach (string entry in filter.filterEntrys)
                        {
                            selectedNode.Nodes.Add(entry);
                        }
                        diagSaveSettings.Enabled = true;

                    }
                }
            }
        }

        /// <summary>
        /// Relies on the selected node being an entry, not a root, since roots have no parent; the
        /// AfterSelect handler keeps Remove disabled for roots.
        /// </summary>
        private void removeLogEntry_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeNode selectedNode = logEntryTreeView.SelectedNode;
            if (selectedNode != null)
            {


                selectedNode.Parent.Nodes.Remove(selectedNode);
                diagSaveSettings.Enabled = true;
            }
        }



        /// <summary>
        /// Copies every field into diagnosticConfig and then writes the file. A box that does not
        /// convert throws before SaveConfiguration, so the file is left unchanged, though fields
        /// already copied stay changed in memory.
        /// </summary>
        private void diagSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (diagnosticOn.Checked)
                {
                    diagnosticConfig.LogStatus = DiagnosticLogStatus.DIAG_ON;
                }
                else if (diagnosticOff.Checked)
                {
                    diagnosticConfig.LogStatus = DiagnosticLogStatus.DIAG_OFF;
                }
                else
                {
                    // The Disable button maps to DIAG_NA, matching the default branch used when
                    // loading.
                    diagnosticConfig.LogStatus = DiagnosticLogStatus.DIAG_NA;
                }
                diagnosticConfig.MaxLogSize = Convert.ToInt32(diagLogSize.Text);
                diagnosticConfig.ReloadInterval = Convert.ToInt32(diagReloadInterval.Text);
                diagnosticConfig.ThreadLockTimeout = Convert.ToInt32(diagThreadLock.Text);
                diagnosticConfig.LogFileLockTimeout = Convert.ToInt32(diagLockLogfile.Text);
                diagnosticConfig.DefaultLog = diagDefaultLog.Text;
                // The entry list is rebuilt from the tree, so edits made through the dialogs and
                // Remove are what get saved.
                diagnosticConfig.LogEntrys = GetLogEntrys();
                diagnosticConfig.SaveConfiguration(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
                diagSaveSettings.Enabled = false;
            }
            catch (Exception er)
            {
                // Errors here are shown through the console's own message box rather than a
                // Windows Forms one, using the parent view set in Initialize.
                MessageBoxParameters parameters = new MessageBoxParameters();
                parameters.Buttons = MessageBoxButtons.OK;
                parameters.Text = er.Message;
                parameters.Caption = "Error";
                this.parentView.ScopeNode.SnapIn.Console.ShowDialog(parameters);
            }
        }

        /// <summary>
        /// Flattens the tree in root order (Application, Category, Device, ID, Task), keeping each
        /// root's children in display order; the root names themselves are not included.
        /// </summary>
        private List<string> GetLogEntrys()
        {
            List<string> ret = new List<string>();
            foreach (System.Windows.Forms.TreeNode root in logEntryTreeView.Nodes)
            {
                foreach (System.Windows.Forms.TreeNode node in root.Nodes)
                {

                    ret.Add(node.Text);
                }
            }
            return ret;
        }

        #endregion
        #region Check sum

        /// <summary>
        /// Allows only backspace and digits; unlike the address handler it does not accept a minus
        /// sign.
        /// </summary>
        private void NumberOnlyTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != 8 && !Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the flag at once and enables the excluded-nodes group only while checksum is on.
        /// </summary>
        private void enableChecksum_CheckedChanged(object sender, EventArgs e)
        {
            excludedNodesGroup.Enabled = enableChecksum.Checked;
            CIMIOEnvironment.CIMIOChecksum = enableChecksum.Checked ? 1 : 0;
        }

        /// <summary>
        /// Add is enabled only when the name has something other than whitespace.
        /// </summary>
        private void ExcludedNode_TextChanged(object sender, EventArgs e)
        {
            addExcludeNode.Enabled = excludedNodeName.Text.Trim().Length > 0;
        }

        private void excludeNodeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            removeExcludedNode.Enabled = excludeNodeList.SelectedItem != null;
        }

        /// <summary>
        /// The name is trimmed before the duplicate check, and the check is case-sensitive, so
        /// "NodeA" and "nodea" can both be added.
        /// </summary>
        private void addExcludeNode_Click(object sender, EventArgs e)
        {
            string excludedNode = excludedNodeName.Text.Trim();
            bool alreadyExist = false;
            foreach (string ipaddr in excludeNodeList.Items)
            {
                if (string.Compare(ipaddr, excludedNode) == 0)
                {
                    alreadyExist = true;
                    break;
                }
            }
            if (excludedNode.Length > 0 && !alreadyExist)
            {
                excludeNodeList.Items.Add(excludedNode);
                UpdateExcludedNode();

            }
        }
        /// <summary>
        /// Writes the full list box contents, as strings, to the environment, replacing the stored
        /// excluded-node list.
        /// </summary>
        private void UpdateExcludedNode()
        {
            List<string> list = new List<string>();
            list.AddRange(excludeNodeList.Items.OfType<string>());
            CIMIOEnvironment.CIMIOExcludedNodes = list.ToArray();
        }
        /// <summary>
        /// Removing the selected item and then rewriting the environment keeps the stored list
        /// matching the list box.
        /// </summary>
        private void removeExcludedNode_Click(object sender, EventArgs e)
        {
            excludeNodeList.Items.Remove(excludeNodeList.SelectedItem);
            UpdateExcludedNode();

        }
        #endregion

        /// <summary>
        /// Writes straight through the StartAuto setter, so a failed write is reported there.
        /// </summary>
        private void startupOnBoot_CheckedChanged(object sender, EventArgs e)
        {
            StartAuto = startupOnBoot.Checked;
        }


        /// <summary>
        /// Enables saving when the box holds a number different from the stored one; text that does
        /// not convert is ignored. Changing the value back does not disable the button again.
        /// </summary>
        private void CIMIOMaxLogSizeMB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(CIMIOMaxLogSizeMB.Text);
                if (value != CIMIOEnvironment.CIMIOMaxLogSizeMB)
                {
                    savevariablesettings.Enabled = true;
                }
            }
            catch (Exception)
            {

                
            }
        }

        private void CIMIOPingFrequency_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(CIMIOPingFrequency.Text);
                if (value != CIMIOEnvironment.CIMIOPingFrequency)
                {
                    savevariablesettings.Enabled = true;
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void CIMIOMaxPingFailures_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(CIMIOMaxPingFailures.Text);
                if (value != CIMIOEnvironment.CIMIOMaxPingFailures)
                {
                    savevariablesettings.Enabled = true;
                }
            }
            catch (Exception)
            {

                
            }
        }
        /// <summary>
        /// Runs for all three radio buttons and derives the new state in the same way
        /// diagSaveSettings_Click does, so the save button turns on only when it differs from the
        /// loaded status.
        /// </summary>
        private void DiagnosticLoggingStateChanged(object sender, EventArgs e)
        {
            DiagnosticLogStatus newState = DiagnosticLogStatus.DIAG_NA;
            if (diagnosticOn.Checked)
            {
                newState = DiagnosticLogStatus.DIAG_ON;
            }
            else if (diagnosticOff.Checked)
            {
                newState = DiagnosticLogStatus.DIAG_OFF;
            }

            if (newState != diagnosticConfig.LogStatus)
            {
                diagSaveSettings.Enabled = true;
            }
        }

        /// <summary>
        /// The same pattern is used for each numeric diagnostic box: a value that converts and
        /// differs from diagnosticConfig enables saving, and an invalid entry is silently ignored.
        /// </summary>
        private void diagLogSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(diagLogSize.Text);
                if (value != diagnosticConfig.MaxLogSize)
                {
                    diagSaveSettings.Enabled = true;
                }
            }
            catch (Exception)
            {


            }
        }

        private void diagReloadInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(diagReloadInterval.Text);
                if (value != diagnosticConfig.ReloadInterval)
                {
                    diagSaveSettings.Enabled = true;
                }
            }
            catch (Exception)
            {


            }
        }

        private void diagThreadLock_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(diagThreadLock.Text);
                if (value != diagnosticConfig.ThreadLockTimeout)
                {
                    diagSaveSettings.Enabled = true;
                }
            }
            catch (Exception)
            {


            }

        }

        private void diagLockLogfile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(diagLockLogfile.Text);
                if (value != diagnosticConfig.LogFileLockTimeout)
                {
                    diagSaveSettings.Enabled = true;
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// This uses a culture-aware text comparison; if DefaultLog is null, CompareTo returns a
        /// positive value and any text enables saving.
        /// </summary>
        private void diagDefaultLog_TextChanged(object sender, EventArgs e)
        {

            if (diagDefaultLog.Text.CompareTo(diagnosticConfig.DefaultLog) != 0)
            {
                diagSaveSettings.Enabled = true;
            }
        }
        /// <summary>
        /// Replaces the list area's content with the error view; the next RefreshListView hides it
        /// again.
        /// </summary>
        public void ShowError(string title, string message)
        {
            messageControl.Visible = false;
            errorMessageControl.Title = title;
            errorMessageControl.Body = message;
            errorMessageControl.Visible = true;
        }

        /// <summary>
        /// The entry is multiplied by ten before checking. Example: 6 gives 60, which passes the
        /// range test above 50, while 120 gives 1200 and fails, so only 6 to 119 enable saving.
        /// Nothing is enabled while the cached value is not positive. A box that does not convert
        /// shows a message box on each such edit.
        /// </summary>
        private void CimioMgrTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(CimioMgrTimeout.Text) * 10;
                if (m_managertimeout > 0 && value > 0)
                {
                    if (value != m_managertimeout)
                    {
                        if ((value > 50) && (value < 1200))
                        {
                            saveMgrParameters.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception er)
            {

                MessageBox.Show(er.Message, "CimioMgrTimeout_TextChanged Error");
            }

        }

        /// <summary>
        /// Same pattern as the timeout check, with the range 600 to under 6000, so entries from 60
        /// to 599 enable saving.
        /// </summary>
        private void CimioMgrHealthCheckPeriod_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(CimioMgrHealthCheckPeriod.Text) * 10;
                if (m_healthcheckperiod > 0 && value > 0)
                {
                    if (value != m_healthcheckperiod)
                    {
                        if (value >= 600 && value < 6000)
                        {
                            saveMgrParameters.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception er)
            {

                MessageBox.Show(er.Message, "CimioMgrHealthCheckPeriod_TextChanged Error");
            }


        }

        /// <summary>
        /// Saves both manager values and disables the button; a conversion error leaves it enabled
        /// and shows the message.
        /// </summary>
        private void saveMgrParameters_Click(object sender, EventArgs e)
        {
            try
            {
                SaveCimioMgrParameters();
                saveMgrParameters.Enabled = false;
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, "Error");
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip, before the base
        /// control disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a horizontal splitter whose upper panel holds the error view, the
        /// empty-list message and the WPF list host stacked and all docked to fill, and whose lower
        /// panel holds the five tabs. Save buttons and the address group start disabled, and
        /// checksum starts checked, which the load methods rely on when deciding whether change
        /// handlers fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CimioServerConfigurationControl));
            this.listTabSplitter = new System.Windows.Forms.SplitContainer();
            this.errorMessageControl = new ErrorMessageView();
            this.messageControl = new MesssageViewControl();
            this.m_hostCimServerConfigListViewControl = new System.Windows.Forms.Integration.ElementHost();
            this.m_hostCimServerConfigListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cimListViewControl = new CimServerConfigListViewControl();
            this.m_cimListViewControl.InitializeComponent();
            this.m_cimServerConfigListViewControlViewModel = new CimServerConfigListViewControlViewModel();
            this.m_cimListViewControl.DataContext = this.m_cimServerConfigListViewControlViewModel;
            this.columName = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.configurationTabControl = new System.Windows.Forms.TabControl();
            this.variablesPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CIMIOMaxPingFailures = new System.Windows.Forms.TextBox();
            this.CIMIOPingFrequency = new System.Windows.Forms.TextBox();
            this.CIMIOMaxLogSizeMB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.savevariablesettings = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.enableSocketSecurity = new System.Windows.Forms.CheckBox();
            this.socketSecurityGroup = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.removeIpAddress = new System.Windows.Forms.Button();
            this.addIPAddress = new System.Windows.Forms.Button();
            this.ippart4 = new System.Windows.Forms.TextBox();
            this.ippart3 = new System.Windows.Forms.TextBox();
            this.ippart2 = new System.Windows.Forms.TextBox();
            this.ippart1 = new System.Windows.Forms.TextBox();
            this.socketSecurityList = new System.Windows.Forms.ListBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.disallowSocketSecurity = new System.Windows.Forms.RadioButton();
            this.allowSocketSecurity = new System.Windows.Forms.RadioButton();
            this.CIMIOSECURITY = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.diagSaveSettings = new System.Windows.Forms.Button();
            this.removeLogEntry = new System.Windows.Forms.Button();
            this.addLogEntry = new System.Windows.Forms.Button();
            this.logEntryTreeView = new System.Windows.Forms.TreeView();
            this.diagDefaultLog = new System.Windows.Forms.TextBox();
            this.diagLockLogfile = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.diagThreadLock = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.diagReloadInterval = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.diagLogSize = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.diagnosticDisable = new System.Windows.Forms.RadioButton();
            this.diagnosticOff = new System.Windows.Forms.RadioButton();
            this.diagnosticOn = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.excludedNodesGroup = new System.Windows.Forms.GroupBox();
            this.removeExcludedNode = new System.Windows.Forms.Button();
            this.addExcludeNode = new System.Windows.Forms.Button();
            this.excludedNodeName = new System.Windows.Forms.TextBox();
            this.excludeNodeList = new System.Windows.Forms.ListBox();
            this.enableChecksum = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.saveMgrParameters = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CimioMgrHealthCheckPeriod = new System.Windows.Forms.TextBox();
            this.CimioMgrTimeout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.startupOnBoot = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.listTabSplitter)).BeginInit();
            this.listTabSplitter.Panel1.SuspendLayout();
            this.listTabSplitter.Panel2.SuspendLayout();
            this.listTabSplitter.SuspendLayout();
            this.configurationTabControl.SuspendLayout();
            this.variablesPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.socketSecurityGroup.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.excludedNodesGroup.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listTabSplitter
            // 
            this.listTabSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listTabSplitter.Location = new System.Drawing.Point(0, 0);
            this.listTabSplitter.Name = "listTabSplitter";
            this.listTabSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // listTabSplitter.Panel1
            // 
            this.listTabSplitter.Panel1.BackColor = System.Drawing.Color.White;
            this.listTabSplitter.Panel1.Controls.Add(this.errorMessageControl);
            this.listTabSplitter.Panel1.Controls.Add(this.messageControl);
            this.listTabSplitter.Panel1.Controls.Add(this.m_hostCimServerConfigListViewControl);
            this.m_hostCimServerConfigListViewControl.Child = this.m_cimListViewControl;
            // 
            // listTabSplitter.Panel2
            // 
            this.listTabSplitter.Panel2.BackColor = System.Drawing.Color.White;
            this.listTabSplitter.Panel2.Controls.Add(this.configurationTabControl);
            this.listTabSplitter.Size = new System.Drawing.Size(694, 548);
            this.listTabSplitter.SplitterDistance = 183;
            this.listTabSplitter.SplitterWidth = 8;
            this.listTabSplitter.TabIndex = 0;
            this.listTabSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.listTabSplitter_SplitterMoved);
            // 
            // errorMessageControl
            // 
            this.errorMessageControl.BackColor = System.Drawing.Color.White;
            this.errorMessageControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorMessageControl.BackgroundImage")));
            this.errorMessageControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.errorMessageControl.Body = "";
            this.errorMessageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorMessageControl.Location = new System.Drawing.Point(0, 0);
            this.errorMessageControl.Name = "errorMessageControl";
            this.errorMessageControl.Size = new System.Drawing.Size(694, 183);
            this.errorMessageControl.TabIndex = 2;
            this.errorMessageControl.Title = "";
            this.errorMessageControl.Visible = false;
            // 
            // messageControl
            // 
            this.messageControl.BackColor = System.Drawing.Color.White;
            this.messageControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("messageControl.BackgroundImage")));
            this.messageControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.messageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageControl.Location = new System.Drawing.Point(0, 0);
            this.messageControl.Name = "messageControl";
            this.messageControl.Size = new System.Drawing.Size(694, 183);
            this.messageControl.TabIndex = 1;
            // 
            // columName
            // 
            this.columName.Text = "Name";
            this.columName.Width = 120;
            // 
            // columnType
            // 
            this.columnType.Text = "Description";
            this.columnType.Width = 180;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = 100;
            // 
            // configurationTabControl
            // 
            this.configurationTabControl.Controls.Add(this.variablesPage);
            this.configurationTabControl.Controls.Add(this.tabPage2);
            this.configurationTabControl.Controls.Add(this.tabPage3);
            this.configurationTabControl.Controls.Add(this.tabPage4);
            this.configurationTabControl.Controls.Add(this.tabPage1);
            this.configurationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationTabControl.Location = new System.Drawing.Point(0, 0);
            this.configurationTabControl.Name = "configurationTabControl";
            this.configurationTabControl.SelectedIndex = 0;
            this.configurationTabControl.Size = new System.Drawing.Size(694, 357);
            this.configurationTabControl.TabIndex = 1;
            // 
            // variablesPage
            // 
            this.variablesPage.AutoScroll = true;
            this.variablesPage.Controls.Add(this.groupBox1);
            this.variablesPage.Controls.Add(this.savevariablesettings);
            this.variablesPage.Location = new System.Drawing.Point(4, 22);
            this.variablesPage.Name = "variablesPage";
            this.variablesPage.Padding = new System.Windows.Forms.Padding(3);
            this.variablesPage.Size = new System.Drawing.Size(686, 331);
            this.variablesPage.TabIndex = 0;
            this.variablesPage.Text = "Variables";
            this.variablesPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CIMIOMaxPingFailures);
            this.groupBox1.Controls.Add(this.CIMIOPingFrequency);
            this.groupBox1.Controls.Add(this.CIMIOMaxLogSizeMB);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(84, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 180);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Core communication";
            // 
            // CIMIOMaxPingFailures
            // 
            this.CIMIOMaxPingFailures.Location = new System.Drawing.Point(192, 110);
            this.CIMIOMaxPingFailures.Name = "CIMIOMaxPingFailures";
            this.CIMIOMaxPingFailures.Size = new System.Drawing.Size(187, 20);
            this.CIMIOMaxPingFailures.TabIndex = 12;
            this.CIMIOMaxPingFailures.TextChanged += new System.EventHandler(this.CIMIOMaxPingFailures_TextChanged);
            // 
            // CIMIOPingFrequency
            // 
            this.CIMIOPingFrequency.Location = new System.Drawing.Point(192, 84);
            this.CIMIOPingFrequency.Name = "CIMIOPingFrequency";
            this.CIMIOPingFrequency.Size = new System.Drawing.Size(187, 20);
            this.CIMIOPingFrequency.TabIndex = 11;
            this.CIMIOPingFrequency.TextChanged += new System.EventHandler(this.CIMIOPingFrequency_TextChanged);
            // 
            // CIMIOMaxLogSizeMB
            // 
            this.CIMIOMaxLogSizeMB.Location = new System.Drawing.Point(192, 58);
            this.CIMIOMaxLogSizeMB.Name = "CIMIOMaxLogSizeMB";
            this.CIMIOMaxLogSizeMB.Size = new System.Drawing.Size(187, 20);
            this.CIMIOMaxLogSizeMB.TabIndex = 10;
            this.CIMIOMaxLogSizeMB.TextChanged += new System.EventHandler(this.CIMIOMaxLogSizeMB_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(58, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Max ping failure:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(58, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Ping frequency(Sec):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(58, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Max log size(Mb):";
            // 
            // savevariablesettings
            // 
            this.savevariablesettings.Enabled = false;
            this.savevariablesettings.Location = new System.Drawing.Point(433, 223);
            this.savevariablesettings.Name = "savevariablesettings";
            this.savevariablesettings.Size = new System.Drawing.Size(116, 25);
            this.savevariablesettings.TabIndex = 19;
            this.savevariablesettings.Text = "Save Configuration";
            this.savevariablesettings.UseVisualStyleBackColor = true;
            this.savevariablesettings.Click += new System.EventHandler(this.savevariablesettings_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.enableSocketSecurity);
            this.tabPage2.Controls.Add(this.socketSecurityGroup);
            this.tabPage2.Controls.Add(this.CIMIOSECURITY);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(686, 331);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Socket Security";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // enableSocketSecurity
            // 
            this.enableSocketSecurity.AutoSize = true;
            this.enableSocketSecurity.Location = new System.Drawing.Point(32, 51);
            this.enableSocketSecurity.Name = "enableSocketSecurity";
            this.enableSocketSecurity.Size = new System.Drawing.Size(133, 17);
            this.enableSocketSecurity.TabIndex = 3;
            this.enableSocketSecurity.Text = "Enable socket security";
            this.enableSocketSecurity.UseVisualStyleBackColor = true;
            this.enableSocketSecurity.CheckedChanged += new System.EventHandler(this.enableSocketSecurity_CheckedChanged);
            // 
            // socketSecurityGroup
            // 
            this.socketSecurityGroup.Controls.Add(this.label4);
            this.socketSecurityGroup.Controls.Add(this.label2);
            this.socketSecurityGroup.Controls.Add(this.label1);
            this.socketSecurityGroup.Controls.Add(this.removeIpAddress);
            this.socketSecurityGroup.Controls.Add(this.addIPAddress);
            this.socketSecurityGroup.Controls.Add(this.ippart4);
            this.socketSecurityGroup.Controls.Add(this.ippart3);
            this.socketSecurityGroup.Controls.Add(this.ippart2);
            this.socketSecurityGroup.Controls.Add(this.ippart1);
            this.socketSecurityGroup.Controls.Add(this.socketSecurityList);
            this.socketSecurityGroup.Controls.Add(this.groupBox5);
            this.socketSecurityGroup.Enabled = false;
            this.socketSecurityGroup.Location = new System.Drawing.Point(23, 39);
            this.socketSecurityGroup.Name = "socketSecurityGroup";
            this.socketSecurityGroup.Size = new System.Drawing.Size(547, 261);
            this.socketSecurityGroup.TabIndex = 4;
            this.socketSecurityGroup.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(172, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(120, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(70, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = ".";
            // 
            // removeIpAddress
            // 
            this.removeIpAddress.Enabled = false;
            this.removeIpAddress.Location = new System.Drawing.Point(252, 152);
            this.removeIpAddress.Name = "removeIpAddress";
            this.removeIpAddress.Size = new System.Drawing.Size(62, 27);
            this.removeIpAddress.TabIndex = 10;
            this.removeIpAddress.Text = "Remove";
            this.removeIpAddress.UseVisualStyleBackColor = true;
            this.removeIpAddress.Click += new System.EventHandler(this.removeIpAddress_Click);
            // 
            // addIPAddress
            // 
            this.addIPAddress.Enabled = false;
            this.addIPAddress.Location = new System.Drawing.Point(252, 99);
            this.addIPAddress.Name = "addIPAddress";
            this.addIPAddress.Size = new System.Drawing.Size(62, 27);
            this.addIPAddress.TabIndex = 9;
            this.addIPAddress.Text = "Add";
            this.addIPAddress.UseVisualStyleBackColor = true;
            this.addIPAddress.Click += new System.EventHandler(this.addIPAddress_Click);
            // 
            // ippart4
            // 
            this.ippart4.Location = new System.Drawing.Point(185, 132);
            this.ippart4.MaxLength = 3;
            this.ippart4.Name = "ippart4";
            this.ippart4.Size = new System.Drawing.Size(35, 20);
            this.ippart4.TabIndex = 8;
            this.ippart4.TextChanged += new System.EventHandler(this.On_IPTextChanged);
            this.ippart4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // ippart3
            // 
            this.ippart3.Location = new System.Drawing.Point(134, 132);
            this.ippart3.MaxLength = 3;
            this.ippart3.Name = "ippart3";
            this.ippart3.Size = new System.Drawing.Size(35, 20);
            this.ippart3.TabIndex = 7;
            this.ippart3.TextChanged += new System.EventHandler(this.On_IPTextChanged);
            this.ippart3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // ippart2
            // 
            this.ippart2.Location = new System.Drawing.Point(83, 132);
            this.ippart2.MaxLength = 3;
            this.ippart2.Name = "ippart2";
            this.ippart2.Size = new System.Drawing.Size(35, 20);
            this.ippart2.TabIndex = 6;
            this.ippart2.TextChanged += new System.EventHandler(this.On_IPTextChanged);
            this.ippart2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // ippart1
            // 
            this.ippart1.Location = new System.Drawing.Point(32, 132);
            this.ippart1.MaxLength = 3;
            this.ippart1.Name = "ippart1";
            this.ippart1.Size = new System.Drawing.Size(35, 20);
            this.ippart1.TabIndex = 5;
            this.ippart1.TextChanged += new System.EventHandler(this.On_IPTextChanged);
            this.ippart1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // socketSecurityList
            // 
            this.socketSecurityList.FormattingEnabled = true;
            this.socketSecurityList.Location = new System.Drawing.Point(320, 37);
            this.socketSecurityList.Name = "socketSecurityList";
            this.socketSecurityList.Size = new System.Drawing.Size(209, 212);
            this.socketSecurityList.TabIndex = 11;
            this.socketSecurityList.SelectedIndexChanged += new System.EventHandler(this.socketSecurityList_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.disallowSocketSecurity);
            this.groupBox5.Controls.Add(this.allowSocketSecurity);
            this.groupBox5.Location = new System.Drawing.Point(23, 34);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(222, 38);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Mode";
            // 
            // disallowSocketSecurity
            // 
            this.disallowSocketSecurity.AutoSize = true;
            this.disallowSocketSecurity.Location = new System.Drawing.Point(127, 15);
            this.disallowSocketSecurity.Name = "disallowSocketSecurity";
            this.disallowSocketSecurity.Size = new System.Drawing.Size(64, 17);
            this.disallowSocketSecurity.TabIndex = 4;
            this.disallowSocketSecurity.TabStop = true;
            this.disallowSocketSecurity.Text = "Disallow";
            this.disallowSocketSecurity.UseVisualStyleBackColor = true;
            // 
            // allowSocketSecurity
            // 
            this.allowSocketSecurity.AutoSize = true;
            this.allowSocketSecurity.Location = new System.Drawing.Point(24, 15);
            this.allowSocketSecurity.Name = "allowSocketSecurity";
            this.allowSocketSecurity.Size = new System.Drawing.Size(50, 17);
            this.allowSocketSecurity.TabIndex = 3;
            this.allowSocketSecurity.TabStop = true;
            this.allowSocketSecurity.Text = "Allow";
            this.allowSocketSecurity.UseVisualStyleBackColor = true;
            this.allowSocketSecurity.CheckedChanged += new System.EventHandler(this.allowSocketSecurity_CheckedChanged);
            // 
            // CIMIOSECURITY
            // 
            this.CIMIOSECURITY.AutoSize = true;
            this.CIMIOSECURITY.Location = new System.Drawing.Point(23, 16);
            this.CIMIOSECURITY.Name = "CIMIOSECURITY";
            this.CIMIOSECURITY.Size = new System.Drawing.Size(166, 17);
            this.CIMIOSECURITY.TabIndex = 2;
            this.CIMIOSECURITY.Text = "Enable authenticated security";
            this.toolTip1.SetToolTip(this.CIMIOSECURITY, "Note: This setting must be set in participaint client & server computers");
            this.CIMIOSECURITY.UseVisualStyleBackColor = true;
            this.CIMIOSECURITY.CheckedChanged += new System.EventHandler(this.CIMIOSECURITY_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.diagSaveSettings);
            this.tabPage3.Controls.Add(this.removeLogEntry);
            this.tabPage3.Controls.Add(this.addLogEntry);
            this.tabPage3.Controls.Add(this.logEntryTreeView);
            this.tabPage3.Controls.Add(this.diagDefaultLog);
            this.tabPage3.Controls.Add(this.diagLockLogfile);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.diagThreadLock);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.diagReloadInterval);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.diagLogSize);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(686, 331);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Diagnostics Logging";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // diagSaveSettings
            // 
            this.diagSaveSettings.Enabled = false;
            this.diagSaveSettings.Location = new System.Drawing.Point(314, 256);
            this.diagSaveSettings.Name = "diagSaveSettings";
            this.diagSaveSettings.Size = new System.Drawing.Size(116, 25);
            this.diagSaveSettings.TabIndex = 20;
            this.diagSaveSettings.Text = "Save Configuration";
            this.diagSaveSettings.UseVisualStyleBackColor = true;
            this.diagSaveSettings.Click += new System.EventHandler(this.diagSaveSettings_Click);
            // 
            // removeLogEntry
            // 
            this.removeLogEntry.Enabled = false;
            this.removeLogEntry.Location = new System.Drawing.Point(499, 33);
            this.removeLogEntry.Name = "removeLogEntry";
            this.removeLogEntry.Size = new System.Drawing.Size(81, 24);
            this.removeLogEntry.TabIndex = 10;
            this.removeLogEntry.Text = "Remove";
            this.removeLogEntry.UseVisualStyleBackColor = true;
            this.removeLogEntry.Click += new System.EventHandler(this.removeLogEntry_Click);
            // 
            // addLogEntry
            // 
            this.addLogEntry.Enabled = false;
            this.addLogEntry.Location = new System.Drawing.Point(391, 33);
            this.addLogEntry.Name = "addLogEntry";
            this.addLogEntry.Size = new System.Drawing.Size(81, 24);
            this.addLogEntry.TabIndex = 9;
            this.addLogEntry.Text = "Add/Update";
            this.addLogEntry.UseVisualStyleBackColor = true;
            this.addLogEntry.Click += new System.EventHandler(this.addLogEntry_Click);
            // 
            // logEntryTreeView
            // 
            this.logEntryTreeView.HideSelection = false;
            this.logEntryTreeView.Location = new System.Drawing.Point(314, 63);
            this.logEntryTreeView.Name = "logEntryTreeView";
            this.logEntryTreeView.Size = new System.Drawing.Size(264, 183);
            this.logEntryTreeView.TabIndex = 8;
            this.logEntryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.logEntryTreeView_AfterSelect);
            // 
            // diagDefaultLog
            // 
            this.diagDefaultLog.Location = new System.Drawing.Point(159, 261);
            this.diagDefaultLog.Name = "diagDefaultLog";
            this.diagDefaultLog.Size = new System.Drawing.Size(131, 20);
            this.diagDefaultLog.TabIndex = 7;
            this.diagDefaultLog.TextChanged += new System.EventHandler(this.diagDefaultLog_TextChanged);
            // 
            // diagLockLogfile
            // 
            this.diagLockLogfile.Location = new System.Drawing.Point(159, 226);
            this.diagLockLogfile.Name = "diagLockLogfile";
            this.diagLockLogfile.Size = new System.Drawing.Size(131, 20);
            this.diagLockLogfile.TabIndex = 6;
            this.diagLockLogfile.TextChanged += new System.EventHandler(this.diagLockLogfile_TextChanged);
            this.diagLockLogfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextbox_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 264);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Default log:";
            // 
            // diagThreadLock
            // 
            this.diagThreadLock.Location = new System.Drawing.Point(159, 191);
            this.diagThreadLock.Name = "diagThreadLock";
            this.diagThreadLock.Size = new System.Drawing.Size(131, 20);
            this.diagThreadLock.TabIndex = 5;
            this.diagThreadLock.TextChanged += new System.EventHandler(this.diagThreadLock_TextChanged);
            this.diagThreadLock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextbox_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 229);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Logfile lock timeout(Sec):";
            // 
            // diagReloadInterval
            // 
            this.diagReloadInterval.Location = new System.Drawing.Point(159, 156);
            this.diagReloadInterval.Name = "diagReloadInterval";
            this.diagReloadInterval.Size = new System.Drawing.Size(131, 20);
            this.diagReloadInterval.TabIndex = 4;
            this.diagReloadInterval.TextChanged += new System.EventHandler(this.diagReloadInterval_TextChanged);
            this.diagReloadInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextbox_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 194);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Thread lock timeout(Sec):";
            // 
            // diagLogSize
            // 
            this.diagLogSize.Location = new System.Drawing.Point(159, 121);
            this.diagLogSize.Name = "diagLogSize";
            this.diagLogSize.Size = new System.Drawing.Size(131, 20);
            this.diagLogSize.TabIndex = 3;
            this.diagLogSize.TextChanged += new System.EventHandler(this.diagLogSize_TextChanged);
            this.diagLogSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextbox_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Reload interval(Sec):";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Maximum log size(Mb):";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.diagnosticDisable);
            this.groupBox6.Controls.Add(this.diagnosticOff);
            this.groupBox6.Controls.Add(this.diagnosticOn);
            this.groupBox6.Location = new System.Drawing.Point(20, 43);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(270, 50);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Diagnostic logging";
            // 
            // diagnosticDisable
            // 
            this.diagnosticDisable.AutoSize = true;
            this.diagnosticDisable.Location = new System.Drawing.Point(184, 23);
            this.diagnosticDisable.Name = "diagnosticDisable";
            this.diagnosticDisable.Size = new System.Drawing.Size(60, 17);
            this.diagnosticDisable.TabIndex = 0;
            this.diagnosticDisable.TabStop = true;
            this.diagnosticDisable.Text = "Disable";
            this.diagnosticDisable.UseVisualStyleBackColor = true;
            this.diagnosticDisable.CheckedChanged += new System.EventHandler(this.DiagnosticLoggingStateChanged);
            // 
            // diagnosticOff
            // 
            this.diagnosticOff.AutoSize = true;
            this.diagnosticOff.Location = new System.Drawing.Point(100, 23);
            this.diagnosticOff.Name = "diagnosticOff";
            this.diagnosticOff.Size = new System.Drawing.Size(39, 17);
            this.diagnosticOff.TabIndex = 0;
            this.diagnosticOff.TabStop = true;
            this.diagnosticOff.Text = "Off";
            this.diagnosticOff.UseVisualStyleBackColor = true;
            this.diagnosticOff.CheckedChanged += new System.EventHandler(this.DiagnosticLoggingStateChanged);
            // 
            // diagnosticOn
            // 
            this.diagnosticOn.AutoSize = true;
            this.diagnosticOn.Location = new System.Drawing.Point(18, 23);
            this.diagnosticOn.Name = "diagnosticOn";
            this.diagnosticOn.Size = new System.Drawing.Size(39, 17);
            this.diagnosticOn.TabIndex = 2;
            this.diagnosticOn.TabStop = true;
            this.diagnosticOn.Text = "On";
            this.diagnosticOn.UseVisualStyleBackColor = true;
            this.diagnosticOn.CheckedChanged += new System.EventHandler(this.DiagnosticLoggingStateChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.excludedNodesGroup);
            this.tabPage4.Controls.Add(this.enableChecksum);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(686, 331);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Checksum";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // excludedNodesGroup
            // 
            this.excludedNodesGroup.Controls.Add(this.removeExcludedNode);
            this.excludedNodesGroup.Controls.Add(this.addExcludeNode);
            this.excludedNodesGroup.Controls.Add(this.excludedNodeName);
            this.excludedNodesGroup.Controls.Add(this.excludeNodeList);
            this.excludedNodesGroup.Location = new System.Drawing.Point(26, 66);
            this.excludedNodesGroup.Name = "excludedNodesGroup";
            this.excludedNodesGroup.Size = new System.Drawing.Size(582, 221);
            this.excludedNodesGroup.TabIndex = 3;
            this.excludedNodesGroup.TabStop = false;
            this.excludedNodesGroup.Text = "Excluded nodes";
            // 
            // removeExcludedNode
            // 
            this.removeExcludedNode.Enabled = false;
            this.removeExcludedNode.Location = new System.Drawing.Point(149, 89);
            this.removeExcludedNode.Name = "removeExcludedNode";
            this.removeExcludedNode.Size = new System.Drawing.Size(75, 23);
            this.removeExcludedNode.TabIndex = 5;
            this.removeExcludedNode.Text = "Remove";
            this.removeExcludedNode.UseVisualStyleBackColor = true;
            this.removeExcludedNode.Click += new System.EventHandler(this.removeExcludedNode_Click);
            // 
            // addExcludeNode
            // 
            this.addExcludeNode.Enabled = false;
            this.addExcludeNode.Location = new System.Drawing.Point(41, 89);
            this.addExcludeNode.Name = "addExcludeNode";
            this.addExcludeNode.Size = new System.Drawing.Size(75, 23);
            this.addExcludeNode.TabIndex = 4;
            this.addExcludeNode.Text = "Add";
            this.addExcludeNode.UseVisualStyleBackColor = true;
            this.addExcludeNode.Click += new System.EventHandler(this.addExcludeNode_Click);
            // 
            // excludedNodeName
            // 
            this.excludedNodeName.Location = new System.Drawing.Point(40, 48);
            this.excludedNodeName.Name = "excludedNodeName";
            this.excludedNodeName.Size = new System.Drawing.Size(184, 20);
            this.excludedNodeName.TabIndex = 3;
            this.excludedNodeName.TextChanged += new System.EventHandler(this.ExcludedNode_TextChanged);
            // 
            // excludeNodeList
            // 
            this.excludeNodeList.FormattingEnabled = true;
            this.excludeNodeList.Location = new System.Drawing.Point(339, 15);
            this.excludeNodeList.Name = "excludeNodeList";
            this.excludeNodeList.Size = new System.Drawing.Size(210, 199);
            this.excludeNodeList.TabIndex = 6;
            this.excludeNodeList.SelectedIndexChanged += new System.EventHandler(this.excludeNodeList_SelectedIndexChanged);
            // 
            // enableChecksum
            // 
            this.enableChecksum.AutoSize = true;
            this.enableChecksum.Checked = true;
            this.enableChecksum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableChecksum.Location = new System.Drawing.Point(26, 31);
            this.enableChecksum.Name = "enableChecksum";
            this.enableChecksum.Size = new System.Drawing.Size(111, 17);
            this.enableChecksum.TabIndex = 2;
            this.enableChecksum.Text = "Enable checksum";
            this.enableChecksum.UseVisualStyleBackColor = true;
            this.enableChecksum.CheckedChanged += new System.EventHandler(this.enableChecksum_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.saveMgrParameters);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(686, 331);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Manager Parameters";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // saveMgrParameters
            // 
            this.saveMgrParameters.Enabled = false;
            this.saveMgrParameters.Location = new System.Drawing.Point(433, 223);
            this.saveMgrParameters.Name = "saveMgrParameters";
            this.saveMgrParameters.Size = new System.Drawing.Size(116, 25);
            this.saveMgrParameters.TabIndex = 20;
            this.saveMgrParameters.Text = "Save Configuration";
            this.saveMgrParameters.UseVisualStyleBackColor = true;
            this.saveMgrParameters.Click += new System.EventHandler(this.saveMgrParameters_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CimioMgrHealthCheckPeriod);
            this.groupBox2.Controls.Add(this.CimioMgrTimeout);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(84, 37);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(465, 180);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CimioManager service parameters";
            // 
            // CimioMgrHealthCheckPeriod
            // 
            this.CimioMgrHealthCheckPeriod.Location = new System.Drawing.Point(192, 84);
            this.CimioMgrHealthCheckPeriod.Name = "CimioMgrHealthCheckPeriod";
            this.CimioMgrHealthCheckPeriod.Size = new System.Drawing.Size(187, 20);
            this.CimioMgrHealthCheckPeriod.TabIndex = 15;
            this.CimioMgrHealthCheckPeriod.TextChanged += new System.EventHandler(this.CimioMgrHealthCheckPeriod_TextChanged);
            // 
            // CimioMgrTimeout
            // 
            this.CimioMgrTimeout.Location = new System.Drawing.Point(192, 58);
            this.CimioMgrTimeout.Name = "CimioMgrTimeout";
            this.CimioMgrTimeout.Size = new System.Drawing.Size(187, 20);
            this.CimioMgrTimeout.TabIndex = 14;
            this.CimioMgrTimeout.TextChanged += new System.EventHandler(this.CimioMgrTimeout_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Health check frequency (Sec):";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(40, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(115, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Connect timeout (Sec):";
            // 
            // startupOnBoot
            // 
            this.startupOnBoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startupOnBoot.AutoSize = true;
            this.startupOnBoot.Location = new System.Drawing.Point(4, 552);
            this.startupOnBoot.Name = "startupOnBoot";
            this.startupOnBoot.Size = new System.Drawing.Size(242, 17);
            this.startupOnBoot.TabIndex = 21;
            this.startupOnBoot.Text = "Invoke this application automatically at login ?";
            this.startupOnBoot.UseVisualStyleBackColor = true;
            this.startupOnBoot.CheckedChanged += new System.EventHandler(this.startupOnBoot_CheckedChanged);
            // 
            // CimioServerConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.startupOnBoot);
            this.Controls.Add(this.listTabSplitter);
            this.Name = "CimioServerConfigurationControl";
            this.Size = new System.Drawing.Size(694, 574);
            this.listTabSplitter.Panel1.ResumeLayout(false);
            this.listTabSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listTabSplitter)).EndInit();
            this.listTabSplitter.ResumeLayout(false);
            this.configurationTabControl.ResumeLayout(false);
            this.variablesPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.socketSecurityGroup.ResumeLayout(false);
            this.socketSecurityGroup.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.excludedNodesGroup.ResumeLayout(false);
            this.excludedNodesGroup.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer listTabSplitter;
        private System.Windows.Forms.Integration.ElementHost m_hostCimServerConfigListViewControl;
        private CimServerConfigListViewControl m_cimListViewControl;
        /// <summary>
        /// Owns the collection shown in the WPF list and raises the selection event relayed as
        /// OnItemActive.
        /// </summary>
        private CimServerConfigListViewControlViewModel m_cimServerConfigListViewControlViewModel;
        private System.Windows.Forms.ColumnHeader columName;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.TabControl configurationTabControl;
        private System.Windows.Forms.TabPage variablesPage;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox CIMIOMaxPingFailures;
        private System.Windows.Forms.TextBox CIMIOPingFrequency;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox enableSocketSecurity;
        private System.Windows.Forms.GroupBox socketSecurityGroup;
        private System.Windows.Forms.Button removeIpAddress;
        private System.Windows.Forms.Button addIPAddress;
        private System.Windows.Forms.TextBox ippart4;
        private System.Windows.Forms.TextBox ippart3;
        private System.Windows.Forms.TextBox ippart2;
        private System.Windows.Forms.TextBox ippart1;
        private System.Windows.Forms.ListBox socketSecurityList;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton disallowSocketSecurity;
        private System.Windows.Forms.RadioButton allowSocketSecurity;
        private System.Windows.Forms.CheckBox CIMIOSECURITY;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button removeLogEntry;
        private System.Windows.Forms.Button addLogEntry;
        private System.Windows.Forms.TreeView logEntryTreeView;
        private System.Windows.Forms.TextBox diagDefaultLog;
        private System.Windows.Forms.TextBox diagLockLogfile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox diagThreadLock;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox diagReloadInterval;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox diagLogSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton diagnosticDisable;
        private System.Windows.Forms.RadioButton diagnosticOff;
        private System.Windows.Forms.RadioButton diagnosticOn;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox excludedNodesGroup;
        private System.Windows.Forms.Button removeExcludedNode;
        private System.Windows.Forms.Button addExcludeNode;
        private System.Windows.Forms.TextBox excludedNodeName;
        private System.Windows.Forms.ListBox excludeNodeList;
        private System.Windows.Forms.CheckBox enableChecksum;
        private System.Windows.Forms.Button savevariablesettings;
        private System.Windows.Forms.TextBox CIMIOMaxLogSizeMB;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Shown in place of the list when there are no servers; its add link is wired in
        /// Initialize.
        /// </summary>
        private MesssageViewControl messageControl;
        private System.Windows.Forms.Button diagSaveSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox startupOnBoot;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden by RefreshListView and shown only by ShowError.
        /// </summary>
        private ErrorMessageView errorMessageControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox CimioMgrHealthCheckPeriod;
        private System.Windows.Forms.TextBox CimioMgrTimeout;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button saveMgrParameters;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion
    }
}
