/*
 * A property page for a CimioSetcim server that edits its group and timeout as text. OnInitialize
 * copies the server's values into the two boxes, and each text change compares the parsed text
 * with the server's value to mark the page dirty. Apply runs the same validation used by
 * OnValidateConfigurations, stops the server if it is running or starting, writes both values,
 * re-reads the configuration and refreshes the boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public class ServerSetCIMPropertyControl : ServerPropertyControlBase
    {
        public ServerSetCIMPropertyControl(ServerPropertyFormControl page)
            : base(page)
        {
            InitializeComponent();
        }

        protected override bool OnApply()
        {
            // Validation runs first, so no server call is made while either field holds an error.
            List<string> errorList = ValidateModifications();
            if (errorList.Count == 0)
            {
                try
                {
                    CimioSetcim setcimServer = (CimioSetcim)this.server;
                    // Status is refreshed here so the stop decision uses the server's current
                    // state rather than a cached one.
                    CimioApi.GetServerStatus(setcimServer);
                    if (setcimServer.ServerStatus == CimioServerStatus.Running || setcimServer.ServerStatus == CimioServerStatus.Starting)
                    {                  
                        CimioApi.StopServer(setcimServer);
                    }
                    setcimServer.SetcimGroup = Convert.ToInt32(this.setcimGroup.Text);
                    setcimServer.SetcimTimeout = Convert.ToInt32(this.setcimTimout.Text);
                    CimioApi.SetServerConfiguration(setcimServer);
                    // Re-reading shows what the server actually stored. UpdateData then sets the
                    // box texts, which fires the TextChanged handlers; they compare against the
                    // fresh values, so they leave Dirty alone before it is cleared.
                    CimioApi.GetServerConfiguration(this.server);
                    this.UpdateData();
                    this.page.Dirty = false;
                }
                catch (Exception ex)
                {
                    // A failure in any status, stop or configuration call ends Apply with false
                    // and leaves Dirty as it was.
                    MessageBox.Show(ex.Message, "Error");
                    return false;
                }
            }
            else
            {
                // Each message is followed by a newline, so two errors show as two lines.
                String errorString = "";
                foreach (string error in errorList)
                {
                    errorString += error;
                    errorString += "\n";
                }
                MessageBox.Show(errorString, "Error");
                return false;
            }
            return true;
        }

        protected override List<string> OnValidateConfigurations()
        {
            return ValidateModifications();
        }

        protected override void OnInitialize()
        {
            this.UpdateData();
        }

        private void UpdateData()
        {
            CimioSetcim setcimServer = (CimioSetcim)this.server;
            this.setcimGroup.Text = Convert.ToString(setcimServer.SetcimGroup);
            this.setcimTimout.Text = Convert.ToString(setcimServer.SetcimTimeout);
        }

        private List<string> ValidateModifications()
        {
            List<string> errorList = new List<string>();
            try
            {
                // An empty or non-numeric text throws here and is reported as invalid. Both ends
                // of the range pass: "10" and "3600" are accepted, "9" is not.
                int timeout = Convert.ToInt32(this.setcimTimout.Text);
                if (timeout < 10 || timeout > 3600)
                {
                    errorList.Add("Timeout value can should between 10 and 3600");
                }
            }
            catch (Exception ex)
            {
                errorList.Add("Timeout value is in valid");
            }
            try
            {
                // Zero passes this check and only negative numbers are rejected.
                int group = Convert.ToInt32(this.setcimGroup.Text);
                if (group < 0)
                {
                    errorList.Add("Group number should bigger than 0");
                }
            }
            catch (Exception ex)
            {
                errorList.Add("Group number is invalid");
            }
            return errorList;
        }

        /// <summary>
        /// Text that fails to parse counts as a change. This handler only ever sets Dirty to true,
        /// so typing the original value back keeps the page dirty until Apply succeeds.
        /// </summary>
        private void setcimTimout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CimioSetcim setcimServer = (CimioSetcim)this.server;
                if (Convert.ToInt32(this.setcimTimout.Text) != setcimServer.SetcimTimeout)
                {
                    this.page.Dirty = true;
                }
            }
            catch (Exception ex)
            {
                this.page.Dirty = true;
            }
        }

        /// <summary>
        /// Works the same way as the timeout handler, using SetcimGroup.
        /// </summary>
        private void setcimGroup_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CimioSetcim setcimServer = (CimioSetcim)this.server;
                if (Convert.ToInt32(this.setcimGroup.Text) != setcimServer.SetcimGroup)
                {
                    this.page.Dirty = true;
                }
            }
            catch (Exception ex)
            {
                this.page.Dirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.setcimGroup = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.setcimTimout = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // setcimGroup
            // 
            this.setcimGroup.Location = new System.Drawing.Point(179, 38);
            this.setcimGroup.Name = "setcimGroup";
            this.setcimGroup.Size = new System.Drawing.Size(77, 20);
            this.setcimGroup.TabIndex = 2;
            this.setcimGroup.Text = "200";
            this.setcimGroup.TextChanged += new System.EventHandler(this.setcimGroup_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(34, 41);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(40, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Group:";
            // 
            // setcimTimout
            // 
            this.setcimTimout.Location = new System.Drawing.Point(179, 10);
            this.setcimTimout.Name = "setcimTimout";
            this.setcimTimout.Size = new System.Drawing.Size(77, 20);
            this.setcimTimout.TabIndex = 1;
            this.setcimTimout.Text = "20";
            this.setcimTimout.TextChanged += new System.EventHandler(this.setcimTimout_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(34, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "Timeout:";
            // 
            // ServerSetCIMPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.setcimGroup);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.setcimTimout);
            this.Controls.Add(this.label21);
            this.Name = "ServerSetCIMPropertyControl";
            this.Size = new System.Drawing.Size(640, 71);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private TextBox setcimGroup;
        private Label label26;
        private TextBox setcimTimout;
        private Label label21;
    }
}
