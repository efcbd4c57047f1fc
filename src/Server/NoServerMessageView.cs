using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// The message view of the root node when no interface exists.
    /// </summary>
    internal class NoServerMessageView : MessageView
    {
    }
}
