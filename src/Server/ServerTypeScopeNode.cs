using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using BelneLia.CIMIO.API;

using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Server
{
	/// <summary>
	/// A scope node for a specific server type - actually, a scope node holding a server list
	/// </summary>
	internal class ServerTypeScopeNode : ScopeNode
	{
		/// <summary>
		/// A list of the servers this scope node holds
		/// </summary>
		private List<CimioServer> Servers = new List<CimioServer>();


		/// <summary>
		/// Initializes a new instance of the <see cref="ServerTypeScopeNode"/> class.
		/// </summary>
		public ServerTypeScopeNode()
		{
			//set the images
			ImageIndex = (int)CommonImages.Folder;
			SelectedImageIndex = (int)CommonImages.Folder;

			//and the help
			HelpTopic = @"CimIOInterfaceManager.chm::/OPC_DA.htm";
		}

		/// <summary>
		/// Initializes the servers list, and updates the estimated state
		/// </summary>
		public void InitFromServerList(List<CimioServer> servers)
		{
			// The node keeps the caller's list itself, so AddServer later appends to that same
			// list.
			Servers = servers;
			Refresh();
		}

		/// <summary>
		/// Adds the server to the servers list.
		/// </summary>
		/// <param name="server">The server.</param>
		public ScopeNode AddServer(CimioServer server)
		{
			// The server is added to the list and shown as a child at once, without fetching its
			// status.
			Servers.Add(server);

			ServerInstanceNode serverInstance = new ServerInstanceNode(server);
			Children.Add(serverInstance);
			return serverInstance;
		}

		/// <summary>
		/// Gets a fresh list of the servers statuses from the api
		/// </summary>
		private void Refresh()
		{
			//if there are no servers in the list we don't need to do anything
			if (Servers.Count > 0)
			{
				//gets the updated state for each server in the list
				foreach (CimioServer server in Servers)
				{
					// Each status is fetched before any child is rebuilt, so the new child nodes
					// show the refreshed state.
					CimioApi.GetServerStatus(server);
				}

				//and populates to view
				Children.Clear();
				// Children are rebuilt from scratch; an empty list skips this, leaving any
				// existing children in place.
				foreach (CimioServer server in Servers)
				{
					ServerInstanceNode serverInstance = new ServerInstanceNode(server);
					Children.Add(serverInstance);
				}
			}
		}
	}
}
