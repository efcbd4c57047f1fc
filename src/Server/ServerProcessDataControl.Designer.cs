using BelneLia.CIMIO.API;
namespace BelneLia.CIMIO.Management.Server
{
    partial class ServerProcessDataControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblpdServer = new System.Windows.Forms.Label();
            this.txtpdServer = new System.Windows.Forms.TextBox();
            this.pdServerList = new System.Windows.Forms.ListView();
            this.columnPDName = new System.Windows.Forms.ColumnHeader();
            this.columnPDType = new System.Windows.Forms.ColumnHeader();
            this.columnPDProperty = new System.Windows.Forms.ColumnHeader();
            this.pdDiscover = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtpdServer
            // 
            this.txtpdServer.Location = new System.Drawing.Point(151, 6);
            this.txtpdServer.Name = "txtpdServer";
            this.txtpdServer.Size = new System.Drawing.Size(163, 20);
            this.txtpdServer.TabIndex = 1;
            this.txtpdServer.TextChanged += new System.EventHandler(this.txtPDServer_TextChanged);
            // 
            // lblpdServer
            // 
            this.lblpdServer.AutoSize = true;
            this.lblpdServer.Location = new System.Drawing.Point(9, 9);
            this.lblpdServer.Name = "lblpdServer";
            this.lblpdServer.Size = new System.Drawing.Size(119, 13);
            this.lblpdServer.TabIndex = 0;
            this.lblpdServer.Text = "ADSA Source selected:";
            // 
            // pdServerList
            // 
            this.pdServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPDName,
            this.columnPDType,
            this.columnPDProperty});
            this.pdServerList.FullRowSelect = true;
            this.pdServerList.HideSelection = false;
            this.pdServerList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                            "PDCALC",
                            "(Calc)",
                            "Host=CPU1"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                            "PDIP21",
                            "(IP.21)",
                            "Host=CPU2"}, -1)});
            this.pdServerList.Location = new System.Drawing.Point(3, 49);
            this.pdServerList.MultiSelect = false;
            this.pdServerList.Name = "pdServerList";
            this.pdServerList.ShowItemToolTips = true;
            this.pdServerList.Size = new System.Drawing.Size(531, 140);
            this.pdServerList.TabIndex = 3;
            this.pdServerList.UseCompatibleStateImageBehavior = false;
            this.pdServerList.View = System.Windows.Forms.View.Details;
            this.pdServerList.SelectedIndexChanged += new System.EventHandler(this.pdServerList_SelectedIndexChanged);
            // 
            // columnPDName
            // 
            this.columnPDName.Text = "ADSA Source name";
            this.columnPDName.Width = 150;
            // 
            // columnPDType
            // 
            this.columnPDType.Text = "Type";
            this.columnPDType.Width = 100;
            // 
            // columnPDProperty
            // 
            this.columnPDProperty.Text = "Property";
            this.columnPDProperty.Width = 4096;
            // 
            // pdDiscover
            // 
            this.pdDiscover.Location = new System.Drawing.Point(452, 6);
            this.pdDiscover.Name = "pdDiscover";
            this.pdDiscover.Size = new System.Drawing.Size(82, 26);
            this.pdDiscover.TabIndex = 2;
            this.pdDiscover.Text = "Discover";
            this.pdDiscover.UseVisualStyleBackColor = true;
            this.pdDiscover.Click += new System.EventHandler(this.pdDiscover_Click);
            // 
            // ServerProcessDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pdDiscover);
            this.Controls.Add(this.pdServerList);
            this.Controls.Add(this.txtpdServer);
            this.Controls.Add(this.lblpdServer);
            this.Name = "ServerProcessDataControl";
            this.Size = new System.Drawing.Size(640, 205);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private System.Windows.Forms.Label lblpdServer;
        private System.Windows.Forms.TextBox txtpdServer;
        private System.Windows.Forms.ListView pdServerList;
        private System.Windows.Forms.ColumnHeader columnPDName;
        private System.Windows.Forms.ColumnHeader columnPDType;
        private System.Windows.Forms.ColumnHeader columnPDProperty;
        private System.Windows.Forms.Button pdDiscover;

    }
}
