using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management
{
    /// <summary>
    /// The top node of the child tree in the scope pane of the MMC.
    /// It holds the client and server nodes.
    /// </summary>
    internal class ManagerRootScopeNode : ScopeNode
    {
        public ManagerRootScopeNode()
        {
            // Set the name for the root node.
            DisplayName = "Cim-IO Interface Manager";
            // The client node is added first, so it is listed above the server node.
            Children.Add(new Client.ClientRootScopeNode());
            Children.Add(new Server.ServerRootScopeNode());
        }
    }
}
