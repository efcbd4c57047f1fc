namespace BelneLia.CIMIO.Management.Server
{
    partial class OPCGeneralPropertyControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.opcTimeout = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.opcRetries = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.opcForceupdate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.opcEditDelay = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.configureSmartDataType = new System.Windows.Forms.Button();
            this.opcTimezones = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.opcTimeOrigin = new System.Windows.Forms.ComboBox();
            this.opcReturnBad = new System.Windows.Forms.CheckBox();
            this.opcOutputSuspect = new System.Windows.Forms.CheckBox();
            this.opcOutputBad = new System.Windows.Forms.CheckBox();
            this.opcSyncWrite = new System.Windows.Forms.CheckBox();
            this.opcSyncRead = new System.Windows.Forms.CheckBox();
            this.opcIgnoreError = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.saveConfigureation = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Timeout (sec):";
            // 
            // opcTimeout
            // 
            this.opcTimeout.Location = new System.Drawing.Point(101, 19);
            this.opcTimeout.Name = "opcTimeout";
            this.opcTimeout.Size = new System.Drawing.Size(98, 20);
            this.opcTimeout.TabIndex = 1;
            this.opcTimeout.TextChanged += new System.EventHandler(this.opcTimeout_TextChanged);
            this.opcTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Retries:";
            // 
            // opcRetries
            // 
            this.opcRetries.Location = new System.Drawing.Point(101, 55);
            this.opcRetries.Name = "opcRetries";
            this.opcRetries.Size = new System.Drawing.Size(98, 20);
            this.opcRetries.TabIndex = 2;
            this.opcRetries.TextChanged += new System.EventHandler(this.opcRetries_TextChanged);
            this.opcRetries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Force update(sec):";
            // 
            // opcForceupdate
            // 
            this.opcForceupdate.Location = new System.Drawing.Point(408, 53);
            this.opcForceupdate.Name = "opcForceupdate";
            this.opcForceupdate.Size = new System.Drawing.Size(100, 20);
            this.opcForceupdate.TabIndex = 3;
            this.opcForceupdate.TextChanged += new System.EventHandler(this.opcForceupdate_TextChanged);
            this.opcForceupdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(281, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Delay  OPC servers:";
            // 
            // opcEditDelay
            // 
            this.opcEditDelay.Location = new System.Drawing.Point(433, 17);
            this.opcEditDelay.Name = "opcEditDelay";
            this.opcEditDelay.Size = new System.Drawing.Size(75, 23);
            this.opcEditDelay.TabIndex = 4;
            this.opcEditDelay.Text = "Edit";
            this.opcEditDelay.UseVisualStyleBackColor = true;
            this.opcEditDelay.Click += new System.EventHandler(this.opcEditDelay_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.opcEditDelay);
            this.groupBox1.Controls.Add(this.opcForceupdate);
            this.groupBox1.Controls.Add(this.opcRetries);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.opcTimeout);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(23, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 98);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.configureSmartDataType);
            this.groupBox2.Controls.Add(this.opcTimezones);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(22, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(537, 110);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "General";
            // 
            // configureSmartDataType
            // 
            this.configureSmartDataType.Location = new System.Drawing.Point(343, 78);
            this.configureSmartDataType.Name = "configureSmartDataType";
            this.configureSmartDataType.Size = new System.Drawing.Size(177, 22);
            this.configureSmartDataType.TabIndex = 3;
            this.configureSmartDataType.Text = "Configure Smart Data Types";
            this.configureSmartDataType.UseVisualStyleBackColor = true;
            this.configureSmartDataType.Click += new System.EventHandler(this.ConfigureSmartDataType_Click);
            // 
            // opcTimezones
            // 
            this.opcTimezones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opcTimezones.FormattingEnabled = true;
            this.opcTimezones.Location = new System.Drawing.Point(72, 38);
            this.opcTimezones.Name = "opcTimezones";
            this.opcTimezones.Size = new System.Drawing.Size(448, 21);
            this.opcTimezones.TabIndex = 1;
            this.opcTimezones.SelectedIndexChanged += new System.EventHandler(this.opcTimezones_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(55, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(198, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Timezone (For timestamp reads && writes):";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.opcTimeOrigin);
            this.groupBox3.Controls.Add(this.opcReturnBad);
            this.groupBox3.Controls.Add(this.opcOutputSuspect);
            this.groupBox3.Controls.Add(this.opcOutputBad);
            this.groupBox3.Controls.Add(this.opcSyncWrite);
            this.groupBox3.Controls.Add(this.opcSyncRead);
            this.groupBox3.Controls.Add(this.opcIgnoreError);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(22, 246);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(537, 191);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "OPC";
            // 
            // opcTimeOrigin
            // 
            this.opcTimeOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opcTimeOrigin.FormattingEnabled = true;
            this.opcTimeOrigin.Location = new System.Drawing.Point(223, 162);
            this.opcTimeOrigin.Name = "opcTimeOrigin";
            this.opcTimeOrigin.Size = new System.Drawing.Size(121, 21);
            this.opcTimeOrigin.TabIndex = 7;
            this.opcTimeOrigin.SelectedIndexChanged += new System.EventHandler(this.opcTimeOrigin_SelectedIndexChanged);
            // 
            // opcReturnBad
            // 
            this.opcReturnBad.AutoSize = true;
            this.opcReturnBad.Location = new System.Drawing.Point(21, 141);
            this.opcReturnBad.Name = "opcReturnBad";
            this.opcReturnBad.Size = new System.Drawing.Size(302, 17);
            this.opcReturnBad.TabIndex = 6;
            this.opcReturnBad.Text = "SKIPPED BAD and SUSPECT values return a BAD Status";
            this.opcReturnBad.UseVisualStyleBackColor = true;
            this.opcReturnBad.CheckedChanged += new System.EventHandler(this.opcReturnBad_CheckedChanged);
            // 
            // opcOutputSuspect
            // 
            this.opcOutputSuspect.AutoSize = true;
            this.opcOutputSuspect.Location = new System.Drawing.Point(21, 118);
            this.opcOutputSuspect.Name = "opcOutputSuspect";
            this.opcOutputSuspect.Size = new System.Drawing.Size(245, 17);
            this.opcOutputSuspect.TabIndex = 5;
            this.opcOutputSuspect.Text = "Allow output of values with a SUSPECT status";
            this.opcOutputSuspect.UseVisualStyleBackColor = true;
            this.opcOutputSuspect.CheckedChanged += new System.EventHandler(this.opcOutputSuspect_CheckedChanged);
            // 
            // opcOutputBad
            // 
            this.opcOutputBad.AutoSize = true;
            this.opcOutputBad.Location = new System.Drawing.Point(21, 95);
            this.opcOutputBad.Name = "opcOutputBad";
            this.opcOutputBad.Size = new System.Drawing.Size(217, 17);
            this.opcOutputBad.TabIndex = 4;
            this.opcOutputBad.Text = "Allow output of values with a BAD status";
            this.opcOutputBad.UseVisualStyleBackColor = true;
            this.opcOutputBad.CheckedChanged += new System.EventHandler(this.opcOutputBad_CheckedChanged);
            // 
            // opcSyncWrite
            // 
            this.opcSyncWrite.AutoSize = true;
            this.opcSyncWrite.Location = new System.Drawing.Point(21, 72);
            this.opcSyncWrite.Name = "opcSyncWrite";
            this.opcSyncWrite.Size = new System.Drawing.Size(155, 17);
            this.opcSyncWrite.TabIndex = 3;
            this.opcSyncWrite.Text = "Perform synchronous writes";
            this.opcSyncWrite.UseVisualStyleBackColor = true;
            this.opcSyncWrite.CheckedChanged += new System.EventHandler(this.opcSyncWrite_CheckedChanged);
            // 
            // opcSyncRead
            // 
            this.opcSyncRead.AutoSize = true;
            this.opcSyncRead.Location = new System.Drawing.Point(21, 49);
            this.opcSyncRead.Name = "opcSyncRead";
            this.opcSyncRead.Size = new System.Drawing.Size(214, 17);
            this.opcSyncRead.TabIndex = 2;
            this.opcSyncRead.Text = "Perform initial synchronous CACHE read";
            this.opcSyncRead.UseVisualStyleBackColor = true;
            this.opcSyncRead.CheckedChanged += new System.EventHandler(this.opcSyncRead_CheckedChanged);
            // 
            // opcIgnoreError
            // 
            this.opcIgnoreError.AutoSize = true;
            this.opcIgnoreError.Location = new System.Drawing.Point(21, 26);
            this.opcIgnoreError.Name = "opcIgnoreError";
            this.opcIgnoreError.Size = new System.Drawing.Size(179, 17);
            this.opcIgnoreError.TabIndex = 1;
            this.opcIgnoreError.Text = "Ignore 'No valid items in list' error";
            this.opcIgnoreError.UseVisualStyleBackColor = true;
            this.opcIgnoreError.CheckedChanged += new System.EventHandler(this.opcIgnoreError_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Timestamp origin:";
            // 
            // saveConfigureation
            // 
            this.saveConfigureation.Enabled = false;
            this.saveConfigureation.Location = new System.Drawing.Point(440, 443);
            this.saveConfigureation.Name = "saveConfigureation";
            this.saveConfigureation.Size = new System.Drawing.Size(119, 25);
            this.saveConfigureation.TabIndex = 4;
            this.saveConfigureation.Text = "Save Configuration";
            this.saveConfigureation.UseVisualStyleBackColor = true;
            this.saveConfigureation.Click += new System.EventHandler(this.saveConfigureation_Click);
            // 
            // OPCGeneralPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.saveConfigureation);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "OPCGeneralPropertyControl";
            this.Size = new System.Drawing.Size(625, 505);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox opcTimeout;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox opcRetries;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox opcForceupdate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button configureSmartDataType;
        private System.Windows.Forms.ComboBox opcTimezones;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox opcTimeOrigin;
        private System.Windows.Forms.CheckBox opcReturnBad;
        private System.Windows.Forms.CheckBox opcOutputSuspect;
        private System.Windows.Forms.CheckBox opcOutputBad;
        private System.Windows.Forms.CheckBox opcSyncWrite;
        private System.Windows.Forms.CheckBox opcSyncRead;
        private System.Windows.Forms.CheckBox opcIgnoreError;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button saveConfigureation;
        private System.Windows.Forms.Button opcEditDelay;
    }
}
