/*
 * Shows and edits which ADSA process data source a CimioPD server uses. UpdateData fills the name
 * box and a one-row list from the server's stored values. The Discover button replaces that list
 * with every data source found on the local host. Choosing a row copies its name into the box, and
 * the resulting text change marks the page dirty. Apply validates the entries, writes the name,
 * type and property from the selected row into the server, saves it, and then reloads the display.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class ServerProcessDataControl : ServerPropertyControlBase
    {
        public ServerProcessDataControl(ServerPropertyFormControl page) : base(page)
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            UpdateData();
        }

        public void UpdateData()
        {
            // The server must be a CimioPD that SetTargetServer has already set; otherwise target
            // is null and the next line throws.
            CimioPD target = this.server as CimioPD;
            this.txtpdServer.Text = target.PDServer as String;
            // A blank node is replaced with the local host name before the lookup, so the query
            // below always has a node to ask.
            if(target.PDServerNode.Trim().Length == 0)
                target.PDServerNode = CimioApi.GetHostName();
            this.pdServerList.Items.Clear();
            // The type and key property shown come from this lookup, not from saved values, and
            // they overwrite the target's PDType and PDProperty.
            DataSourceConfig ds = CimioPD.GetADSAServerTypeandKeyProperty(target.PDServerNode, target.PDServer);
            target.PDProperty = ds.PropertyKey;
            target.PDType = ds.DSName;
            ListViewItem item = new ListViewItem(new string[] { target.PDServer, target.PDType, target.PDProperty });
            this.pdServerList.Items.Add(item);
            // Selecting the row copies its name back into the box; the name equals PDServer, so
            // the page is not marked dirty.
            item.Selected = true;

         }

        private bool IsConfigurationChanged()
        {
            string PDServer = this.txtpdServer.Text.Trim();
            CimioPD target = this.server as CimioPD;
            // Only the name is compared, ignoring case: "pdcalc" against a stored "PDCALC" counts
            // as unchanged, so Apply saves nothing even if a different row was picked.
            if (!PDServer.Equals(target.PDServer, StringComparison.CurrentCultureIgnoreCase))
                return true;

            return false;
        }

        private void FindADSAServers()
        {
            this.Cursor = Cursors.WaitCursor;
            this.pdServerList.Items.Clear();
            string nodeName = CimioApi.GetHostName();
            try
            {
                List<ADSAServer> adsaLst = CimioPD.GetADSAServers(nodeName);
                foreach (ADSAServer adsa in adsaLst)
                {
                    foreach (DataSourceConfig ds in adsa.DataSources)
                    {
                        // Each data source of each server becomes its own row, so a server with
                        // two data sources appears twice under the same name.
                        this.pdServerList.Items.Add(new ListViewItem(new string[] { adsa.Name, ds.DSName, ds.PropertyKey }, -1));
                    }
                }
                // The message appears only when no servers are found; servers without data sources
                // leave the list empty with no message.
                if(adsaLst.Count == 0)
                    MessageBox.Show(String.Format("No ADSA Process Data source server found in {0}", nodeName), "ADSA discover");
            }
            catch (Exception)
            {
                string strErr = "Could not obtain list of Process Data sources from the local node " + nodeName + ":\r\n";
                strErr += "Please verify that Cim-IO Manager service is running in node " + nodeName + ".\r\n";
                strErr += "Make sure that the ADSA Directory in node " + nodeName + " contain Process Data services.\r\n";
                MessageBox.Show(strErr, "ADSA Discover");
            }

            // Reached after both the success path and the error message, so the wait cursor is
            // always cleared.
            this.Cursor = Cursors.Default;

        }

        protected override List<string> OnValidateConfigurations()
        {
            List<string> errorMsgs = new List<string>();
            // Collects every problem rather than stopping at the first, so the user sees them all
            // at once.
            string PDServer = this.txtpdServer.Text.Trim();
            if (PDServer.Length == 0)
                errorMsgs.Add("No process data server specified");
            // Apply reads the type and property from the selected row.
            if (this.pdServerList.SelectedItems.Count == 0)
                errorMsgs.Add("No ADSA Process Data Source service selected");
            return errorMsgs;
        }

        protected override bool OnApply()
        {
            bool applied = true;

            // An unchanged name returns true without validating or saving anything.
            if (IsConfigurationChanged())
            {
                List<String> errorMsgs = ValidateConfigurations();
                if (errorMsgs.Count == 0)
                {
                    try
                    {
                        CimioPD target = this.server as CimioPD;
                        // Loads the current configuration into the target before the edited fields
                        // are written over it.
                        CimioApi.GetServerConfiguration(target);
                        if (target.ServerStatus == CimioServerStatus.Error ||
                           target.ServerStatus == CimioServerStatus.Stopped)
                        {
                            CimioApi.StopServer(target);
                        }
                        target.PDServer = this.txtpdServer.Text.Trim();
                        target.PDServerNode = CimioApi.GetHostName();
                        // Validation ensured a row is selected; sub-item 1 is the type column and
                        // sub-item 2 is the property column.
                        target.PDType = this.pdServerList.SelectedItems[0].SubItems[1].Text.Trim();
                        target.PDProperty = this.pdServerList.SelectedItems[0].SubItems[2].Text.Trim();
                        CimioApi.SetServerConfiguration(target);
                        this.server = target;
                        // Re-queries the type and property from the saved name and clears the
                        // dirty flag only after a successful save.
                        UpdateData();
                        page.Dirty = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error");
                        applied = false;
                    }
                }
                else
                {
                    // Joins the messages one per line, for example "No process data server
                    // specified\nNo ADSA Process Data Source service selected\n".
                    StringBuilder strErrors = new StringBuilder();
                    foreach (string error in errorMsgs)
                    {
                        strErrors.Append(error);
                        strErrors.Append("\n");
                    }
                    MessageBox.Show(strErrors.ToString(), "Error");
                    applied = false;
                }
            }

            return applied;
        }
 
        private void txtPDServer_TextChanged(object sender, EventArgs e)
        {
            // Plain, case-sensitive comparison, so changing only the letter case still marks the
            // page dirty.
            if (String.Compare(this.txtpdServer.Text, (this.server as CimioPD).PDServer) != 0)
                page.Dirty = true;
        }

        private void pdServerNode_TextChanged(object sender, EventArgs e)
        {
            if (String.Compare(this.txtpdServer.Text, (this.server as CimioPD).PDServerNode) != 0)
                page.Dirty = true;
        }

        private void pdDiscover_Click(object sender, EventArgs e)
        {
            FindADSAServers();
        }

        private void pdServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection also raises this event once while nothing is selected; the
            // count check ignores that pass.
            if (this.pdServerList.SelectedItems.Count == 1)
                this.txtpdServer.Text = this.pdServerList.SelectedItems[0].SubItems[0].Text;
        }

    }
}
