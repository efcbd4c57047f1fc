namespace BelneLia.CIMIO.Management.Server
{
    partial class ServerODXPropertyControl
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
            this.peerPort = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.peerName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // peerPort
            // 
            this.peerPort.Location = new System.Drawing.Point(179, 38);
            this.peerPort.Name = "peerPort";
            this.peerPort.Size = new System.Drawing.Size(77, 20);
            this.peerPort.TabIndex = 11;
            this.peerPort.Text = "6500";
            this.peerPort.TextChanged += new System.EventHandler(this.peerPort_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(34, 41);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(51, 13);
            this.label26.TabIndex = 12;
            this.label26.Text = "PeerPort:";
            // 
            // peerName
            // 
            this.peerName.Location = new System.Drawing.Point(179, 10);
            this.peerName.Name = "peerName";
            this.peerName.Size = new System.Drawing.Size(77, 20);
            this.peerName.TabIndex = 10;
            this.peerName.Text = "PAPA";
            this.peerName.TextChanged += new System.EventHandler(this.peerName_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(34, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 13);
            this.label21.TabIndex = 13;
            this.label21.Text = "PeerName:";
            // 
            // ServerODXPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.peerPort);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.peerName);
            this.Controls.Add(this.label21);
            this.Name = "ServerODXPropertyControl";
            this.Size = new System.Drawing.Size(640, 71);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox peerPort;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox peerName;
        private System.Windows.Forms.Label label21;
    }
}
