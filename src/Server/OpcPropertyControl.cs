/*
 * Edits the OPC DA and OPC HDA connection settings of a CimioOpc server on a two-tab property
 * page. UpdateData copies the server object's values into the controls, the change handlers
 * compare each control with the stored value and raise page.Dirty, and OnApply writes the controls
 * back. The Discover buttons fill a list from CimioApi for the given node, and picking a list
 * entry copies its name into the matching server text box. OnApply validates through the same
 * VerifyConfiguration used by OnValidateConfigurations, stops a running or starting server, saves
 * with CimioApi.SetServerConfiguration and then reloads the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// The server and page used below come from the base class, and the methods that read settings
    /// cast server to CimioOpc.
    /// </summary>
    public class OpcPropertyControl : ServerPropertyControlBase
    {
        /// <summary>
        /// Only builds the designer controls; the stored values are loaded by OnInitialize, not
        /// here.
        /// </summary>
        public OpcPropertyControl(ServerPropertyFormControl page) : base(page) 
        { 
            InitializeComponent();
        }
        /// <summary>
        /// Initialize the OPC property page
        /// </summary>
        protected override void OnInitialize()
        {
            // UpdateData runs before the lists are filled, so opcdaserver and opcHdaServertextBox
            // already hold the saved names. A selection event raised below then sees equal text,
            // so the DA handler leaves the watchdog settings alone.
            UpdateData();

            // Add OPC Server list and set OPC Server
            CimioOpc opcServer = server as CimioOpc;
            // The designer's sample row is replaced by a single item, the saved server name, shown
            // as selected.
            OPCDAServerList.Items.Clear();
            OPCDAServerList.Items.Add(opcServer.OpcServer).Selected = true;

            opcHdaServerList.Items.Clear();
            opcHdaServerList.Items.Add(opcServer.OpcHDAServer).Selected = true;
        }

        /// <summary>
        /// Update data to OPC page
        /// </summary>
        public void UpdateData()
        {
            // Copies each stored setting into its control. Setting a control raises its change
            // handler: the text handlers mark the page dirty only when the value differs from the
            // stored one, but the failover check box handler marks it dirty on any state change.
            CimioOpc opcServer = server as CimioOpc;
            //
            // OPC DA
            //
            checkBoxEnableOPCDAFailover.Checked = opcServer.Redundant;

            OPCDAReadOnly.Checked = opcServer.ReadOnly; 
            OPCDAServerNode.Text = opcServer.OpcServerNode;
            OPCDAAlternateNode.Text = opcServer.RedundantOpcServerNode;

            opcdaserver.Text = opcServer.OpcServer;
            
            //
            // OPC HDA
            //
            historyRecoveryTextBox.Text = opcServer.HistoryRecoveryInterval;

            opcHdaNodeTextBox.Text = opcServer.OpcHDANode;
           
            opcHdaServertextBox.Text = opcServer.OpcHDAServer;

            // enable history recovery only when HDA server name is not empty
            if (!String.IsNullOrEmpty(opcHdaServertextBox.Text))
            {
                // A name made only of spaces also enables the box, since IsNullOrEmpty does not
                // trim.
                historyRecoveryTextBox.Enabled = true;
            }
            else
            {
                historyRecoveryTextBox.Enabled = false; 
            }

        }

        /// <summary>
        /// Discover OPC server on given node
        /// </summary>
        /// <param name="serverNode">Node name of the server to discover</param>
        private void DiscoveryOPCServers(string serverNode)
        {
            // Clearing first means a failed or empty discovery leaves an empty list instead of
            // earlier results. A blank or all-space node skips the lookup entirely.
            OPCDAServerList.Items.Clear();

            if (serverNode.Trim() != "")
            {
                // use remote IP to do discovery
                List<string> Servers = CimioApi.GetOPCDAServer(serverNode);
                // An empty result only warns. An exception from GetOPCDAServer is not caught here
                // and reaches the catch in the Discover click handler.
                if (Servers.Count == 0)
                {
                    MessageBox.Show(
                        String.Format("Could not get a list of OPC servers from {0},\r\nPlease enter the Prog Id of the remote OPC Server manually. ", serverNode),
                        "Error");
                }

                foreach (string name in Servers)
                {
                    OPCDAServerList.Items.Add(new ListViewItem(name));
                }
            }
        }

        /// <summary>
        /// Discover OPC server on local machine
        /// </summary>
        private void OPCDADISCOVER_Click(object sender, EventArgs e)
        {
            // The cursor is reset after the try/catch, and the catch takes any exception, so the
            // reset still runs after a discovery failure.
            Cursor = Cursors.WaitCursor;

            OPCDAServerList.Items.Clear();
            // A blank node is replaced with the local host name before discovery. Writing it
            // raises OPCDAServerNode_TextChanged, which marks the page dirty if the stored node
            // differs.
            try
            {
                // default server is on local computer
                if (OPCDAServerNode.Text.Trim().Length == 0)
                {
                    // get the local host name
                    OPCDAServerNode.Text = CimioApi.GetHostName(); 
                }
                DiscoveryOPCServers(OPCDAServerNode.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(
                    String.Format("Could not get a list of OPC servers from {0},\r\nPlease enter the Prog Id of the remote OPC Server manually. ", OPCDAServerNode.Text),
                    "Error");
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// OPC server has changed
        /// </summary>
        private void OPCDAServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selected item is handled. MultiSelect is off, and a deselection fires
            // this event with zero items, which is ignored.
            if (OPCDAServerList.SelectedItems.Count == 1)
            {
                // Culture-sensitive comparison with the current text: picking the same name again
                // changes nothing, while a different name marks the page dirty and drops the
                // watchdog settings.
                if (!String.Equals(opcdaserver.Text, OPCDAServerList.SelectedItems[0].Text, StringComparison.CurrentCulture))
                {
                    page.Dirty = true;

                    // Invalidate the watchdog information when the user changes the opc server
                    // Also update the stored watchdog arguments to remove the invalid watchdog information
                    CimioOpc opcServer = (CimioOpc)server;

                    opcServer.WdTag = null;
                    opcServer.WdMaxTime = null;
                    opcServer.WatchDogMaxTime = null;
                    opcServer.WatchDogTag = null;
                    opcServer.WdTagDataType = null;

                    // The cleared watchdog arguments are sent to CimioApi immediately instead of
                    // waiting for OnApply.
                    CimioApi.UpdateOpcDaWatchdogArguments(opcServer, opcServer.WdTag, opcServer.WdMaxTime);
                }

                // Setting the text raises opcdaserver_TextChanged, which compares it again with
                // the stored name.
                opcdaserver.Text = OPCDAServerList.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// These handlers only ever raise Dirty; typing the stored value back does not clear it.
        /// </summary>
        private void OPCDAServerNode_TextChanged(object sender, EventArgs e)
        {
            if (OPCDAServerNode.Text != (server as CimioOpc).OpcServerNode)
            {
                page.Dirty = true;
            }
        }

        private void OPCDAAlternateNode_TextChanged(object sender, EventArgs e)
        {
            if (OPCDAAlternateNode.Text != (server as CimioOpc).RedundantOpcServerNode)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Compares every editable control with its stored value. The DA server text is trimmed
        /// first, so " X " against a stored "X" counts as unchanged, while the other text fields
        /// must match exactly.
        /// </summary>
        private bool IsConfigurationChanged()
        {
            CimioOpc opcServer = server as CimioOpc;
            string OPCDAServer = opcdaserver.Text.Trim();

            if (checkBoxEnableOPCDAFailover.Checked != opcServer.Redundant
                || OPCDAReadOnly.Checked != opcServer.ReadOnly
                || OPCDAServerNode.Text != opcServer.OpcServerNode
                || OPCDAAlternateNode.Text != opcServer.RedundantOpcServerNode
                || OPCDAServer != opcServer.OpcServer
                || historyRecoveryTextBox.Text != opcServer.HistoryRecoveryInterval
                || opcHdaNodeTextBox.Text != opcServer.OpcHDANode
                || opcHdaServertextBox.Text != opcServer.OpcHDAServer)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fires for state changes made by UpdateData as well as by the user. The alternate node
        /// box is enabled only while failover is checked.
        /// </summary>
        private void checkBoxEnableOPCDAFailover_CheckStateChanged(object sender, EventArgs e)
        {
            page.Dirty = true;
            OPCDAAlternateNode.Enabled = checkBoxEnableOPCDAFailover.Checked;
        }

        private void OPCDAReadOnly_CheckStateChanged(object sender, EventArgs e)
        {
            page.Dirty = true;
        }

        /// <summary>
        /// Validate server configurations
        /// 
        /// </summary>
        protected override List<string> OnValidateConfigurations()
        {
            // Runs the same checks OnApply uses, but returns the messages instead of showing them.
            return VerifyConfiguration();
        }

        /// <summary>
        /// Collects every failing rule instead of stopping at the first, and an empty list means
        /// valid. The alternate node is required only while failover is checked, and a node of
        /// spaces passes because its Length is not zero.
        /// </summary>
        private List<string> VerifyConfiguration()
        {
            List<string> erros = new List<string>();

            if (checkBoxEnableOPCDAFailover.Checked && (OPCDAAlternateNode.Text.Length == 0))
            {
                erros.Add("Alternate node can't be blank");
            }

            if (opcdaserver.Text.Trim().Length == 0)
            {
                erros.Add("No OPC DA server specified");
            }
           
            int recoveryInterval = 0;
            try
            {
                // Checked even while the box is disabled. Convert.ToInt32 throws on empty text,
                // non-digits or values beyond Int32. It allows surrounding spaces, so " 15 " is
                // saved as "15"; a negative interval is refused.
                recoveryInterval = System.Convert.ToInt32(historyRecoveryTextBox.Text);
                if (recoveryInterval < 0)
                {
                    erros.Add("History recovery interval is invalid");
                }
            }
            catch (Exception)
            {
                erros.Add("History recovery interval is invalid");
            }

            return erros;
        }

        protected override Boolean OnApply()
        {
            // Starts as true, so an unchanged page applies successfully without touching the
            // server.
            Boolean result = true;

            if (IsConfigurationChanged())
            {
                // Validation runs only when something has changed.
                List<string> configurationErros = VerifyConfiguration();
                if (configurationErros.Count == 0)
                {
                    try
                    {
                        CimioOpc opcServer = server as CimioOpc;
                        // The configuration is fetched into opcServer before its ServerStatus is
                        // tested.
                        CimioApi.GetServerConfiguration(opcServer);

                        // A running or starting server is stopped before the new settings are
                        // written, and nothing here starts it again.
                        if (opcServer.ServerStatus == CimioServerStatus.Running ||
                            opcServer.ServerStatus == CimioServerStatus.Starting)
                        {
                            CimioApi.StopServer(opcServer);
                        }

                        // With failover off, the alternate node is saved as an empty string,
                        // whatever the box holds.
                        opcServer.RedundantOpcServerNode = checkBoxEnableOPCDAFailover.Checked ? OPCDAAlternateNode.Text : "";

                        opcServer.ReadOnly = OPCDAReadOnly.Checked;
                        // The DA node is saved untrimmed, while the other text settings are
                        // trimmed.
                        opcServer.OpcServerNode = OPCDAServerNode.Text;
                        opcServer.OpcServer = opcdaserver.Text.Trim();

                        // HDA settings
                        opcServer.OpcHDANode = opcHdaNodeTextBox.Text.Trim();
                        opcServer.OpcHDAServer = opcHdaServertextBox.Text.Trim();
                        opcServer.HistoryRecoveryInterval = historyRecoveryTextBox.Text.Trim();

                        CimioApi.SetServerConfiguration(opcServer);

                        // assign the changed CimioServer class because otherwise we would not have right properties in UI
                        server = opcServer;

                        // The controls are reloaded from the saved object before Dirty is cleared.
                        // UpdateData can raise the change handlers, and the failover handler sets
                        // Dirty on any state change, so clearing it first could leave the page
                        // dirty.
                        UpdateData();
                        page.Dirty = false;
                    }
                    catch (Exception ex)
                    {
                        // Any failure shows its message and returns false, and Dirty stays set, so
                        // the page still counts as changed.
                        MessageBox.Show(ex.Message, "Error");
                        result = false;
                    }
                }
                else
                {
                    // Each error gets its own line. For example, two failures give "No OPC DA
                    // server specified\nHistory recovery interval is invalid\n".
                    string errString = "";
                    foreach (string error in configurationErros)
                    {
                        errString += error + "\n";
                    }
                    MessageBox.Show(errString,"Error");
                    result = false;
                }
            }

            return result;
        }

        // OPC server name length is not adjusted when opc server list char width is increased because of the issue of 
        // large fonts: OC-38741, p226001. 
        // Use hack to prevent name column width from being changed.
        private void OPCDAServerList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Cancel the user's resizing of the column.
            e.NewWidth = OPCDAServerList.Columns[e.ColumnIndex].Width;
            // Cancelling with NewWidth set to the current width keeps the column at its present
            // width of 549.
            e.Cancel = true;
        }

        private void opcdaserver_TextChanged(object sender, EventArgs e)
        {
            // String.Compare is culture-sensitive. A null stored value compares unequal to the
            // box's empty text, so that case marks the page dirty.
            if (String.Compare(opcdaserver.Text, (server as CimioOpc).OpcServer) != 0)
            {
                page.Dirty = true;
            }
        }

        private void historyRecoveryTextBox_TextChanged(object sender, EventArgs e)
        {
            if (String.Compare(historyRecoveryTextBox.Text, (server as CimioOpc).HistoryRecoveryInterval) != 0)
            {
                page.Dirty = true;
            }
        }

        private void opcHdaServerNodeTextBox_TextChanged(object sender, EventArgs e)
        {
            if (String.Compare(opcHdaNodeTextBox.Text, (server as CimioOpc).OpcHDANode) != 0)
            {
                page.Dirty = true;
            }
        }

        private void opcHdaServertextBox_TextChanged(object sender, EventArgs e)
        {
            if (String.Compare(opcHdaServertextBox.Text, (server as CimioOpc).OpcHDAServer) != 0)
            {
                page.Dirty = true;
            }

             // enable history recovery only when HDA server name is not empty
            if (!String.IsNullOrEmpty(opcHdaServertextBox.Text))
            {
                historyRecoveryTextBox.Enabled = true;
            }
            else
            {
                historyRecoveryTextBox.Enabled = false; 
            }
        }

        /// <summary>
        /// Locks the column width the same way as the DA list.
        /// </summary>
        private void opcHdaServerList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.NewWidth = opcHdaServerList.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }

        private void opcHdaServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copying the selection into the text box raises opcHdaServertextBox_TextChanged,
            // which repeats the dirty check and the enable rule. Unlike the DA list, no watchdog
            // settings are touched.
            if (opcHdaServerList.SelectedItems.Count == 1)
            {
                if (!String.Equals(opcHdaServertextBox.Text, opcHdaServerList.SelectedItems[0].Text, StringComparison.CurrentCulture))
                {
                    page.Dirty = true;
                }

                opcHdaServertextBox.Text = opcHdaServerList.SelectedItems[0].Text;


                // enable history recovery only when HDA server name is not empty
                if (!String.IsNullOrEmpty(opcHdaServertextBox.Text))
                {
                    historyRecoveryTextBox.Enabled = true;
                }
                else
                {
                    historyRecoveryTextBox.Enabled = false; 
                }
            }
        }

        private void opcHdaDiscoverButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // Mirrors DA discovery: a blank node becomes the local host name, and an exception
            // from the lookup is shown as a message.
            opcHdaServerList.Items.Clear();
            try
            {
                // default server is on local computer
                if (opcHdaNodeTextBox.Text.Trim().Length == 0)
                {
                    // get the local host name
                    opcHdaNodeTextBox.Text = CimioApi.GetHostName(); 
                }
                DiscoveryOPCHDAServers(opcHdaNodeTextBox.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(
                    String.Format("Could not get a list of OPC HDA servers from {0},\r\n {1}" , 
                        opcHdaNodeTextBox.Text, 
                        "Please enter the Prog Id of the remote OPC Server manually. "),
                    "Error");
            }

            Cursor = Cursors.Default;
        }

        private void DiscoveryOPCHDAServers(string serverNode)
        {
            // Clears before the lookup, so an empty result warns and leaves the list empty.
            opcHdaServerList.Items.Clear();

            if (serverNode.Trim() != "")
            {
                // use remote IP to do discovery
                List<string> Servers = CimioApi.GetOPCHDAServer(serverNode);
                if (Servers.Count == 0)
                {
                    MessageBox.Show(
                        String.Format("Could not get a list of OPC HDA servers from {0},\r\n{1}", serverNode, "Please enter the Prog Id of the remote OPC Server manually. "),
                        "Error");
                }

                foreach (string name in Servers)
                {
                    opcHdaServerList.Items.Add(new ListViewItem(name));
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "KEPware.KEPserverEx.V4",
            "KEPware.KEPserverEx.V4"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "KEPware.KEPserverEx.V4",
            "KEPware.KEPserverEx.V4"}, -1);
            this.OPCDAAlternateNode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.OPCDAReadOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableOPCDAFailover = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.historyRecoveryTextBox = new System.Windows.Forms.TextBox();
            this.opcHdaNodeTextBox = new System.Windows.Forms.TextBox();
            this.opcHdaServertextBox = new System.Windows.Forms.TextBox();
            this.OpcServerTabControl = new System.Windows.Forms.TabControl();
            this.opcDaPage = new System.Windows.Forms.TabPage();
            this.OPCDADISCOVER = new System.Windows.Forms.Button();
            this.opcdaserver = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OPCDAServerNode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.OPCDAServerList = new System.Windows.Forms.ListView();
            this.columnOpcName = new System.Windows.Forms.ColumnHeader();
            this.opcHdaPage = new System.Windows.Forms.TabPage();
            this.opcHdaDiscoverButton = new System.Windows.Forms.Button();
            this.opcHdaServerList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.OpcServerTabControl.SuspendLayout();
            this.opcDaPage.SuspendLayout();
            this.opcHdaPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // OPCDAAlternateNode
            // 
            this.OPCDAAlternateNode.Enabled = false;
            this.OPCDAAlternateNode.Location = new System.Drawing.Point(323, 193);
            this.OPCDAAlternateNode.Name = "OPCDAAlternateNode";
            this.OPCDAAlternateNode.Size = new System.Drawing.Size(172, 20);
            this.OPCDAAlternateNode.TabIndex = 17;
            this.OPCDAAlternateNode.TextChanged += new System.EventHandler(this.OPCDAAlternateNode_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(238, 193);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Alternate node:";
            // 
            // OPCDAReadOnly
            // 
            this.OPCDAReadOnly.AutoSize = true;
            this.OPCDAReadOnly.Location = new System.Drawing.Point(9, 212);
            this.OPCDAReadOnly.Name = "OPCDAReadOnly";
            this.OPCDAReadOnly.Size = new System.Drawing.Size(74, 17);
            this.OPCDAReadOnly.TabIndex = 18;
            this.OPCDAReadOnly.Text = "Read only";
            this.OPCDAReadOnly.UseVisualStyleBackColor = true;
            this.OPCDAReadOnly.CheckStateChanged += new System.EventHandler(this.OPCDAReadOnly_CheckStateChanged);
            // 
            // checkBoxEnableOPCDAFailover
            // 
            this.checkBoxEnableOPCDAFailover.AutoSize = true;
            this.checkBoxEnableOPCDAFailover.Location = new System.Drawing.Point(9, 193);
            this.checkBoxEnableOPCDAFailover.Name = "checkBoxEnableOPCDAFailover";
            this.checkBoxEnableOPCDAFailover.Size = new System.Drawing.Size(223, 17);
            this.checkBoxEnableOPCDAFailover.TabIndex = 16;
            this.checkBoxEnableOPCDAFailover.Text = "Use Cim-IO for OPC DA automatic failover";
            this.checkBoxEnableOPCDAFailover.UseVisualStyleBackColor = true;
            this.checkBoxEnableOPCDAFailover.CheckStateChanged += new System.EventHandler(this.checkBoxEnableOPCDAFailover_CheckStateChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "History Recovery(mins):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "OPC HDA server computer:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "OPC HDA server:";
            // 
            // historyRecoveryTextBox
            // 
            this.historyRecoveryTextBox.Location = new System.Drawing.Point(154, 191);
            this.historyRecoveryTextBox.Name = "historyRecoveryTextBox";
            this.historyRecoveryTextBox.Size = new System.Drawing.Size(111, 20);
            this.historyRecoveryTextBox.TabIndex = 22;
            this.historyRecoveryTextBox.TextChanged += new System.EventHandler(this.historyRecoveryTextBox_TextChanged);
            // 
            // opcHdaNodeTextBox
            // 
            this.opcHdaNodeTextBox.Location = new System.Drawing.Point(154, 10);
            this.opcHdaNodeTextBox.Name = "opcHdaNodeTextBox";
            this.opcHdaNodeTextBox.Size = new System.Drawing.Size(171, 20);
            this.opcHdaNodeTextBox.TabIndex = 23;
            this.opcHdaNodeTextBox.TextChanged += new System.EventHandler(this.opcHdaServerNodeTextBox_TextChanged);
            // 
            // opcHdaServertextBox
            // 
            this.opcHdaServertextBox.Location = new System.Drawing.Point(154, 42);
            this.opcHdaServertextBox.Name = "opcHdaServertextBox";
            this.opcHdaServertextBox.Size = new System.Drawing.Size(391, 20);
            this.opcHdaServertextBox.TabIndex = 24;
            this.opcHdaServertextBox.TextChanged += new System.EventHandler(this.opcHdaServertextBox_TextChanged);
            // 
            // OpcServerTabControl
            // 
            this.OpcServerTabControl.Controls.Add(this.opcDaPage);
            this.OpcServerTabControl.Controls.Add(this.opcHdaPage);
            this.OpcServerTabControl.Location = new System.Drawing.Point(7, 8);
            this.OpcServerTabControl.Name = "OpcServerTabControl";
            this.OpcServerTabControl.SelectedIndex = 0;
            this.OpcServerTabControl.Size = new System.Drawing.Size(559, 255);
            this.OpcServerTabControl.TabIndex = 25;
            // 
            // opcDaPage
            // 
            this.opcDaPage.Controls.Add(this.OPCDADISCOVER);
            this.opcDaPage.Controls.Add(this.OPCDAReadOnly);
            this.opcDaPage.Controls.Add(this.OPCDAAlternateNode);
            this.opcDaPage.Controls.Add(this.opcdaserver);
            this.opcDaPage.Controls.Add(this.label10);
            this.opcDaPage.Controls.Add(this.label1);
            this.opcDaPage.Controls.Add(this.OPCDAServerNode);
            this.opcDaPage.Controls.Add(this.checkBoxEnableOPCDAFailover);
            this.opcDaPage.Controls.Add(this.label8);
            this.opcDaPage.Controls.Add(this.OPCDAServerList);
            this.opcDaPage.Location = new System.Drawing.Point(4, 22);
            this.opcDaPage.Name = "opcDaPage";
            this.opcDaPage.Padding = new System.Windows.Forms.Padding(3);
            this.opcDaPage.Size = new System.Drawing.Size(551, 229);
            this.opcDaPage.TabIndex = 0;
            this.opcDaPage.Text = "OPC DA";
            this.opcDaPage.UseVisualStyleBackColor = true;
            // 
            // OPCDADISCOVER
            // 
            this.OPCDADISCOVER.Location = new System.Drawing.Point(467, 10);
            this.OPCDADISCOVER.Name = "OPCDADISCOVER";
            this.OPCDADISCOVER.Size = new System.Drawing.Size(78, 23);
            this.OPCDADISCOVER.TabIndex = 19;
            this.OPCDADISCOVER.Text = "Discover";
            this.OPCDADISCOVER.UseVisualStyleBackColor = true;
            this.OPCDADISCOVER.Click += new System.EventHandler(this.OPCDADISCOVER_Click);
            // 
            // opcdaserver
            // 
            this.opcdaserver.Location = new System.Drawing.Point(157, 43);
            this.opcdaserver.Name = "opcdaserver";
            this.opcdaserver.Size = new System.Drawing.Size(388, 20);
            this.opcdaserver.TabIndex = 20;
            this.opcdaserver.TextChanged += new System.EventHandler(this.opcdaserver_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "OPC DA server:";
            // 
            // OPCDAServerNode
            // 
            this.OPCDAServerNode.Location = new System.Drawing.Point(157, 10);
            this.OPCDAServerNode.Name = "OPCDAServerNode";
            this.OPCDAServerNode.Size = new System.Drawing.Size(171, 20);
            this.OPCDAServerNode.TabIndex = 17;
            this.OPCDAServerNode.TextChanged += new System.EventHandler(this.OPCDAServerNode_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(129, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "OPC DA server computer:";
            // 
            // OPCDAServerList
            // 
            this.OPCDAServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnOpcName});
            this.OPCDAServerList.FullRowSelect = true;
            this.OPCDAServerList.HideSelection = false;
            this.OPCDAServerList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.OPCDAServerList.Location = new System.Drawing.Point(9, 74);
            this.OPCDAServerList.MultiSelect = false;
            this.OPCDAServerList.Name = "OPCDAServerList";
            this.OPCDAServerList.Size = new System.Drawing.Size(536, 113);
            this.OPCDAServerList.TabIndex = 21;
            this.OPCDAServerList.UseCompatibleStateImageBehavior = false;
            this.OPCDAServerList.View = System.Windows.Forms.View.Details;
            this.OPCDAServerList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OPCDAServerList_ColumnWidthChanging);
            this.OPCDAServerList.SelectedIndexChanged += new System.EventHandler(this.OPCDAServerList_SelectedIndexChanged);
            // 
            // columnOpcName
            // 
            this.columnOpcName.Text = "Discovered OPC DA server";
            this.columnOpcName.Width = 549;
            // 
            // opcHdaPage
            // 
            this.opcHdaPage.Controls.Add(this.opcHdaDiscoverButton);
            this.opcHdaPage.Controls.Add(this.historyRecoveryTextBox);
            this.opcHdaPage.Controls.Add(this.label2);
            this.opcHdaPage.Controls.Add(this.opcHdaNodeTextBox);
            this.opcHdaPage.Controls.Add(this.opcHdaServertextBox);
            this.opcHdaPage.Controls.Add(this.opcHdaServerList);
            this.opcHdaPage.Controls.Add(this.label4);
            this.opcHdaPage.Controls.Add(this.label3);
            this.opcHdaPage.Location = new System.Drawing.Point(4, 22);
            this.opcHdaPage.Name = "opcHdaPage";
            this.opcHdaPage.Padding = new System.Windows.Forms.Padding(3);
            this.opcHdaPage.Size = new System.Drawing.Size(551, 229);
            this.opcHdaPage.TabIndex = 1;
            this.opcHdaPage.Text = "OPC HDA";
            this.opcHdaPage.UseVisualStyleBackColor = true;
            // 
            // opcHdaDiscoverButton
            // 
            this.opcHdaDiscoverButton.Location = new System.Drawing.Point(467, 8);
            this.opcHdaDiscoverButton.Name = "opcHdaDiscoverButton";
            this.opcHdaDiscoverButton.Size = new System.Drawing.Size(78, 23);
            this.opcHdaDiscoverButton.TabIndex = 25;
            this.opcHdaDiscoverButton.Text = "Discover";
            this.opcHdaDiscoverButton.UseVisualStyleBackColor = true;
            this.opcHdaDiscoverButton.Click += new System.EventHandler(this.opcHdaDiscoverButton_Click);
            // 
            // opcHdaServerList
            // 
            this.opcHdaServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.opcHdaServerList.FullRowSelect = true;
            this.opcHdaServerList.HideSelection = false;
            this.opcHdaServerList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem2});
            this.opcHdaServerList.Location = new System.Drawing.Point(6, 72);
            this.opcHdaServerList.MultiSelect = false;
            this.opcHdaServerList.Name = "opcHdaServerList";
            this.opcHdaServerList.Size = new System.Drawing.Size(539, 113);
            this.opcHdaServerList.TabIndex = 27;
            this.opcHdaServerList.UseCompatibleStateImageBehavior = false;
            this.opcHdaServerList.View = System.Windows.Forms.View.Details;
            this.opcHdaServerList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.opcHdaServerList_ColumnWidthChanging);
            this.opcHdaServerList.SelectedIndexChanged += new System.EventHandler(this.opcHdaServerList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Discovered OPC HDA server";
            this.columnHeader1.Width = 549;
            // 
            // OpcPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.OpcServerTabControl);
            this.Name = "OpcPropertyControl";
            this.Size = new System.Drawing.Size(580, 291);
            this.OpcServerTabControl.ResumeLayout(false);
            this.opcDaPage.ResumeLayout(false);
            this.opcDaPage.PerformLayout();
            this.opcHdaPage.ResumeLayout(false);
            this.opcHdaPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region Windows Form Designer generated controls and fields
        private TextBox OPCDAAlternateNode;
        private Label label10;
        private CheckBox OPCDAReadOnly;
        private CheckBox checkBoxEnableOPCDAFailover;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Enabled only while the HDA server text box is non-empty.
        /// </summary>
        private TextBox historyRecoveryTextBox;
        private TextBox opcHdaNodeTextBox;
        private TextBox opcHdaServertextBox;
        private TabControl OpcServerTabControl;
        private TabPage opcDaPage;
        private Button OPCDADISCOVER;
        /// <summary>
        /// Holds the DA server name that OnApply saves; the list beside it only fills this box.
        /// </summary>
        private TextBox opcdaserver;
        private Label label1;
        private TextBox OPCDAServerNode;
        private Label label8;
        /// <summary>
        /// The designer adds a sample row here, which OnInitialize replaces with the saved server
        /// name.
        /// </summary>
        private ListView OPCDAServerList;
        private ColumnHeader columnOpcName;
        private TabPage opcHdaPage;
        private Button opcHdaDiscoverButton;
        private ListView opcHdaServerList;
        private ColumnHeader columnHeader1;
        #endregion
    }
}
