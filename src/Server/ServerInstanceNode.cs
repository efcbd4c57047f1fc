using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

using BelneLia.CIMIO.API;
using Action = Microsoft.ManagementConsole.Action;

namespace BelneLia.CIMIO.Management.Server
{
    internal class ServerInstanceNode : ScopeNode
    {                   
        /// <summary>
        /// Index of the watchdog action icon; 9 is the default used when no alarm level applies.
        /// </summary>
        public int WdImageIndex = 9;
        
        /// <summary>
        /// The server represented by this node
        /// </summary>
        public CimioServer Server { get; set; }


        /// <summary>
        /// Action used to force apply settings
        /// </summary>
        public Action applyAction = new Action("Apply changes", "Apply changes", -1, "ApplyChanges");

        /// <summary>
        /// list with all views of this scope
        /// </summary>
        private List<ServerPropertyFormView> views = new List<ServerPropertyFormView>();

        /// <summary>
        /// Constructor that initializes the server
        /// </summary>
        public ServerInstanceNode(CimioServer s)
        {
            HelpTopic = "CimIOInterfaceManager.chm::/OPC_DA.htm";
            DisplayName = s.DLGPService;
            EnabledStandardVerbs = StandardVerbs.Refresh;
            Server = s;

            ViewDescriptions.Add(new FormViewDescription { DisplayName = "CIMIO Server Configuration", ViewType = typeof(ServerPropertyFormView), ControlType = typeof(ServerPropertyFormControl) });
            ViewDescriptions.DefaultIndex = 0;

            // Parent is not yet set here, so the parent refresh at the end of Refresh is skipped
            // by its null check.
            Refresh(false);
            // Disabled after Refresh so the node starts with no pending changes to apply.
            applyAction.Enabled = false;
            WDDialogResult = DialogResult.Ignore;
        }


        /// <summary>
        /// Watchdog configuration dialog result.<para />
        /// Used when we need to know if the user pressed ok or cancel in the watchdog configuration dialog.
        /// </summary>
        private DialogResult WDDialogResult { set; get; }
        private DialogResult DPDialogResult { set; get; }

        /// <summary>
        /// Default action handler for the server Node
        /// </summary>
        protected override void OnAction(Action action, AsyncStatus status)
        {
            // Actions are ignored while the manager is down; the root refresh rebuilds the tree
            // instead.
            if (!CimioApi.IsCIMIOManagerRunning())
            {
                (Parent.Parent as ServerRootScopeNode).Refresh(true);
                return;
            }

            switch ((string)action.Tag)
            {
                case "StopServer":
                    StopServer(); break;
                case "StartServer":
                    StartServer(); break;
                case "WatchdogConfig":
                    // Reset before the dialog opens so that a result left over from an earlier
                    // dialog cannot trigger ApplyChanges.
                    WDDialogResult = DialogResult.Ignore;
                    WatchdogConfiguration();
                    if (WDDialogResult == DialogResult.OK)
                    {
                        ApplyChanges();
                    }
                    break;
                case "DisablePuts":
                    // Reset for the same reason as the watchdog result: only OK from this dialog
                    // applies changes.
                    DPDialogResult = DialogResult.Ignore;
                    ServerDisablePutsConfiguration();
                    if (DPDialogResult == DialogResult.OK)
                    {
                        ApplyChanges();
                    }
                    break;
                
                case "RemoveServer":
                    MessageBoxParameters parameters = new MessageBoxParameters();
                    parameters.Text = "Are you sure you want to remove server " + DisplayName + " ?";
                    parameters.Buttons = MessageBoxButtons.YesNo;
                    parameters.Caption = "Remove Cim-IO server";

                    if (this.SnapIn.Console.ShowDialog(parameters) == DialogResult.Yes)
                    {
                        RemoveServer();
                    }
                    break;

                case "ShowProperty":
                    ShowProperty();
                    break;

                case "ApplyChanges":
                    ApplyChanges();
                    break;

                case "MonitorSFQueues":
                    SFQueueMonitor();
                    break;
            }
        }

