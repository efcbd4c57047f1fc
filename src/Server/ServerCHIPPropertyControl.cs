/*
 * Shows a CHIP server's settings in text boxes and check boxes, tracks whether they were edited,
 * and writes them back to the server. On initialize and after a successful apply, UpdateData
 * copies the server object's values into the controls. Each change handler compares its control
 * with the matching server value and marks the page dirty when they differ. OnApply validates
 * first and reports every problem at once. Only when validation passes does it stop the server if
 * needed, copy all control values into the server object, send the configuration, refresh the
 * status and resync the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
    #region API/Library interface/access
    using BelneLia.CIMIO.API;
    #endregion

    /// <summary>
    /// CHIP Server Configuration Page.
    /// </summary>
    /// <remarks>
    /// Used to adjust CHIP server properties, such as user id, timeout, number of lists,
    /// load balancing flag, etc.
    /// </remarks>
    public class ServerCHIPPropertyControl : ServerPropertyControlBase
    {
        private System.ComponentModel.IContainer components;

        #region Constructors/Destructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerCHIPPropertyControl(ServerPropertyFormControl page) : base(page)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Property Page Apply
        /// <summary>
        /// Returns true only when validation finds nothing and every step inside the try succeeds.
        /// Any other outcome shows a message box and returns false, and page.Dirty stays set.
        /// </summary>
        protected override bool OnApply()
        {
            // The same checks back OnValidateConfigurations, so validating and applying agree on
            // the rules.
            List<string> Messages = ValidateModifications();

            if (Messages.Count == 0)
            {
                // Apply the modified settings, stopping the server first if it is running
                try
                {
                    // A server that is not a CimioChip throws InvalidCastException here, which the
                    // catch below reports.
                    CimioChip CHIP = (CimioChip)server;

                    // Get the current server status
                    CimioApi.GetServerStatus(CHIP);
                    // The status was just refreshed, so a server that is still stopping is stopped
                    // as well as a running one. Nothing here starts it again after the change.
                    if (CHIP.ServerStatus == CimioServerStatus.Running ||
                        CHIP.ServerStatus == CimioServerStatus.Stopping)
                    {
                        CimioApi.StopServer(CHIP);
                    }

                    // Modify the Server configuration based on the settings in the "Main" display
                    CHIP.UserID = Convert.ToInt32(fchUserID.Text);
                    // These conversions run on text that ValidateModifications has already
                    // accepted.
                    CHIP.NumberOfLists = Convert.ToInt32(fchListsNumber.Text);
                    CHIP.Timeout = Convert.ToInt32(fchTimeout.Text);
                    CHIP.ModifyException = fchModifyException.Checked;
                    CHIP.DataGapFlag = fchDataGap.Checked;
                    CHIP.LoadBalancingFlag = fchLoadBalance.Checked;

                    // Modify the Server configuration based on the settings in the "CHIP" Tab
                    CHIP.OutputToConsole = fchOutputToConsole.Checked;
                    CHIP.ForkDIOPs = fchFolkDIOPS.Checked;
                    // The delimiter is copied as typed. The designer sets MaxLength to 1, so it
                    // holds at most one typed character and may be empty.
                    CHIP.IOTagDelimiter = fchTagDelimiter.Text;
                    // Debug level is not among the validated fields. Text such as "abc" throws
                    // here and goes to the catch below, after the server may already have been
                    // stopped and some properties changed.
                    CHIP.DebugLevel = Convert.ToInt32(fchDebugLevel.Text);

                    // The configuration is sent once, after every property has been set on the
                    // object.
                    CimioApi.SetServerConfiguration(CHIP);

                    // Get the current Server Status
                    CimioApi.GetServerStatus(server);

                    // Resync the GUI with the Server Context.
                    UpdateData();

                    // Clear "Dirty" bit.
                    page.Dirty = false;
               }
                catch (Exception ex)
               {
                    // Returning false leaves page.Dirty set, so the edits remain pending.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
                    return (false);
               }
            }
            else
            {
                // Display a MessageBox with an error message.
                String Message = "";
                // Each message is followed by a newline. For example, two failures give "Timeout
                // value is invalid\nUserid is invalid\n" with the newlines inside it.
                foreach (String Msg in Messages)
                {
                    Message += Msg;
                    Message += "\n";
                }
                System.Windows.Forms.MessageBox.Show(Message, "Error");
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Reports problems without touching the server.
        /// </summary>
        protected override List<string> OnValidateConfigurations()
        {
            return ValidateModifications();
        }
        #endregion
        #region Initialize Page
        protected override void OnInitialize()
        {
            // Fills the controls from the server before the user edits anything, replacing the
            // designer's sample values.
            UpdateData();
        }

        /// <summary>Initialize value of GUI.</summary>
        /// <remarks>
        /// Update GUI from the current server configuration.
        /// </remarks>
        private void UpdateData()
        {
            // Setting each control fires its change handler. Each handler compares against the
            // same server value just written, so resyncing does not mark the page dirty.
            CimioChip CHIP = (CimioChip)server;

            fchUserID.Text = Convert.ToString(CHIP.UserID);
            fchListsNumber.Text = Convert.ToString(CHIP.NumberOfLists);
            fchTimeout.Text = Convert.ToString(CHIP.Timeout);

            fchModifyException.Checked = CHIP.ModifyException;
            fchDataGap.Checked = CHIP.DataGapFlag;
            fchLoadBalance.Checked = CHIP.LoadBalancingFlag;

            fchOutputToConsole.Checked = CHIP.OutputToConsole;
            fchFolkDIOPS.Checked = CHIP.ForkDIOPs;
            fchTagDelimiter.Text = CHIP.IOTagDelimiter;
            fchDebugLevel.Text = Convert.ToString(CHIP.DebugLevel);
        }
        #endregion

        /// <summary>
        /// Check validity of GUI modifications.
        /// </summary>
        /// <remarks>
        /// Return list of error messages. List is empty, if modifications are valid.
        /// </remarks>
        private List<string> ValidateModifications()
        {
            // Each field is checked separately, so up to three messages can be returned.
            // Non-numeric text, empty text and values outside the int range all fall into the
            // catch and give the "invalid" message.
            List<string> Messages = new List<string>();

            // Validate User Id Number
            try
            {
                int value = Convert.ToInt32(fchUserID.Text);
                // Zero passes. For example, -1 adds a message.
                if (value < 0)
                {
                    Messages.Add("User id should be positive value");
                }
            }
            catch (System.Exception)
            {
                Messages.Add("Userid is invalid");
            }

            // Validate Number Of Lists
            try
            {
                // The number of lists must be at least 1, so 0 is rejected.
                int value = Convert.ToInt32(fchListsNumber.Text);
                if (value <= 0)
                {
                    Messages.Add("Number of lists should bigger than 0");
                }
            }
            catch (System.Exception)
            {
                Messages.Add("Number of lists value is invalid");
            }

            // Validate Server Timeout Value
            try
            {
                int value = Convert.ToInt32(fchTimeout.Text);
                // The bounds are inclusive. 10 and 300 pass, while 9 or 301 add a message.
                if (value < 10 || value > 300)
                {
                    Messages.Add("Timeout should between 10 and 300");
                }
            }
            catch (System.Exception)
            {
                Messages.Add("Timeout value is invalid");
            }

            return (Messages);
        }
        #region GUI event handlers.
        private void fchUserID_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Handlers only ever set Dirty to true. Typing the original value back does not
                // clear it, and only a successful apply does.
                if (Convert.ToInt32(fchUserID.Text) != ((CimioChip)server).UserID)
                {
                    page.Dirty = true;
                }
            }
            catch (System.Exception)
            {
                // Text that cannot be parsed counts as a change, so apply runs and validation
                // reports it.
                page.Dirty = true;
            }
        }

        private void fchTimeout_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(fchTimeout.Text) != ((CimioChip)server).Timeout)
                {
                    page.Dirty = true;
                }
            }
            catch (System.Exception)
            {
                page.Dirty = true;
            }
        }

        private void fchListsNumber_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(fchListsNumber.Text) != ((CimioChip)server).NumberOfLists)
                {
                    page.Dirty = true;
                }
            }
            catch (System.Exception)
            {
                page.Dirty = true;
            }
        }

        // https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.checkbox.checkstatechanged?view=netframework-4.8
        private void fchModifyException_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Compares the checked state with the server flag. Reverting the box leaves the page
            // dirty.
            if (fchModifyException.Checked != ((CimioChip)server).ModifyException)
            {
                page.Dirty = true;
            }
        }

        private void fchDataGap_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (fchDataGap.Checked != ((CimioChip)server).DataGapFlag)
            {
                page.Dirty = true;
            }
        }

        private void fchLoadBalance_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (fchLoadBalance.Checked != ((CimioChip)server).LoadBalancingFlag)
            {
                page.Dirty = true;
            }
        }

        private void fchOutputToConsole_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (fchOutputToConsole.Checked != ((CimioChip)server).OutputToConsole)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// This box is bound to the server's ForkDIOPs property.
        /// </summary>
        private void fchFolkDIOPS_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (fchFolkDIOPS.Checked != ((CimioChip)server).ForkDIOPs)
            {
                page.Dirty = true;
            }
        }

        private void fchTagDelimiter_TextChanged(object sender, EventArgs e)
        {
            // Ordinal string comparison. Clearing the box to empty differs from any non-empty
            // delimiter.
            if (fchTagDelimiter.Text != ((CimioChip)server).IOTagDelimiter)
            {
                page.Dirty = true;
            }
        }

        private void fchDebugLevel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Debug level changes are tracked like the other numeric fields, including
                // treating unparseable text as a change.
                if (Convert.ToInt32(fchDebugLevel.Text) != ((CimioChip)server).DebugLevel)
                {
                    page.Dirty = true;
                }
            }
            catch (System.Exception)
            {
                page.Dirty = true;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls. Their initial Text and Checked values are replaced by
        /// UpdateData during initialize.
        /// </summary>
        private CheckBox fchFolkDIOPS;
        private CheckBox fchOutputToConsole;
        private CheckBox fchLoadBalance;
        private CheckBox fchDataGap;
        private CheckBox fchModifyException;
        private Label label47;
        private TextBox fchListsNumber;
        private TextBox fchTimeout;
        private Label label48;
        private TextBox fchUserID;
        private Label label46;
        /// <summary>
        /// The delimiter box, limited to one character by the designer.
        /// </summary>
        private TextBox fchTagDelimiter;
        private Label label70;
        private TextBox fchDebugLevel;
        private Label label71;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fchTagDelimiter = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.fchDebugLevel = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.fchFolkDIOPS = new System.Windows.Forms.CheckBox();
            this.fchOutputToConsole = new System.Windows.Forms.CheckBox();
            this.fchLoadBalance = new System.Windows.Forms.CheckBox();
            this.fchDataGap = new System.Windows.Forms.CheckBox();
            this.fchModifyException = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.fchListsNumber = new System.Windows.Forms.TextBox();
            this.fchTimeout = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.fchUserID = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // fchTagDelimiter
            // 
            this.fchTagDelimiter.Location = new System.Drawing.Point(454, 43);
            this.fchTagDelimiter.MaxLength = 1;
            this.fchTagDelimiter.Name = "fchTagDelimiter";
            this.fchTagDelimiter.Size = new System.Drawing.Size(70, 20);
            this.fchTagDelimiter.TabIndex = 4;
            this.fchTagDelimiter.Text = ":";
            this.fchTagDelimiter.TextChanged += new System.EventHandler(this.fchTagDelimiter_TextChanged);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(316, 46);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(80, 13);
            this.label70.TabIndex = 18;
            this.label70.Text = "IO tag delimiter:";
            // 
            // fchDebugLevel
            // 
            this.fchDebugLevel.Location = new System.Drawing.Point(454, 69);
            this.fchDebugLevel.Name = "fchDebugLevel";
            this.fchDebugLevel.Size = new System.Drawing.Size(70, 20);
            this.fchDebugLevel.TabIndex = 5;
            this.fchDebugLevel.Text = "0";
            this.fchDebugLevel.TextChanged += new System.EventHandler(this.fchDebugLevel_TextChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(316, 69);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(67, 13);
            this.label71.TabIndex = 19;
            this.label71.Text = "Debug level:";
            // 
            // fchFolkDIOPS
            // 
            this.fchFolkDIOPS.AutoSize = true;
            this.fchFolkDIOPS.Checked = true;
            this.fchFolkDIOPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fchFolkDIOPS.Location = new System.Drawing.Point(34, 205);
            this.fchFolkDIOPS.Name = "fchFolkDIOPS";
            this.fchFolkDIOPS.Size = new System.Drawing.Size(82, 17);
            this.fchFolkDIOPS.TabIndex = 9;
            this.fchFolkDIOPS.Text = "Folk DIOPS";
            this.fchFolkDIOPS.UseVisualStyleBackColor = true;
            this.fchFolkDIOPS.CheckStateChanged += new System.EventHandler(this.fchFolkDIOPS_CheckStateChanged);
            // 
            // fchOutputToConsole
            // 
            this.fchOutputToConsole.AutoSize = true;
            this.fchOutputToConsole.Checked = true;
            this.fchOutputToConsole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fchOutputToConsole.Location = new System.Drawing.Point(243, 205);
            this.fchOutputToConsole.Name = "fchOutputToConsole";
            this.fchOutputToConsole.Size = new System.Drawing.Size(110, 17);
            this.fchOutputToConsole.TabIndex = 10;
            this.fchOutputToConsole.Text = "Output to console";
            this.fchOutputToConsole.UseVisualStyleBackColor = true;
            this.fchOutputToConsole.CheckStateChanged += new System.EventHandler(this.fchOutputToConsole_CheckStateChanged);
            // 
            // fchLoadBalance
            // 
            this.fchLoadBalance.AutoSize = true;
            this.fchLoadBalance.Location = new System.Drawing.Point(427, 165);
            this.fchLoadBalance.Name = "fchLoadBalance";
            this.fchLoadBalance.Size = new System.Drawing.Size(99, 17);
            this.fchLoadBalance.TabIndex = 8;
            this.fchLoadBalance.Text = "Load balancing";
            this.fchLoadBalance.UseVisualStyleBackColor = true;
            this.fchLoadBalance.CheckStateChanged += new System.EventHandler(this.fchLoadBalance_CheckStateChanged);
            // 
            // fchDataGap
            // 
            this.fchDataGap.AutoSize = true;
            this.fchDataGap.Location = new System.Drawing.Point(243, 165);
            this.fchDataGap.Name = "fchDataGap";
            this.fchDataGap.Size = new System.Drawing.Size(70, 17);
            this.fchDataGap.TabIndex = 7;
            this.fchDataGap.Text = "Data gap";
            this.fchDataGap.UseVisualStyleBackColor = true;
            this.fchDataGap.CheckStateChanged += new System.EventHandler(this.fchDataGap_CheckStateChanged);
            // 
            // fchModifyException
            // 
            this.fchModifyException.AutoSize = true;
            this.fchModifyException.Location = new System.Drawing.Point(34, 165);
            this.fchModifyException.Name = "fchModifyException";
            this.fchModifyException.Size = new System.Drawing.Size(106, 17);
            this.fchModifyException.TabIndex = 6;
            this.fchModifyException.Text = "Modify exception";
            this.fchModifyException.UseVisualStyleBackColor = true;
            this.fchModifyException.CheckStateChanged += new System.EventHandler(this.fchModifyException_CheckStateChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(34, 97);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(79, 13);
            this.label47.TabIndex = 17;
            this.label47.Text = "Number of lists:";
            // 
            // fchListsNumber
            // 
            this.fchListsNumber.Location = new System.Drawing.Point(173, 91);
            this.fchListsNumber.Name = "fchListsNumber";
            this.fchListsNumber.Size = new System.Drawing.Size(70, 20);
            this.fchListsNumber.TabIndex = 3;
            this.fchListsNumber.Text = "50";
            this.fchListsNumber.TextChanged += new System.EventHandler(this.fchListsNumber_TextChanged);
            // 
            // fchTimeout
            // 
            this.fchTimeout.Location = new System.Drawing.Point(173, 65);
            this.fchTimeout.Name = "fchTimeout";
            this.fchTimeout.Size = new System.Drawing.Size(70, 20);
            this.fchTimeout.TabIndex = 2;
            this.fchTimeout.Text = "50";
            this.fchTimeout.TextChanged += new System.EventHandler(this.fchTimeout_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(34, 68);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(48, 13);
            this.label48.TabIndex = 12;
            this.label48.Text = "Timeout:";
            // 
            // fchUserID
            // 
            this.fchUserID.Location = new System.Drawing.Point(173, 39);
            this.fchUserID.Name = "fchUserID";
            this.fchUserID.Size = new System.Drawing.Size(70, 20);
            this.fchUserID.TabIndex = 1;
            this.fchUserID.Text = "33";
            this.fchUserID.TextChanged += new System.EventHandler(this.fchUserID_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(34, 42);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(43, 13);
            this.label46.TabIndex = 13;
            this.label46.Text = "UserID:";
            // 
            // ServerCHIPPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fchTagDelimiter);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.fchDebugLevel);
            this.Controls.Add(this.label71);
            this.Controls.Add(this.fchFolkDIOPS);
            this.Controls.Add(this.fchOutputToConsole);
            this.Controls.Add(this.fchLoadBalance);
            this.Controls.Add(this.fchDataGap);
            this.Controls.Add(this.fchModifyException);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.fchListsNumber);
            this.Controls.Add(this.fchTimeout);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.fchUserID);
            this.Controls.Add(this.label46);
            this.Name = "ServerCHIPPropertyControl";
            this.Size = new System.Drawing.Size(640, 251);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
