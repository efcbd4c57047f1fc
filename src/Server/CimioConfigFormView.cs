/*
 * Hosts the server configuration control in a console form view bound to a ServerRootScopeNode. On
 * initialize, the view registers with that node, subscribes to the control's item-active event and
 * fills the list. The node can call OnScopeNodeRefresh later to repopulate it. Activating an item
 * selects the scope node whose display name matches. Delete or shutdown unregisters the view.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
    internal class CimioConfigFormView : Microsoft.ManagementConsole.FormView, IServerRootView
    {
        private CimioServerConfigurationControl configurationControl = null;
        public CimioConfigFormView()
            : base()
        {
        }

        protected override void OnInitialize(Microsoft.ManagementConsole.AsyncStatus status)
        {
            base.OnInitialize(status);
            ((ServerRootScopeNode)this.ScopeNode).RegistView(this);
            // The field must be set before Refresh runs, because Refresh writes to it.
            configurationControl = (CimioServerConfigurationControl)this.Control;
            configurationControl.OnItemActive += new CimioServerConfigurationControl.OnServerItemActive(configurationControl_OnItemActive);
            this.Refresh();
           
        }


        void configurationControl_OnItemActive(string servername)
        {
            Microsoft.ManagementConsole.ScopeNode sn =FindScopeNode(ScopeNode,servername);
            if (sn != null)
            {
                SelectScopeNode(sn);
            }
        }

        /// <summary>
        /// Depth-first search of every descendant by display name. It returns the first match in
        /// child order, or null if there is none, so duplicate names resolve to the earliest one.
        /// </summary>
        private Microsoft.ManagementConsole.ScopeNode FindScopeNode(Microsoft.ManagementConsole.ScopeNode parent, string name)
        {
            Microsoft.ManagementConsole.ScopeNode returnNode = null;
            foreach (Microsoft.ManagementConsole.ScopeNode node in parent.Children)
            {
                if (node.DisplayName == name)
                {
                    returnNode = node;
                }
                else if (node.Children.Count > 0)
                {
                    returnNode = FindScopeNode(node, name);
                }
                // Also stops when a match comes up from a subtree, so later siblings are skipped.
                if (returnNode != null) break;
            }
            return returnNode;
        }

        protected override void OnDelete(Microsoft.ManagementConsole.SyncStatus status)
        {
            ((ServerRootScopeNode)this.ScopeNode).UnRegistView(this);

            base.OnDelete(status);
        }

        /// <summary>
        /// A view closed the ordinary way is shut down, not deleted, so it unregisters here too.
        /// </summary>
        protected override void OnShutdown(Microsoft.ManagementConsole.SyncStatus status)
        {
            ((ServerRootScopeNode)this.ScopeNode).UnRegistView(this);

            base.OnShutdown(status);
        }

        public void OnScopeNodeRefresh()
        {
            this.Refresh();
        }


        private void Refresh()
        {

      
            ServerRootScopeNode rootNode = this.ScopeNode as ServerRootScopeNode;
            // When the flag is false, the list keeps its old contents and the node's LastError is
            // shown instead.
            if (rootNode.AddNewAvailabe)
            {
                configurationControl.RefreshListView(rootNode.CimioServers);
            }
            else
            {
                configurationControl.ShowError("Cim-IO Interface Manager error", rootNode.LastError); 
            }
           
        }
    }
}