        /// <summary>
        /// Reloads the put configuration before the form opens, so the dialog edits current values.
        /// </summary>
        public void ServerDisablePutsConfiguration()
        {
            //Refresh server first
            CimioApi.GetServerPutConfiguration(Server);

            ServerDisablePutsConfigurationForm cfg = new ServerDisablePutsConfigurationForm(Server);
            DPDialogResult = cfg.ShowDialog();
            cfg.Dispose();
        }

        /// <summary>
        /// Opens the watchdog configuration dialog for this scope
        /// </summary>
        public void WatchdogConfiguration()
        {
            WatchdogConfigurationForm cfg = new WatchdogConfigurationForm(Server);
            WDDialogResult = cfg.ShowDialog();
            cfg.Dispose();
        }

        /// <summary>
        /// Opens the SF queue monitor dialog for this scope
        /// </summary>
        public void SFQueueMonitor()
        {
            MonitorSFQueueForm mon = new MonitorSFQueueForm(Server);
            mon.ShowDialog();
            mon.Dispose();
        }

        /// <summary>
        /// Updates the server status
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
            Refresh(true);
        }
        /// <summary>
        /// Updates the server status, forcing the refresh of the server status 
        /// in the SDK, asking the cimio manager for the last status.
        /// </summary>
        /// <param name="beForce">Force reload the server configuration.</param>
        public void Refresh(bool beForce)
        {
            // When the manager is not running, the root node rebuilds the whole tree instead of
            // this node querying a server that cannot answer; a node not yet attached (from the
            // constructor) has no root to ask.
            if (!CimioApi.IsCIMIOManagerRunning())
            {
                if (Parent != null)
                {
                    (Parent.Parent as ServerRootScopeNode).Refresh(true);
                }
                return;
            }

            if (beForce)
            {
                CimioApi.GetServerConfiguration(Server);
            }
            // The actions are rebuilt from scratch on every refresh so they match the current
            // status; the apply action is re-added at the end, keeping its enabled state.
            ActionsPaneItems.Clear();

            //Update the summary pane and the tree
            CimioServerStatus s = Server.ServerStatus;

            if (s == CimioServerStatus.Running)
            {
                SelectedImageIndex = ImageIndex = (int)Image.Green;

                ActionsPaneItems.Add(new Action("Stop", "Stop server", -1, "StopServer"));
            }
            else if (s == CimioServerStatus.Stopping)
            {
                SelectedImageIndex = ImageIndex = (int)Image.Gray;

                ActionsPaneItems.Add(new Action("Stop", "Stop server", -1, "StopServer"));
                ActionsPaneItems.Add(new Action("Start", "Start server", -1, "StartServer"));
            }
            // A node not yet attached (from the constructor) cannot be removed from the tree: it
            // shows as stopped, and its next refresh reports and removes it.
            else if(s == CimioServerStatus.Invalid && Parent != null)
            {
                MessageBoxParameters parameters = new MessageBoxParameters();
                parameters.Caption = "Error";
                parameters.Text = string.Format("Failed get status of {0}, this server may have already been removed." + Environment.NewLine +
                    Environment.NewLine + "Please click any refresh action, once or twice on this display, to resume your session.", Server.DLGPService);
                parameters.Buttons = MessageBoxButtons.OK;
                this.SnapIn.Console.ShowDialog(parameters);

                //The server is no longer available, remove it from the list
                ScopeNode cat = this.Parent;
                // The category and root are captured before this node is removed, because Parent
                // is read through them afterwards.
                ScopeNode rootnode = cat.Parent;
                (rootnode as ServerRootScopeNode).CimioServers.Remove(this.Server);
                (rootnode as ServerRootScopeNode).Refresh(false);

                // The test runs before this node is detached, so a count of 1 means this node is
                // the only child; the summary node is then dropped so no empty category remains in
                // the tree.
                if (this.Parent.Children.Count == 1)
                {
                    //This is the last server, remove the summary node
                    Parent.Parent.Children.Remove(cat);
                }

                //Remove the server node
                cat.Children.Remove(this);

                // Returns before any actions are added, since the node has just been detached from
                // the tree.
                return;
            }
            else
            {
                SelectedImageIndex = ImageIndex = (int)Image.Red;

                ActionsPaneItems.Add(new Action("Start", "Start server", -1, "StartServer"));
            }
            ActionsPaneItems.Add(new Action("Delete", "Remove server", -1, "RemoveServer"));

            if (CimioServerFactory.GetServerType(Server) == CimioServerType.OPCDA)
            {
                int iAlamLevel = (int)Alarm.AL_CRITICAL;
                this.WdImageIndex = 9;

                CimioApi.GetWatchDogData(Server);

                // The watchdog icon is derived from the alarm level only when running, or when
                // stopping with a watchdog tag set; otherwise it keeps its default of 9. An
                // unparsable level, or a level outside the handled cases, also leaves 9.
                if (this.Server.ServerStatus == CimioServerStatus.Running ||
                    (this.Server.ServerStatus == CimioServerStatus.Stopping && !String.IsNullOrEmpty(this.Server.WdTag)))
                {
                    if (Int32.TryParse(this.Server.WdAlamLevel, out iAlamLevel))
                    {
                        switch (iAlamLevel)
                        {
                            case (int)Alarm.AL_UNDEFINED:

                                this.WdImageIndex = (int)Image.Green;
                                break;

                            case (int)Alarm.AL_DIAGNOSTIC:
                            case (int)Alarm.AL_ADVISORY:
                            case (int)Alarm.AL_NONCRITICAL:

                                this.WdImageIndex = (int)Image.Gray;
                                break;

                            case (int)Alarm.AL_CRITICAL:

                                this.WdImageIndex = (int)Image.Red;
                                break;
                        }
                    }
                }

                Action wdAction = new Action("Change\\View watchdog monitoring configuration", "Change\\View watchdog monitoring configuration configuration", -1, "WatchdogConfig");
                ActionsPaneItems.Add(wdAction);
                // Set after the action is added, so the icon reflects the alarm level computed
                // above.
                wdAction.ImageIndex = this.WdImageIndex;
            }
            else if (CimioServerFactory.GetServerType(Server) == CimioServerType.OPCUA
                && (this.Server.ServerStatus == CimioServerStatus.Running))
            {
                String OPC_UA_READ_PROCESS = "OPC UA READ DIOP process";
                String OPC_UA_WRITE_PROCESS = "OPC UA WRITE process";
                String OPC_UA_UNSOL_PROCESS = "OPC UA UNSOL process";

                // Process names are matched case-insensitively against the three fixed names.
                List<CimioProcess> processes = Server.Processes.Where(x => string.Compare(x.Name, OPC_UA_READ_PROCESS, true) == 0 || string.Compare(x.Name, OPC_UA_WRITE_PROCESS, true) == 0 || string.Compare(x.Name, OPC_UA_UNSOL_PROCESS, true) == 0).ToList();

                int totalCount = processes.Count;

                if (totalCount > 0)
                {
                    int connected = (from p in processes
                                     where p.UaConnectionStatus == CimioOpcUaConnectionStatus.Connected
                                     select 1).Count();

                    // The node shows gray with a start action when any of the read, write or
                    // unsolicited processes is not connected; if none of these processes exist,
                    // the status from the server is kept.
                    if (connected != totalCount)
                    {
                        SelectedImageIndex = ImageIndex = (int)Image.Gray;

                        ActionsPaneItems.Add(new Action("Start", "Start server", -1, "StartServer"));
                        // Overwrites the status in memory so a later refresh without a forced
                        // reload, and the watchdog check, treat a partly connected OPC UA server
                        // as stopping.
                        this.Server.ServerStatus = CimioServerStatus.Stopping;
                    }
                }
            }        

            ActionsPaneItems.Add(new Action("Enable\\Disable PUTS", "Enable\\Disable Interface PUTS", -1, "DisablePuts"));
            if (this.Server.EnableStoreForward)
            {
                ActionsPaneItems.Add(new Action("Monitor Store&&Forward Queue", "Monitor Store&Forward Queue", -1, "MonitorSFQueues"));
            }
            ActionsPaneItems.Add(applyAction);

            // Guards the call made from the constructor, when this node is not yet attached to a
            // category and root.
            if (Parent != null && Parent.Parent != null)
            {
                (Parent.Parent as ServerRootScopeNode).Refresh(false);
            }

            //Notify of any pending changes
            UpdateView();
        }
        public DialogResult GetWDDialogResult()
        {
            return WDDialogResult;
        }


