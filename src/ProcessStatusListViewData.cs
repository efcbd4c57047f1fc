using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management
{
    /// <summary>
    /// A row of the process status list: a process of an interface and its state.
    /// </summary>
    public class ProcessStatusListViewData
    {
        public CimioProcess Process { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Service { get; set; }
        public string Status { get; set; }
        public string Connection { get; set; }
    }
}
