using System;

namespace BelneLia.CIMIO.Management
{
    /// <summary>
    /// This event is raised when a Configuration is selected in the CIM-IO Server's scope pane list view
    /// </summary>
    public class CimServerConfigListSelectedItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the name of the Configuration
        /// </summary>
        public virtual string Name
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This event is raised when process status is selected in the CIM-IO Server's scope pane list view
    /// </summary>
    public class ProcessStatusListSelectedItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the process status list view data
        /// </summary>
        public virtual ProcessStatusListViewData ProcessStatusListViewData
        {
            get;
            set;
        }
    }
}