        /// <summary>
        /// Stops the execution of this server. 
        /// </summary>
        private void StopServer()
        {           
            try
            {
                CimioApi.StopServer(Server);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error");
            }
            // Refreshes even when stopping failed, so the node shows the status the manager
            // reports.
            Refresh(true);
        }

        /// <summary>
        /// Starts execution of this server
        /// </summary>
        private void StartServer()
        {
            try
            {
                CimioApi.StartServer(Server);
                // Inside the try, so a failed start leaves the node as it was and only the error
                // message is shown.
                Refresh(true);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error");
            }
        }

        /// <summary>
        /// Removes the server from CIM IO management.
        /// </summary>
        private void RemoveServer()
        {
            try
            {
                CimioApi.RemoveServer(Server);

                (Parent.Parent as ServerRootScopeNode).CimioServers.Remove(this.Server);
                (Parent.Parent as ServerRootScopeNode).Refresh(false);

                // Checked before removing this node: a count of 1 means this is the last server
                // under the category, so the category itself is removed from the root.
                if (this.Parent.Children.Count == 1)
                {
                    //This is the last server, remove the summary node
                    Parent.Parent.Children.Remove(Parent);
                }

                // Parent is still set here even when the category was removed above, because only
                // the category was detached from the root, not this node from the category.
                Parent.Children.Remove(this);
            }
            catch (Exception e) 
            {
                MessageBox.Show(e.Message, "Error");
            }
        }

