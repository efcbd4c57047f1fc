/*
 * Builds the root node of an MMC snap-in that lists interface servers from CimioApi, grouped under
 * one child node per server type. The constructor sets up the form view and three action pane
 * items. It then tries to start the manager service if it is stopped and ends by calling
 * Refresh(addNewAvailable), which rebuilds the children through AddServerNode only when forced.
 * Registered views read LastError and AddNewAvailabe and are told to redraw after every Refresh
 * and when listing fails in AddServer. OnAction dispatches action tags to AddServer, the about
 * dialog or SetupCollaborative, and each of those first checks whether the manager service is
 * running.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using Microsoft.ManagementConsole;
using BelneLia.CIMIO.API;
namespace BelneLia.CIMIO.Management.Server
{
    internal class ServerRootScopeNode :ScopeNode
    {
        public Thread _GetWDThread;

        public Thread _GetServerStatusesThread;

        /// <summary>
        /// True after a successful server listing; set false whenever the service is down or
        /// listing throws. Views read it through AddNewAvailabe.
        /// </summary>
        private bool addNewAvailable = false;
        public bool AddNewAvailabe
        {
            get { return addNewAvailable; }
        }
        /// <summary>
        /// Message text for the views. Some paths replace it and others append to whatever it
        /// already holds.
        /// </summary>
        private string lastError = "";
        public string LastError
        {
            get { return lastError; }
        }
        /// <summary>
        /// Bound to the CollaborativeSetupWizard resources; it supplies the localized collaborative
        /// label and the error texts looked up by key below.
        /// </summary>
        private ComponentResourceManager rm;

        /// <summary>
        /// Servers from the last listing. A forced Refresh clears and refills it, and AddServer
        /// appends to it. Its count decides whether the collaborative action is enabled.
        /// </summary>
        public List<CimioServer> CimioServers = new List<CimioServer>();
        /// <summary>
        /// Filled through RegistView. AddServer casts the first entry to FormView to select a newly
        /// added node.
        /// </summary>
        private List<IServerRootView> views = new List<IServerRootView>();

        /// <summary>
        /// Kept as fields so their Enabled state can follow the service state after construction.
        /// </summary>
        private Microsoft.ManagementConsole.Action addNewInterfaceAction;
        private Microsoft.ManagementConsole.Action addRemoveCollabAction;

        public ServerRootScopeNode()
        {
            rm = new ComponentResourceManager(typeof(CollaborativeSetupWizard));
            ImageIndex = (int)SnapInImage.Server;
            SelectedImageIndex = (int)SnapInImage.Server;
            DisplayName = "Cim-IO Interfaces";
            EnabledStandardVerbs = StandardVerbs.Refresh;

            lastError = "";
            

            FormViewDescription formView;
            formView = new FormViewDescription();
            // In the actionsPane 'Cim-IO Interfaces' node, the "Configuration" tab's display name
            formView.DisplayName = "CIMIO Server Configuration";
            formView.ViewType = typeof(CimioConfigFormView);
            // In the actionsPane 'Cim-IO Interfaces' node, the "Configuration" tab's view control
            formView.ControlType = typeof(CimioServerConfigurationControl);
            ViewDescriptions.Add(formView);
            // A single description sits at index 0; both SwapTo methods inspect and replace
            // exactly that slot.
            ViewDescriptions.DefaultIndex = 0;

            // Create an Action that is added to the ActionsPane.
            addNewInterfaceAction = new Microsoft.ManagementConsole.Action("Add Cim-IO Interface…",
                "Add new CIMIO Interface",
                -1, "AddServer");
            // Stays disabled until a forced Refresh lists the servers successfully.
            addNewInterfaceAction.Enabled = false;
            ActionsPaneItems.Add(addNewInterfaceAction);

            // Add an Action to view the about dialog
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("About Cim-IO Interface Manager...",
                "About Cim-IO Interface Manager",
                -1, "About"));

            string lable = rm.GetString("collabAddRemoveItem");
            addRemoveCollabAction = new Microsoft.ManagementConsole.Action(lable, lable,
                                               -1, "SetupCollaborative");
            ActionsPaneItems.Add(addRemoveCollabAction);
            // The server list is still empty at this point, so the action starts disabled; the
            // Refresh call at the end sets it again.
            addRemoveCollabAction.Enabled = CimioServers.Count == 0 ? false : true;
            

            // Assumed available until the service check below proves otherwise.
            addNewAvailable = true;

            try
            {
                // A stopped service gets one start attempt with the argument 60 and is then
                // checked again. Either a second negative check or any exception marks adding as
                // unavailable and stores the fixed message.
                if (!CimioApi.IsCIMIOManagerRunning())
                {
                    CimioApi.StartCIMIOManagerService(60);
                    if (!CimioApi.IsCIMIOManagerRunning())
                    {
                        lastError =
                    "Problem: The required Aspen Cim-IO Manager service is not running.  It is normally configured to start automatically when the host computer starts.  If the service already is configured to start automatically, then check the CIM-IO messages log and the system events log for conditions that prevented service startup.\r\n";
                        addNewAvailable = false;
                    }
                }

            }
            catch (System.Exception)
            {
                addNewAvailable = false;
                lastError =
                    "Problem: The required Aspen Cim-IO Manager service is not running.  It is normally configured to start automatically when the host computer starts.  If the service already is configured to start automatically, then check the CIM-IO messages log and the system events log for conditions that prevented service startup.\r\n";
            }
            // Passes true only when the service looks usable. With false, the children are not
            // rebuilt; views are just notified and the collaborative action is recomputed from the
            // still-empty list.
            Refresh(addNewAvailable);
        }
        /// <summary>
        /// Replaces the view at index 0 with the no-server message view. The type check makes
        /// repeated calls a no-op rather than stacking descriptions.
        /// </summary>
        private void SwapToMessageView()
        {
            if ((ViewDescriptions[0].ViewType) != typeof(NoServerMessageView))
            {
                ViewDescriptions.RemoveAt(0);
                MessageViewDescription messageView;
                messageView = new MessageViewDescription();
                // In the actionsPane 'Cim-IO Interfaces' node, the "Configuration" tab's display name
                messageView.DisplayName = "Cim-IO Server Configuration";
                messageView.ViewType = typeof(NoServerMessageView);
                ViewDescriptions.Add(messageView);
                ViewDescriptions.DefaultIndex = 0;
            }
        }
        /// <summary>
        /// Counterpart of SwapToMessageView: puts the configuration form view back at index 0
        /// unless it is already there.
        /// </summary>
        private void SwapToListView()
        {
            if ((ViewDescriptions[0].ViewType) != typeof(CimioConfigFormView))
            {
                ViewDescriptions.RemoveAt(0);
                FormViewDescription formView;
                formView = new FormViewDescription();
                // In the actionsPane 'Cim-IO Interfaces' node, the "Configuration" tab's display name
                formView.DisplayName = "Cim-IO Server Configuration";
                formView.ViewType = typeof(CimioConfigFormView);
                // In the actionsPane 'Cim-IO Interfaces' node, the "Configuration" tab's view control
                formView.ControlType = typeof(CimioServerConfigurationControl);
                ViewDescriptions.Add(formView);
                ViewDescriptions.DefaultIndex = 0;
            }
        }

        /// <summary>
        /// ActionsPaneItem handler
        /// </summary>
        /// <param name="action"></param>
        /// <param name="status"></param>
        protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            // The tags are the strings given to the actions in the constructor; any other tag is
            // ignored.
            string cmd = (string)action.Tag;
            switch (cmd)
            {
                case "AddServer":
                    AddServer();
                    break;
                case "About":
                    NNFHAboutDialog.ShowCIMAboutDialog();
                    break;
                case "SetupCollaborative":
                    SetupCollaborative();
                    break;
                default:
                    break;    
            }
        }

        /// <summary>
        /// Create Interface dialog for external call
        /// </summary>
        public void AddServer()
        {
            // With the service down, a forced Refresh records the error and disables adding, and
            // the wizard is never created.
            if (!CimioApi.IsCIMIOManagerRunning())
            {
                Refresh(true);
                return;
            }

            CreateServerWizard dlgNewServer = new CreateServerWizard();
            try
            {
                // Lists the servers again so the wizard checks against the current set. On failure
                // the wizard is disposed, the error is stored and views are notified without a
                // rebuild.
                CimioServers = CimioApi.ListAllServer();
                addNewAvailable = true;
                addNewInterfaceAction.Enabled = true;
            }
            catch (System.Exception ex)
            {
                dlgNewServer.ResultServer = null;
                addNewAvailable = false;
                addNewInterfaceAction.Enabled = false;
                lastError = ex.Message;
                lastError += System.Environment.NewLine;
                lastError += System.Environment.NewLine;
                lastError += "Cim-IO manager service may have been restarted.\r\n";
                lastError += "Please click any Refresh action on this display to resume your session.";

                foreach (IServerRootView view in views)
                {
                    view.OnScopeNodeRefresh();
                }
                dlgNewServer.Dispose();
                return;
            }
            addRemoveCollabAction.Enabled = CimioServers.Count == 0 ? false : true;

            // A non-null ResultServer after the dialog closes is treated as a server to add.
            dlgNewServer.SetExistingServers(CimioServers);
            SnapIn.Console.ShowDialog(dlgNewServer);

            CimioServer svr = dlgNewServer.ResultServer;
            dlgNewServer.Dispose();
            if (svr != null)
            {
                // Loads the server's configuration into svr before its node is created.
                CimioApi.GetServerConfiguration(svr);

                ScopeNode addedNode = AddServerNode(svr);
                if (addedNode != null)
                {
                    try
                    {
                        // Selecting the new node is best-effort. Exceptions are swallowed so that
                        // the cache update and view refresh below still run.
                        if (views.Count > 0)
                            (views[0] as FormView).SelectScopeNode(addedNode);
                    }
                    catch (System.Exception)
                    {
                    }
                    // The server is cached only when a node was actually created. Refresh(false)
                    // then notifies the views, and because the count is now above zero it enables
                    // the collaborative action.
                    CimioServers.Add(svr);
                    Refresh(false);
                }
            }
        }

        /// <summary>
        /// Launch Collaborative Setup Wizard
        /// </summary>
        public void SetupCollaborative()
        {
            if (CimioApi.IsCIMIOManagerRunning())
            {
                try
                {
                    // A DisableConflict result shows the localized error instead of the wizard;
                    // every other change type is handed to the wizard.
                    CollaborativeChangeType change = CimioApi.GetCollaborativeChangeType();
                    if (change == CollaborativeChangeType.DisableConflict)
                    {
                        lastError += System.Environment.NewLine;
                        lastError += System.Environment.NewLine;
                        lastError = rm.GetString("collabOperationError");
                        lastError += System.Environment.NewLine;
                        lastError += System.Environment.NewLine;

                        System.Windows.Forms.MessageBox.Show(lastError, rm.GetString("errorTitle"));
                    }
                    else
                    {
                        CollaborativeSetupWizard collaborativeSetupWizard = new CollaborativeSetupWizard();
                        collaborativeSetupWizard.SetCollaborativeChangeType(change);
                        SnapIn.Console.ShowDialog(collaborativeSetupWizard);
                        collaborativeSetupWizard.Dispose();
                    }
                }
                catch (System.Exception ex)
                {
                    // An exception from the change query or the wizard replaces lastError and is
                    // shown in a message box.
                    lastError = ex.Message;
                    lastError += System.Environment.NewLine;
                    lastError += System.Environment.NewLine;

                    System.Windows.Forms.MessageBox.Show(lastError, rm.GetString("errorTitle"));
                }
            }
            else
            {
                // When the service is stopped, the localized not-running text is appended after
                // any earlier lastError content and shown.
                lastError += System.Environment.NewLine;
                lastError += System.Environment.NewLine;
                lastError += rm.GetString("cimManagerNotRuningError");

                System.Windows.Forms.MessageBox.Show(lastError, rm.GetString("errorTitle"));
            }
        }
        /// <summary>
        /// when "refresh" button clilcked, it refresh Cim-IO interface tree(classified by server type)
        /// </summary>
        /// <param name="status"></param>
        protected override void OnRefresh(AsyncStatus status)
        {
            // The Refresh verb enabled in the constructor always triggers a full rebuild.
            base.OnRefresh(status);
            Refresh(true);
        }

        /// <summary>
        /// Refresh server tree view
        /// </summary>
        public void Refresh(bool beForce)
        {
            // When beForce is false, the rebuild is skipped and only the notifications below run.
            if (beForce)
            {
                // Clearing the children first prevents duplicate group and server nodes when they
                // are rebuilt from the fresh list.
                Children.Clear();

                if (CimioServers != null)
                    CimioServers.Clear();

                if (CimioApi.IsCIMIOManagerRunning())
                {
                    try
                    {
                        // Replaces the list object. If the call throws, the list stays empty, so
                        // the loop below adds no nodes.
                        CimioServers = CimioApi.ListAllServer();
                        addNewAvailable = true;
                        addNewInterfaceAction.Enabled = true;
                    }
                    catch (System.Exception ex)
                    {
                        addNewAvailable = false;
                        addNewInterfaceAction.Enabled = false;
                        lastError = ex.Message;
                        lastError += System.Environment.NewLine;
                        lastError += System.Environment.NewLine;
                        lastError += "Cim-IO manager service may have been restarted.";
                        lastError += "Please click any Refresh action on this display to resume your session..";
                    }

                    foreach (CimioServer svr in CimioServers)
                    {
                        AddServerNode(svr);
                    }
                }
                else
                {
                    lastError += System.Environment.NewLine;
                    lastError += System.Environment.NewLine;
                    // Because this is an assignment, lastError ends up as just the stopped
                    // message, a blank line, and the restart hint.
                    lastError =
                        "Cim-IO manager service is stopped.This may be because the license configuration is incorrect, or because the service credentials are invalid.";
                    lastError += System.Environment.NewLine;
                    lastError += System.Environment.NewLine;
                    lastError += "Please start the service manually and refresh, may be twice, to resume session.";

                    addNewAvailable = false;
                    addNewInterfaceAction.Enabled = false;
                }
            }

            foreach (IServerRootView view in views)
            {
                view.OnScopeNodeRefresh();
            }
            // For example, zero servers after a failed listing disables the action; three listed
            // servers enable it.
            addRemoveCollabAction.Enabled = CimioServers.Count == 0 ? false : true;
        }

        /// <summary>
        /// Ignores duplicates, so each view gets one notification per refresh.
        /// </summary>
        public void RegistView(IServerRootView view)
        {
            if (!views.Contains(view))
            {
                views.Add(view);
            }
        }

        /// <summary>
        /// Removing a view that was never registered does nothing.
        /// </summary>
        public void UnRegistView(IServerRootView view)
        {
            if (views.Contains(view))
            {
                views.Remove(view);
            }
        }

        /// <summary>
        /// Find or create the server type node for the server and add the server to it
        /// </summary>
        /// <param name="server">CimioServer we're checking for a corresponding ScopeNode.</param>
        private ScopeNode AddServerNode(CimioServer server)
        {   
            ScopeNode addedNode = null;
            ScopeNode serverTypeNode = null;
            // Every switch branch, including the default, assigns a non-empty group name, so the
            // length check below passes.
            string type = "";
            // Maps the server type to the display name of its group node. Types not listed fall
            // into the "Self-defined Interface" group, and OPCUA and SIMUA share the
            // OPC UA group.
            switch (CimioServerFactory.GetServerType(server)) 
            {
                case CimioServerType.DIR42:
                    type = "ACG10S Interface";
                    break;
                case CimioServerType.FOXCHIP:
                    type = "FCH Interface";
                    break;
                case CimioServerType.FOXB_FOXAPI:
                    type = "Fox API Interface";
                    break;
                case CimioServerType.ODXA:
                    type = "Measurex ODX Interface";
                    break;
                case CimioServerType.OPCDA:
                    type = "OPC Interface";
                    break;
                case CimioServerType.OPCUA:
                case CimioServerType.SIMUA:
                    type = "OPC UA Interface";
                    break;
                case CimioServerType.PIDAS:
                    type = "PI Interface";
                    break;
                case CimioServerType.FOXRNI:
                    type = "RNI Interface";
                    break;
                case CimioServerType.RSLINX:
                    type = "RSLinx Interface";
                    break;
                case CimioServerType.FIC:
                    type = "Bailey semAPI Interface";
                    break;
                case CimioServerType.SETCIM_200:
                    type = "IP.21 Interface";
                    break;
                case CimioServerType.SIMUL:
                    type = "Simulation Interface";
                    break;
                case CimioServerType.WIN:
                    type = "Westinghouse Interface";
                    break;
                case CimioServerType.PROCESS_DATA:
                    type = "ProcessData Interface";
                    break;
                case CimioServerType.DMCPLUS:
                    type = "Aspen DMCplus Interface";
                    break;
                default:
                    type = "Self-defined Interface";
                    break;
            }

            if (type.Length > 0)
            {
                // Finds an existing group by case-insensitive display name; the first match wins.
                foreach (ScopeNode node in Children)
                {
                    if (String.Compare(node.DisplayName, type, true) == 0)
                    {
                        serverTypeNode = node;
                        break;
                    }
                }

                // A group node is created only when none matched. An OPC DA group also gets its
                // "OPC Property" form view at that moment, so the view is added once per group.
                if (null == serverTypeNode)
                {
                    serverTypeNode = new ServerTypeScopeNode();
                    serverTypeNode.DisplayName = type;
                    Children.Add(serverTypeNode);

                    if (CimioServerFactory.GetServerType(server) == CimioServerType.OPCDA)
                    {
                        FormViewDescription propertyFormView;
                        propertyFormView = new FormViewDescription();
                        propertyFormView.DisplayName = "OPC Property";
                        propertyFormView.ViewType = typeof(ServerOPCPropertyFormView);
                        propertyFormView.ControlType = typeof(OPCGeneralPropertyControl);
                        serverTypeNode.ViewDescriptions.Add(propertyFormView);
                        serverTypeNode.ViewDescriptions.DefaultIndex = 0;
                    }
                }
            }
            if (serverTypeNode != null)
            {
                // The node returned by ServerTypeScopeNode.AddServer is passed back as is;
                // AddServer in this class treats null as nothing added.
                addedNode = (serverTypeNode as ServerTypeScopeNode).AddServer(server);
            }

            return addedNode;
        }
    }
}
