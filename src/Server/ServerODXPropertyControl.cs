/*
 * Edits the peer name and peer port of an ODX server, which the code treats as a CimioODX.
 * UpdateData fills the two boxes from the server at initialisation and after apply.
 * ValidateModifications checks both values, for OnValidateConfigurations and at the start of
 * OnApply. Apply stops a running or starting service, writes the new values, rereads the
 * configuration and reloads the boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class ServerODXPropertyControl : ServerPropertyControlBase
    {
        public ServerODXPropertyControl(ServerPropertyFormControl page) : base(page)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false when validation fails, with all messages joined one per line, or when any
        /// step throws; the cast to CimioODX sits inside the try, so a server of another type also
        /// ends in the catch.
        /// </summary>
        protected override bool OnApply()
        {
            List<string> errorList = ValidateModifications();
            if (errorList.Count == 0)
            {
                try
                {
                    CimioODX odxservice = (CimioODX)server;

                    // The status is refreshed first, so the decision to stop uses the current
                    // state.
                    CimioApi.GetServerStatus(odxservice);

                    if (odxservice.ServerStatus == CimioServerStatus.Running || odxservice.ServerStatus == CimioServerStatus.Starting)
                    {
                        CimioApi.StopServer(odxservice);
                    }

                    odxservice.PeerName = peerName.Text;
                    odxservice.PeerPort = peerPort.Text;
                    CimioApi.SetServerConfiguration(odxservice);

                    CimioApi.GetServerConfiguration(server);
                    UpdateData();
                    // Cleared after UpdateData, because refilling the boxes raises their change
                    // handlers, which set Dirty.
                    this.page.Dirty = false;

                }
                catch(Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
                    return false;
                }
            }
            else
            {
                string message = "";
                foreach (string s in errorList)
                {
                    message += s;
                    message += "\n";
                }
                System.Windows.Forms.MessageBox.Show(message, "Error");
                return false;
            }
            return true;
        }

        protected override void OnInitialize()
        {
            UpdateData();
        }

        protected override List<string> OnValidateConfigurations()
        {
            return ValidateModifications();
        }

        void UpdateData()
        {
            CimioODX val = (CimioODX)server;
            peerName.Text = val.PeerName;
            peerPort.Text = val.PeerPort;
        }

        /// <summary>
        /// The port must parse as a non-negative int: blank, 65a and -1 are refused and 6500
        /// passes, with no upper bound. The name must be non-blank after trimming.
        /// </summary>
        List<string> ValidateModifications()
        {
            List<string> errorList = new List<string>();

            try
            {
                
                int num;
                if (!int.TryParse(this.peerPort.Text, out num) || num < 0)
                {
                    errorList.Add("PeerPort value cannot be blank, an invalid number or negative");
                }
            }
            catch (Exception)
            {
                errorList.Add("PeerPort value is invalid");
            }
            try
            {
                if (this.peerName.Text.Trim().Length == 0)
                {
                    errorList.Add("Peer Name cannot be blank");
                }
            }
            catch (Exception)
            {
                errorList.Add("Peer Name is invalid");
            }

            return errorList;
        }

        private void peerName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.page.Dirty = true;
            }
            catch (Exception)
            {
                this.page.Dirty = true;
                return;
            }
        }

        /// <summary>
        /// Marks the page dirty only when a name is present and the trimmed port parses as an int,
        /// so typing 65a, for example, leaves Dirty unchanged.
        /// </summary>
        private void peerPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int tempVal;
                if (this.peerName.Text.Trim().Length > 0)
                {
                                       
                    if (int.TryParse(this.peerPort.Text.Trim(), out tempVal))
                    {
                        this.page.Dirty = true;
                    }
                }
            }
            catch (Exception)
            {
                this.page.Dirty = true;
                return;
            }
        }
    }
}
