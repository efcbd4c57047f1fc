using System;
using System.Collections.ObjectModel;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// View model of the interface list: its rows, and the selected row, whose name is announced
    /// through CimServerConfigListSelectedItemChangedEvent.
    /// </summary>
    public class CimServerConfigListViewControlViewModel
    {
        private CimServerConfigListViewData selectedItem;

        public CimServerConfigListViewControlViewModel()
        {
            CimioServerInterfaceList = new ObservableCollection<CimServerConfigListViewData>();
        }

        public event EventHandler<CimServerConfigListSelectedItemChangedEventArgs> CimServerConfigListSelectedItemChangedEvent;

        public ObservableCollection<CimServerConfigListViewData> CimioServerInterfaceList { get; private set; }

        /// <summary>
        /// The row selected in the list; selecting a row raises the event with its name.
        /// </summary>
        public CimServerConfigListViewData SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                if (value != null && CimServerConfigListSelectedItemChangedEvent != null)
                {
                    CimServerConfigListSelectedItemChangedEvent(this, new CimServerConfigListSelectedItemChangedEventArgs { Name = value.Name });
                }
            }
        }
    }
}
