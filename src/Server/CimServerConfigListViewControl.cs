using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// WPF list of the interfaces, bound to a CimServerConfigListViewControlViewModel set as its
    /// DataContext. The connectivity columns are shown only while some row fills them, which only
    /// OPC UA interfaces do. The list is a WPF UserControl built in code, which this class holds
    /// and converts to where a WPF element is wanted (ElementHost.Child). The class itself does
    /// not derive from a WPF type, so that a runtime without WPF can still list the assembly's
    /// types, as installutil does when it registers the snap-in.
    /// </summary>
    public class CimServerConfigListViewControl
    {
        private readonly UserControl control = new UserControl();
        private ListView listView;
        private GridViewColumn connectionImageColumn;
        private GridViewColumn connectionStatusColumn;
        private CimServerConfigListViewControlViewModel viewModel;

        /// <summary>
        /// Builds the list: state image, name, description, status, connectivity image and text.
        /// </summary>
        public void InitializeComponent()
        {
            GridView grid = new GridView();
            grid.Columns.Add(ImageColumn("", "StateImg"));
            grid.Columns.Add(new GridViewColumn { Header = "Name", Width = 120, DisplayMemberBinding = new Binding("Name") });
            grid.Columns.Add(new GridViewColumn { Header = "Description", Width = 220, DisplayMemberBinding = new Binding("Description") });
            grid.Columns.Add(new GridViewColumn { Header = "Status", Width = 110, DisplayMemberBinding = new Binding("Status") });
            connectionImageColumn = ImageColumn("", "ConnectionStateImg");
            connectionStatusColumn = new GridViewColumn { Header = "Connectivity", Width = 110, DisplayMemberBinding = new Binding("ConnectivityStatus") };
            grid.Columns.Add(connectionImageColumn);
            grid.Columns.Add(connectionStatusColumn);

            listView = new ListView();
            listView.View = grid;
            listView.SelectionMode = SelectionMode.Single;
            listView.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("CimioServerInterfaceList"));
            listView.SetBinding(Selector.SelectedItemProperty, new Binding("SelectedItem") { Mode = BindingMode.TwoWay });
            control.Content = listView;
            control.DataContextChanged += OnDataContextChanged;
        }

        public object DataContext
        {
            get { return control.DataContext; }
            set { control.DataContext = value; }
        }

        public static implicit operator UIElement(CimServerConfigListViewControl listControl)
        {
            return listControl.control;
        }

        private static GridViewColumn ImageColumn(string header, string path)
        {
            FrameworkElementFactory image = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
            image.SetBinding(System.Windows.Controls.Image.SourceProperty, new Binding(path));
            image.SetValue(FrameworkElement.WidthProperty, 16.0);
            image.SetValue(FrameworkElement.HeightProperty, 16.0);
            return new GridViewColumn { Header = header, Width = 28, CellTemplate = new DataTemplate { VisualTree = image } };
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (viewModel != null)
            {
                viewModel.CimioServerInterfaceList.CollectionChanged -= OnListChanged;
            }
            viewModel = e.NewValue as CimServerConfigListViewControlViewModel;
            if (viewModel != null)
            {
                viewModel.CimioServerInterfaceList.CollectionChanged += OnListChanged;
            }
            OnListChanged(this, null);
        }

        private void OnListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            bool connectivity = viewModel != null && viewModel.CimioServerInterfaceList.Any(item => item.ConnectivityStatus != null);
            GridViewColumnVisibilityBehavior.SetIsVisible(connectionImageColumn, connectivity);
            GridViewColumnVisibilityBehavior.SetIsVisible(connectionStatusColumn, connectivity);
        }
    }
}
