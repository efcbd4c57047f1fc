using System.Windows.Media.Imaging;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// A row of the interface list: the interface's state image, name, description and status,
    /// and for OPC UA interfaces the state of their connections to the server.
    /// </summary>
    public class CimServerConfigListViewData
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string ConnectivityStatus { get; set; }
        public BitmapImage StateImg { get; set; }
        public BitmapImage ConnectionStateImg { get; set; }
    }
}
