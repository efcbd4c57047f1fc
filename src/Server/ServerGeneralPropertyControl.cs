/*
 * Shows and edits the general settings of one Cim-IO service: credentials, start at boot and
 * health check, description, and the Store&Forward path and queue limits. UpdateData copies the
 * server object into the controls at initialisation and again after each successful apply. The
 * change handlers only mark the page dirty and keep dependent controls enabled or disabled.
 * OnApply snapshots the server into _server, validates each input, copies it into the server
 * object, stops the service if it is running, and writes the configuration. Any refusal, or any
 * exception before the write, restores the server from the snapshot, while the two bool fields
 * keep the Store&Forward checkbox handler apart from programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class ServerGeneralProperty : ServerPropertyControlBase
    {
        /// <summary>
        /// Snapshot of the server taken at the start of OnApply; refused input restores the server
        /// from it, and UpdateWatchDogData reads the watchdog tag and time from it.
        /// </summary>
        CimioServer _server = new CimioServer();
        /// <summary>
        /// While true, checkStoreForward_CheckedChanged treats a change as programmatic: it only
        /// enables or disables the three Store&amp;Forward fields and shows no prompt. UpdateData
        /// raises it around its own assignment of the checkbox.
        /// </summary>
        bool SFCheckAutoUpdate = true;
        /// <summary>
        /// Set only while the handler re-checks the box after the user declines to disable
        /// Store&amp;Forward, so the re-entered handler skips the information message meant for a
        /// check the user made.
        /// </summary>
        bool SFCancelOut = false;
        public ServerGeneralProperty(ServerPropertyFormControl propertyPage) : base(propertyPage)
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
             
            UpdateData();
        }

        /// <summary>
        /// Reloads every control from the server object. Setting control values raises their change
        /// handlers, which can mark the page dirty, so a caller that needs a clean page clears
        /// Dirty afterwards, as OnApply does.
        /// </summary>
        public void UpdateData()
        {
            textServerName.Text = server.DLGPService;
            // Credentials count as set only when both username and password are non-empty; one
            // without the other shows the checkbox off and both boxes empty.
            if(
                (server.Username.Length==0) || (server.Password.Length == 0)
              )
            {
                checkboxEnableCredential.Checked = false;
                textUsername.Text = "";
                textPassword.Text = "";
            }
            else
            {
                checkboxEnableCredential.Checked = true;
                textUsername.Text = server.Username;
                textPassword.Text = server.Password;
            }
            SFCheckAutoUpdate = true;
            checkStoreForward.Checked = server.EnableStoreForward;
            // The flag is lowered right after loading, so later clicks by the user get the
            // confirmation and information prompts.
            SFCheckAutoUpdate = false;
            cbStartAtBoot.Checked = server.StartAtBoot;
            cbHealthCheck.Checked = server.HealthCheck;
            // Health check is allowed only with start at boot; with start at boot off it is forced
            // unchecked, whatever the stored value.
            if (cbStartAtBoot.Checked)
            {
                cbHealthCheck.Enabled = true;
            }
            else
            {
                cbHealthCheck.Enabled = false;
                cbHealthCheck.Checked = false;
            }

            storeFilePath.Text = server.StoreFilePath;
            textDescription.Text = server.Name;
            if (checkStoreForward.Checked)
            {
                bool is_queue = false;
                // The queue limits come from the parsed Store&Forward arguments, so parsing must
                // come before ST_MaxTimeInQueue and ST_MaxQueueFileSize are read.
                server.ParseSNFArguments();
                maxTimeInQueue.Text = server.ST_MaxTimeInQueue.ToString();
                maxQueueFileSize.Text = server.ST_MaxQueueFileSize.ToString();

                // A queue counts as existing when any returned directory holds a file named after
                // its last path segment plus an underscore; for example C:\SF\IOSVC is searched
                // with IOSVC_*. Missing directories are skipped, and the first match ends the
                // scan.
                List<string> QueueList = CimioApi.GetSFQueues(server.DLGPService);
                foreach (string loc in QueueList)
                {
                    DirectoryInfo dirLoc = new DirectoryInfo(loc);
                    if (dirLoc.Exists)
                    {
                        FileInfo[] QueueFiles = dirLoc.GetFiles(loc.Substring(loc.LastIndexOf('\\') + 1) + "_*");
                        if (QueueFiles.Length > 0)
                        {
                            is_queue = true;
                            break;
                        }
                    }
                }
                // Once queue files exist, the max file size is locked, matching the refusal in
                // OnApply.
                if (is_queue)
                {
                    maxQueueFileSize.Enabled = false;
                }
                else
                {
                    maxQueueFileSize.Enabled = true;
                }
            }
            else
            {
                // With Store&Forward off, the fields show the default limits and stay disabled.
                maxTimeInQueue.Text = server.ST_MaxTimeInQueue_DEFAULT().ToString();
                maxQueueFileSize.Text = server.ST_MaxQueueFileSize_DEFAULT().ToString();
                maxQueueFileSize.Enabled = checkStoreForward.Checked;
            }
            maxTimeInQueue.Enabled = checkStoreForward.Checked;
            storeFilePath.Enabled = checkStoreForward.Checked;
            InitializeWatchdogData();
        }

        /// <summary>
        /// For OPC DA servers only, splits the first process argument into a watchdog tag and a
        /// maximum time and stores them on the CimioOpc object. This needs Processes to hold at
        /// least one entry; other server types are left unchanged.
        /// </summary>
        public void InitializeWatchdogData()
        {
            string wTag = null;
            string wTime = null;
            if (CimioServerFactory.GetServerType(server) == CimioServerType.OPCDA)
            {
                CimioApi.ExtractOpcDaWatchdogArguments(server.Processes[0].Argument, out wTag, out wTime);
                ((server as CimioOpc).WatchDogTag) = wTag;
                ((server as CimioOpc).WatchDogMaxTime) = wTime;
            }
        }

        /// <summary>
        /// Copies the watchdog tag and time held in the _server snapshot into the server; a null
        /// time becomes 5 in the snapshot as well. The argument update call runs for every server
        /// type, not only OPC DA.
        /// </summary>
        public void UpdateWatchDogData()
        {
            if (CimioServerFactory.GetServerType(server) == CimioServerType.OPCDA)
            {
                ((server as CimioOpc).WatchDogTag) = _server.WdTag;
                if (_server.WdMaxTime == null)
                {
                    _server.WdMaxTime = "5";
                }
                ((server as CimioOpc).WatchDogMaxTime) = _server.WdMaxTime;
            }
            CimioApi.UpdateOpcDaWatchdogArguments(server, _server.WdTag, _server.WdMaxTime);
        }
        /// <summary>
        /// No checks run here; every input is validated inside OnApply, which shows its own message
        /// boxes.
        /// </summary>
        protected override List<string> OnValidateConfigurations()
        {
            List<string> msg = new List<string>();
              
            return msg;
             
        }

        /// <summary>
        /// Returns true only when the configuration was written. Each refused input shows a
        /// message, restores the server from _server and returns false before the service is
        /// stopped or anything is written.
        /// </summary>
        protected override bool OnApply()
        {
            bool retValue = false;
            bool bRestoreAttribute = false;
            int num_result = 0;
            try
            {

                // The snapshot is taken before GetServerConfiguration reloads the server, so a
                // rollback returns the object to its state before that reload.
                _server.InitFromBaseObject(server);
                CimioApi.GetServerConfiguration(server);

                server.Username = this.textUsername.Text;

                if (server.Password != this.textPassword.Text)
                {
                    server.Password = this.textPassword.Text;
                }

                server.EnableStoreForward = checkStoreForward.Checked;
                server.HealthCheck = cbHealthCheck.Checked;
                server.StartAtBoot = cbStartAtBoot.Checked;
                if (server.EnableStoreForward)
                {
                    // A blank path becomes the literal Default; any other value except Default
                    // must name an existing directory.
                    if (storeFilePath.Text.Trim().Length == 0)
                    {
                        storeFilePath.Text = "Default";
                    }
                    else if (storeFilePath.Text.Trim() != "Default")
                    {
                        // The existence check ignores surrounding spaces and quotes and any
                        // trailing slashes: a typed "C:\SF\" with quotes is tested as C:\SF and
                        // written back into the box in quotes as "C:\SF".
                        if (!System.IO.Directory.Exists(storeFilePath.Text.Trim(new char[] { ' ', '\"' }).TrimEnd(new char[] { '/', '\\' })))
                        {
                            System.Windows.Forms.MessageBox.Show(storeFilePath.Text + " is not a valid Store and Folder directory.");
                            server.InitFromBaseObject(_server);
                            return retValue;
                        }
                        string tempsf = "\"" + storeFilePath.Text.Trim(new char[] { ' ', '\"' }).TrimEnd(new char[] { '/', '\\' }) + "\"";
                        storeFilePath.Text = tempsf;
                    }
                    // Writing the box text raises storeFilePath_TextChanged; the server field is
                    // read from the box after that rewrite.
                    server.StoreFilePath = storeFilePath.Text.Trim();

                    // Blank or Default selects the default; a number must lie within the inclusive
                    // minimum and maximum, and anything non-numeric is refused.
                    if ((maxTimeInQueue.Text.Trim().Length == 0)||(maxTimeInQueue.Text.Trim()== "Default"))
                    {
                        server.ST_MaxTimeInQueue = server.ST_MaxTimeInQueue_DEFAULT();
                    }
                    else if (int.TryParse(maxTimeInQueue.Text, out num_result))
                    {
                        if (num_result < server.ST_MaxTimeInQueue_MINIMUM() || num_result > server.ST_MaxTimeInQueue_MAXIMUM())
                        {
                            System.Windows.Forms.MessageBox.Show("Max Time In Queue must be between " + server.ST_MaxTimeInQueue_MINIMUM() + " and " + server.ST_MaxTimeInQueue_MAXIMUM()+".");
                            server.InitFromBaseObject(_server);
                            return retValue;
                        }
                        else
                        {
                            server.ST_MaxTimeInQueue = num_result;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Max Time In Queue must be numeric.");
                        server.InitFromBaseObject(_server);
                            return retValue;
                    }

                    if ((maxQueueFileSize.Text.Trim().Length == 0) || (maxQueueFileSize.Text.Trim() == "Default"))
                    {
                        server.ST_MaxQueueFileSize = server.ST_MaxQueueFileSize_DEFAULT();
                    }
                    else if (int.TryParse(maxQueueFileSize.Text, out num_result))
                    {
                        // Besides the inclusive range, the size must be a whole multiple of the
                        // default primary queue size times the default overflow file count: if
                        // that product were 10, then 30 would pass and 35 would be refused.
                        if (num_result < server.ST_MaxQueueFileSize_MINIMUM() || num_result > server.ST_MaxQueueFileSize_MAXIMUM() || (num_result % (server.ST_PrimaryQueueSize_DEFAULT() * server.ST_NumOverflowFiles_DEFAULT())) != 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Max file size for Queue must be a multiple of " + (server.ST_PrimaryQueueSize_DEFAULT() * server.ST_NumOverflowFiles_DEFAULT()) + " MB and no more than " + server.ST_MaxQueueFileSize_MAXIMUM()+" MB.");
                            server.InitFromBaseObject(_server);
                            return retValue;
                        }
                        else
                        {
                            server.ST_MaxQueueFileSize = num_result;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Max file size for Queue must be numeric.");
                        server.InitFromBaseObject(_server);
                            return retValue;
                    }

                    // A changed size is refused once queue files exist, found with the same file
                    // scan as UpdateData; an unchanged size skips the scan.
                    if (server.ST_MaxQueueFileSize != _server.ST_MaxQueueFileSize)
                    {
                        bool is_queue = false;

                        List<string> QueueList = CimioApi.GetSFQueues(server.DLGPService);
                        foreach (string loc in QueueList)
                        {
                            DirectoryInfo dirLoc = new DirectoryInfo(loc);
                            if (dirLoc.Exists)
                            {
                                FileInfo[] QueueFiles = dirLoc.GetFiles(loc.Substring(loc.LastIndexOf('\\') + 1) + "_*");
                                if (QueueFiles.Length > 0)
                                {
                                    is_queue = true;
                                    break;
                                }
                            }
                        }
                        if (is_queue)
                        {

                            System.Windows.Forms.MessageBox.Show("This value cannot be changed after the queue has been created.");
                            server.InitFromBaseObject(_server);
                            return retValue;
                        }
                    }
                }

                // These assignments override the username and password copied at the start of the
                // try, so with the checkbox off both are cleared whatever the boxes hold.
                if (checkboxEnableCredential.Checked)
                {
                    server.Username = textUsername.Text;
                    server.Password = textPassword.Text;
                }
                else
                {
                    server.Username = "";
                    server.Password = "";
                }
                // A blank description is stored as a single space, so Name is never empty.
                if (textDescription.Text.Trim().Length > 0)
                {
                    server.Name = textDescription.Text;
                }
                else
                {
                    server.Name = " ";
                }
                // The service is stopped only once every input has passed, so a refused value
                // leaves it running.
                if (server.ServerStatus == CimioServerStatus.Running || server.ServerStatus == CimioServerStatus.Starting)
                {
                    CimioApi.StopServer(server);
                }
                // Runs before SetServerConfiguration, so the watchdog fields it sets on the server
                // object are in place when the configuration is written.
                UpdateWatchDogData();
                CimioApi.SetServerConfiguration(server);
                // From here the configuration has been written, so a later exception must not roll
                // the server object back to the snapshot.
                bRestoreAttribute = true;
                UpdateData();
                // Cleared after UpdateData, because reloading the controls raises change handlers
                // that set Dirty.
                page.Dirty = false;
                retValue = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");

                // Rolls back only when the failure came before the write.
                if (!bRestoreAttribute)
                {
                    server.InitFromBaseObject(_server);
                }
                retValue = false;
            }
            return retValue;
        }

        private void textUsername_TextChanged(object sender, EventArgs e)
        {
            // These handlers only ever set Dirty and never clear it; typing the stored value back
            // in leaves an earlier dirty mark in place.
            if (textUsername.Text != server.Username)
            {
                page.Dirty = true;
            }
        }

        private void textPassword_TextChanged(object sender, EventArgs e)
        {
            if (textPassword.Text != server.Password)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Enables the credential boxes together with the checkbox, and marks the page dirty only
        /// when the new state differs from the stored one, using the same both-non-empty rule as
        /// UpdateData.
        /// </summary>
        private void checkboxEnableCredential_CheckedChanged(object sender, EventArgs e)
        {
            if (checkboxEnableCredential.Checked)
            {
                textUsername.Enabled = true;
                textPassword.Enabled = true;
                if ((server.Username.Length == 0) || (server.Password.Length == 0))
                {
                    page.Dirty = true;
                }
            }
            else
            {
                textUsername.Enabled = false;
                textPassword.Enabled = false;
                if ((server.Username.Length > 0) && (server.Password.Length > 0))
                {
                    page.Dirty = true;
                }
            }

        }

        /// <summary>
        /// When the user unchecks the box, a confirmation is asked; declining re-checks it with
        /// SFCancelOut raised, and accepting disables the three fields and resets the limits to
        /// their defaults. When the user checks it, only a note appears, and the fields stay
        /// disabled until the change is applied and UpdateData enables them. Each pass except the
        /// declining one, which returns early, marks the page dirty.
        /// </summary>
        private void checkStoreForward_CheckedChanged(object sender, EventArgs e)
        {
            if (!SFCheckAutoUpdate)
            {
                if (!(checkStoreForward.Checked))
                {
                    if (System.Windows.Forms.MessageBox.Show(string.Format("When you save this configuration, all the Store&Forward queue files for this interface will be deleted. Do you want to disable Store&Forward?"), "Disable Store&Forward",MessageBoxButtons.YesNo)==DialogResult.No)
                    {
                        this.SFCancelOut = true;
                        checkStoreForward.Checked = true;
                        this.SFCancelOut = false;
                        return;

                    }
                    storeFilePath.Enabled = false;
                    maxTimeInQueue.Text = server.ST_MaxTimeInQueue_DEFAULT().ToString();
                    maxTimeInQueue.Enabled = false;
                    maxQueueFileSize.Text = server.ST_MaxQueueFileSize_DEFAULT().ToString();
                    maxQueueFileSize.Enabled = false;
                }
                else
                {
                    if (!this.SFCancelOut)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("You will need to commit this change before the Store file path, Max time in Queue, Max file size for Queue are enable for change"), "Information", MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                // For a programmatic change the fields simply follow the checkbox.
                storeFilePath.Enabled = checkStoreForward.Checked;
                maxTimeInQueue.Enabled = checkStoreForward.Checked;
                maxQueueFileSize.Enabled = checkStoreForward.Checked;
            }
            page.Dirty = true;
        }

        /// <summary>
        /// Blank text is replaced by Default; that replacement raises this handler again, which
        /// then compares Default with the stored path.
        /// </summary>
        private void storeFilePath_TextChanged(object sender, EventArgs e)
        {
            if (storeFilePath.Text.Trim().Length == 0)
            {
                storeFilePath.Text = "Default";
                return;
            }
            if (storeFilePath.Text.Trim() != server.StoreFilePath)
            {
                page.Dirty = true;
            }

        }

        /// <summary>
        /// A blank box is refilled with the default, which re-enters this handler. Non-numeric text
        /// such as 12a makes Convert.ToInt32 throw, so an error is shown and the stored value is
        /// put back.
        /// </summary>
        private void maxTimeInQueue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int val=0;
                if (maxTimeInQueue.Text.Trim().Length == 0)
                {
                    maxTimeInQueue.Text = server.ST_MaxTimeInQueue_DEFAULT().ToString() ;
                }

                val = Convert.ToInt32(maxTimeInQueue.Text);
                if (val != server.ST_MaxTimeInQueue)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid input", "Error");
                maxTimeInQueue.Text = server.ST_MaxTimeInQueue.ToString();
            }
        }

        /// <summary>
        /// Follows the same pattern as maxTimeInQueue_TextChanged, using the default and stored
        /// queue file size.
        /// </summary>
        private void maxQueueFileSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int val = 0;
                if (maxQueueFileSize.Text.Trim().Length == 0)
                {
                    maxQueueFileSize.Text = server.ST_MaxQueueFileSize_DEFAULT().ToString();
                }

                val = Convert.ToInt32(maxQueueFileSize.Text);
                if (val != server.ST_MaxQueueFileSize)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid input", "Error");
                maxQueueFileSize.Text = server.ST_MaxQueueFileSize.ToString() ;
            }
        }

        private void textDescription_TextChanged(object sender, EventArgs e)
        {
            if (textDescription.Text != server.Name)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Keeps health check unavailable without start at boot; unchecking it here raises
        /// cbHealthCheck_CheckedChanged, which also marks the page dirty.
        /// </summary>
        private void cbStartAtBoot_CheckedChanged(object sender, EventArgs e)
        {
            page.Dirty = true;
            if (cbStartAtBoot.Checked)
            {
                cbHealthCheck.Enabled = true;
            }
            else
            {
                cbHealthCheck.Checked = false;
                cbHealthCheck.Enabled = false;
            }

        }

        private void cbHealthCheck_CheckedChanged(object sender, EventArgs e)
        {
            page.Dirty = true;
               
        }
    }
}
