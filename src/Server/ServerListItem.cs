using System.Diagnostics.CodeAnalysis;

using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
	/// <summary>
	/// Being a struct, copies of an item are independent, so changing one copy leaves others
	/// unchanged.
	/// </summary>
	internal struct ServerListItem
	{
		/// <summary>
		/// The type of the server described by this item
		/// </summary>
		public CimioServerType type;

		/// <summary>
		/// A description that would show up on the ui, when selecting a server type to create
		/// </summary>
		public string description;

		/// <summary>
		/// Initializes a new instance of the <see cref="ServerListItem"/> struct.
		/// </summary>
		/// <param name="type">The type of the server this ServerListItem describes</param>
		/// <param name="description">A UI friendly description of the server</param>
		public ServerListItem(CimioServerType type, string description)
		{
			// Both fields must be set before the constructor returns, as a struct constructor
			// requires.
			this.type = type;
			this.description = description;
		}
	}
}
