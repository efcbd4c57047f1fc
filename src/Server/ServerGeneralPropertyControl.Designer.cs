namespace BelneLia.CIMIO.Management.Server
{
    partial class ServerGeneralProperty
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

        private void InitializeComponent()
        {
            this.textPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textUsername = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textServerName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbHealthCheck = new System.Windows.Forms.CheckBox();
            this.cbStartAtBoot = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkStoreForward = new System.Windows.Forms.CheckBox();
            this.storeFilePath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.maxTimeInQueue = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.maxQueueFileSize = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkboxEnableCredential = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textPassword
            // 
            this.textPassword.Enabled = false;
            this.textPassword.Location = new System.Drawing.Point(116, 58);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(158, 20);
            this.textPassword.TabIndex = 5;
            this.textPassword.UseSystemPasswordChar = true;
            this.textPassword.TextChanged += new System.EventHandler(this.textPassword_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Password:";
            // 
            // textDescription
            // 
            this.textDescription.Location = new System.Drawing.Point(415, 4);
            this.textDescription.Name = "textDescription";
            this.textDescription.Size = new System.Drawing.Size(158, 20);
            this.textDescription.TabIndex = 2;
            this.textDescription.TextChanged += new System.EventHandler(this.textDescription_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(321, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Description:";
            // 
            // textUsername
            // 
            this.textUsername.Enabled = false;
            this.textUsername.Location = new System.Drawing.Point(116, 22);
            this.textUsername.Name = "textUsername";
            this.textUsername.Size = new System.Drawing.Size(158, 20);
            this.textUsername.TabIndex = 4;
            this.textUsername.TextChanged += new System.EventHandler(this.textUsername_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Username:";
            // 
            // textServerName
            // 
            this.textServerName.Location = new System.Drawing.Point(137, 4);
            this.textServerName.Name = "textServerName";
            this.textServerName.ReadOnly = true;
            this.textServerName.Size = new System.Drawing.Size(158, 20);
            this.textServerName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cim-IO service name:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbHealthCheck);
            this.groupBox1.Controls.Add(this.textPassword);
            this.groupBox1.Controls.Add(this.cbStartAtBoot);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textUsername);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(3, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 133);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // cbHealthCheck
            // 
            this.cbHealthCheck.AutoSize = true;
            this.cbHealthCheck.Location = new System.Drawing.Point(6, 107);
            this.cbHealthCheck.Name = "cbHealthCheck";
            this.cbHealthCheck.Size = new System.Drawing.Size(184, 17);
            this.cbHealthCheck.TabIndex = 7;
            this.cbHealthCheck.Text = "Check health of server processes";
            this.cbHealthCheck.UseVisualStyleBackColor = true;
            this.cbHealthCheck.CheckedChanged += new System.EventHandler(this.cbHealthCheck_CheckedChanged);
            // 
            // cbStartAtBoot
            // 
            this.cbStartAtBoot.AutoSize = true;
            this.cbStartAtBoot.Checked = true;
            this.cbStartAtBoot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStartAtBoot.Location = new System.Drawing.Point(6, 84);
            this.cbStartAtBoot.Name = "cbStartAtBoot";
            this.cbStartAtBoot.Size = new System.Drawing.Size(84, 17);
            this.cbStartAtBoot.TabIndex = 6;
            this.cbStartAtBoot.Text = "Start at boot";
            this.cbStartAtBoot.UseVisualStyleBackColor = true;
            this.cbStartAtBoot.CheckedChanged += new System.EventHandler(this.cbStartAtBoot_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkStoreForward);
            this.groupBox2.Controls.Add(this.storeFilePath);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.maxTimeInQueue);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.maxQueueFileSize);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(318, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 132);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // checkStoreForward
            // 
            this.checkStoreForward.AutoSize = true;
            this.checkStoreForward.Checked = true;
            this.checkStoreForward.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkStoreForward.Location = new System.Drawing.Point(6, 0);
            this.checkStoreForward.Name = "checkStoreForward";
            this.checkStoreForward.Size = new System.Drawing.Size(131, 17);
            this.checkStoreForward.TabIndex = 8;
            this.checkStoreForward.Text = "Enable Store&&Forward";
            this.checkStoreForward.UseVisualStyleBackColor = true;
            this.checkStoreForward.CheckedChanged += new System.EventHandler(this.checkStoreForward_CheckedChanged);
            // 
            // storeFilePath
            // 
            this.storeFilePath.Location = new System.Drawing.Point(105, 30);
            this.storeFilePath.Name = "storeFilePath";
            this.storeFilePath.Size = new System.Drawing.Size(133, 20);
            this.storeFilePath.TabIndex = 9;
            this.storeFilePath.Text = "Default";
            this.storeFilePath.TextChanged += new System.EventHandler(this.storeFilePath_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Store file path:";
            // 
            // maxTimeInQueue
            // 
            this.maxTimeInQueue.Location = new System.Drawing.Point(150, 60);
            this.maxTimeInQueue.Name = "maxTimeInQueue";
            this.maxTimeInQueue.Size = new System.Drawing.Size(70, 20);
            this.maxTimeInQueue.TabIndex = 10;
            this.maxTimeInQueue.Text = "0";
            this.maxTimeInQueue.TextChanged += new System.EventHandler(this.maxTimeInQueue_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Max time in Queue (hrs):";
            // 
            // maxQueueFileSize
            // 
            this.maxQueueFileSize.Location = new System.Drawing.Point(150, 90);
            this.maxQueueFileSize.Name = "maxQueueFileSize";
            this.maxQueueFileSize.Size = new System.Drawing.Size(70, 20);
            this.maxQueueFileSize.TabIndex = 11;
            this.maxQueueFileSize.Text = "0";
            this.maxQueueFileSize.TextChanged += new System.EventHandler(this.maxQueueFileSize_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Max file size for Queue (MB):";
            // 
            // checkboxEnableCredential
            // 
            this.checkboxEnableCredential.AutoSize = true;
            this.checkboxEnableCredential.Location = new System.Drawing.Point(9, 30);
            this.checkboxEnableCredential.Name = "checkboxEnableCredential";
            this.checkboxEnableCredential.Size = new System.Drawing.Size(207, 17);
            this.checkboxEnableCredential.TabIndex = 3;
            this.checkboxEnableCredential.Text = "Allow entry of username and password";
            this.checkboxEnableCredential.UseVisualStyleBackColor = true;
            this.checkboxEnableCredential.CheckedChanged += new System.EventHandler(this.checkboxEnableCredential_CheckedChanged);
            // 
            // ServerGeneralProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkboxEnableCredential);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textServerName);
            this.Controls.Add(this.label1);
            this.Name = "ServerGeneralProperty";
            this.Size = new System.Drawing.Size(589, 177);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textServerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkboxEnableCredential;
        private System.Windows.Forms.CheckBox checkStoreForward;
        private System.Windows.Forms.TextBox storeFilePath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox maxTimeInQueue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox maxQueueFileSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbStartAtBoot;
        private System.Windows.Forms.CheckBox cbHealthCheck;
    }
}
