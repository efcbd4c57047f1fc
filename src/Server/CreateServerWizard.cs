/*
 * A wizard form that collects settings for a new Cim-IO interface, then creates it, optionally
 * adds a logical device, and starts it. The combo box on the welcome page chooses the interface
 * type, and its change handler rebuilds the page list so that only the pages for that type sit
 * between Welcome and Summary. Each Next press runs ValidatePageChange, which checks the page
 * being left, fills the summary when Summary comes next, and starts a thread that marshals
 * PerformAllOperations onto the form's thread when Progress comes next. OPC DA and OPC UA
 * discovery run through BackgroundHelper: a start function does the lookup from a node name, and a
 * complete function fills the list view. The caller should set the existing servers before showing
 * the wizard and read ResultServer after it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using BelneLia.CIMIO.API;
using Belnelia.Enterprise.CommonDialogs;
using System.Resources;
using BelneLia.UA.Client.AC.DiscoveryModule;
using System.Collections.ObjectModel;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class CreateServerWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parallel to comboInterfaceSelect's items. Load adds both in the same order, so a combo
        /// index is also an index here, and every SelectedIndex lookup in this class depends on
        /// that.
        /// </summary>
        private List<ServerListItem> serverListItems = new List<ServerListItem>();
        /// <summary>
        /// Drives the name-clash checks in ValidateStartPage and ValidateGeneralConfiguration.
        /// SetExistingServers replaces it.
        /// </summary>
        private List<CimioServer> existingServers = new List<CimioServer>();
        /// <summary>
        /// Set true only at the end of PerformAllOperations, once creation has not thrown. Cancel
        /// reads it to choose between OK and Cancel.
        /// </summary>
        private bool operationResult = false;
        /// <summary>
        /// Tells what opcuaServerNode holds: a computer name in Server mode, an endpoint in
        /// Endpoint mode. It is passed to discovery, labels the summary line, and is stored in the
        /// OPC UA server object.
        /// </summary>
        private OpcUaDiscoveryType m_discoveryType = OpcUaDiscoveryType.Server;
        /// <summary>
        /// Last text typed in each discovery mode. Switching the radio buttons puts the remembered
        /// text for the new mode back into opcuaServerNode.
        /// </summary>
        private string m_discoveryServer = "";
        private string m_discoveryEndpoint = "";
        /// <summary>
        /// Runs the discovery start functions and hands each result or exception to the matching
        /// complete function. The start functions reset the cursor through BeginInvoke, not
        /// directly.
        /// </summary>
        private BackgroundHelper m_backgroundHelper;

        // Output server object
        public CimioServer ResultServer = null;

        /// <summary>
        /// Wizard class initialization
        /// </summary>
        public CreateServerWizard()
        {
            // The designer creates all seven pages, but the page order is built only by the
            // AddPage calls below.
            InitializeComponent();
            m_backgroundHelper = new BackgroundHelper();
            // Starting order: Welcome, Name/Description, Interface (OPC DA), Summary, Progress.
            // The SelectedIndex assignment in Load then reshapes it for the selected type.
            this.AddPage(this.wizardPageWelcome, "Welcome", 0);
            this.AddPage(this.wizardGeneralPage, "Name/Description", 1);
            this.AddPage(this.wizardOpc, "Interface", 2);
            this.AddPage(this.wizardSummary, "Summary", 3);
            this.AddPage(this.wizardProgress, "Progress", 4);
        }

        /// <summary>
        /// Use these to determine if interface named as "IO_OPC1" already exists
        /// </summary>
        public void SetExistingServers(List<CimioServer> servers)
        {
            // Keeps the caller's list reference. Later changes the caller makes to that list are
            // seen by the checks here.
            this.existingServers = servers;
        }

        /// <summary>
        /// Add wizard page and corresponding stage name to current wizard
        /// </summary>
        /// <param name="p">Wizard page to be added</param>
        /// <param name="stagename">Corresponding stage name</param>
        /// <param name="index">The index of the wizard page to be inserted at. The pages after this page will be moved down the list.</param>
        private void AddPage(WizardPage p, string stagename, int index)
        {
            // Skips when the stage name or the page is already present. The OPC DA, OPC UA and
            // ADSA pages all use the stage name "Interface", so only one can be in at a time, and
            // the combo handler removes them all before adding one.
            if (!this.wizardStagePanel1.Stages.Contains(stagename) && !this.WizardAddServer.WizardPages.Contains(p))
            {
                // Inserting at the same index in both lists keeps stage i matched to page i.
                // PageChanged and StageClicked rely on that match.
                this.wizardStagePanel1.Stages.Insert(index, stagename);
                this.WizardAddServer.WizardPages.Insert(index, p);
                this.wizardStagePanel1.ResetContext();
            }
        }

        /// <summary>
        /// Remove wizard page and corresponding stage name to current wizard
        /// </summary>
        /// <param name="p">Wizard page to be removed</param>
        private void RemovePage(WizardPage p)
        {
            if (this.WizardAddServer.WizardPages.Contains(p))
            {
                // The index is read before the page is removed, so the stage at the same position
                // is the one taken out and the two lists stay aligned.
                int index = this.WizardAddServer.WizardPages.IndexOf(p);
                this.WizardAddServer.WizardPages.Remove(p);
                this.wizardStagePanel1.Stages.RemoveAt(index);
                this.wizardStagePanel1.ResetContext();
            }
        }

        /// <summary>
        /// Actions when wizard form is loaded
        /// </summary>
        private void CreateServerWizard_Load(object sender, EventArgs e)
        {
            // Looks up the display text of each interface type, which becomes the combo box entry.
            ResourceManager manager = new ResourceManager(typeof(BelneLia.CIMIO.Management.Resources.Resources));

            // Explicitly unchecked so the credential boxes, which the designer leaves disabled,
            // agree with the checkbox.
            this.checkBoxEnableCredentialEntry.Checked = false;

            // The order of these additions fixes the combo order and the index mapping. OPCDA,
            // added first, is the default selection.
            serverListItems.Add(new ServerListItem(CimioServerType.OPCDA, manager.GetString("CimIOForOPC")));
            serverListItems.Add(new ServerListItem(CimioServerType.OPCUA, manager.GetString("CimIOForOPCUA")));
            serverListItems.Add(new ServerListItem(CimioServerType.PROCESS_DATA, manager.GetString("CimIOForProcessData")));
            serverListItems.Add(new ServerListItem(CimioServerType.FOXCHIP, manager.GetString("CimIOForFisherRosemountCHIP")));
            serverListItems.Add(new ServerListItem(CimioServerType.FOXRNI, manager.GetString("CimIOForFisherRosemountRNI")));
            serverListItems.Add(new ServerListItem(CimioServerType.FIC, manager.GetString("CimIOForBaileySemAPI")));
            serverListItems.Add(new ServerListItem(CimioServerType.RSLINX, manager.GetString("CimIOForRSLinx")));
            serverListItems.Add(new ServerListItem(CimioServerType.PIDAS, manager.GetString("CimIOForPI")));
            serverListItems.Add(new ServerListItem(CimioServerType.WIN, manager.GetString("CimIOForWestinghouse")));
            serverListItems.Add(new ServerListItem(CimioServerType.DIR42, manager.GetString("CimIOForYokogawaACG10S")));
            serverListItems.Add(new ServerListItem(CimioServerType.SETCIM_200, manager.GetString("CimIOForIP21")));
            serverListItems.Add(new ServerListItem(CimioServerType.FOXB_FOXAPI, manager.GetString("CimIOForFoxboroFoxAPI")));
            serverListItems.Add(new ServerListItem(CimioServerType.ODXA, manager.GetString("CimIOForMeasurexODX")));
            serverListItems.Add(new ServerListItem(CimioServerType.SIMUL, manager.GetString("CimIOSimulation")));
            serverListItems.Add(new ServerListItem(CimioServerType.SIMUA, manager.GetString("CimIOForOPCUASimulation")));
            serverListItems.Add(new ServerListItem(CimioServerType.DMCPLUS, manager.GetString("CimIOForAspenDMCplus")));

            // Only the descriptions go into the combo; the type is found by index. The
            // SelectedIndex = 0 assignment that follows raises
            // comboInterfaceSelect_SelectedIndexChanged, which builds the page set for the first
            // type.
            foreach (ServerListItem item in serverListItems)
            {
                comboInterfaceSelect.Items.Add(item.description);
            }

            // Select first entry by default
            comboInterfaceSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Validate the page configuration before moving on to the next page or back to the previous page
        /// </summary>
        /// <param name="e">Wizard page event argument</param>
        /// <param name="isNext">indecate it is a forward page move or backward page move. TRUE for forward page move, false for backward page move</param>
        private void ValidatePageChange(WizardEventArgs e, bool isNext)
        {
            // An empty list means the page is valid. Pages with no validator (Summary, Progress)
            // keep it empty.
            List<string> errorMessages = new List<string>();

            // Only WizardAddServer_Next calls this, always with isNext true, so the target is the
            // page after the current one in WizardPages.
            WizardPage currentPage = WizardAddServer.WizardPages[e.CurrentTabIndex];
            WizardPage targetPage = isNext ? WizardAddServer.WizardPages[e.CurrentTabIndex + 1] : WizardAddServer.WizardPages[e.CurrentTabIndex - 1];

            // The type is read from the parallel list because the combo holds only descriptions.
            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;

            // Validate interface configuration
            if (currentPage == this.wizardOpc)
            {
                errorMessages = ValidateOPCDAConfiguration();
            }
            else if (currentPage == this.wizardOpcUa)
            {
                errorMessages = ValidateOPCUAConfiguration();
            }
            else if (currentPage == this.wizardPD)
            {
                errorMessages = ValidateADSAConfiguration();
            }
            // such interface doesn't have the interface configuration page
            else if (currentPage == this.wizardPageWelcome)
            {
                errorMessages = ValidateStartPage();

                if (errorMessages.Count == 0)
                {
                    // SIMUA and DMCPLUS get no Name/Description page, so the general checks (blank
                    // or spaced name, name clash, credentials) run here when leaving Welcome, and
                    // only after the start-page checks pass.
                    if (currentType == CimioServerType.SIMUA)
                    {
                        errorMessages = ValidateGeneralConfiguration();
                    }
                    else if (currentType == CimioServerType.DMCPLUS)
                    {
                        errorMessages = ValidateGeneralConfiguration();
                    }
                }
            }
            else if (currentPage == this.wizardGeneralPage)
            {
                // Credential and name problems are reported together, because
                // ValidateGeneralConfiguration collects every failure instead of stopping at the
                // first.
                errorMessages = ValidateGeneralConfiguration();
            }

            // show error message                
            if (errorMessages.Count > 0)
            {
                // Keeps the wizard on the current page. The return below also skips the summary
                // refresh and the start of creation.
                e.AllowPageChange = false;
                // Messages are joined one per line; two failures "A" and "B" give "A\nB\n".
                string errorMessage = "";
                foreach (string msg in errorMessages)
                {
                    errorMessage += msg;
                    errorMessage += "\n";
                }
                MessageBox.Show(errorMessage, "Configuration error");
                return;
            }

            // Summary page is about to be displayed, list all the actions about to take in the summary page
            if (targetPage == this.wizardSummary)
            {
                // Rebuilt on every entry to Summary, so it reflects edits made after going back.
                this.ListActionsInSummaryPage();
            }
            else if (targetPage == this.wizardProgress)
            {
                // Moving onto the Progress page is what creates and starts the interface. A
                // separate thread hands the work back to the form's thread, so this handler returns
                // and the page shows first. The thread is a foreground thread, the default, so the
                // process waits for it to finish.
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DoAction));
                // The form itself is the argument that DoAction casts back and invokes on.
                t.Start(this);
            }
        }

        /// <summary>
        /// Handle wizard page view changes when interface type combo box is changed
        /// </summary>
        private void comboInterfaceSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wait cursor while pages are removed and re-added. It is reset at the end of the
            // handler.
            Cursor.Current = Cursors.WaitCursor;

            // get current CIM-IO type
            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;

            // remove extra pages that may be added for other CIM-IO interfaces
            this.RemovePage(wizardOpc);
            // Together with the removal just above, every optional page is cleared first.
            // Re-adding gives the order Welcome, [Name/Description], [Interface], Summary,
            // Progress whichever type was selected before.
            this.RemovePage(wizardOpcUa);
            this.RemovePage(wizardPD);
            this.RemovePage(wizardGeneralPage);

            // Overwrites any name typed for the previous type with the API's default for the new
            // one.
            generalInterafceName.Text = CimioApi.GenerateDefaultServerName(currentType);

            // disable/enable Interface name textbox
            if (currentType == CimioServerType.FOXB_FOXAPI
                || currentType == CimioServerType.SETCIM_200
                || currentType == CimioServerType.ODXA
                || currentType == CimioServerType.DMCPLUS
                || currentType == CimioServerType.SIMUL
                || currentType == CimioServerType.SIMUA)
            {
                // Fixed names for the single-instance types; ValidateStartPage rejects a second
                // instance of these by service name.
                generalInterafceName.ReadOnly = true;
            }
            else
            {
                generalInterafceName.ReadOnly = false;
            }

            // SIMUA and DMCPLUS skip the general page; for them the name shown in the summary and
            // used for the server is the generated default.
            if (currentType != CimioServerType.SIMUA && currentType != CimioServerType.DMCPLUS)
            {
                // add other general tab            
                this.AddPage(this.wizardGeneralPage, "Name/Description", 1);
            }

            // add CIM-IO type specific configuration pages, which is dependent on selected CIM-IO type
            if (currentType == CimioServerType.OPCDA)
            {
                // Index 2 puts the page after Name/Description, which every type that reaches this
                // branch has.
                this.AddPage(this.wizardOpc, "Interface", 2);
                // Prefills the local host as the OPC DA server computer.
                OPCDAServerNode.Text = CimioApi.GetHostName();
            }
            else if (currentType == CimioServerType.OPCUA)
            {
                this.AddPage(this.wizardOpcUa, "Interface", 2);
                opcuaServerNode.Text = CimioApi.GetHostName();

                // Seeds the remembered server text, so a later switch back to Server mode restores
                // the host name and not stale text.
                m_discoveryServer = opcuaServerNode.Text;
                // Setting this raises RadioButtonServer_CheckedChanged only if endpoint mode was
                // selected, which switches discovery back to Server.
                RadioButtonServer.Checked = true;
            }
            else if (currentType == CimioServerType.SIMUA)
            {
                // SIMUA has no OPC UA page, but ServerFromConfiguration still reads
                // opcuaServerNode for SIMUA, so it is filled here.
                opcuaServerNode.Text = CimioApi.GetHostName();
            }
            else if (currentType == CimioServerType.PROCESS_DATA)
            {
                this.AddPage(this.wizardPD, "Interface", 2);
                // Only displayed. The server built later takes the source name from pdServerList's
                // selected row, not from this box.
                txtpdServer.Text = " ";
            }
            // update interface description control
            interfaceDescription.Text = comboInterfaceSelect.Text;

            // Reached on every path through the handler, so the wait cursor set at the start is
            // always reset.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enable or disable the discovery and navigation buttons while a discovery runs in the background
        /// </summary>
        /// <param name="IsEnabled">Indicate button control status, TRUE for enabling the control, FALSE for disabling the control</param>
        void EnableDisbaleFormButtons(bool IsEnabled)
        {
            // Blocks a second discovery and leaving the page while one runs. The complete handlers
            // re-enable them. The ADSA Discover button is not included; that discovery runs
            // synchronously.
            this.OPCDADISCOVER.Enabled = IsEnabled;
            this.opcuaServerDiscover.Enabled = IsEnabled;
            this.WizardAddServer.NextButtonEnabled = IsEnabled;
            this.WizardAddServer.BackButtonEnabled = IsEnabled;
        }

        /// <summary>
        /// Actions for pressing the Discover button in OPC DA configuration page
        /// </summary>
        private void OPCDADISCOVER_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                EnableDisbaleFormButtons(false);
                OPCDAServerList.Items.Clear();
                string nodeToPing = OPCDAServerNode.Text;
                // A blank node falls back to the local host and is written back to the box, so the
                // summary and the server use the same name that was searched.
                if (nodeToPing.Trim().Length == 0)
                {
                    OPCDAServerNode.Text = CimioApi.GetHostName();
                    nodeToPing = CimioApi.GetHostName();
                    OPCDAServerNode.Text = nodeToPing;
                }

                // The start function receives Argument, and its return value or exception reaches
                // the complete function as (Argument, Error).
                WorkerStartEventArg args = new WorkerStartEventArg();
                args.ThreadStartFunc = new OnWorker_Start(FindOPCDAServers);
                args.ThreadCompleteFunc = new OnWorker_Complete(OnFindOPCDAServersComplete);
                args.Argument = nodeToPing;
                m_backgroundHelper.Start(args);
            }
            catch (Exception ex)
            {
                // Only failures while starting the work land here. Failures during discovery
                // arrive in OnFindOPCDAServersComplete as Error.
                Cursor.Current = this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                EnableDisbaleFormButtons(true);
            }

        }

        /// <summary>
        /// Actions for pressing the Discover button in OPC UA configuration page
        /// </summary>
        private void opcuaServerDiscover_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                EnableDisbaleFormButtons(false);
                opcuaServerList.Items.Clear();

                // Same local-host fallback as OPC DA. The text is read again below, so the
                // argument is the value after the fallback.
                if (opcuaServerNode.Text.Trim().Length == 0)
                {
                    opcuaServerNode.Text = CimioApi.GetHostName();
                }

                WorkerStartEventArg args = new WorkerStartEventArg();
                args.ThreadStartFunc = new OnWorker_Start(FindOPCUAServers);
                args.ThreadCompleteFunc = new OnWorker_Complete(OnFindOPCUAServersComplete);
                args.Argument = opcuaServerNode.Text;
                m_backgroundHelper.Start(args);
            }
            catch (Exception ex)
            {
                Cursor.Current = this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                EnableDisbaleFormButtons(true);
            }
        }

        /// <summary>
        /// Call back for discovering OPC DA servers in remote nodes
        /// </summary>
        private Object FindOPCDAServers(Object argument)
        {
            // A null argument and a non-string argument get different exception types. Either one
            // reaches the complete function as Error.
            if (argument == null)
            {
                throw new ArgumentNullException("Node name argument is not provided");
            }
            string nodeToPing = argument as string;
            if (nodeToPing == null)
            {
                throw new ArgumentException("Invalid Node name argument is provided");
            }
            List<string> ProgIds = null;
            try
            {
                // Any failure is replaced by an ArgumentException whose message asks for manual
                // entry. The complete function shows that message.
                ProgIds = CimioApi.GetOPCDAServer(nodeToPing);
            }
            catch (System.Exception)
            {
                throw new ArgumentException(string.Format("Could not get a list of OPC servers from {0},\r\nPlease enter the Prog Id of the remote OPC Server manually. ", nodeToPing));
            }
            finally
            {
                // Cursor and this.Cursor are the same form property, so this resets it once, on
                // the form's own thread.
                BeginInvoke(new MethodInvoker(delegate { Cursor = this.Cursor = Cursors.Default; }));
            }
            // May be null or empty; OnFindOPCDAServersComplete treats both like a failed lookup.
            return ProgIds;
        }

        /// <summary>
        /// Call back function OPC DA server enumeration
        /// </summary>
        private void OnFindOPCDAServersComplete(Object Argument, System.Exception Error)
        {
            // Buttons and cursor are restored before any message box, on every outcome.
            Cursor = Cursors.Default;
            EnableDisbaleFormButtons(true);
            if (Error != null)
            {
                MessageBox.Show(Error.Message, "OPCDA Discover");
                return;
            }
            // An empty or missing list shows the same advice as a failure: type the ProgID into
            // opcdaserver.
            List<string> ProgIds = Argument as List<string>;
            if (ProgIds == null || ProgIds.Count == 0)
            {
                MessageBox.Show(string.Format("Could not get a list of OPC servers from {0},\r\nPlease enter the Prog Id of the remote OPC Server manually", OPCDAServerNode.Text), "OPCDA Discover");
            }
            else
            {
                foreach (string OpcDaServer in ProgIds)
                {
                    // One row per ProgID. Selecting a row copies it into opcdaserver through
                    // OPCDAServerList_SelectedIndexChanged.
                    OPCDAServerList.Items.Add(new ListViewItem(OpcDaServer));
                }
            }
        }

        /// <summary>
        /// Search OPC DA servers in remote node when Discover button in OPC DA configuration page is pressed
        /// </summary>
        private void FindOPCDAServers()
        {
            // Does the same OPC DA lookup synchronously on the calling thread, writing the
            // controls directly and showing errors itself.
            this.Cursor = Cursors.WaitCursor;
            OPCDAServerList.Items.Clear();
            string nodeToPing = OPCDAServerNode.Text;

            if (nodeToPing.Trim().Length == 0)
            {
                // Blank node falls back to the local host, as in OPCDADISCOVER_Click.
                OPCDAServerNode.Text = CimioApi.GetHostName();
                nodeToPing = CimioApi.GetHostName();
                OPCDAServerNode.Text = nodeToPing;
            }
            List<string> ProgIds = null;
            try
            {
                ProgIds = CimioApi.GetOPCDAServer(nodeToPing);
            }
            catch (System.Exception)
            {
                // The cursor is reset before the early return, because the reset at the end is
                // skipped.
                Cursor = Cursors.Default;
                MessageBox.Show(string.Format("Could not get a list of OPC servers from {0},\r\nPlease enter the Prog Id of the remote OPC Server manually. ", nodeToPing), "Error");
                return;
            }

            if (ProgIds == null || ProgIds.Count == 0)
            {
                MessageBox.Show(string.Format("Could not get a list of OPC servers from {0},\r\nPlease enter the Prog Id of the remote OPC Server manually", nodeToPing), "Error");
            }
            else
            {
                foreach (string OpcDaServer in ProgIds)
                {
                    OPCDAServerList.Items.Add(new ListViewItem(OpcDaServer));
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Search OPC UA servers in remote node when Discover button in OPC UA configuration page is pressed
        /// </summary>
        private void FindOPCUAServers()
        {
            // Synchronous OPC UA lookup that fills opcuaServerList directly, using the current
            // discovery mode.
            this.Cursor = Cursors.WaitCursor;
            opcuaServerList.Items.Clear();
            if (opcuaServerNode.Text.Trim().Length == 0)
            {
                opcuaServerNode.Text = CimioApi.GetHostName();
            }
            try
            {
                // Each discovered server expands into one row per endpoint, with columns name,
                // Uri, security mode and security policy.
                ObservableCollection<UAServerDiscoveryDetails> UAServerList = OpcUaDiscoveryUtility.DiscoverUAServers(m_discoveryType, opcuaServerNode.Text);
                if (UAServerList.Count == 0)
                {
                    MessageBox.Show(string.Format("No OPC UA server found in {0}", opcuaServerNode.Text), "OPC UA discover");
                }
                else
                {
                    foreach (UAServerDiscoveryDetails UAServer in UAServerList)
                    {
                        foreach (UAServerEndpointDetails UAEndpoint in UAServer.EndpointList)
                        {
                            opcuaServerList.Items.Add(new ListViewItem(new string[] 
                            { 
                                 UAServer.Name, 
                                 UAEndpoint.Uri, 
                                 UAEndpoint.SecurityMode.ToString(), 
                                 UAEndpoint.SecurityPolicyUriType
                            }));
                        }
                    }
                }
            }
            catch (InvalidHostException ex)
            {
                // Host and discovery-URL errors carry their own message; any other exception gets
                // the generic checklist below.
                MessageBox.Show(ex.Message, "OPCUA Discover");
            }
            catch (InvalidDiscoveryUrlException inex)
            {
                MessageBox.Show(inex.Message, "OPCUA Discover");
            }
            catch (Exception)
            {
                string s = "Could not obtain list of OPC UA servers endpoints from the given OPC UA node " + this.opcuaServerNode.Text + ":\r\n";
                s = s + "Please verify that Aspen Cim-IO Manager service is running in node " + this.opcuaServerNode.Text + ".\r\n";
                s = s + "Make sure that the UA List Discovery Server service is up and running in node " + this.opcuaServerNode.Text + ".\r\n";
                s = s + "Make sure that the desired OPC UA server in node " + this.opcuaServerNode.Text + " is also up.\r\n";
                MessageBox.Show(s, "OPCUA Discover");
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Start function for the background OPC UA discovery. It returns the raw collection, and
        /// any discovery exception passes through to OnFindOPCUAServersComplete.
        /// </summary>
        private Object FindOPCUAServers(Object Argument)
        {
            if (Argument == null)
            {
                throw new ArgumentNullException("Node name argument is not provided");
            }
            string nodeToPing = Argument as string;
            if (nodeToPing == null)
            {
                throw new ArgumentException("Invalid Node name argument is provided");
            }
            try
            {
                return OpcUaDiscoveryUtility.DiscoverUAServers(m_discoveryType, nodeToPing);
            }
            finally
            {
                // In finally, so the cursor is reset even when discovery throws.
                BeginInvoke(new MethodInvoker(delegate { Cursor = this.Cursor = Cursors.Default; }));
            }
        }

        private void OnFindOPCUAServersComplete(Object Argument, System.Exception Error)
        {
            // Buttons and cursor are restored first, whatever the outcome.
            Cursor = Cursors.Default;
            EnableDisbaleFormButtons(true);
            if (Error != null)
            {
                // The same two exception types as the synchronous version keep their own messages;
                // everything else gets the checklist.
                if (Error is InvalidHostException || Error is InvalidDiscoveryUrlException)
                {
                    MessageBox.Show(Error.Message, "OPCUA Discover");
                }
                else
                {
                    string s = "Could not obtain list of OPC UA servers endpoints from the given OPC UA node " + this.opcuaServerNode.Text + ":\r\n";
                    s = s + "Please verify that Aspen Cim-IO Manager service is running in node " + this.opcuaServerNode.Text + ".\r\n";
                    s = s + "Make sure that the UA List Discovery Server service is up and running in node " + this.opcuaServerNode.Text + ".\r\n";
                    s = s + "Make sure that the desired OPC UA server in node " + this.opcuaServerNode.Text + " is also up.\r\n";
                    MessageBox.Show(s, "OPCUA Discover");
                }
            }
            else
            {
                try
                {
                    // Put the discovered servers and their endpoints in the discovery list
                    ObservableCollection<UAServerDiscoveryDetails> UAServerList = Argument as ObservableCollection<UAServerDiscoveryDetails>;
                    // A missing or empty collection, or one of another type, all show "No OPC UA
                    // server found".
                    if (UAServerList == null || UAServerList.Count == 0)
                    {
                        MessageBox.Show(string.Format("No OPC UA server found in {0}", this.opcuaServerNode.Text), "OPC UA discover");
                    }
                    else
                    {
                        foreach (UAServerDiscoveryDetails UAServer in UAServerList)
                        {
                            foreach (UAServerEndpointDetails UAEndpoint in UAServer.EndpointList)
                            {
                                // ServerFromConfiguration and the summary read these by position
                                // (0 name, 1 Uri, 2 mode, 3 policy), so the column order here must
                                // match theirs.
                                opcuaServerList.Items.Add(new ListViewItem(new string[] 
                            { 
                                 UAServer.Name, 
                                 UAEndpoint.Uri, 
                                 UAEndpoint.SecurityMode.ToString(), 
                                 UAEndpoint.SecurityPolicyUriType
                            }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures while reading the discovery details into rows.
                    MessageBox.Show(ex.Message, "OPCUA Discover");
                }
            }
        }

        /// <summary>
        /// Search ADSA configuration in current node when Discover button in ADSA configuration page is pressed
        /// </summary>
        private void FindADSAServers()
        {
            // ADSA sources are always looked up on the local host; nothing the user types changes
            // this. The lookup runs synchronously on the form's thread.
            string nodeToPing = CimioApi.GetHostName();

            this.Cursor = Cursors.WaitCursor;
            pdServerList.Items.Clear();

            try
            {
                List<ADSAServer> adsaServerList = CimioPD.GetADSAServers(nodeToPing);

                // One row per data source, not per server. A server with no data sources adds no
                // rows.
                foreach (ADSAServer adsaServer in adsaServerList)
                {
                    foreach (DataSourceConfig dataSource in adsaServer.DataSources)
                        pdServerList.Items.Add(new ListViewItem(new string[] { 
                                 adsaServer.Name,
                                 dataSource.DSName,
                                 dataSource.PropertyKey
                            }));
                }

                // Checks the server count, not the row count, so one server with zero sources
                // gives an empty list and no message.
                if (adsaServerList.Count == 0)
                {
                    MessageBox.Show(String.Format("No ADSA Process Data source server found in {0}", nodeToPing), "ADSA discover");
                }
            }
            catch (System.Exception)
            {
                string s = "Could not obtain list of Process Data sources from the local node " + nodeToPing + ":\r\n";
                s = s + "Please verify that Aspen Cim-IO Manager service is running in node " + nodeToPing + ".\r\n";
                s = s + "Make sure that the ADSA Directory in node " + nodeToPing + " contain Process Data services.\r\n";
                MessageBox.Show(s, "ADSA Discover");
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Validate the configuration in beginning page of the wizard before proceeding to the next page
        /// </summary>
        /// <returns>Returns validation result. If there's no error, an empty list is being returned.</returns>
        private List<string> ValidateStartPage()
        {
            // Two stages of checks: a single-instance clash, then installed libraries. The second
            // runs only if the first found nothing.
            List<string> result = new List<string>();

            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;
            if (currentType == CimioServerType.FOXB_FOXAPI
                || currentType == CimioServerType.SETCIM_200
                || currentType == CimioServerType.ODXA
                || currentType == CimioServerType.SIMUA
                || currentType == CimioServerType.SIMUL
                || currentType == CimioServerType.DMCPLUS)
            {
                // there can only be one such instance
                string dlgp_name = "";
                // Each single-instance type maps to a fixed DLGP service name that an existing
                // server may already use.
                if (currentType == CimioServerType.FOXB_FOXAPI)
                {
                    dlgp_name = "CIMIOFOXIA";
                }
                else if (currentType == CimioServerType.SIMUL)
                {
                    dlgp_name = "CIMIOSIMUL";
                }
                else if (currentType == CimioServerType.SETCIM_200)
                {
                    dlgp_name = "CIMIOSETCIM_200";
                }
                else if (currentType == CimioServerType.ODXA)
                {
                    dlgp_name = "CIMIOODX";
                }
                else if (currentType == CimioServerType.SIMUA)
                {
                    dlgp_name = "CIMIOOPCUA";
                }
                else if (currentType == CimioServerType.DMCPLUS)
                {
                    dlgp_name = "CIMIODMCP";
                }

                // verify name clash
                foreach (CimioServer server in this.existingServers)
                {
                    // Case-insensitive compare, so an existing "cimiosimul" blocks a new SIMUL
                    // interface.
                    if (String.Compare(server.DLGPService, dlgp_name, true) == 0)
                    {
                        result.Add(String.Format("{0} can only have one instance with name {1} and it has already been created.", serverListItems[selectedIndex].description, dlgp_name));
                        // One clash is enough; the loop stops at the first match.
                        break;
                    }
                }
            }

            // verify third party library is installed                
            if (result.Count == 0)
            {
                // Types not listed in the switch pass without a check.
                bool isLibraryInstalled = true;
                switch (currentType)
                {
                    case CimioServerType.FOXCHIP:
                        isLibraryInstalled = InterfaceDepends.FchInstalled();
                        break;
                    case CimioServerType.FOXB_FOXAPI:
                        isLibraryInstalled = InterfaceDepends.FoxAPIInstalled();
                        break;
                    case CimioServerType.FOXRNI:
                        isLibraryInstalled = InterfaceDepends.RNIInstalled();
                        break;
                    case CimioServerType.PIDAS:
                        isLibraryInstalled = InterfaceDepends.PIInstalled();
                        break;
                    case CimioServerType.RSLINX:
                        isLibraryInstalled = InterfaceDepends.RsLinxInstalled();
                        break;
                    case CimioServerType.SETCIM_200:
                        isLibraryInstalled = InterfaceDepends.SetCimInstalled();
                        break;
                    case CimioServerType.WIN:
                        isLibraryInstalled = InterfaceDepends.WesthouseInstalled();
                        break;
                    default:
                        isLibraryInstalled = true;
                        break;
                }
                if (!isLibraryInstalled)
                {
                    result.Add(String.Format("Required libraries for {0} haven't been installed", serverListItems[selectedIndex].description));
                }
            }

            return result;
        }

        /// <summary>
        /// Validate the configuration in OPC DA configuration page before proceeding to the next page
        /// </summary>
        /// <returns>Returns validation result. If there's no error, an empty list is being returned.</returns>
        private List<string> ValidateOPCDAConfiguration()
        {
            List<string> result = new List<string>();

            // Both checks run independently, so a blank node and a blank server give two messages.
            if (OPCDAServerNode.Text.Trim().Length == 0)
            {
                result.Add("OPC DA server computer name can't be blank");
            }

            if (opcdaserver.Text.Trim().Length == 0)
            {
                result.Add("No OPC DA server specified");
            }

            return result;
        }

        /// <summary>
        /// Validate the configuration in OPC UA configuration page before proceeding to the next page
        /// </summary>
        /// <returns>Returns validation result. If there's no error, an empty list is being returned.</returns>
        private List<string> ValidateOPCUAConfiguration()
        {
            List<string> result = new List<string>();

            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;
            // The OPC UA page is added only for OPCUA, so this type test normally holds whenever
            // the page is validated.
            if (currentType == CimioServerType.OPCUA)
            {
                if (opcuaServerNode.Text.Trim().Length == 0)
                {
                    result.Add("OPC UA server node name can't be blank");
                }

                // The list is single-select, so this means no row is selected. The summary and
                // ServerFromConfiguration read SelectedItems[0] without checking, relying on this.
                if (opcuaServerList.SelectedIndices.Count != 1)
                {
                    result.Add("No OPC UA server selected");
                }
            }

            return result;
        }

        /// <summary>
        /// Validate the configuration in ADSA configuration page before proceeding to the next page
        /// </summary>
        /// <returns>Returns validation result. If there's no error, an empty list is being returned.</returns>
        private List<string> ValidateADSAConfiguration()
        {
            List<string> result = new List<string>();

            // Same guarantee for the ADSA list, whose SelectedItems[0] is read later without a
            // check.
            if (pdServerList.SelectedIndices.Count != 1)
            {
                result.Add("No ADSA Process Data Source service selected");
            }

            return result;
        }

        /// <summary>
        /// Validate the general configuration page before proceeding to the next page
        /// </summary>
        /// <returns>Returns validation result. If there's no error, an empty list is being returned.</returns>
        private List<string> ValidateGeneralConfiguration()
        {
            List<string> result = new List<string>();

            // Check interface name            
            string name = generalInterafceName.Text.Trim();
            // The name is trimmed first, so leading or trailing blanks are not errors.
            // ServerFromConfiguration trims it the same way for DLGPService.
            if (name.Length == 0)
            {
                result.Add("Interface name can't be blank.");
            }
            else if (name.Split((char[])null, System.StringSplitOptions.None).Length > 1)
            {
                // the above split behavior is equal to that with the local server configuration
                result.Add("Interface name should not include blanks.");
            }
            else if (this.existingServers != null && this.existingServers.Count > 0)
            {
                // Case-insensitive clash against every existing DLGP service. It runs only when
                // the name is non-blank and has no inner blanks.
                foreach (CimioServer server in this.existingServers)
                {
                    if (String.Compare(server.DLGPService, name, true) == 0)
                    {
                        result.Add(String.Format("There is already a interface named {0}.", name));
                        break;
                    }
                }
            }

            // Check credentials
            if (this.checkBoxEnableCredentialEntry.Checked)
            {
                // Values are trimmed here, so a password of spaces fails, even though
                // ServerCredentialChanged, which does not trim, enables Next for it.
                string username = generalCimioUsername.Text.Trim();
                string password = generalCimioPassword.Text.Trim();

                if (username.Length == 0)
                {
                    result.Add("Username can't be blank.");
                }

                if (password.Length == 0)
                {
                    result.Add("Password can't be blank.");
                }
            }

            return result;
        }

        /// <summary>
        /// List all the actions about to take in the summary page before creating the interface
        /// </summary>
        private void ListActionsInSummaryPage()
        {
            // Clears the designer's sample lines and the list from any earlier visit.
            this.actionsList.Items.Clear();

            // Post-increment numbers the steps: 1 configure, 2 startup, and for DMCPLUS 3 logical
            // device. For example "1. Configure IO_X", detail lines, "2. Startup new interface
            // IO_X".
            int stepCount = 1;

            // actions related to creating configurations for the Cim-IO interface
            List<string> configActions = new List<string>();
            string s = Convert.ToString(stepCount++) + ". ";
            s += "Configure ";
            s += generalInterafceName.Text;
            configActions.Add(s);

            configActions.Add(String.Format("     Interface name: {0}", generalInterafceName.Text));

            configActions.Add(String.Format("     Interface type: {0}", comboInterfaceSelect.Text));

            configActions.Add(String.Format("     Interface description: {0}", interfaceDescription.Text));

            // add credentials information
            if (this.checkBoxEnableCredentialEntry.Checked)
            {
                // Only the user name is listed; the password is not shown.
                configActions.Add(String.Format("     Username: {0}", generalCimioUsername.Text));
            }

            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;
            if (currentType == CimioServerType.OPCDA)
            {
                configActions.Add(String.Format("     OPC DA server computer name: {0}", OPCDAServerNode.Text));
                configActions.Add(String.Format("     OPC DA server: {0}", opcdaserver.Text));
            }
            else if (currentType == CimioServerType.OPCUA)
            {
                // The box holds an endpoint or a computer name depending on the discovery mode, so
                // the label follows the mode.
                if (m_discoveryType == OpcUaDiscoveryType.Endpoint)
                {
                    configActions.Add(String.Format("     OPC UA server endpoint: {0}", opcuaServerNode.Text));
                }
                else
                {
                    configActions.Add(String.Format("     OPC UA server computer name: {0}", opcuaServerNode.Text));
                }
                // Column 1 is the endpoint Uri of the selected row; validation guaranteed exactly
                // one selection.
                configActions.Add(String.Format("     OPC UA server: {0}", opcuaServerList.SelectedItems[0].SubItems[1].Text));
            }
            else if (currentType == CimioServerType.PROCESS_DATA)
            {
                string adsaNode = CimioApi.GetHostName();
                configActions.Add(String.Format("     ADSA computer name: {0}", adsaNode));
                // Column 0 is the ADSA source name, the same value ServerFromConfiguration stores
                // as PDServer.
                configActions.Add(String.Format("     Process Data Source: {0}", pdServerList.SelectedItems[0].SubItems[0].Text));
            }
            // actions related to startup the interface
            List<string> startupActions = new List<string>();
            s = Convert.ToString(stepCount++) + ". ";
            s = s + "Startup new interface " + this.generalInterafceName.Text;
            startupActions.Add(s);

            // actions related to add logical device if the current interface is "DMCPLUS"
            List<string> addlogicalActions = new List<string>();
            // Only DMCPLUS gets the extra logical-device step, numbered after startup.
            if (currentType == CimioServerType.DMCPLUS)
            {
                s = Convert.ToString(stepCount++) + ". ";
                s = s + "Add logical device IODMCP to interface name " + this.generalInterafceName.Text;
                addlogicalActions.Add(s);
            }

            // Add them into the list view orderly
            foreach (string action in configActions)
            {
                // The three lists keep configure, startup and logical-device lines in that order,
                // whatever order they were built in.
                actionsList.Items.Add(action);
            }
            foreach (string action in startupActions)
            {
                actionsList.Items.Add(action);
            }
            foreach (string action in addlogicalActions)
            {
                actionsList.Items.Add(action);
            }
        }

        /// <summary>
        /// Perform actions about to carry out when clicking the Finish button. This includes:
        ///     1. creating interface in Cim-IO
        ///     2. starting the interface       
        ///     3. adding logidal device if any        
        /// </summary>
        private void PerformAllOperations()
        {
            // Runs on the form's thread through DoAction's Invoke, so it can write the progress
            // controls directly.
            CimioServer server = null;
            // Cleared when AddServer raises an ArgumentException; the interface is then reported
            // but not started.
            bool shouldStartServer = true;

            // Built from the controls before navigation is locked. It reads SelectedItems[0] for
            // OPC UA and ADSA, which validation guaranteed.
            server = ServerFromConfiguration();

            // Locks Back, the stage panel and Finish while work runs. A creation failure unlocks
            // them; success re-enables only Finish.
            WizardAddServer.BackButtonEnabled = false;
            wizardStagePanel1.Enabled = false;
            WizardAddServer.FinishButtonEnabled = false;

            // create interface
            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;
            try
            {
                progressTextBox.Text = "";
                this.progressMainStatus.Text = "Creating new Cim-IO Interface";
                string s = "Creating " + comboInterfaceSelect.Text + " " + generalInterafceName.Text + "...";
                progressTextBox.Text += "Creating " + comboInterfaceSelect.Text + " " + generalInterafceName.Text + "...\r\n";
                try
                {
                    // For DMCPLUS the logical device is set up before the server is added, and
                    // StartAtBoot is forced true, whatever the checkbox held.
                    if (currentType == CimioServerType.DMCPLUS)
                    {
                        this.progressMainStatus.Text = "Creating logical device IODMCP for service " + generalInterafceName.Text;
                        progressTextBox.Text += "Creating logical device IODMCP for service " + generalInterafceName.Text + "...\r\n";

                        LogicalDevice device = new LogicalDevice();
                        device.Name = "IODMCP";
                        device.PrimaryNode = CimioApi.GetHostName().ToString();
                        device.PrimaryService = generalInterafceName.Text;

                        // Removed first, so an IODMCP device left from an earlier run is replaced
                        // and not added twice.
                        CimioApi.RemoveLogicalDevice(device);
                        CimioApi.AddLogicalDevice(device);

                        this.progressMainStatus.Text = "Logical device IODMCP created";
                        progressTextBox.Text += "Logical device IODMCP created...\r\n";
                        server.StartAtBoot = true;
                    }
                    CimioApi.AddServer(server);
                    progressTextBox.Text += "Create " + generalInterafceName.Text + " finished.\r\n";
                    this.progressMainStatus.Text = "Cim-IO Interface successfully created";
                }
                catch (System.ArgumentException argumentEx)
                {
                    // An ArgumentException from creation is reported as finished with an error.
                    // Start is skipped, but the method still ends on the success path and sets
                    // ResultServer and operationResult.
                    progressTextBox.Text += "Create " + generalInterafceName.Text + " finished, but an error occur " + argumentEx.Message + "\r\n";
                    shouldStartServer = false;
                }
            }
            catch (System.Exception ex)
            {
                // True for every type except DMCPLUS, and for DMCPLUS when the message lacks the
                // missing-executable marker. Only DMCPLUS with the marker gets the text saying
                // which files and devices were still created.
                if (currentType != CimioServerType.DMCPLUS || (currentType == CimioServerType.DMCPLUS && ex.Message.IndexOf("CIMIO_MGMT_PROCESS_EXECUTABLE_INEXISTANT") < 0))
                {
                    progressTextBox.Text += "Failed to create interface " + generalInterafceName.Text + "\r\n";
                    progressTextBox.Text += "Error message : " + ex.Message + "\r\n";
                    progressTextBox.Text += "Please check if \"Aspen CIM-IO Manager\" service is running\r\n";
                }
                else
                {
                    progressTextBox.Text += "Failed to create interface " + generalInterafceName.Text + "\r\n";
                    progressTextBox.Text += "Error message : The necessary DLGP executable could not be found under CIM-IO\\io folders\r\n";
                    progressTextBox.Text += "Created:\r\n";
                    progressTextBox.Text += "         1. the CIMIODMC.csd file with the executable default location in this system\r\n";
                    progressTextBox.Text += "         2. logical device name IODMCP\r\n";
                    progressTextBox.Text += "Please refresh the screen after coming back to the main menu\r\n";
                }
                // set so that user may go back and cancel
                WizardAddServer.BackButtonEnabled = true;
                // Re-enabled so the user can go back or cancel. The return leaves ResultServer
                // null and operationResult false, so Cancel reports Cancel.
                wizardStagePanel1.Enabled = true;
                WizardAddServer.FinishButtonEnabled = true;
                return;
            }

            // start server
            try
            {
                // Server is never null here after ServerFromConfiguration returned, so
                // shouldStartServer decides.
                if (server != null && shouldStartServer)
                {
                    // SETCIM_200 is created but not started while the API reports the historian
                    // stopped; this still counts as success.
                    if (currentType == CimioServerType.SETCIM_200 && !CimioApi.IsIP21Running())
                    {
                        progressTextBox.Text += "Due to InfoPlus.21 is stopped, CIMIOSETCIM_200 will not be started.\r\n";
                        this.progressMainStatus.Text = "Cim-IO Interface successfully created";
                    }
                    else
                    {
                        this.progressMainStatus.Text = "Starting interface " + generalInterafceName.Text;
                        progressTextBox.Text += "Starting interface " + generalInterafceName.Text + "...\r\n";
                        CimioApi.StartServer(server);
                        progressTextBox.Text += "Interface " + generalInterafceName.Text + " started.\r\n";
                        this.progressMainStatus.Text = "Cim-IO Interface successfully created and started";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // When start fails for DMCPLUS, AddLogicalDevice is called again, this time
                // without removing the device first.
                if (currentType == CimioServerType.DMCPLUS)
                {
                    this.progressMainStatus.Text = "Creating logical device IODMCP for service " + generalInterafceName.Text;
                    progressTextBox.Text += "Creating logical device IODMCP for service " + generalInterafceName.Text + "...\r\n";

                    LogicalDevice device = new LogicalDevice();
                    device.Name = "IODMCP";
                    device.PrimaryNode = CimioApi.GetHostName().ToString();
                    device.PrimaryService = generalInterafceName.Text;

                    CimioApi.AddLogicalDevice(device);

                    this.progressMainStatus.Text = "Logical device IODMCP created";
                    progressTextBox.Text += "Logical device IODMCP created...\r\n";
                }
                // A start failure still counts as success below: the server exists, so
                // ResultServer and operationResult are set.
                this.progressMainStatus.Text = "Cim-IO Interface successfully created, but failed to startup";
                progressTextBox.Text += "Failed start interface " + generalInterafceName.Text + " " + ex.Message;
            }
            // Reached after successful creation, whether or not the start step ran or succeeded.
            ResultServer = server;
            WizardAddServer.FinishButtonEnabled = true;
            operationResult = true;
        }

        /// <summary>
        /// Construct a CIM-IO server using user inputs
        /// </summary>
        /// <returns>CIM-IO server object constructed from user inputs</returns>
        private CimioServer ServerFromConfiguration()
        {
            // Every value comes from the controls at the moment of the call, so this must run
            // before anything changes them.
            int selectedIndex = comboInterfaceSelect.SelectedIndex;
            CimioServerType currentType = serverListItems[selectedIndex].type;

            // construct a CimioServer object
            CimioServer server = CimioServerFactory.CreateServerObject(currentType);

            // set common properties for all interfaces
            if (currentType != CimioServerType.DMCPLUS)
            {
                // Store-and-forward is on for every type except DMCPLUS.
                server.EnableStoreForward = true;
            }
            else
            {
                server.EnableStoreForward = false;
            }

            // An empty description becomes a single space, so Name is never empty.
            server.Name = interfaceDescription.Text.Length > 0 ? interfaceDescription.Text : " ";
            // Credentials are set only when entry was enabled; otherwise the object keeps whatever
            // CreateServerObject gave it.
            if (this.checkBoxEnableCredentialEntry.Checked)
            {
                server.Username = generalCimioUsername.Text;
                server.Password = generalCimioPassword.Text;
            }
            // HealthCheck can be true only together with StartAtBoot, since
            // cbStartAtBoot_CheckedChanged clears and disables the health box when start-at-boot
            // is off.
            server.StartAtBoot = cbStartAtBoot.Checked;
            server.HealthCheck = cbCheckHealth.Checked;

            // Trimmed the same way ValidateGeneralConfiguration trimmed it before checking for
            // clashes.
            server.DLGPService = generalInterafceName.Text.Trim();

            // The history service name is derived from the DLGP name only for types that support a
            // history DLGP.
            if (server.SupportHistoryDLGP())
            {
                server.HistDlgpService = CimioApi.GenerateHistoryServiceName(server.DLGPService, currentType);
            }

            // set additional parameters for specific Cim-IO interfaces
            if (currentType == CimioServerType.OPCDA)
            {
                (server as CimioOpc).ReadOnly = false;

                (server as CimioOpc).OpcServer = opcdaserver.Text;
                (server as CimioOpc).OpcServerNode = OPCDAServerNode.Text.Trim();
                (server as CimioOpc).RedundantOpcServerNode = "";
            }
            else if (currentType == CimioServerType.OPCUA)
            {
                (server as CimioOpcUa).OpcUaServerNode = opcuaServerNode.Text;
                (server as CimioOpcUa).OpcUaServerName = opcuaServerList.SelectedItems[0].SubItems[0].Text;
                (server as CimioOpcUa).OpcUaEndpoint = opcuaServerList.SelectedItems[0].SubItems[1].Text;
                // Column 2 holds SecurityMode.ToString(). "None" and "Sign" match
                // case-insensitively; any other text, such as "SignAndEncrypt", takes the last
                // branch.
                string mode = opcuaServerList.SelectedItems[0].SubItems[2].Text;
                if (string.Compare(mode, "None", true) == 0)
                {
                    (server as CimioOpcUa).OpcUaMode = OpcUaSecureMode.None;
                }
                else if(string.Compare(mode, "Sign", true) == 0)
                {
                    (server as CimioOpcUa).OpcUaMode = OpcUaSecureMode.Sign;
                }
                else
                {
                    (server as CimioOpcUa).OpcUaMode = OpcUaSecureMode.SignAndEncrypt;
                }
                (server as CimioOpcUa).OpcUaDiscovery = m_discoveryType;
                (server as CimioOpcUa).OpcUaSecurityPolicy = opcuaServerList.SelectedItems[0].SubItems[3].Text;
            }
            else if (currentType == CimioServerType.SIMUA)
            {
                (server as CimioOpcUa).OpcUaServerNode = opcuaServerNode.Text;
                (server as CimioOpcUa).OpcUaServerName = "Aspen Process Simulator";
                (server as CimioOpcUa).OpcUaEndpoint = "opc.tcp://localhost:62552/Aspen/ProcessSimulator";

                // The mode is fixed at "None", so the first branch is always taken. The server
                // name and endpoint above are fixed too, and the discovery type and security
                // policy are not set for SIMUA.
                string mode = "None";
                if (string.Compare(mode, "None", true) == 0)
                {
                    (server as CimioOpcUa).OpcUaMode = OpcUaSecureMode.None;
                }
                else if (string.Compare(mode, "Sign", true) == 0)
                {
                    (server as CimioOpcUa).OpcUaMode = OpcUaSecureMode.Sign;
                }
                else
                {
                    (server as CimioOpcUa).OpcUaMode = OpcUaSecureMode.SignAndEncrypt;
                }

            }
            else if (currentType == CimioServerType.PROCESS_DATA)
            {
                // Same local host that FindADSAServers searched; the source name comes from column
                // 0 of the selected row.
                string adsaNode = CimioApi.GetHostName();
                (server as CimioPD).PDServerNode = adsaNode;
                (server as CimioPD).PDServer = pdServerList.SelectedItems[0].SubItems[0].Text;
            }
            return server;
        }

        /// <summary>
        /// Thread for configuration application in background
        /// </summary>
        /// <param name="wizard">A CreateServerWizard instance </param>
        public static void DoAction(object wizard)
        {
            // The operations write the wizard's controls, so they run on its thread.
            ((CreateServerWizard)wizard).Invoke(new MethodInvoker(((CreateServerWizard)wizard).PerformAllOperations));
        }

        /// <summary>
        /// Close the wizard when pressed Finish button
        /// </summary>
        private void WizardAddServer_Finish(object sender, EventArgs e)
        {
            // Finish always reports OK, even if creation failed and Finish was re-enabled by the
            // failure path.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Close the wizard when pressed Cancel button. If an operation has been done, close with DialgResult.OK, otherwise close with DialogResult.Cancel
        /// </summary>
        private void WizardAddServer_Cancel(object sender, EventArgs e)
        {
            // The result depends on whether PerformAllOperations reached its end, so a caller
            // seeing OK can read ResultServer.
            this.Close();
            if (!this.operationResult)
                this.DialogResult = DialogResult.Cancel;
            else
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Validate the current page before moving on to the next page
        /// </summary>
        private void WizardAddServer_Next(object sender, WizardEventArgs e)
        {
            // Only forward moves are checked; Back has an empty handler, so going back never
            // validates.
            this.ValidatePageChange(e, true);
        }

        private void WizardAddServer_Back(object sender, WizardEventArgs e)
        {
        }

        /// <summary>
        /// Modify page view according to stage clicking event
        /// </summary>        
        private void wizardStagePanel1_StageClicked(object sender, BelneLia.Enterprise.CommonDialogs.StageClickedEventArgs e)
        {
            // A stage's index is also its page's index, because AddPage and RemovePage change both
            // lists at the same position.
            if (e == null) return;
            WizardPage p = null;
            int index = this.wizardStagePanel1.Stages.IndexOf(e.NewStage);
            p = this.WizardAddServer.WizardPages[index];
            this.WizardAddServer.GoToPage(p);
        }

        /// <summary>
        /// Update the current stage and the Finish button when the page changes
        /// </summary>
        private void WizardAddServer_PageChanged(object sender, PageChangedEventArgs e)
        {
            // The same index picks both the page and its stage, relying on the aligned lists.
            WizardPage p = this.WizardAddServer.WizardPages[e.TabIndex];
            this.wizardStagePanel1.CurrentStage = this.wizardStagePanel1.Stages[e.TabIndex];
            // Finish stays off on Progress until PerformAllOperations re-enables it at the end or
            // on failure.
            if (p == this.wizardProgress)
            {
                this.WizardAddServer.FinishButtonEnabled = false;
            }
            else
            {
                this.WizardAddServer.FinishButtonEnabled = true;
            }
        }

        /// <summary>
        /// Enable or disable the credential entry controls according to the checkbox value
        /// </summary>
        private void checkBoxEnableCredentialEntry_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling enables or disables the user name and password boxes together with their
            // labels.
            if (this.checkBoxEnableCredentialEntry.Checked)
            {
                // enable credential entry controls
                labelUsername.Enabled = true;
                labelPassword.Enabled = true;
                generalCimioPassword.Enabled = true;
                generalCimioUsername.Enabled = true;

                // Checking the box with either field empty disables Next until
                // ServerCredentialChanged sees both filled.
                if (generalCimioPassword.Text.Length == 0 || generalCimioUsername.Text.Length == 0)
                {
                    WizardAddServer.NextButtonEnabled = false;
                }
            }
            else
            {
                // disable credential entry controls
                labelUsername.Enabled = false;
                // Unchecking disables the fields and re-enables Next, whatever the fields hold.
                labelPassword.Enabled = false;
                generalCimioPassword.Enabled = false;
                generalCimioUsername.Enabled = false;

                // enable next button
                WizardAddServer.NextButtonEnabled = true;
            }
        }

        /// <summary>
        /// Event fired when cimio for remote service credential entry is changed.  Enables next button based on user name and password being available
        /// </summary>
        private void ServerCredentialChanged(object sender, EventArgs e)
        {
            // Lengths are not trimmed here, so "   " counts as filled;
            // ValidateGeneralConfiguration trims and still rejects it on Next.
            string username = generalCimioUsername.Text;
            string password = generalCimioPassword.Text;

            //both user name and password must not be blank
            if (username.Length > 0 && password.Length > 0)
            {
                WizardAddServer.NextButtonEnabled = true;
            }
            else
            {
                WizardAddServer.NextButtonEnabled = false;
            }
        }

        /// <summary>
        /// Disable width adjustment on remote OPC server list 
        /// </summary>
        private void OPCDAServerList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Cancelling and restoring the current width keeps the single column at its designer
            // width of 555.
            e.NewWidth = this.OPCDAServerList.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }

        /// <summary>
        /// Update discovered OPC DA server text box when different server is selected in the list view
        /// </summary>
        private void OPCDAServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires on deselection with zero items; the text box then keeps the last selected
            // server.
            if (OPCDAServerList.SelectedItems.Count == 1)
            {
                opcdaserver.Text = OPCDAServerList.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// Call back for ADSA configuration Discover button
        /// </summary>
        private void pdDiscover_Click(object sender, EventArgs e)
        {
            // Runs synchronously on the form's thread; the form is busy until the ADSA lookup
            // returns.
            FindADSAServers();
        }

        /// <summary>
        /// Change the ADSA text box value while different ADSA row is selected in the list view
        /// </summary>
        private void pdServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pdServerList.SelectedItems.Count == 1)
            {
                // Shows the selected source name. The server itself reads the same column from the
                // list, not this box.
                txtpdServer.Text = pdServerList.SelectedItems[0].SubItems[0].Text;
            }
        }

        private void labelPassword_Click(object sender, EventArgs e)
        {
        }

        private void labelUsername_Click(object sender, EventArgs e)
        {
        }

        private void serverCredentialGroup_Enter(object sender, EventArgs e)
        {
        }

        private void cbStartAtBoot_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling either checkbox re-enables Next, whatever the credential fields hold.
            WizardAddServer.NextButtonEnabled = true;

            if (cbStartAtBoot.Checked == true)
            {
                cbCheckHealth.Enabled = true;
            }
            else
            {
                // Unchecking start-at-boot also clears and locks the health check, keeping
                // HealthCheck false without StartAtBoot.
                cbCheckHealth.Enabled = false;
                cbCheckHealth.Checked = false;
            }
        }

        private void cbCheckHealth_CheckedChanged(object sender, EventArgs e)
        {
            WizardAddServer.NextButtonEnabled = true;
        }

        private void opcuaServerNode_TextChanged(object sender, EventArgs e)
        {
            // Each edit is stored in the slot for the current mode, so switching modes restores
            // the text last typed in that mode.
            if (m_discoveryType == OpcUaDiscoveryType.Endpoint)
            {
                m_discoveryEndpoint = opcuaServerNode.Text;
            }
            else
            {
                m_discoveryServer = opcuaServerNode.Text;
            }
        }

        private void RadioButtonServer_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonServer.Checked)
            {
                // The mode is set before the text. The text assignment fires
                // opcuaServerNode_TextChanged, which then writes m_discoveryServer and leaves the
                // remembered endpoint untouched.
                m_discoveryType = OpcUaDiscoveryType.Server;
                opcuaServerNode.Text = m_discoveryServer;
            }
        }

        private void RadioButtonEndpoint_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonEndpoint.Checked)
            {
                // The mode is set first for the same reason as in
                // RadioButtonServer_CheckedChanged. The text assignment fires
                // opcuaServerNode_TextChanged, which must see Endpoint so it stores into
                // m_discoveryEndpoint.
                m_discoveryType = OpcUaDiscoveryType.Endpoint;
                opcuaServerNode.Text = m_discoveryEndpoint;
            }
        }
    }
}
