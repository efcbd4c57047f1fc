/*
 * Lets a user edit one process entry of a server (description, service name, executable and
 * argument line) and, for I/O driver, store and forward processes, builds the argument line from
 * store-and-forward settings kept on the server. The constructor copies process and server values
 * into the controls and sets read-only and visibility flags. The OK handler validates the boxes,
 * calls SetSNFArguments for those three types, then writes the trimmed control text back into the
 * same process object. Server settings use the string "Default" to mean unset, which the controls
 * show as an empty or unchecked box. Callers read the edited objects through the two getters once
 * the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class ProcessConfigurationForm : Form
    {
        /// <summary>
        /// Both objects are edited in place rather than copied; the getters return these same
        /// references, not new instances.
        /// </summary>
        private CimioProcess _process;
        private CimioServer _server;

        /// <summary>
        /// Each allow flag left false makes its box read-only, and allowChangeExe also disables
        /// Browse so the executable cannot be changed through the file dialog either.
        /// </summary>
        public ProcessConfigurationForm(CimioServer server, CimioProcess process, bool allowChangeArgument = true, bool allowChangeService = true, bool allowChangeName = true, bool allowChangeExe = true, bool allowChangeDescription = true, bool visibleAllSnFArguments = false)
        {
            InitializeComponent();
            _process = process;
            _server = server;
            txtName.Text = _process.Name;
            txtServiceName.Text = _process.Service;
            txtExe.Text = _process.Executable;
            txtArgu.Text = _process.Argument;
            txtArgu.ReadOnly = !allowChangeArgument;
            txtServiceName.ReadOnly = !allowChangeService;
            txtExe.ReadOnly = !allowChangeExe;
            btnBrowse.Enabled = allowChangeExe;
            txtName.ReadOnly = !allowChangeName;

            // Load the server's per-type settings into the S&F controls: "Default" becomes an
            // empty box or an unchecked box, and any other value counts as checked. Other process
            // types keep the designer text in these controls.
            if (_process.Type == ProcessType.IODRIVER)
            {
                txtSendTimeout.Text = (server.SC_Timeout == "Default") ? "" : server.SC_Timeout;
                cbNotTagInfo.Checked = (server.SC_NOTAGINFO == "Default") ? false : true;
                cbDEVICE.Checked = (server.SC_DEVICE == "Default") ? false : true;
            }
            else if (_process.Type == ProcessType.STORE)
            {
                txtSendTimeout.Text = (server.ST_Timeout == "Default") ? "" : server.ST_Timeout;
                cbNotTagInfo.Checked = (server.ST_NOTAGINFO == "Default") ? false : true;
            }
            else if (_process.Type == ProcessType.FORWARD)
            {
                txtSendTimeout.Text = (server.FW_Timeout == "Default") ? "" : server.FW_Timeout;
                txtMSGS.Text = (server.FW_MSGS == "Default") ? "" : server.FW_MSGS;
            }

            // The timeout row shows for every type when requested, but MSGS only for FORWARD,
            // DEVICE only for IODRIVER, and No Tag Info for IODRIVER and STORE, matching what
            // SetSNFArguments reads for each type.
            lblSendTimeout.Visible = visibleAllSnFArguments;
            lblSecs.Visible = visibleAllSnFArguments;
            txtSendTimeout.Visible = visibleAllSnFArguments;
            lblMSGS.Visible = visibleAllSnFArguments && _process.Type == ProcessType.FORWARD;
            txtMSGS.Visible = visibleAllSnFArguments && _process.Type == ProcessType.FORWARD;
            cbDEVICE.Visible = visibleAllSnFArguments && _process.Type == ProcessType.IODRIVER;
            cbNotTagInfo.Visible = visibleAllSnFArguments && (_process.Type == ProcessType.IODRIVER || _process.Type == ProcessType.STORE);
            // OK stays usable if anything at all is editable, including the S&F fields; with every
            // flag false the dialog can only be cancelled.
            btnOk.Enabled = allowChangeArgument || allowChangeDescription || allowChangeExe || allowChangeName || allowChangeService || visibleAllSnFArguments;
        }

        public CimioProcess GetModifiedProcess()
        {
            return _process;
        }

        public CimioServer GetModifiedServer()
        {
            return _server;
        }

        /// <summary>
        /// Rebuilds _process.Argument from server settings plus the S&amp;F controls, storing
        /// accepted values back on the server. It starts from DLGPService, adds the store path
        /// unless it is "Default", then type-specific tokens. For an IODRIVER with both boxes
        /// checked and a timeout of 45 above the default, the result is "&lt;service&gt;
        /// &lt;path&gt; NOTAGINFO DEVICE 45". The result is also written into txtArgu, which
        /// btnOk_Click reads back.
        /// </summary>
        public void SetSNFArguments()
        {
            int value = 0;
            int defaultValue = 0;
            string arguments = "";
            // An empty store path is normalised to "Default" so it is left out of the argument
            // line. A non-default path is checked after stripping surrounding spaces and quotes
            // and then trailing slashes, so a quoted folder with a trailing slash is tested as the
            // bare folder. On failure the method returns before any timeout, flag or argument is
            // changed.
            if (_server.StoreFilePath.Length == 0)
            {
                _server.StoreFilePath = "Default";
            }
            else if (_server.StoreFilePath != "Default" && (System.IO.Directory.Exists(_server.StoreFilePath.Trim(new Char[] { ' ', '"' }).TrimEnd(new Char[] { '/', '\\' })) == false))
            {
                MessageBox.Show("The S&F file path in the server configuration [" + _server.StoreFilePath.Trim() + "] is not valid. Please correct this file path entry in the previous wizard's page before changing command line arguments for S&F executables.");
                return;
            }
            arguments = _server.DLGPService + (_server.StoreFilePath == "Default" ? "" : " " + _server.StoreFilePath);

            if (_process.Type == ProcessType.IODRIVER)
            {
                defaultValue = _server.SC_Timeout_DEFAULT();
                // Timeout rule, repeated for each type: blank means "Default"; a number above the
                // type's default is stored as typed; one equal to the default is stored as
                // "Default" so it is omitted; a smaller number, or text that is not a number,
                // leaves the server value unchanged and resets the box to it. With a default of
                // 30, entering 45 stores "45", 30 stores "Default", and 20 or "abc" restore the
                // previous value.
                if (txtSendTimeout.Text.Trim().Length == 0)
                {
                    _server.SC_Timeout = "Default";
                }
                else if (int.TryParse(txtSendTimeout.Text, out value))
                {
                    if (value > defaultValue)
                    {
                        _server.SC_Timeout = txtSendTimeout.Text;
                    }
                    else if (value == defaultValue)
                    {
                        MessageBox.Show("Send Timeout value entered [" + txtSendTimeout.Text + "] is equal to the default value [" + Convert.ToString(defaultValue) + "], will not show in argument line.");
                        _server.SC_Timeout = "Default";
                    }
                    else
                    {
                        MessageBox.Show("Send Timeout value entered [" + txtSendTimeout.Text + "] is less than the minimum value [" + Convert.ToString(defaultValue) + "], will be replaced by previous value.");
                        txtSendTimeout.Text = (_server.SC_Timeout == "Default") ? "" : _server.SC_Timeout;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid numerical value [" + txtSendTimeout.Text + "] for Send Timeout, replaced previous value.");
                    txtSendTimeout.Text = (_server.SC_Timeout == "Default") ? "" : _server.SC_Timeout;
                }

                // Checkboxes map to "1" when checked and "Default" otherwise. Only the non-default
                // flags become tokens, appended in the order NOTAGINFO, DEVICE, then the timeout.
                _server.SC_NOTAGINFO = (cbNotTagInfo.Checked) ? "1" : "Default";
                _server.SC_DEVICE = (cbDEVICE.Checked) ? "1" : "Default";

                arguments += (_server.SC_NOTAGINFO == "Default") ? "" : " NOTAGINFO";
                arguments += (_server.SC_DEVICE == "Default") ? "" : " DEVICE";
                arguments += (_server.SC_Timeout == "Default") ? "" : " " + _server.SC_Timeout;
            }
            // These are separate if statements rather than else-if, but a process has a single
            // Type, so at most one block runs.
            if (_process.Type == ProcessType.STORE)
            {
                defaultValue = _server.ST_Timeout_DEFAULT();
                if (txtSendTimeout.Text.Trim().Length == 0)
                {
                    _server.ST_Timeout = "Default";
                }
                else if (int.TryParse(txtSendTimeout.Text, out value))
                {
                    if (value > defaultValue)
                    {
                        _server.ST_Timeout = txtSendTimeout.Text;
                    }
                    else if (value == defaultValue)
                    {
                        MessageBox.Show("Send Timeout value entered [" + txtSendTimeout.Text + "] is equal to default value [" + Convert.ToString(defaultValue) + "], will not show in argument line.");
                        _server.ST_Timeout = "Default";
                    }
                    else
                    {
                        MessageBox.Show("Send Timeout value entered [" + txtSendTimeout.Text + "]is less than the minimum value [" + Convert.ToString(defaultValue) + "], will be replaced by previous value");
                        txtSendTimeout.Text = (_server.ST_Timeout == "Default") ? "" : _server.ST_Timeout;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid numerical value [" + txtSendTimeout.Text + "] for Send Timeout, replaced previous value.");
                    txtSendTimeout.Text = (_server.ST_Timeout == "Default") ? "" : _server.ST_Timeout;
                }

                _server.ST_NOTAGINFO = (cbNotTagInfo.Checked) ? "1" : "Default";

                arguments += (_server.ST_NOTAGINFO == "Default") ? "" : " NOTAGINFO";
                arguments += (_server.ST_Timeout == "Default") ? "" : " " + _server.ST_Timeout;
                // The queue limits are always appended for STORE processes and are taken from the
                // server as they stand; this form has no controls for them.
                arguments += " -MaxTimeInQueue ";
                arguments += _server.ST_MaxTimeInQueue.ToString();
                arguments += " -MaxQueueFileSize ";
                arguments += _server.ST_MaxQueueFileSize.ToString();
            }
            if (_process.Type == ProcessType.FORWARD)
            {
                defaultValue = _server.FW_Timeout_DEFAULT();
                if (txtSendTimeout.Text.Trim().Length == 0)
                {
                    _server.FW_Timeout = "Default";
                }
                else if (int.TryParse(txtSendTimeout.Text, out value))
                {
                    if (value > defaultValue)
                    {
                        _server.FW_Timeout = txtSendTimeout.Text;
                    }
                    else if (value == defaultValue)
                    {
                        MessageBox.Show("Send Timeout value entered [" + txtSendTimeout.Text + "] is equal to default value [" + Convert.ToString(defaultValue) + "], will not show in argument line.");
                        _server.FW_Timeout = "Default";
                    }
                    else
                    {
                        MessageBox.Show("Send Timeout value entered [" + txtSendTimeout.Text + "]is less than the minimum value [" + Convert.ToString(defaultValue) + "], will be replaced by previous value");
                        txtSendTimeout.Text = (_server.FW_Timeout == "Default") ? "" : _server.FW_Timeout;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid numerical value [" + txtSendTimeout.Text + "] for Send Timeout, replaced previous value.");
                    txtSendTimeout.Text = (_server.FW_Timeout == "Default") ? "" : _server.FW_Timeout;
                }
                // defaultValue is reused here for the MSGS default. From here on, the timeout
                // default no longer applies.
                defaultValue = _server.FW_MSGS_DEFAULT();
                // MSGS follows the same rule as the timeout, checked against its own default. It
                // is emitted as the two tokens MSGS and the value, placed before the timeout.
                if (txtMSGS.Text.Trim().Length == 0)
                {
                    _server.FW_MSGS = "Default";
                }
                else if (int.TryParse(txtMSGS.Text, out value))
                {
                    if (value > defaultValue)
                    {
                        _server.FW_MSGS = txtMSGS.Text;
                    }
                    else if (value == defaultValue)
                    {
                        MessageBox.Show("MSGS value entered [" + txtMSGS.Text + "] is equal to default value [" + Convert.ToString(defaultValue) + "], will not show in argument line.");
                        _server.FW_MSGS = "Default";
                    }
                    else
                    {
                        MessageBox.Show("MSGS value entered [" + txtMSGS.Text + "]is less than the minimum value [" + Convert.ToString(defaultValue) + "], will be replaced by previous value");
                        txtMSGS.Text = (_server.FW_MSGS == "Default") ? "" : _server.FW_MSGS;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid numerical value [" + txtMSGS.Text + "] for MSGS, replaced previous value.");
                    txtMSGS.Text = (_server.FW_MSGS == "Default") ? "" : _server.FW_MSGS;
                }


                arguments += (_server.FW_MSGS == "Default") ? "" : " MSGS " + _server.FW_MSGS;
                arguments += (_server.FW_Timeout == "Default") ? "" : " " + _server.FW_Timeout;
            }
            // The process argument and txtArgu are set to the same text because btnOk_Click later
            // reassigns the argument from the trimmed box text.
            _process.Argument = arguments;
            txtArgu.Text = _process.Argument;
        }
        /// <summary>
        /// Only fills the executable box; the process itself is not updated until OK.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Executable files (*.exe)|*.exe|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.Multiselect = false;
            dlg.Title = "Choose a executable file";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtExe.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Checks that the three required boxes are not blank. On the first failure it shows a
        /// message and returns, keeping the dialog open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtServiceName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Invalid service name");
                return;
            }
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Invalid process name");
                return;
            }
            if (txtExe.Text.Trim().Length == 0)
            {
                MessageBox.Show("Invalid executable file");
                return;
            }

            // For S&F types the argument box is regenerated before it is read below, so
            // hand-edited argument text is replaced by the built line unless the store path check
            // stops SetSNFArguments early.
            if (_process.Type == ProcessType.IODRIVER || _process.Type == ProcessType.STORE || _process.Type == ProcessType.FORWARD)
            {
                SetSNFArguments();
            }

            _process.Name = txtName.Text.Trim();
            _process.Service = txtServiceName.Text.Trim();
            _process.Executable = txtExe.Text.Trim();
            // Values are trimmed before saving, so leading or trailing spaces typed by the user
            // are not kept on the process.
            _process.Argument = txtArgu.Text.Trim();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel closes without copying the control values into the process.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
