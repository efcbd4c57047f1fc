/*
 * Shows and edits a CIM-IO server's OPC UA connection settings as a property page. UpdateData
 * copies the stored CimioOpcUa values into the text boxes, the combo box and the discovery radio
 * buttons, and OnInitialize adds one list row for the stored endpoint. Each change handler
 * compares its control with the stored value and only ever sets page.Dirty to true. Discover fills
 * the list with one row per endpoint found on the node in the chosen discovery mode. OnApply runs
 * the same checks as OnValidateConfigurations, stops a running server, writes every control back
 * into the server object, saves it through CimioApi and reloads the controls before clearing
 * Dirty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;
using BelneLia.UA.Client.AC.DiscoveryModule;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// OPC UA properties page and property control
    /// </summary>
    public class OpcUAPropertyControl : ServerPropertyControlBase
    {
        /// <summary>
        /// Last node text typed under each discovery type, so switching between the Server and
        /// Endpoint radio buttons restores what was entered for that type instead of carrying one
        /// value across both.
        /// </summary>
        private string 
            m_discoveryServer,
            m_discoveryEndpoint;
        /// <summary>
        /// Discovery type currently chosen on the page; it decides which of the two remembered node
        /// fields receives typed text, is passed to the discovery call and is written to the server
        /// on apply.
        /// </summary>
        private OpcUaDiscoveryType m_discoveryType;

        private System.ComponentModel.IContainer components;
        private ListView opcuaServerList;
        private ColumnHeader columnOpcUaName;
        private ColumnHeader columnOpcUaUri;
        private ColumnHeader columnSecure;
        private Button opcuaServerDiscover;
        private TextBox opcuaServerNode;
        private GroupBox groupBox1;
        private TextBox opcuaPassword;
        private Label label12;
        private TextBox opcuaUser;
        private Label label11;
        private TextBox opcuaKeepAlive;
        private TextBox opcuaTimeout;
        private Label label15;
        private Label label14;
        private TextBox opcuaSamplesPerInterval;
        private Label label1;
        private ColumnHeader columnSecurityPolicy;
        private Label label2;
        private ComboBox opcuaTimeOrigin;
        private TextBox opcUaHistoryRecoveryInterval;
        private Label label3;
        private GroupBox GroupBoxDiscovery;
        private RadioButton RadioButtonEndpoint;
        private RadioButton RadioButtonServer;

        #region Constructor public OpcUAPropertyControl(ServerPropertyFormControl page)
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="page">property form control</param>
        public OpcUAPropertyControl(ServerPropertyFormControl page) : base(page)
        {
            // Builds the controls and wires every handler; the sample values set there are
            // replaced once UpdateData runs from OnInitialize.
            InitializeComponent();
        }
        #endregion

        #region Overrides
        #region Intialize protected override void OnInitialize()
        /// <summary> 
        /// Initialize this instance
        /// </summary>
        protected override void OnInitialize()
        {
            // Loading the controls fires their TextChanged handlers, but each one compares against
            // the same stored values it is given, so the page stays clean.
            UpdateData();
            CimioOpcUa srv = (CimioOpcUa)server;
            // Turns the stored mode into the same text OnApply and the selection handler parse
            // back: None gives "None", Sign gives "Sign", any other mode gives "SignAndEncrypt".
            string mode = "";           
            if (srv.OpcUaMode == OpcUaSecureMode.None)
                mode = "None";
            else if (srv.OpcUaMode == OpcUaSecureMode.Sign)
                mode = "Sign";
            else
                mode = "SignAndEncrypt";

            // Drops any rows already in the list and shows only the saved endpoint, so the page
            // opens with exactly one row.
            opcuaServerList.Items.Clear();
            ListViewItem item = new ListViewItem(new string[]
                   {
                        srv.OpcUaServerName,
                        srv.OpcUaEndpoint,
                        mode,
                        srv.OpcUaSecurityPolicy
                    }
                   );
                   opcuaServerList.Items.Add(item);
                   // Selecting the row fires opcuaServerList_SelectedIndexChanged; its mode and
                   // URI equal the stored ones, so Dirty is not set.
                   item.Selected = true;
        }
        #endregion

        #region Apply protected override bool OnApply()
        /// <summary>
        /// Apply changes
        /// </summary>
        /// <returns></returns>
        protected override bool OnApply()
        {
            bool ret = true;
            // An empty list means every check passed; otherwise nothing is written and all
            // messages are shown together.
            List<string> errorMessages = VerfiyModification();
            if (errorMessages.Count == 0)
            {
                try
                {
                    CimioOpcUa sd = (CimioOpcUa)server;

                    // Called with the edited server object before its ServerStatus is read.
                    CimioApi.GetServerConfiguration(server);

                    // must stop the server before applying changes
                    if (server.ServerStatus == CimioServerStatus.Running || 
                        server.ServerStatus == CimioServerStatus.CIMIO_SERVER_STATUS_RUNNING_NEED_BACKFILL)
                    {
                        // Only the two running states trigger a stop; in any other status the
                        // settings are written straight away.
                        CimioApi.StopServer(server);
                    }

                    // These conversions cannot fail here because VerfiyModification parsed the
                    // same text; a value beyond the Int32 range would already have been reported
                    // there as invalid.
                    sd.OpcUaTimeout = Convert.ToInt32(opcuaTimeout.Text);
                    sd.OpcUaKeepAliveInterval = Convert.ToInt32(opcuaKeepAlive.Text);
                    sd.OpcUaSamplesPerInterval = Convert.ToInt32(opcuaSamplesPerInterval.Text);
                    // Index order must match the combo items "OPC UA Server", "Device", "CIM-IO
                    // Server"; UpdateData uses the same mapping in reverse. No selection (index
                    // -1) stores TS_NOTYET_DEFINED.
                    if (opcuaTimeOrigin.SelectedIndex == 0)
                        sd.OpcUaTimeOrigin = TimestampSource.FromOPCUAServer;
                    else if (opcuaTimeOrigin.SelectedIndex == 1)
                        sd.OpcUaTimeOrigin = TimestampSource.FromDevice;
                    else if (opcuaTimeOrigin.SelectedIndex == 2)
                        sd.OpcUaTimeOrigin = TimestampSource.FromCIMIOServer;
                    else
                        sd.OpcUaTimeOrigin = TimestampSource.TS_NOTYET_DEFINED;

                    sd.OpcUaUsername = opcuaUser.Text;
                    // The box holds whatever UpdateData loaded, which is the stored string. An
                    // unchanged box therefore matches and is kept as is, while typed text is
                    // encrypted. After an apply the stored encrypted value is loaded back, so a
                    // second apply does not encrypt it again.
                    if (sd.OpcUaPassword != opcuaPassword.Text)
                        sd.OpcUaPassword = CimioApi.EncryptString(opcuaPassword.Text);

                    // SelectedItems[0] exists because validation rejects an empty selection; the
                    // columns are name, URI, security mode and security policy.
                    sd.OpcUaEndpoint = opcuaServerList.SelectedItems[0].SubItems[1].Text.ToString();
                    sd.OpcUaServerName = opcuaServerList.SelectedItems[0].SubItems[0].Text.ToString();
                    string mode = opcuaServerList.SelectedItems[0].SubItems[2].Text.ToString();
                    sd.OpcUaSecurityPolicy = opcuaServerList.SelectedItems[0].SubItems[3].Text.ToString();
                    // Case-insensitive match of the mode column. Any text other than "None" or
                    // "Sign", such as a discovered mode string of another spelling, is saved as
                    // SignAndEncrypt.
                    if (string.Compare(mode, "None", true) == 0)
                        sd.OpcUaMode = OpcUaSecureMode.None;
                    else if (string.Compare(mode, "Sign", true) == 0)
                        sd.OpcUaMode = OpcUaSecureMode.Sign;
                    else
                        sd.OpcUaMode = OpcUaSecureMode.SignAndEncrypt;

                    sd.OpcUaServerNode = opcuaServerNode.Text;
                    sd.OpcUaHistoryRecoveryInterval = Convert.ToInt32(opcUaHistoryRecoveryInterval.Text);
                    // The discovery type saved is the one last chosen with the radio buttons,
                    // paired with the node text currently shown.
                    sd.OpcUaDiscovery = m_discoveryType;

                    CimioApi.SetServerConfiguration(sd);

                    // Reloads the controls from the saved object so their contents, including the
                    // now encrypted password, match what the change handlers compare against.
                    UpdateData();

                    // Cleared only after a successful save; any exception above leaves Dirty set
                    // and returns false so the page stays open for correction.
                    page.Dirty = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                    ret = false;
                }
            }
            else
            {
                // Joins messages one per line, for example two failures give "Timeout value is
                // invalid\nSelect an OPC UA server\n".
                string msg = "";
                foreach (string s in errorMessages)
                {
                    msg += s + "\n";
                }
                MessageBox.Show(msg, "Error");
                ret = false;
            }
            return ret;
        }
        #endregion

        #region Validate MMC configurations protected override List<string> OnValidateConfigurations()
        /// <summary>
        /// Validate MMC configurations
        /// </summary>
        /// <returns></returns>
        protected override List<string> OnValidateConfigurations()
        {
            // Shares its checks with OnApply, so the base class sees the same messages the Apply
            // button would show.
            return VerfiyModification();
        }
        #endregion
        #endregion

        #region Private methods
        #region Update data private void UpdateData()
        /// <summary>
        /// Update data
        /// </summary>
        private void UpdateData()
        {
            CimioOpcUa srv = (CimioOpcUa)server;

            // OPCUA settings
            opcuaTimeout.Text = Convert.ToString(srv.OpcUaTimeout);
            opcuaKeepAlive.Text = Convert.ToString(srv.OpcUaKeepAliveInterval);
            opcuaSamplesPerInterval.Text = Convert.ToString(srv.OpcUaSamplesPerInterval);
            opcuaUser.Text = srv.OpcUaUsername;
            opcuaPassword.Text = srv.OpcUaPassword;
            // Maps the stored origin to the combo index in the order of the combo items; an
            // undefined origin shows index 0, so applying without touching the box saves
            // FromOPCUAServer.
            if (srv.OpcUaTimeOrigin == TimestampSource.FromOPCUAServer)
                opcuaTimeOrigin.SelectedIndex = 0;
            else if (srv.OpcUaTimeOrigin == TimestampSource.FromDevice)
                opcuaTimeOrigin.SelectedIndex = 1;
            else if (srv.OpcUaTimeOrigin == TimestampSource.FromCIMIOServer)
                opcuaTimeOrigin.SelectedIndex = 2;
            else
                opcuaTimeOrigin.SelectedIndex = 0;

            opcUaHistoryRecoveryInterval.Text = Convert.ToString(srv.OpcUaHistoryRecoveryInterval);

            // The stored type is taken before its radio button is checked, so the button's
            // CheckedChanged handler sees no change and loading does not mark the page dirty. The
            // node is stored under its type for later switches between the buttons.
            m_discoveryType = srv.OpcUaDiscovery;
            switch (srv.OpcUaDiscovery)
            {
                case OpcUaDiscoveryType.Server:
                    m_discoveryServer = srv.OpcUaServerNode;
                    RadioButtonServer.Checked = true;
                    break;

                case OpcUaDiscoveryType.Endpoint:
                    m_discoveryEndpoint = srv.OpcUaServerNode;
                    RadioButtonEndpoint.Checked = true;
                    break;

                // Any other discovery type shows the Server button; its node text is not stored in
                // either remembered field.
                default:
                    RadioButtonServer.Checked = true;
                    break;
            }
            // Setting the text last fires opcuaServerNode_TextChanged with m_discoveryType already
            // loaded, so the node is also recorded under the matching remembered field.
            opcuaServerNode.Text = srv.OpcUaServerNode;

        }
        #endregion

        #region OpcUA event handlers
        #region OpcUA timeout changed private void opcuaTimeout_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA timeout changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the box or typing a non-digit makes Convert.ToInt32 throw, so the
                // message box appears on that keystroke and Dirty keeps its previous value. The
                // same pattern is used by the keep-alive, samples and history handlers.
                int val = Convert.ToInt32(opcuaTimeout.Text);
                // Dirty is only ever raised here; typing the original value back does not clear
                // it, only a successful apply does.
                if (val != (server as CimioOpcUa).OpcUaTimeout)
                    page.Dirty = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input", "Error");
            }
        }
        #endregion

        #region OpcUA keepalive changed private void opcuaKeepAlive_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA keepalive changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaKeepAlive_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int val = Convert.ToInt32(opcuaKeepAlive.Text);
                if (val != (server as CimioOpcUa).OpcUaKeepAliveInterval)
                    page.Dirty = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input", "Error");
            }
        }
        #endregion

        #region OpcUA samples per interval changed private void opcuaSamplesPerInterval_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA samples per interval changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaSamplesPerInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int val = Convert.ToInt32(opcuaSamplesPerInterval.Text);
                if (val != (server as CimioOpcUa).OpcUaSamplesPerInterval)
                    page.Dirty = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input", "Error");
            }
        }
        #endregion

        #region OpcUA User changed private void opcuaUser_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA User changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaUser_TextChanged(object sender, EventArgs e)
        {
            // Plain string comparison with the stored user name; an empty box differs from a
            // stored non-empty name and marks the page dirty.
            if (opcuaUser.Text != (server as CimioOpcUa).OpcUaUsername)
                page.Dirty = true;
        }
        #endregion

        #region OpcUA Password changed private void opcuaPassword_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA Password changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaPassword_TextChanged(object sender, EventArgs e)
        {
            // Compared against the stored, possibly encrypted, value that UpdateData loaded, so
            // any edit to the box counts as a change.
            if (opcuaPassword.Text != (server as CimioOpcUa).OpcUaPassword)
                page.Dirty = true;
        }
        #endregion

        #region OpcUA Server Node changed private void opcuaServerNode_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA Server Node
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaServerNode_TextChanged(object sender, EventArgs e)
        {
            if (opcuaServerNode.Text != (server as CimioOpcUa).OpcUaServerNode)
                page.Dirty = true;

            // Keeps the remembered node for the current discovery type in step with the box, so a
            // later radio button switch can restore it.
            if (m_discoveryType == OpcUaDiscoveryType.Endpoint)
                m_discoveryEndpoint = opcuaServerNode.Text;
            else
                m_discoveryServer = opcuaServerNode.Text;
        }
        #endregion

        #region Selected OPC UA server changed private void opcuaServerList_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Selected OPC UA server changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dirty depends only on the security mode and the URI; picking a row that differs just
            // in name or security policy does not mark the page.
            string uri, mode;
            OpcUaSecureMode eMode;
            // With no selection and at least one row, the last row is selected again. That fires
            // this handler once more, now with a selection, so the list keeps a selected row
            // whenever it has any.
            if (opcuaServerList.SelectedItems.Count > 0)
            {
                uri = opcuaServerList.SelectedItems[0].SubItems[1].Text.ToString();
                mode = opcuaServerList.SelectedItems[0].SubItems[2].Text.ToString();
                string securityPolicy = opcuaServerList.SelectedItems[0].SubItems[3].Text.ToString();
                if (string.Compare(mode, "None", true) == 0)
                    eMode = OpcUaSecureMode.None;
                else if (string.Compare(mode, "Sign", true) == 0)
                    eMode = OpcUaSecureMode.Sign;
                else
                    eMode = OpcUaSecureMode.SignAndEncrypt;
                CimioOpcUa srv = (CimioOpcUa)server;
                if (eMode != srv.OpcUaMode || uri != srv.OpcUaEndpoint)
                    page.Dirty = true;
            }
            else if (opcuaServerList.Items.Count > 0)
                opcuaServerList.Items[opcuaServerList.Items.Count - 1].Selected = true;
        }
        #endregion

        #region Verify modification private List<string> VerfiyModification()
        /// <summary>
        /// Verify modification
        /// </summary>
        /// <returns></returns>
        private List<string> VerfiyModification()
        {
            // this function verifies that the input data are valid
            List<string> errorMessages = new List<string>();
            // Each numeric field is checked on its own so every bad field gets its own message
            // rather than stopping at the first one.
            CimioOpcUa sd = (CimioOpcUa)server;

            try
            {
                Convert.ToInt32(opcuaTimeout.Text);
            }
            catch (Exception)
            {
                errorMessages.Add("Timeout value is invalid");
            }

            try
            {
                Convert.ToInt32(opcuaKeepAlive.Text);
            }
            catch (Exception)
            {
                errorMessages.Add("Keep alive interval is invalid");
            }

            try
            {
                Convert.ToInt32(opcuaSamplesPerInterval.Text);
            }
            catch (Exception)
            {
                errorMessages.Add("Samples per interval is invalid");
            }

            // Whitespace-only node text counts as blank.
            if (opcuaServerNode.Text.Trim().Length == 0)
                errorMessages.Add("OPC UA server node can't be blank");

            // Can fail after a discovery that found nothing, because the list is cleared before
            // discovering.
            if (opcuaServerList.SelectedItems.Count == 0)
                errorMessages.Add("Select an OPC UA server");
            try
            {
                Convert.ToInt32(opcUaHistoryRecoveryInterval.Text);
            }
            catch (Exception)
            {
                errorMessages.Add("History recovery interval is invalid");
            }
            return errorMessages;
        }
        #endregion

        #region OpcUA server discovery private void opcuaServerDiscover_Click(object sender, EventArgs e)
        /// <summary>
        /// Discover OPCUA servers
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaServerDiscover_Click(object sender, EventArgs e)
        {
            // The list is emptied before the search, so a failed or empty discovery leaves no row
            // to apply until the user discovers again or the saved row is restored.
            this.Cursor = Cursors.WaitCursor;
            opcuaServerList.Items.Clear();
            if (opcuaServerNode.Text.Trim().Length == 0)
            {
                // A blank node falls back to the local host name, which also passes through
                // opcuaServerNode_TextChanged and may mark the page dirty.
                opcuaServerNode.Text = CimioApi.GetHostName();
            }
            try
            {
                ObservableCollection<UAServerDiscoveryDetails> lsServerInfo;
                // Searches the node in the mode of the checked radio button.
                lsServerInfo = OpcUaDiscoveryUtility.DiscoverUAServers(m_discoveryType, opcuaServerNode.Text);

                if (lsServerInfo.Count == 0)
                    MessageBox.Show(string.Format("No OPC UA server found in {0}", opcuaServerNode.Text), "OPC UA discover");
                else
                {
                    // Flattens the result into one row per endpoint; a server with three endpoints
                    // adds three rows that share its name.
                    foreach (UAServerDiscoveryDetails serverInfo in lsServerInfo)
                    {
                        foreach(UAServerEndpointDetails endpointInfo in serverInfo.EndpointList)
                        {
                            opcuaServerList.Items.Add(new ListViewItem(
                                new string[]
                                {
                                    serverInfo.Name,
                                    endpointInfo.Uri,
                                    endpointInfo.SecurityMode.ToString(),
                                    endpointInfo.SecurityPolicyUriType
                                },
                                -1
                                ));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "OPCUA Discover");
            }
            // Reached both after success and after a caught error, so the wait cursor never stays
            // on.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region OpcUA timestamp origin changed private void opcuaTimeOrigin_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Timestamp origin changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcuaTimeOrigin_SelectedIndexChanged(object sender, EventArgs e)
        {
            CimioOpcUa srv = (CimioOpcUa)server;
            // Matches on the displayed text, not the index, testing "Device", then "CIM-IO
            // Server", then "OPC UA Server". An item whose text matches none of them leaves Dirty
            // unchanged.
            if (opcuaTimeOrigin.Text.Trim().IndexOf("Device") >= 0)
            {
                if (TimestampSource.FromDevice != srv.OpcUaTimeOrigin)
                    page.Dirty = true;
                return;
            }
            if (opcuaTimeOrigin.Text.Trim().IndexOf("CIM-IO Server") >= 0)
            {
                if (TimestampSource.FromCIMIOServer != srv.OpcUaTimeOrigin)
                    page.Dirty = true;
                return;
            }
            if (opcuaTimeOrigin.Text.Trim().IndexOf("OPC UA Server") >= 0)
            {
                if (TimestampSource.FromOPCUAServer != srv.OpcUaTimeOrigin)
                    page.Dirty = true;
                return;
            }
        }
        #endregion

        #region OpcUA history recovery interval changed private void opcUaHistoryRecoveryInterval_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// OpcUA history recovery interval
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void opcUaHistoryRecoveryInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int val = Convert.ToInt32(opcUaHistoryRecoveryInterval.Text);
                if (val != (server as CimioOpcUa).OpcUaHistoryRecoveryInterval)
                    page.Dirty = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input", "Error");
            }
        }
        #endregion

        private void RadioButtonServer_CheckedChanged(object sender, EventArgs e)
        {
            // A switch fires both buttons' handlers, one for the button being unchecked and one
            // for the button being checked; only the newly checked button acts. Loading through
            // UpdateData finds the type already equal and does nothing.
            if (RadioButtonServer.Checked == true)
                if (m_discoveryType != OpcUaDiscoveryType.Server)
                {
                    // The type is set before the box text so opcuaServerNode_TextChanged stores
                    // the shown text under the new type rather than the old one.
                    m_discoveryType = OpcUaDiscoveryType.Server;
                    // With nothing remembered for server discovery, the local host name is offered
                    // as the node.
                    if (string.IsNullOrEmpty(m_discoveryServer))
                        m_discoveryServer = CimioApi.GetHostName();
                    opcuaServerNode.Text = m_discoveryServer;
                    page.Dirty = true;
                }
        }

        private void RadioButtonEndpoint_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonEndpoint.Checked == true)
                if (m_discoveryType != OpcUaDiscoveryType.Endpoint)
                {
                    m_discoveryType = OpcUaDiscoveryType.Endpoint;
                    // No default is offered for endpoint discovery; an empty remembered value
                    // leaves the box blank, which validation then reports.
                    opcuaServerNode.Text = m_discoveryEndpoint;
                    page.Dirty = true;
                }
        }

        private void opcuaServerList_MouseHover(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        #region Dispose protected override void Dispose(bool disposing)
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, then the base
            // class releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem item1 = new System.Windows.Forms.ListViewItem(new string[]{"UA COM server wrapper", "opc.tcp://uahost.example:48400/UA/ComServerWrapper", "SignAndEncrypt", "Basic128Rsa15"}, -1);
            ListViewItem item2 = new System.Windows.Forms.ListViewItem(new string[]{"BelneLia InfoPlus.21 OPC UA Server ", "opc.tcp://uahost.example:63500/InfoPlus21/OpcUa/Server", "Sign", "Basic256"}, -1);
            this.opcuaServerList = new System.Windows.Forms.ListView();
            this.columnOpcUaName = new System.Windows.Forms.ColumnHeader();
            this.columnOpcUaUri = new System.Windows.Forms.ColumnHeader();
            this.columnSecure = new System.Windows.Forms.ColumnHeader();
            this.columnSecurityPolicy = new System.Windows.Forms.ColumnHeader();
            this.opcuaServerDiscover = new System.Windows.Forms.Button();
            this.opcuaServerNode = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.opcUaHistoryRecoveryInterval = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.opcuaTimeOrigin = new System.Windows.Forms.ComboBox();
            this.opcuaSamplesPerInterval = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.opcuaPassword = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.opcuaUser = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.opcuaKeepAlive = new System.Windows.Forms.TextBox();
            this.opcuaTimeout = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.GroupBoxDiscovery = new System.Windows.Forms.GroupBox();
            this.RadioButtonEndpoint = new System.Windows.Forms.RadioButton();
            this.RadioButtonServer = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.GroupBoxDiscovery.SuspendLayout();
            this.SuspendLayout();
            // 
            // opcuaServerList
            // 
            this.opcuaServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnOpcUaName,
            this.columnOpcUaUri,
            this.columnSecure,
            this.columnSecurityPolicy});
            this.opcuaServerList.FullRowSelect = true;
            this.opcuaServerList.HideSelection = false;
            this.opcuaServerList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            item1,
            item2});
            this.opcuaServerList.Location = new System.Drawing.Point(0, 60);
            this.opcuaServerList.MultiSelect = false;
            this.opcuaServerList.Name = "opcuaServerList";
            this.opcuaServerList.Size = new System.Drawing.Size(750, 114);
            this.opcuaServerList.TabIndex = 17;
            this.opcuaServerList.UseCompatibleStateImageBehavior = false;
            this.opcuaServerList.View = System.Windows.Forms.View.Details;
            this.opcuaServerList.SelectedIndexChanged += new System.EventHandler(this.opcuaServerList_SelectedIndexChanged);
            this.opcuaServerList.MouseHover += new System.EventHandler(this.opcuaServerList_MouseHover);
            // 
            // columnOpcUaName
            // 
            this.columnOpcUaName.Text = "OPC UA server name";
            this.columnOpcUaName.Width = 185;
            // 
            // columnOpcUaUri
            // 
            this.columnOpcUaUri.Text = "Uri";
            this.columnOpcUaUri.Width = 305;
            // 
            // columnSecure
            // 
            this.columnSecure.Text = "Security mode";
            this.columnSecure.Width = 90;
            // 
            // columnSecurityPolicy
            // 
            this.columnSecurityPolicy.Text = "Security Policy";
            this.columnSecurityPolicy.Width = 90;
            // 
            // opcuaServerDiscover
            // 
            this.opcuaServerDiscover.Location = new System.Drawing.Point(417, 11);
            this.opcuaServerDiscover.Name = "opcuaServerDiscover";
            this.opcuaServerDiscover.Size = new System.Drawing.Size(82, 26);
            this.opcuaServerDiscover.TabIndex = 16;
            this.opcuaServerDiscover.Text = "Discover";
            this.opcuaServerDiscover.UseVisualStyleBackColor = true;
            this.opcuaServerDiscover.Click += new System.EventHandler(this.opcuaServerDiscover_Click);
            // 
            // opcuaServerNode
            // 
            this.opcuaServerNode.Location = new System.Drawing.Point(174, 18);
            this.opcuaServerNode.MaxLength = 1024;
            this.opcuaServerNode.Name = "opcuaServerNode";
            this.opcuaServerNode.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.opcuaServerNode.Size = new System.Drawing.Size(226, 20);
            this.opcuaServerNode.TabIndex = 15;
            this.opcuaServerNode.Text = "uahost.example";
            this.opcuaServerNode.TextChanged += new System.EventHandler(this.opcuaServerNode_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.opcUaHistoryRecoveryInterval);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.opcuaTimeOrigin);
            this.groupBox1.Controls.Add(this.opcuaSamplesPerInterval);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.opcuaPassword);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.opcuaUser);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.opcuaKeepAlive);
            this.groupBox1.Controls.Add(this.opcuaTimeout);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(0, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 111);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "OPC UA settings";
            // 
            // opcUaHistoryRecoveryInterval
            // 
            this.opcUaHistoryRecoveryInterval.Location = new System.Drawing.Point(319, 46);
            this.opcUaHistoryRecoveryInterval.Name = "opcUaHistoryRecoveryInterval";
            this.opcUaHistoryRecoveryInterval.Size = new System.Drawing.Size(59, 20);
            this.opcUaHistoryRecoveryInterval.TabIndex = 23;
            this.opcUaHistoryRecoveryInterval.TextChanged += new System.EventHandler(this.opcUaHistoryRecoveryInterval_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(201, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "History Recovery(mins):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Timestamp origin:";
            // 
            // opcuaTimeOrigin
            // 
            this.opcuaTimeOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opcuaTimeOrigin.FormattingEnabled = true;
            this.opcuaTimeOrigin.Items.AddRange(new object[] {
            "OPC UA Server",
            "Device",
            "CIM-IO Server"});
            this.opcuaTimeOrigin.Location = new System.Drawing.Point(134, 72);
            this.opcuaTimeOrigin.Name = "opcuaTimeOrigin";
            this.opcuaTimeOrigin.Size = new System.Drawing.Size(116, 21);
            this.opcuaTimeOrigin.TabIndex = 21;
            this.opcuaTimeOrigin.SelectedIndexChanged += new System.EventHandler(this.opcuaTimeOrigin_SelectedIndexChanged);
            // 
            // opcuaSamplesPerInterval
            // 
            this.opcuaSamplesPerInterval.Location = new System.Drawing.Point(318, 15);
            this.opcuaSamplesPerInterval.Name = "opcuaSamplesPerInterval";
            this.opcuaSamplesPerInterval.Size = new System.Drawing.Size(59, 20);
            this.opcuaSamplesPerInterval.TabIndex = 22;
            this.opcuaSamplesPerInterval.Text = "20";
            this.opcuaSamplesPerInterval.TextChanged += new System.EventHandler(this.opcuaSamplesPerInterval_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(202, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Samples per interval:";
            // 
            // opcuaPassword
            // 
            this.opcuaPassword.Location = new System.Drawing.Point(452, 46);
            this.opcuaPassword.Name = "opcuaPassword";
            this.opcuaPassword.Size = new System.Drawing.Size(134, 20);
            this.opcuaPassword.TabIndex = 25;
            this.opcuaPassword.UseSystemPasswordChar = true;
            this.opcuaPassword.TextChanged += new System.EventHandler(this.opcuaPassword_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(394, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Password:";
            // 
            // opcuaUser
            // 
            this.opcuaUser.Location = new System.Drawing.Point(452, 15);
            this.opcuaUser.Name = "opcuaUser";
            this.opcuaUser.Size = new System.Drawing.Size(134, 20);
            this.opcuaUser.TabIndex = 24;
            this.opcuaUser.TextChanged += new System.EventHandler(this.opcuaUser_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(377, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Domain\\User:";
            // 
            // opcuaKeepAlive
            // 
            this.opcuaKeepAlive.Location = new System.Drawing.Point(134, 46);
            this.opcuaKeepAlive.Name = "opcuaKeepAlive";
            this.opcuaKeepAlive.Size = new System.Drawing.Size(62, 20);
            this.opcuaKeepAlive.TabIndex = 20;
            this.opcuaKeepAlive.Text = "5";
            this.opcuaKeepAlive.TextChanged += new System.EventHandler(this.opcuaKeepAlive_TextChanged);
            // 
            // opcuaTimeout
            // 
            this.opcuaTimeout.Location = new System.Drawing.Point(134, 15);
            this.opcuaTimeout.Name = "opcuaTimeout";
            this.opcuaTimeout.Size = new System.Drawing.Size(62, 20);
            this.opcuaTimeout.TabIndex = 19;
            this.opcuaTimeout.Text = "90";
            this.opcuaTimeout.TextChanged += new System.EventHandler(this.opcuaTimeout_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(122, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Keepalive interval(secs):";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Timeout(secs):";
            // 
            // GroupBoxDiscovery
            // 
            this.GroupBoxDiscovery.Controls.Add(this.RadioButtonEndpoint);
            this.GroupBoxDiscovery.Controls.Add(this.RadioButtonServer);
            this.GroupBoxDiscovery.Location = new System.Drawing.Point(3, 3);
            this.GroupBoxDiscovery.Name = "GroupBoxDiscovery";
            this.GroupBoxDiscovery.Size = new System.Drawing.Size(153, 45);
            this.GroupBoxDiscovery.TabIndex = 12;
            this.GroupBoxDiscovery.TabStop = false;
            this.GroupBoxDiscovery.Text = "Discovery";
            // 
            // RadioButtonEndpoint
            // 
            this.RadioButtonEndpoint.AutoSize = true;
            this.RadioButtonEndpoint.Location = new System.Drawing.Point(73, 17);
            this.RadioButtonEndpoint.Name = "RadioButtonEndpoint";
            this.RadioButtonEndpoint.Size = new System.Drawing.Size(67, 17);
            this.RadioButtonEndpoint.TabIndex = 14;
            this.RadioButtonEndpoint.TabStop = true;
            this.RadioButtonEndpoint.Text = "Endpoint";
            this.RadioButtonEndpoint.UseVisualStyleBackColor = true;
            this.RadioButtonEndpoint.CheckedChanged += new System.EventHandler(this.RadioButtonEndpoint_CheckedChanged);
            // 
            // RadioButtonServer
            // 
            this.RadioButtonServer.AutoSize = true;
            this.RadioButtonServer.Location = new System.Drawing.Point(12, 18);
            this.RadioButtonServer.Name = "RadioButtonServer";
            this.RadioButtonServer.Size = new System.Drawing.Size(56, 17);
            this.RadioButtonServer.TabIndex = 13;
            this.RadioButtonServer.TabStop = true;
            this.RadioButtonServer.Text = "Server";
            this.RadioButtonServer.UseVisualStyleBackColor = true;
            this.RadioButtonServer.CheckedChanged += new System.EventHandler(this.RadioButtonServer_CheckedChanged);
            // 
            // OpcUAPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GroupBoxDiscovery);
            this.Controls.Add(this.opcuaServerList);
            this.Controls.Add(this.opcuaServerDiscover);
            this.Controls.Add(this.opcuaServerNode);
            this.Controls.Add(this.groupBox1);
            this.Name = "OpcUAPropertyControl";
            this.Size = new System.Drawing.Size(810, 300);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GroupBoxDiscovery.ResumeLayout(false);
            this.GroupBoxDiscovery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }
}