        /// <summary>
        /// Opens the property sheet of the server service.
        /// </summary>
        private void ShowProperty()
        {
            ShowPropertySheet(Server.DLGPService);
        }

        /// <summary>
        /// Adds the default property pages to the MMC property sheet
        /// </summary>
        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            base.OnAddPropertyPages(propertyPageCollection);
        }

        /// <summary>
        /// Views should register here, to be notified of changes
        /// </summary>
        public void RegisteView(ServerPropertyFormView view)
        {
            // Registering the same view twice is ignored, so each view is updated and applied only
            // once.
            if (!views.Contains(view))
            {
                views.Add(view);
            }
        }

        /// <summary>
        /// Unregiste view. This is needed when a new view descriptor is applied
        /// to this scope (Server)
        /// </summary>
        public void UnregisteView(ServerPropertyFormView view)
        {
            if (views.Contains(view))
            {
                views.Remove(view);
            }
        }

        /// <summary>
        /// Perform view update.
        /// </summary>
        private void UpdateView()
        {
            // Every registered view is notified of the new status.
            foreach (ServerPropertyFormView view in views)
            {
                view.UpdateView();
            }
        }

        /// <summary>
        /// Applies pending changes made in the form view
        /// </summary>
        private void ApplyChanges()
        {
            // Each registered view writes its own pending edits; with no views registered nothing
            // is applied.
            foreach (ServerPropertyFormView view in views)
            {
                view.ApplyChanges();
            }
        }
    }
}
