using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelneLia.CIMIO.API;
using BelneLia.CIMIO.Management;

namespace BelneLia.CIMIO.Management.Server
{
    public class ServerRNIPropertyControl : ServerPropertyControlBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="page">server property form contrller</param>
        public ServerRNIPropertyControl(ServerPropertyFormControl page)
            : base(page)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validate all configurations
        /// </summary>
        /// <returns>A api error list</returns>
        protected override List<string> OnValidateConfigurations()
        {
            return ValidateModifications();
        }

        /// <summary>
        /// Apply all configuration
        /// </summary>
        /// <returns>function call succeed or not</returns>
        protected override bool OnApply()
        {
            List<string> list = ValidateModifications();
            if (list.Count > 0)
            {
                string msg = "";
                foreach (string str in list)
                {
                    msg += str;
                    msg += "\n";
                }
                MessageBox.Show(msg, "Error");
                return false;
            }
            try
            {
                CimioRNI newConfig = (CimioRNI)server;
                CimioApi.GetServerStatus(newConfig);
                if ((newConfig.ServerStatus == CimioServerStatus.Running)
                    || (newConfig.ServerStatus == CimioServerStatus.Error))
                {
                    CimioApi.StopServer(newConfig);
                }

                newConfig.RNITimeout = Convert.ToInt32(this.rniTimeout.Text);
                newConfig.RNINode = this.rniServerNode.Text;
                newConfig.RNIPassword = this.rniPassword.Text;
                newConfig.RNIUser = this.rniUsername.Text.Trim();
                newConfig.RNIUpdate1 = Convert.ToInt32(this.rniUpdate1.Text);
                newConfig.RNIUpdate2 = Convert.ToInt32(this.rniUpdate2.Text);
                newConfig.RNIUpdate3 = Convert.ToInt32(this.rniUpdate3.Text);
                newConfig.RNIUpdate4 = Convert.ToInt32(this.rniUpdate4.Text);
                newConfig.UseDDSRate = Convert.ToInt32(this.rniDDSRate.Text);
                newConfig.MaxDDSTime = Convert.ToInt32(this.rniMaxDDSTime.Text);
                newConfig.MaxCIMIOTime = Convert.ToInt32(this.rniMaxCimioTime.Text);
                newConfig.DebugLevel = (RNIDebugLevel)this.rniDBGLevel.SelectedIndex;

                CimioApi.SetServerConfiguration(newConfig);
                CimioApi.GetServerConfiguration(server);
                UpdateData();
                page.Dirty = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// First time initialize...
        /// </summary>
        protected override void OnInitialize()
        {
            UpdateData();
        }

        /// <summary>
        /// Update configurations
        /// </summary>
        private void UpdateData()
        {
            CimioRNI d = (CimioRNI)server;

            rniTimeout.Text = Convert.ToString(d.RNITimeout);
            rniServerNode.Text = d.RNINode;
            rniPassword.Text = d.RNIPassword;
            rniUsername.Text = d.RNIUser;
            rniUpdate1.Text = Convert.ToString(d.RNIUpdate1);
            rniUpdate2.Text = Convert.ToString(d.RNIUpdate2);
            rniUpdate3.Text = Convert.ToString(d.RNIUpdate3);
            rniUpdate4.Text = Convert.ToString(d.RNIUpdate4);
            rniDDSRate.Text = Convert.ToString(d.UseDDSRate);
            rniMaxDDSTime.Text = Convert.ToString(d.MaxDDSTime);
            rniMaxCimioTime.Text = Convert.ToString(d.MaxCIMIOTime);
            rniDBGLevel.SelectedIndex = (int)d.DebugLevel;
        }

        /// <summary>
        /// Validate all the input data
        /// </summary>
        /// <returns>A api error list</returns>
        private List<string> ValidateModifications()
        {
            List<string> modifications = new List<string>();

            #region None empty and range check 

            // Validate rniServerNode
            if (rniServerNode.Text.Trim().Length == 0)
            {
                modifications.Add("RNI server node can't be blank");
            }

            try
            {
                // Validate rniTimeout
                Int32 val = Convert.ToInt32(rniTimeout.Text);
                if ((val < 60) || (val > 120))
                {
                    modifications.Add("RNI Timeout should between 60 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("RNI Timeout value is invalid");
            }
            try
            {
                // Validate rniDDSRate
                Int32 val = Convert.ToInt32(rniDDSRate.Text);
                if ((val > 4) || (val < 0))
                {
                    modifications.Add("DDS Rate should between 0 and 4");
                }
            }
            catch (Exception)
            {
                modifications.Add("DDS Rate value is invalid");
            }
            try
            {
                // Validate rniMaxDDSTime
                Int32 val = Convert.ToInt32(rniMaxDDSTime.Text);
                if ((val < 1) || (val > 120))
                {
                    modifications.Add("Max DDS time should between 1 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("Max DDS time value is invalid");
            }
            try
            {
                // Validate rniMaxCimioTime
                Int32 val = Convert.ToInt32(rniMaxCimioTime.Text);
                if ((val < 1) || (val > 120))
                {
                    modifications.Add("Max CIMIO time should between 1 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("Max CIMIO time is invalid");
            }
            try
            {
                // Validate rniUpdate1
                Int32 val = Convert.ToInt32(rniUpdate1.Text);
                if ((val < 1) || (val > 120))
                {
                    modifications.Add("Update1 should between 1 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("Update1 value is invalid");
            }
            try
            {
                // Validate rniUpdate2
                Int32 val = Convert.ToInt32(rniUpdate2.Text);
                if ((val < 1) || (val > 120))
                {
                    modifications.Add("Update2 should between 1 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("Update2 value is invalid");
            }
            try
            {
                // Validate rniUpdate3
                Int32 val = Convert.ToInt32(rniUpdate3.Text);
                if ((val < 1) || (val > 120))
                {
                    modifications.Add("Update3 should between 1 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("Update3 value is invalid");
            }
            try
            {
                // Validate rniUpdate4
                Int32 val = Convert.ToInt32(rniUpdate4.Text);
                if ((val < 1) || (val > 120))
                {
                    modifications.Add("Update4 should between 1 and 120");
                }
            }
            catch (Exception)
            {
                modifications.Add("Update4 value is invalid");
            }
            #endregion

            return modifications;
        }

        /// <summary>
        /// RNI server node changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniServerNode_TextChanged(object sender, EventArgs e)
        {
            if (rniServerNode.Text != ((CimioRNI)server).RNINode)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// RNI username changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniUsername_TextChanged(object sender, EventArgs e)
        {
            if (rniUsername.Text != ((CimioRNI)server).RNIUser)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// RNI password changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniPassword_TextChanged(object sender, EventArgs e)
        {
            if (rniPassword.Text != ((CimioRNI)server).RNIPassword)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// RNI timeout changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniTimeout.Text) != ((CimioRNI)server).RNITimeout)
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
        /// DDS rate changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniDDSRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniDDSRate.Text) != ((CimioRNI)server).UseDDSRate)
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
        /// Max DDS time changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniMaxDDSTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniMaxDDSTime.Text) != ((CimioRNI)server).MaxDDSTime)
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
        /// Max CIMIO time changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniMaxCimioTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniMaxCimioTime.Text) != ((CimioRNI)server).MaxCIMIOTime)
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
        /// RNI update 1 changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniUpdate1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniUpdate1.Text) != ((CimioRNI)server).RNIUpdate1)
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
        /// RNI update 2 changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniUpdate2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniUpdate2.Text) != ((CimioRNI)server).RNIUpdate2)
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
        /// RNI update 3 changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniUpdate3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniUpdate3.Text) != ((CimioRNI)server).RNIUpdate3)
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
        /// RNI update 4 changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniUpdate4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(rniUpdate4.Text) != ((CimioRNI)server).RNIUpdate4)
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
        /// RNI debug level changed
        /// </summary>
        /// <param name="sender">source object</param>
        /// <param name="e">event object</param>
        private void rniDBGLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rniDBGLevel.SelectedIndex != (int)((CimioRNI)server).DebugLevel)
            {
                page.Dirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.rniDBGLevel = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.rniUpdate4 = new System.Windows.Forms.TextBox();
            this.rniUpdate2 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.rniUpdate3 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.rniUpdate1 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.rniMaxCimioTime = new System.Windows.Forms.TextBox();
            this.rniDDSRate = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.rniMaxDDSTime = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.rniTimeout = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.rniPassword = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.rniUsername = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.rniServerNode = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rniDBGLevel
            // 
            this.rniDBGLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rniDBGLevel.FormattingEnabled = true;
            this.rniDBGLevel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11"});
            this.rniDBGLevel.Location = new System.Drawing.Point(156, 229);
            this.rniDBGLevel.Name = "rniDBGLevel";
            this.rniDBGLevel.Size = new System.Drawing.Size(121, 21);
            this.rniDBGLevel.TabIndex = 8;
            this.rniDBGLevel.SelectedIndexChanged += new System.EventHandler(this.rniDBGLevel_SelectedIndexChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(34, 233);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(67, 13);
            this.label64.TabIndex = 36;
            this.label64.Text = "Debug level:";
            // 
            // rniUpdate4
            // 
            this.rniUpdate4.Location = new System.Drawing.Point(513, 194);
            this.rniUpdate4.Name = "rniUpdate4";
            this.rniUpdate4.Size = new System.Drawing.Size(82, 20);
            this.rniUpdate4.TabIndex = 12;
            this.rniUpdate4.Text = "1";
            this.rniUpdate4.TextChanged += new System.EventHandler(this.rniUpdate4_TextChanged);
            // 
            // rniUpdate2
            // 
            this.rniUpdate2.Location = new System.Drawing.Point(513, 159);
            this.rniUpdate2.Name = "rniUpdate2";
            this.rniUpdate2.Size = new System.Drawing.Size(82, 20);
            this.rniUpdate2.TabIndex = 11;
            this.rniUpdate2.Text = "1";
            this.rniUpdate2.TextChanged += new System.EventHandler(this.rniUpdate2_TextChanged);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(366, 197);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(51, 13);
            this.label63.TabIndex = 31;
            this.label63.Text = "Update4:";
            // 
            // rniUpdate3
            // 
            this.rniUpdate3.Location = new System.Drawing.Point(157, 197);
            this.rniUpdate3.Name = "rniUpdate3";
            this.rniUpdate3.Size = new System.Drawing.Size(82, 20);
            this.rniUpdate3.TabIndex = 7;
            this.rniUpdate3.Text = "1";
            this.rniUpdate3.TextChanged += new System.EventHandler(this.rniUpdate3_TextChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(366, 162);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(51, 13);
            this.label61.TabIndex = 30;
            this.label61.Text = "Update2:";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(34, 197);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(51, 13);
            this.label62.TabIndex = 29;
            this.label62.Text = "Update3:";
            // 
            // rniUpdate1
            // 
            this.rniUpdate1.Location = new System.Drawing.Point(157, 159);
            this.rniUpdate1.Name = "rniUpdate1";
            this.rniUpdate1.Size = new System.Drawing.Size(82, 20);
            this.rniUpdate1.TabIndex = 6;
            this.rniUpdate1.Text = "1";
            this.rniUpdate1.TextChanged += new System.EventHandler(this.rniUpdate1_TextChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(34, 162);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(51, 13);
            this.label60.TabIndex = 28;
            this.label60.Text = "Update1:";
            // 
            // rniMaxCimioTime
            // 
            this.rniMaxCimioTime.Location = new System.Drawing.Point(513, 124);
            this.rniMaxCimioTime.Name = "rniMaxCimioTime";
            this.rniMaxCimioTime.Size = new System.Drawing.Size(84, 20);
            this.rniMaxCimioTime.TabIndex = 10;
            this.rniMaxCimioTime.Text = "50";
            this.rniMaxCimioTime.TextChanged += new System.EventHandler(this.rniMaxCimioTime_TextChanged);
            // 
            // rniDDSRate
            // 
            this.rniDDSRate.Location = new System.Drawing.Point(513, 95);
            this.rniDDSRate.Name = "rniDDSRate";
            this.rniDDSRate.Size = new System.Drawing.Size(84, 20);
            this.rniDDSRate.TabIndex = 9;
            this.rniDDSRate.Text = "0";
            this.rniDDSRate.TextChanged += new System.EventHandler(this.rniDDSRate_TextChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(366, 131);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(86, 13);
            this.label59.TabIndex = 23;
            this.label59.Text = "Max Cim-IO time:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(366, 98);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(54, 13);
            this.label57.TabIndex = 22;
            this.label57.Text = "DDS rate:";
            // 
            // rniMaxDDSTime
            // 
            this.rniMaxDDSTime.Location = new System.Drawing.Point(157, 124);
            this.rniMaxDDSTime.Name = "rniMaxDDSTime";
            this.rniMaxDDSTime.Size = new System.Drawing.Size(84, 20);
            this.rniMaxDDSTime.TabIndex = 5;
            this.rniMaxDDSTime.Text = "50";
            this.rniMaxDDSTime.TextChanged += new System.EventHandler(this.rniMaxDDSTime_TextChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(34, 127);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(78, 13);
            this.label58.TabIndex = 21;
            this.label58.Text = "Max DDS time:";
            // 
            // rniTimeout
            // 
            this.rniTimeout.Location = new System.Drawing.Point(157, 95);
            this.rniTimeout.Name = "rniTimeout";
            this.rniTimeout.Size = new System.Drawing.Size(84, 20);
            this.rniTimeout.TabIndex = 4;
            this.rniTimeout.Text = "60";
            this.rniTimeout.TextChanged += new System.EventHandler(this.rniTimeout_TextChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(34, 98);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(66, 13);
            this.label56.TabIndex = 20;
            this.label56.Text = "RNI timeout:";
            // 
            // rniPassword
            // 
            this.rniPassword.Location = new System.Drawing.Point(158, 61);
            this.rniPassword.Name = "rniPassword";
            this.rniPassword.Size = new System.Drawing.Size(158, 20);
            this.rniPassword.TabIndex = 3;
            this.rniPassword.UseSystemPasswordChar = true;
            this.rniPassword.TextChanged += new System.EventHandler(this.rniPassword_TextChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(34, 64);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(77, 13);
            this.label55.TabIndex = 16;
            this.label55.Text = "RNI password:";
            // 
            // rniUsername
            // 
            this.rniUsername.Location = new System.Drawing.Point(158, 30);
            this.rniUsername.Name = "rniUsername";
            this.rniUsername.Size = new System.Drawing.Size(158, 20);
            this.rniUsername.TabIndex = 2;
            this.rniUsername.TextChanged += new System.EventHandler(this.rniUsername_TextChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(34, 33);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(78, 13);
            this.label54.TabIndex = 15;
            this.label54.Text = "RNI username:";
            // 
            // rniServerNode
            // 
            this.rniServerNode.Location = new System.Drawing.Point(158, 0);
            this.rniServerNode.Name = "rniServerNode";
            this.rniServerNode.Size = new System.Drawing.Size(159, 20);
            this.rniServerNode.TabIndex = 1;
            this.rniServerNode.Text = "localhost";
            this.rniServerNode.TextChanged += new System.EventHandler(this.rniServerNode_TextChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(34, 3);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(88, 13);
            this.label53.TabIndex = 14;
            this.label53.Text = "Server computer:";
            // 
            // ServerRNIPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.rniDBGLevel);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.rniUpdate4);
            this.Controls.Add(this.rniUpdate2);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.rniUpdate3);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.rniUpdate1);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.rniMaxCimioTime);
            this.Controls.Add(this.rniDDSRate);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.rniMaxDDSTime);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.rniTimeout);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.rniPassword);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.rniUsername);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.rniServerNode);
            this.Controls.Add(this.label53);
            this.Name = "ServerRNIPropertyControl";
            this.Size = new System.Drawing.Size(640, 260);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ComboBox rniDBGLevel;
        private Label label64;
        private TextBox rniUpdate4;
        private TextBox rniUpdate2;
        private Label label63;
        private TextBox rniUpdate3;
        private Label label61;
        private Label label62;
        private TextBox rniUpdate1;
        private Label label60;
        private TextBox rniMaxCimioTime;
        private TextBox rniDDSRate;
        private Label label59;
        private Label label57;
        private TextBox rniMaxDDSTime;
        private Label label58;
        private TextBox rniTimeout;
        private Label label56;
        private TextBox rniPassword;
        private Label label55;
        private TextBox rniUsername;
        private Label label54;
        private TextBox rniServerNode;
        private Label label53;


        #endregion

    }
}
