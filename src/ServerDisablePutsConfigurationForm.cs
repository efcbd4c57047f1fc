/*
 * Edits a CimioServer's put settings: whether put operations are enabled and whether puts may go
 * to all tags or only some. The constructor copies three server fields into a checkbox and two
 * radio buttons, then locks those controls and OK while the server is starting or running. Change
 * handlers keep the radios consistent with the checkbox and mark the form dirty. OK copies the
 * controls back to the server only when dirty, then always sends the server to
 * CimioApi.SetServerPutsConfiguration.
 */
using System;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management
{
    public partial class ServerDisablePutsConfigurationForm : Form
    {
        private CimioServer _server;
        private bool _dirty;
        /// <summary>
        /// Set last in the constructor, so the CheckedChanged events raised by its own Checked
        /// assignments do not mark the form dirty.
        /// </summary>
        private bool _initialized;
        private bool _validated;

        private bool FormValidated
        {
            get { return _validated; }
            set { _validated = value; }
        }

        private bool Dirty 
        { 
            get { return _dirty; } 
            set { _dirty = value; } 
        }

        public ServerDisablePutsConfigurationForm(CimioServer server)
        {
            InitializeComponent();

            _server = server;
            this.cbEnablePutsOperations.Checked = _server.m_enablePutsOperations;
            this.rbEnablePutsAllTags.Checked = _server.m_allowPutsToAllTags;
            this.rbEnablePutsSomeTags.Checked = _server.m_allowPutsToSomeTags;

            // Editing is allowed only while the server is neither starting nor running; Cancel
            // stays enabled in both cases.
            if (_server.ServerStatus == CimioServerStatus.Starting || _server.ServerStatus == CimioServerStatus.Running)
            {
                cbEnablePutsOperations.Enabled = false;
                rbEnablePutsAllTags.Enabled = false;
                rbEnablePutsSomeTags.Enabled = false;
                btnOK.Enabled = false;
            }
            else
            {
                cbEnablePutsOperations.Enabled = true;
                rbEnablePutsAllTags.Enabled = true;
                rbEnablePutsSomeTags.Enabled = true;
                btnOK.Enabled = true;
            }

            _initialized = true;
        }

        private void ServerDisablePutsConfigurationForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.putsDisableList.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void PutsDisableList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbEnablePutsOperations_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box resets the choice to all tags, and unchecking clears both radios;
            // each assignment also raises the radio handlers.
            if (_initialized)
            {
                // The server is changed only by OK, in SaveSettings.
                if (cbEnablePutsOperations.Checked)
                {
                    this.rbEnablePutsAllTags.Checked = true;
                    this.rbEnablePutsSomeTags.Checked = false;
                }
                else
                {
                    this.rbEnablePutsAllTags.Checked = false;
                    this.rbEnablePutsSomeTags.Checked = false;
                }

                Dirty = true;
            }
        }

        private void RbEnablePutsAllTags_CheckedChanged(object sender, EventArgs e)
        {
            // Checking a radio while puts are disabled is undone. The reset raises this handler
            // once more, which sees Checked already false and returns with no further event.
            if (!cbEnablePutsOperations.Checked)
            {
                this.rbEnablePutsAllTags.Checked = false;
                return;
            }

            if (_initialized)
            {
                _dirty = true;
            }
        }

        private void RbEnablePutsSomeTags_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbEnablePutsOperations.Checked)
            {
                this.rbEnablePutsSomeTags.Checked = false;
                return;
            }

            if (_initialized)
            {
                _dirty = true;
            }
        }

        private Boolean ValidateInput()
        {
            // Only checks that construction has finished; there are no field rules.
            if (!_initialized)
                return false;

            return true;
        }


        /// <summary>
        /// Saves the Server Puts Configuration settings
        /// </summary>
        private void SaveSettings()
        {
            // With no changes the server fields keep their values, but the configuration is still
            // sent below on every OK.
            if (Dirty)
            {
                _server.m_enablePutsOperations = this.cbEnablePutsOperations.Checked;
                _server.m_allowPutsToAllTags = this.rbEnablePutsAllTags.Checked;
                _server.m_allowPutsToSomeTags = this.rbEnablePutsSomeTags.Checked;

             
            }
            CimioApi.SetServerPutsConfiguration(_server);

            _dirty = false;
            _validated = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidateInput())
            {
                try
                {
                    SaveSettings();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error Saving settings...");
                }

                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                _validated = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
