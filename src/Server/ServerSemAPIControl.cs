/*
 * Binds the settings of a CimioSemAPI server to the text boxes, check boxes and debug-level list
 * of a property page, and writes them back on apply. OnInitialize fills the controls from the
 * server through UpdateData. After that, each control's change handler compares the control's
 * value with the server's stored value and sets page.Dirty when they differ or the text cannot be
 * parsed. OnApply runs ValidateModifications, stops a running or failed server, copies every
 * control value onto the server object, submits it with CimioApi.SetServerConfiguration, reloads
 * the controls and clears the dirty flag. OnValidateConfigurations returns the same
 * ValidateModifications list, so both paths apply identical ranges.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class ServerSemAPIControl : ServerPropertyControlBase
    {
        /// <summary>
        /// The page handed to the base constructor is the object whose Dirty flag the change
        /// handlers below set. InitializeComponent creates the controls with designer defaults, and
        /// those defaults are replaced by server values when OnInitialize calls UpdateData.
        /// </summary>
        public ServerSemAPIControl(ServerPropertyFormControl page):base( page)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called to save the property page.   This is where all setting verification should occur and all settings should be persisted.
        /// If return is true save is successful otherwise it is not.
        /// </summary>
        /// <returns><c>true</c> if save is valid <c>false</c> otherwise.</returns>
        protected override bool OnApply()
        {
            // Validation runs against the controls' current text before anything touches the
            // server, so a single invalid field leaves the server's state and settings as they
            // were.
            var validates = ValidateModifications();
            // An empty list is the only success signal; there is one message per failed check, so
            // several problems are reported together.
            if (validates.Count == 0)
            {
                try
                {
                    // The cast needs the page to hold a CimioSemAPI server; any other type throws
                    // InvalidCastException, which the catch below turns into an error box and a
                    // false return.
                    var sem = (CimioSemAPI)server;
                    // Status is fetched here, before ServerStatus is tested, and fetched again
                    // after the configuration is saved.
                    CimioApi.GetServerStatus(sem);
                    // Only a server that is Running or in Error is stopped before the new settings
                    // are written. Any other state is left as it is, and nothing in this method
                    // starts the server again.
                    if (sem.ServerStatus == CimioServerStatus.Running || sem.ServerStatus == CimioServerStatus.Error)
                    {
                        CimioApi.StopServer(sem);
                    }

                    // Each Convert.ToInt32 here repeats a parse that ValidateModifications has
                    // just accepted, so in the normal path none of them throws; if one did, the
                    // stop above would already have happened and the earlier properties would
                    // already be assigned when the catch runs.
                    sem.WaitBetweenPolls = Convert.ToInt32(semAPIWaitBetweenPolls.Text);
                    sem.DCSTimeOffset = Convert.ToInt32(semAPITimeoffset.Text);
                    sem.ICIReconnectDelay = Convert.ToInt32(semAPIReconnectDelay.Text);
                    sem.ModuleWatchDog = Convert.ToInt32(semAPIWatchDogModule.Text);
                    sem.WatchDogTimer = Convert.ToInt32(semAPIWatchDogTimer.Text);
                    sem.LogicalICI = Convert.ToInt32(semAPILogicalICI.Text);
                    sem.UseDcsTime = cbsemAPIUseDCSTime.Checked;
                    sem.UseLocalTime = cbsemAPIUseLocalTime.Checked;
                    sem.UnsolNewTimes = cbsemAPIUnsoltimes.Checked;
                    sem.StationControl = semAPIStationControl.Checked;
                    sem.HNCCEnabled = semAPIHNCCEnable.Checked;
                    sem.DisableWallClock = semAPIDisableWallClock.Checked;
                    sem.AutoDisconnect = semAPIAutoDisconnect.Checked;
                    sem.RestartIC = semAPIRestartICI.Checked;
                    sem.LowerPriority = semAPILowPriority.Checked;
                    sem.LogFileAlwaysOpen = semApiLogFileAlwaysOpen.Checked;
                    sem.UseExceptionScreen = semApiUseExceptionScreen.Checked;
                    sem.ReceiveTimeout = Convert.ToInt32(semApiReceiveTimout.Text);
                    sem.SendTimeout = Convert.ToInt32(semApiSendTimeout.Text);
                    sem.ShutdownTimeout = Convert.ToInt32(semApiShutdownTimeout.Text);
                    sem.ClientTimeout = Convert.ToInt32(semApiClientTimeout.Text);
                    sem.ForceUpdate = Convert.ToInt32(semApiForceUpdate.Text);
                    sem.TimeSyncTimeout = Convert.ToInt32(semApiSyncTimeout.Text);
                    sem.ExceptSleepTime = Convert.ToInt32(semApiExceptSleepTime.Text);
                    sem.MaxExceptionRead = Convert.ToInt32(semApiMaxExceptionRead.Text);
                    // The list index is one higher than the enum value: index 0 (ALL) becomes -1,
                    // index 1 (OFF) becomes 0 and index 7 (DEBUG) becomes 6. UpdateData and the
                    // debug-level handler apply the inverse +1.
                    sem.DebugLevel = (SemAPIDebugLevel)(semApiDebugLevel.SelectedIndex -1);
                    sem.DLGPLog1FileName = semApiDLGPLog1.Text;
                    sem.DLGPLog2FileName = semApiDLGPLog2.Text;
                    sem.DIOPLog1FileName = semApiDIOPLog1.Text;
                    sem.DIOPLog2FileName = semApiDIOPLog2.Text;
                    // Every property is assigned before this single call, so the configuration is
                    // submitted as one complete set rather than field by field.
                    CimioApi.SetServerConfiguration(sem);
                    // Refreshes the status of the same server object after saving, mirroring the
                    // call made before the stop check.
                    CimioApi.GetServerStatus(server);
                    // Reloading rewrites each control from the server, which raises a change
                    // handler wherever the shown text differs, for example "0100" becoming "100".
                    // Because this runs before Dirty is cleared, no flag set during the reload
                    // survives.
                    UpdateData();
                    // Dirty is cleared only here. The change handlers only ever set it to true, so
                    // editing a field back to its old value leaves the page dirty until a
                    // successful apply.
                    page.Dirty = false;
                }
                catch (Exception ex)
                {
                    // Any exception from the cast, the API calls or a conversion lands here; the
                    // page stays dirty, and false tells the caller the save did not happen.
                    MessageBox.Show(ex.Message, "Error");
                    return false;
                }

            }
            else
            {
                // Joins the messages with a newline after each one, so two failed checks appear as
                // two lines in one message box.
                var output = "";
                foreach (var s in validates)
                {
                    output += s;
                    output += "\n";
                }

                MessageBox.Show(output,"Error");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Called by the user configuration utility to validate the values in the property page.
        /// If validate returns a string that is not empty or null the configuration is considered invalid.
        /// </summary>
        /// <returns>
        /// null or empty if configuration is valid otherwise the string is presented as an error to the user.
        /// </returns>
        protected override List<string> OnValidateConfigurations()
        {
            // Returns the same list OnApply checks, so an empty list means valid. The list is
            // always a new instance and never null.
            return ValidateModifications();
        }

        /// <summary>
        /// Called after the server object is set and the controls have been loaded.  Do any initialization here 
        /// that is server specific.
        /// </summary>
        protected override void OnInitialize()
        {
            // Until this runs, the controls hold the designer's default values rather than the
            // server's.
            UpdateData();
        }

        /// <summary>
        /// Copies every server setting into its control, the inverse of the assignments in OnApply.
        /// Numbers are shown with Convert.ToString, so a stored 100 appears as "100" and parses
        /// back to 100 in the change handlers, which therefore leave Dirty alone.
        /// </summary>
        private void UpdateData()
        {
            var sem = (CimioSemAPI)server;
            semAPIWaitBetweenPolls.Text = Convert.ToString(sem.WaitBetweenPolls);
            semAPITimeoffset.Text = Convert.ToString(sem.DCSTimeOffset);
            semAPIReconnectDelay.Text = Convert.ToString(sem.ICIReconnectDelay);
            semAPILogicalICI.Text = Convert.ToString(sem.LogicalICI);
            semAPIWatchDogModule.Text = Convert.ToString(sem.ModuleWatchDog);
            semAPIWatchDogTimer.Text = Convert.ToString(sem.WatchDogTimer);
            cbsemAPIUseDCSTime.Checked = sem.UseDcsTime;
            cbsemAPIUseLocalTime.Checked = sem.UseLocalTime;
            cbsemAPIUnsoltimes.Checked = sem.UnsolNewTimes;
            semAPIStationControl.Checked = sem.StationControl;
            semAPIHNCCEnable.Checked = sem.HNCCEnabled;
            semAPIDisableWallClock.Checked = sem.DisableWallClock;
            semAPIAutoDisconnect.Checked = sem.AutoDisconnect;
            semAPIRestartICI.Checked = sem.RestartIC;
            semAPILowPriority.Checked = sem.LowerPriority;
            semApiLogFileAlwaysOpen.Checked = sem.LogFileAlwaysOpen;
            semApiUseExceptionScreen.Checked = sem.UseExceptionScreen;
            semApiReceiveTimout.Text = Convert.ToString(sem.ReceiveTimeout);
            semApiSendTimeout.Text = Convert.ToString(sem.SendTimeout);
            semApiShutdownTimeout.Text = Convert.ToString(sem.ShutdownTimeout);
            semApiClientTimeout.Text = Convert.ToString(sem.ClientTimeout);
            semApiForceUpdate.Text = Convert.ToString(sem.ForceUpdate);
            semApiSyncTimeout.Text = Convert.ToString(sem.TimeSyncTimeout);
            semApiExceptSleepTime.Text = Convert.ToString(sem.ExceptSleepTime);
            semApiMaxExceptionRead.Text = Convert.ToString(sem.MaxExceptionRead);
            // The enum value plus one selects the item: -1 selects ALL at index 0, and 6 selects
            // DEBUG at index 7. A value outside -1 to 6 gives an index outside the eight items,
            // which ComboBox rejects with ArgumentOutOfRangeException.
            semApiDebugLevel.SelectedIndex = (int)sem.DebugLevel +1;
            // File names are copied as they stand, without trimming; ValidateModifications trims
            // only to test for blanks.
            semApiDLGPLog1.Text = sem.DLGPLog1FileName;
            semApiDLGPLog2.Text = sem.DLGPLog2FileName;
            semApiDIOPLog1.Text = sem.DIOPLog1FileName;
            semApiDIOPLog2.Text = sem.DIOPLog2FileName;
        }

        /// <summary>
        /// Builds the error messages for the current control values without touching the server.
        /// Each numeric field is parsed in its own try block so one bad field does not hide the
        /// others. Unparsable text adds an "invalid" message and skips that field's range check,
        /// while parsable text outside its range adds a range message. All bounds are inclusive.
        /// </summary>
        private List<string> ValidateModifications()
        {
            var output = new List<string>();
            // Validate values
            try
            {
                // Convert.ToInt32 throws FormatException for empty or non-numeric text such as
                // "1-0", and OverflowException beyond the Int32 range; both land in the catch.
                var waitpool = Convert.ToInt32(semAPIWaitBetweenPolls.Text);
                // Inclusive range: 100 and 1000 pass, while 99 or 1001 add the message.
                if (waitpool < 100 || waitpool > 1000)
                {
                    output.Add("Wait Between Polls should between 100 and 1000");
                }
            }
            catch (Exception)
            {
                output.Add("Wait Between Polls value is invalid");
            }
            try
            {
                // The minus sign accepted by the key filter lets "-5" through; it parses, then
                // fails the 0 to 720 range check here.
                var offset = Convert.ToInt32(semAPITimeoffset.Text);
                if (offset < 0 || offset > 720)
                {
                    output.Add("DCS Time Offset should  between 0 and 720");
                }
            }
            catch (Exception)
            {
                output.Add("DCS Time Offset value is invalid");
            }
            try
            {
                // Only a lower bound applies, so any value from 1 up to Int32.MaxValue passes.
                var ici = Convert.ToInt32(semAPILogicalICI.Text);
                if (ici < 1)
                {
                    output.Add("Logical ICI should bigger than 0");
                }
            }
            catch (Exception)
            {
                output.Add("Logical ICI value is invalid");
            }

            try
            {
                // Accepts 5 to 120 inclusive, the same bounds used further down for the receive
                // and send timeouts.
                var idelay = Convert.ToInt32(semAPIReconnectDelay.Text);
                if (idelay < 5 || idelay > 120)
                {
                    output.Add("ICI Reconnect Delay should between 5 and 120");
                }
            }
            catch (Exception)
            {
                output.Add("ICI Recoonect Delay value is invalid");
            }
            try
            {
                // The condition tests the upper bound first, but the accepted range is still 60 to
                // 300 inclusive.
                var modwatchdog = Convert.ToInt32(semAPIWatchDogModule.Text);
                if (modwatchdog > 300 || modwatchdog < 60)
                {
                    output.Add("Watch Dog Module should between 60 and 300");
                }
            }
            catch (Exception)
            {
                output.Add("Watch Dog Module value is invalid");
            }

            try
            {
                var watchdog = Convert.ToInt32(semAPIWatchDogTimer.Text);
                if (watchdog < 1 || watchdog > 5)
                {
                    output.Add("Watch Dog Timer should between 1 and 5");
                }
            }
            catch (Exception)
            {
                output.Add("Watch Dog Timer value is invalid");
            }

            try
            {
                var rt = Convert.ToInt32(semApiReceiveTimout.Text);
                if (rt < 5 || rt > 120)
                {
                    output.Add("Receive Timeout should between 5 and 120");
                }
            }
            catch (Exception)
            {
                output.Add("Receive Timeout value is invalid");
            }

            try
            {
                var st = Convert.ToInt32(semApiSendTimeout.Text);
                if (st < 5 || st > 120)
                {
                    output.Add("Send Timeout should between 5 and 120");
                }
            }
            catch (Exception)
            {
                output.Add("Send Timeout value is invalid");
            }

            try
            {
                var sst = Convert.ToInt32(semApiShutdownTimeout.Text);
                if (sst < 30 || sst > 420)
                {
                    output.Add("Shutdown Timeout should between 30 and 420");
                }
            }
            catch (Exception)
            {
                output.Add("Shutdown Timeout value is invalid");
            }

            try
            {
                // Zero is accepted here, unlike the receive and send timeouts, whose minimum is 5.
                var cltimeout = Convert.ToInt32(semApiClientTimeout.Text);
                if (cltimeout < 0 || cltimeout > 120)
                {
                    output.Add("Client Timeout should between 0 and 120");
                }
            }
            catch (Exception)
            {
                output.Add("Client Timeout value is invalid");
            }

            try
            {
                // Only negatives are rejected; any value up to what Int32 can hold passes.
                var forceupdate = Convert.ToInt32(semApiForceUpdate.Text);
                if (forceupdate < 0)
                {
                    output.Add("Force Update can't be negative value");
                }
            }
            catch (Exception)
            {
                output.Add("Force Update value is invalid");
            }

            try
            {
                // Like the client timeout, this accepts 0 to 120 inclusive.
                var synctimeout = Convert.ToInt32(semApiSyncTimeout.Text);
                if (synctimeout < 0 || synctimeout > 120)
                {
                    output.Add("Time Sync Timeout should between 0 and 120");
                }
            }
            catch (Exception)
            {
                output.Add("Time Sync Timeout value is invalid");
            }
            try
            {
                var exceptsleeptime = Convert.ToInt32(semApiExceptSleepTime.Text);
                if (exceptsleeptime < 1 || exceptsleeptime > 30)
                {
                    output.Add("Except Sleep Time should between 1 and 30");
                }
            }
            catch (Exception)
            {
                output.Add("Except Sleep Time value is invalid");
            }

            try
            {
                // Bounds are 0 to 255 inclusive, so 256 adds the range message.
                var maxreadexception = Convert.ToInt32(semApiMaxExceptionRead.Text);
                if (maxreadexception > 255 || maxreadexception < 0)
                {
                    output.Add("Max Exception Read should between 0 and 255");
                }
            }
            catch (Exception)
            {
                output.Add("Max Exception Read value is invalid");
            }

            // Trim makes a name made only of spaces count as blank. The four file-name checks need
            // no try block because they parse nothing.
            if (semApiDLGPLog1.Text.Trim().Length == 0)
            {
                output.Add("DLGP Log 1 can't be blank");
            }

            if (semApiDLGPLog2.Text.Trim().Length == 0)
            {
                output.Add("DLGP Log2 can't be blank");
            }

            if (semApiDIOPLog1.Text.Trim().Length == 0)
            {
                output.Add("DIOP Log1 can't be blank");
            }

            if (semApiDIOPLog2.Text.Trim().Length == 0)
            {
                output.Add("DIOP Log2 can't be blank");
            }
            // An empty list means every check passed.
            return output;
        }


        /// <summary>
        /// The numeric change handlers share one pattern. The parsed text is compared with the
        /// server's stored value, not with the previous text, so "0100" against a stored 100 leaves
        /// Dirty unchanged, while "150" sets it.
        /// </summary>
        private void semAPIWaitBetweenPolls_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semAPIWaitBetweenPolls.Text) != sem.WaitBetweenPolls)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                // Text that cannot be parsed, such as an empty box while the user retypes, always
                // marks the page dirty; the bad value is then reported by validation on apply.
                page.Dirty = true;
            }
        }

        private void semAPITimeoffset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semAPITimeoffset.Text) != sem.DCSTimeOffset)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semAPIReconnectDelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semAPIReconnectDelay.Text) != sem.ICIReconnectDelay)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semAPILogicalICI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semAPILogicalICI.Text) != sem.LogicalICI)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semAPIWatchDogModule_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semAPIWatchDogModule.Text) != sem.ModuleWatchDog)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semAPIWatchDogTimer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semAPIWatchDogTimer.Text) != sem.WatchDogTimer)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// The check-box handlers compare Checked with the server's flag. Unticking and reticking a
        /// box ends where it started, but the first change has already set Dirty, and nothing here
        /// clears it.
        /// </summary>
        private void cbsemAPIUseDCSTime_CheckedChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (cbsemAPIUseDCSTime.Checked != sem.UseDcsTime)
            {
                page.Dirty = true;
            }
        }

        private void semAPIStationControl_CheckStateChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semAPIStationControl.Checked != sem.StationControl)
            {
                page.Dirty = true;
            }
        }

        private void semAPIHNCCEnable_CheckStateChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semAPIHNCCEnable.Checked != sem.HNCCEnabled)
            {
                page.Dirty = true;
            }
        }

        private void semAPIDisableWallClock_CheckStateChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semAPIDisableWallClock.Checked != sem.DisableWallClock)
            {
                page.Dirty = true;
            }
        }

        private void semAPIAutoDisconnect_CheckStateChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semAPIAutoDisconnect.Checked != sem.AutoDisconnect)
            {
                page.Dirty = true;
            }
        }

        private void semAPIRestartICI_CheckStateChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semAPIRestartICI.Checked != sem.RestartIC)
            {
                page.Dirty = true;
            }
        }

        private void semAPILowPriority_CheckStateChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semAPILowPriority.Checked != sem.LowerPriority)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Shared KeyPress filter for every numeric text box. It lets through backspace (character
        /// code 8), digits and the minus sign, and swallows any other key by marking it handled.
        /// </summary>
        private void NumberOnlyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The minus sign is accepted at any position, so text like "12-" can be typed.
            // char.IsDigit also admits non-ASCII Unicode digits, which Convert.ToInt32 rejects.
            // Both cases surface as "invalid" messages from ValidateModifications.
            if ((e.KeyChar != 8) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        private void semApiReceiveTimout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiReceiveTimout.Text) != sem.ReceiveTimeout)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiSendTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI) server;
                if (Convert.ToInt32(semApiSendTimeout.Text) != sem.SendTimeout)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiShutdownTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiShutdownTimeout.Text) != sem.ShutdownTimeout)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiClientTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiClientTimeout.Text) != sem.ClientTimeout)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiForceUpdate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiForceUpdate.Text) != sem.ForceUpdate)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiSyncTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiSyncTimeout.Text) != sem.TimeSyncTimeout)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiExceptSleepTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiExceptSleepTime.Text) != sem.ExceptSleepTime)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        private void semApiMaxExceptionRead_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var sem = (CimioSemAPI)server;
                if (Convert.ToInt32(semApiMaxExceptionRead.Text) != sem.MaxExceptionRead)
                {
                    page.Dirty = true;
                }
            }
            catch (Exception)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// The file-name handlers compare the raw text with the stored name, so adding or removing
        /// surrounding spaces counts as a change.
        /// </summary>
        private void semApiDLGPLog1_TextChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiDLGPLog1.Text != sem.DLGPLog1FileName)
            {
                page.Dirty = true;
            }
        }

        private void semApiDLGPLog2_TextChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiDLGPLog2.Text != sem.DLGPLog2FileName)
            {
                page.Dirty = true;
            }
        }

        private void semApiDIOPLog1_TextChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiDIOPLog1.Text != sem.DIOPLog1FileName)
            {
                page.Dirty = true;
            }
        }

        private void semApiDIOPLog2_TextChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiDIOPLog2.Text != sem.DIOPLog2FileName)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Wired to TextChanged of a list that allows no typing. It compares the selected index
        /// with the enum value plus one, the same mapping UpdateData uses.
        /// </summary>
        private void semApiDebugLevel_TextChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiDebugLevel.SelectedIndex != ((int)sem.DebugLevel +1))
            {
                page.Dirty = true;
            }
        }

        private void semApiUseExceptionScreen_CheckedChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiUseExceptionScreen.Checked != sem.UseExceptionScreen)
            {
                page.Dirty = true;
            }
        }

        private void semApiLogFileAlwaysOpen_CheckedChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (semApiLogFileAlwaysOpen.Checked != sem.LogFileAlwaysOpen)
            {
                page.Dirty = true;
            }
        }

        private void cbsemAPIUselocalTime_CheckedChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (cbsemAPIUseLocalTime.Checked != sem.UseLocalTime)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Each of the three timestamp check boxes is compared with its own server flag, and
        /// OnApply copies all three as they are.
        /// </summary>
        private void cbsemAPIUnsoltimes_CheckedChanged(object sender, EventArgs e)
        {
            var sem = (CimioSemAPI)server;
            if (cbsemAPIUnsoltimes.Checked != sem.UnsolNewTimes)
            {
                page.Dirty = true;
            }
        }
    }

}
