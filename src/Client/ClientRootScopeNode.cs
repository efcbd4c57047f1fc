using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// The scope node of the client side of the manager; it holds nothing yet.
    /// </summary>
    internal class ClientRootScopeNode : ScopeNode
    {
        public ClientRootScopeNode()
        {
            DisplayName = "Clients";
        }
    }
}
