namespace BelneLia.CIMIO.Management.Server
{
    partial class ProcessConfigurationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessConfigurationForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtExe = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtArgu = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSendTimeout = new System.Windows.Forms.TextBox();
            this.lblSendTimeout = new System.Windows.Forms.Label();
            this.cbNotTagInfo = new System.Windows.Forms.CheckBox();
            this.cbDEVICE = new System.Windows.Forms.CheckBox();
            this.txtMSGS = new System.Windows.Forms.TextBox();
            this.lblMSGS = new System.Windows.Forms.Label();
            this.lblSecs = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Description:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(111, 146);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(194, 20);
            this.txtName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Service Name:";
            // 
            // txtServiceName
            // 
            this.txtServiceName.Location = new System.Drawing.Point(111, 184);
            this.txtServiceName.MaxLength = 15;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(194, 20);
            this.txtServiceName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 225);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Executable:";
            // 
            // txtExe
            // 
            this.txtExe.Location = new System.Drawing.Point(111, 222);
            this.txtExe.Name = "txtExe";
            this.txtExe.Size = new System.Drawing.Size(194, 20);
            this.txtExe.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 260);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Arguments:";
            // 
            // txtArgu
            // 
            this.txtArgu.Location = new System.Drawing.Point(111, 257);
            this.txtArgu.Name = "txtArgu";
            this.txtArgu.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtArgu.Size = new System.Drawing.Size(275, 20);
            this.txtArgu.TabIndex = 4;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(311, 220);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(192, 339);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(304, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(32, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(354, 58);
            this.label5.TabIndex = 7;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(34, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(348, 68);
            this.label6.TabIndex = 8;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // txtSendTimeout
            // 
            this.txtSendTimeout.Location = new System.Drawing.Point(111, 291);
            this.txtSendTimeout.MaxLength = 3;
            this.txtSendTimeout.Name = "txtSendTimeout";
            this.txtSendTimeout.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtSendTimeout.Size = new System.Drawing.Size(58, 20);
            this.txtSendTimeout.TabIndex = 10;
            this.txtSendTimeout.Text = "Default";
            this.txtSendTimeout.Visible = false;
            // 
            // lblSendTimeout
            // 
            this.lblSendTimeout.AutoSize = true;
            this.lblSendTimeout.Location = new System.Drawing.Point(31, 291);
            this.lblSendTimeout.Name = "lblSendTimeout";
            this.lblSendTimeout.Size = new System.Drawing.Size(76, 13);
            this.lblSendTimeout.TabIndex = 9;
            this.lblSendTimeout.Text = "Send Timeout:";
            this.lblSendTimeout.Visible = false;
            // 
            // cbNotTagInfo
            // 
            this.cbNotTagInfo.AutoSize = true;
            this.cbNotTagInfo.Location = new System.Drawing.Point(192, 291);
            this.cbNotTagInfo.Name = "cbNotTagInfo";
            this.cbNotTagInfo.Size = new System.Drawing.Size(83, 17);
            this.cbNotTagInfo.TabIndex = 11;
            this.cbNotTagInfo.Text = "No Tag Info";
            this.cbNotTagInfo.UseVisualStyleBackColor = true;
            this.cbNotTagInfo.Visible = false;
            // 
            // cbDEVICE
            // 
            this.cbDEVICE.AutoSize = true;
            this.cbDEVICE.Location = new System.Drawing.Point(192, 310);
            this.cbDEVICE.Name = "cbDEVICE";
            this.cbDEVICE.Size = new System.Drawing.Size(65, 17);
            this.cbDEVICE.TabIndex = 12;
            this.cbDEVICE.Text = "DEVICE";
            this.cbDEVICE.UseVisualStyleBackColor = true;
            this.cbDEVICE.Visible = false;
            // 
            // txtMSGS
            // 
            this.txtMSGS.Location = new System.Drawing.Point(328, 291);
            this.txtMSGS.MaxLength = 4;
            this.txtMSGS.Name = "txtMSGS";
            this.txtMSGS.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtMSGS.Size = new System.Drawing.Size(58, 20);
            this.txtMSGS.TabIndex = 14;
            this.txtMSGS.Text = "Default";
            this.txtMSGS.Visible = false;
            // 
            // lblMSGS
            // 
            this.lblMSGS.AutoSize = true;
            this.lblMSGS.Location = new System.Drawing.Point(281, 294);
            this.lblMSGS.Name = "lblMSGS";
            this.lblMSGS.Size = new System.Drawing.Size(41, 13);
            this.lblMSGS.TabIndex = 13;
            this.lblMSGS.Text = "MSGS:";
            this.lblMSGS.Visible = false;
            // 
            // lblSecs
            // 
            this.lblSecs.AutoSize = true;
            this.lblSecs.Location = new System.Drawing.Point(30, 310);
            this.lblSecs.Name = "lblSecs";
            this.lblSecs.Size = new System.Drawing.Size(35, 13);
            this.lblSecs.TabIndex = 15;
            this.lblSecs.Text = "(secs)";
            this.lblSecs.Visible = false;
            // 
            // ProcessConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 386);
            this.Controls.Add(this.lblSecs);
            this.Controls.Add(this.txtMSGS);
            this.Controls.Add(this.lblMSGS);
            this.Controls.Add(this.cbDEVICE);
            this.Controls.Add(this.cbNotTagInfo);
            this.Controls.Add(this.txtSendTimeout);
            this.Controls.Add(this.lblSendTimeout);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtArgu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtExe);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtServiceName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProcessConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Process configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExe;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtArgu;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSendTimeout;
        private System.Windows.Forms.Label lblSendTimeout;
        private System.Windows.Forms.CheckBox cbNotTagInfo;
        private System.Windows.Forms.CheckBox cbDEVICE;
        private System.Windows.Forms.TextBox txtMSGS;
        private System.Windows.Forms.Label lblMSGS;
        private System.Windows.Forms.Label lblSecs;
    }
}
