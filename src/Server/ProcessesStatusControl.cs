using System;
using System.Drawing;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// The top of an interface's property view: the processes of the interface with their type,
    /// service, status and OPC UA connection. Selecting a process offers the "ChangeProcessConfig"
    /// selection action, which the view passes back through ChangeProcessConfiguration.
    /// </summary>
    public class ProcessesStatusControl : UserControl
    {
        private ListView processList;
        private Microsoft.ManagementConsole.Action changeProcessAction = new Microsoft.ManagementConsole.Action("Change Process Configuration", "Change the configuration of the selected process", -1, "ChangeProcessConfig");

        public ProcessesStatusControl()
        {
            InitializeComponent();
        }

        /// <summary>Raised when a process is selected in the list.</summary>
        public event EventHandler<ProcessStatusListSelectedItemChangedEventArgs> ProcessStatusListSelectedItemChanged;

        /// <summary>
        /// The property view holding this control; its scope node holds the interface.
        /// </summary>
        private ServerPropertyFormView View
        {
            get { return ((ServerPropertyFormControl)Parent).parentView; }
        }

        private CimioServer Server
        {
            get { return (View.ScopeNode as ServerInstanceNode).Server; }
        }

        /// <summary>
        /// Lists the processes of the interface as it stands now.
        /// </summary>
        public void UpdateProcessStatus()
        {
            string selected = processList.SelectedItems.Count == 1 ? processList.SelectedItems[0].Text : null;
            processList.Items.Clear();
            foreach (CimioProcess process in Server.Processes)
            {
                bool ua = CimioServerFactory.GetServerType(Server) == CimioServerType.OPCUA || CimioServerFactory.GetServerType(Server) == CimioServerType.SIMUA;
                ProcessStatusListViewData data = new ProcessStatusListViewData
                {
                    Process = process,
                    Name = process.Name,
                    Type = process.Type.ToString(),
                    Service = process.Service,
                    Status = Server.ServerStatus.ToString(),
                    Connection = ua ? process.UaConnectionStatus.ToString() : ""
                };
                ListViewItem item = new ListViewItem(new string[] { data.Name, data.Type, data.Service, data.Status, data.Connection });
                item.Tag = data;
                processList.Items.Add(item);
                item.Selected = process.Name == selected;
            }
        }

        /// <summary>
        /// Opens the configuration of the selected process; on OK the interface is saved and the
        /// view reloaded.
        /// </summary>
        public void ChangeProcessConfiguration()
        {
            if (processList.SelectedItems.Count != 1)
            {
                return;
            }
            ProcessStatusListViewData data = (ProcessStatusListViewData)processList.SelectedItems[0].Tag;
            ProcessConfigurationForm form = new ProcessConfigurationForm(Server, data.Process, visibleAllSnFArguments: true);
            if (View.SnapIn.Console.ShowDialog(form) == DialogResult.OK)
            {
                try
                {
                    CimioServer server = form.GetModifiedServer();
                    // The form rebuilds the argument line: the watchdog is put back, as the property pages do.
                    CimioApi.UpdateOpcDaWatchdogArguments(server, server.WdTag, server.WdMaxTime);
                    CimioApi.SetServerConfiguration(server);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
                (View.ScopeNode as ServerInstanceNode).Refresh(true);
            }
        }

        private void processList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessStatusListViewData data = processList.SelectedItems.Count == 1 ? (ProcessStatusListViewData)processList.SelectedItems[0].Tag : null;
            View.SelectionData.Clear();
            if (data != null)
            {
                View.SelectionData.ActionsPaneItems.Add(changeProcessAction);
                View.SelectionData.Update(data);
                if (ProcessStatusListSelectedItemChanged != null)
                {
                    ProcessStatusListSelectedItemChanged(this, new ProcessStatusListSelectedItemChangedEventArgs { ProcessStatusListViewData = data });
                }
            }
        }

        private void InitializeComponent()
        {
            this.processList = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // processList
            // 
            this.processList.Columns.Add("Process", 200);
            this.processList.Columns.Add("Type", 90);
            this.processList.Columns.Add("Service", 120);
            this.processList.Columns.Add("Status", 90);
            this.processList.Columns.Add("OPC UA connection", 120);
            this.processList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.processList.FullRowSelect = true;
            this.processList.HideSelection = false;
            this.processList.MultiSelect = false;
            this.processList.View = System.Windows.Forms.View.Details;
            this.processList.SelectedIndexChanged += new System.EventHandler(this.processList_SelectedIndexChanged);
            // 
            // ProcessesStatusControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.processList);
            this.Name = "ProcessesStatusControl";
            this.Size = new System.Drawing.Size(640, 130);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
