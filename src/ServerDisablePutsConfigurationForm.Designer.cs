namespace BelneLia.CIMIO.Management
{
    partial class ServerDisablePutsConfigurationForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "TagPutEnabled1",
            "Single Float",
            "Single Float"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "TagPutEnable2",
            "Integer",
            "Integer"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "TagPutDisabled1",
            "Character string",
            "Character string"}, -1);
            this.label2 = new System.Windows.Forms.Label();
            this.gpDisableEnablePutOptions = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbEnablePutsOperations = new System.Windows.Forms.CheckBox();
            this.rbEnablePutsSomeTags = new System.Windows.Forms.RadioButton();
            this.rbEnablePutsAllTags = new System.Windows.Forms.RadioButton();
            this.serverLabel = new System.Windows.Forms.Label();
            this.putServer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.putTagName = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.opcAddUpdate = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.opcRemoveDelay = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.putsDisableList = new System.Windows.Forms.ListView();
            this.putsTagColumn = new System.Windows.Forms.ColumnHeader();
            this.dataTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.devDataTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.gpEnablePut = new System.Windows.Forms.GroupBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.gpDisableEnablePutOptions.SuspendLayout();
            this.gpEnablePut.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 5;
            // 
            // gpDisableEnablePutOptions
            // 
            this.gpDisableEnablePutOptions.Controls.Add(this.btnCancel);
            this.gpDisableEnablePutOptions.Controls.Add(this.btnOK);
            this.gpDisableEnablePutOptions.Controls.Add(this.cbEnablePutsOperations);
            this.gpDisableEnablePutOptions.Controls.Add(this.rbEnablePutsSomeTags);
            this.gpDisableEnablePutOptions.Controls.Add(this.rbEnablePutsAllTags);
            this.gpDisableEnablePutOptions.Location = new System.Drawing.Point(16, 22);
            this.gpDisableEnablePutOptions.Name = "gpDisableEnablePutOptions";
            this.gpDisableEnablePutOptions.Size = new System.Drawing.Size(613, 95);
            this.gpDisableEnablePutOptions.TabIndex = 22;
            this.gpDisableEnablePutOptions.TabStop = false;
            this.gpDisableEnablePutOptions.Text = "Disable/Enable Options";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(287, 59);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(368, 59);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbEnablePutsOperations
            // 
            this.cbEnablePutsOperations.AutoSize = true;
            this.cbEnablePutsOperations.Checked = true;
            this.cbEnablePutsOperations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnablePutsOperations.Location = new System.Drawing.Point(12, 19);
            this.cbEnablePutsOperations.Name = "cbEnablePutsOperations";
            this.cbEnablePutsOperations.Size = new System.Drawing.Size(165, 17);
            this.cbEnablePutsOperations.TabIndex = 22;
            this.cbEnablePutsOperations.Text = "Enable CIMIO Put Operations";
            this.cbEnablePutsOperations.UseVisualStyleBackColor = true;
            this.cbEnablePutsOperations.CheckedChanged += new System.EventHandler(this.CbEnablePutsOperations_CheckedChanged);
            // 
            // rbEnablePutsSomeTags
            // 
            this.rbEnablePutsSomeTags.AutoSize = true;
            this.rbEnablePutsSomeTags.Enabled = false;
            this.rbEnablePutsSomeTags.Location = new System.Drawing.Point(59, 65);
            this.rbEnablePutsSomeTags.Name = "rbEnablePutsSomeTags";
            this.rbEnablePutsSomeTags.Size = new System.Drawing.Size(137, 17);
            this.rbEnablePutsSomeTags.TabIndex = 1;
            this.rbEnablePutsSomeTags.Text = "Allow Puts to some tags";
            this.rbEnablePutsSomeTags.UseVisualStyleBackColor = true;
            this.rbEnablePutsSomeTags.CheckedChanged += new System.EventHandler(this.RbEnablePutsSomeTags_CheckedChanged);
            // 
            // rbEnablePutsAllTags
            // 
            this.rbEnablePutsAllTags.AutoSize = true;
            this.rbEnablePutsAllTags.Checked = true;
            this.rbEnablePutsAllTags.Location = new System.Drawing.Point(59, 42);
            this.rbEnablePutsAllTags.Name = "rbEnablePutsAllTags";
            this.rbEnablePutsAllTags.Size = new System.Drawing.Size(122, 17);
            this.rbEnablePutsAllTags.TabIndex = 0;
            this.rbEnablePutsAllTags.TabStop = true;
            this.rbEnablePutsAllTags.Text = "Allow Puts to all tags";
            this.rbEnablePutsAllTags.UseVisualStyleBackColor = true;
            this.rbEnablePutsAllTags.CheckedChanged += new System.EventHandler(this.RbEnablePutsAllTags_CheckedChanged);
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new System.Drawing.Point(15, 30);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(84, 13);
            this.serverLabel.TabIndex = 7;
            this.serverLabel.Text = "Selected server:";
            // 
            // putServer
            // 
            this.putServer.Enabled = false;
            this.putServer.Location = new System.Drawing.Point(107, 26);
            this.putServer.Name = "putServer";
            this.putServer.ReadOnly = true;
            this.putServer.Size = new System.Drawing.Size(100, 20);
            this.putServer.TabIndex = 0;
            this.putServer.TabStop = false;
            this.putServer.Text = "I_OPC_1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Tag name:";
            // 
            // putTagName
            // 
            this.putTagName.Location = new System.Drawing.Point(107, 52);
            this.putTagName.Name = "putTagName";
            this.putTagName.Size = new System.Drawing.Size(484, 20);
            this.putTagName.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(107, 124);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "Test &Read";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Device data type:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Data type:";
            // 
            // opcAddUpdate
            // 
            this.opcAddUpdate.Location = new System.Drawing.Point(544, 360);
            this.opcAddUpdate.Name = "opcAddUpdate";
            this.opcAddUpdate.Size = new System.Drawing.Size(63, 23);
            this.opcAddUpdate.TabIndex = 11;
            this.opcAddUpdate.Text = "&Add/Update";
            this.opcAddUpdate.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "Single Float",
            "Double",
            "Integer",
            "Char string"});
            this.listBox1.Location = new System.Drawing.Point(107, 78);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 17);
            this.listBox1.TabIndex = 18;
            // 
            // opcRemoveDelay
            // 
            this.opcRemoveDelay.Enabled = false;
            this.opcRemoveDelay.Location = new System.Drawing.Point(463, 360);
            this.opcRemoveDelay.Name = "opcRemoveDelay";
            this.opcRemoveDelay.Size = new System.Drawing.Size(63, 23);
            this.opcRemoveDelay.TabIndex = 10;
            this.opcRemoveDelay.Text = "&Remove";
            this.opcRemoveDelay.UseVisualStyleBackColor = true;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Items.AddRange(new object[] {
            "Single Float",
            "Double",
            "Integer",
            "Char String"});
            this.listBox2.Location = new System.Drawing.Point(107, 101);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(120, 17);
            this.listBox2.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(208, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Current value:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(288, 127);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 20;
            // 
            // putsDisableList
            // 
            this.putsDisableList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.putsTagColumn,
            this.dataTypeColumn,
            this.devDataTypeColumn});
            this.putsDisableList.FullRowSelect = true;
            this.putsDisableList.HideSelection = false;
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            listViewItem3.StateImageIndex = 0;
            this.putsDisableList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.putsDisableList.Location = new System.Drawing.Point(6, 169);
            this.putsDisableList.MultiSelect = false;
            this.putsDisableList.Name = "putsDisableList";
            this.putsDisableList.Size = new System.Drawing.Size(601, 164);
            this.putsDisableList.TabIndex = 2;
            this.putsDisableList.UseCompatibleStateImageBehavior = false;
            this.putsDisableList.View = System.Windows.Forms.View.Details;
            this.putsDisableList.SelectedIndexChanged += new System.EventHandler(this.PutsDisableList_SelectedIndexChanged);
            // 
            // putsTagColumn
            // 
            this.putsTagColumn.Text = "Tag";
            this.putsTagColumn.Width = 377;
            // 
            // dataTypeColumn
            // 
            this.dataTypeColumn.Text = "Data type";
            this.dataTypeColumn.Width = 114;
            // 
            // devDataTypeColumn
            // 
            this.devDataTypeColumn.Text = "Device Data Type";
            this.devDataTypeColumn.Width = 103;
            // 
            // gpEnablePut
            // 
            this.gpEnablePut.Controls.Add(this.listBox3);
            this.gpEnablePut.Controls.Add(this.putsDisableList);
            this.gpEnablePut.Controls.Add(this.textBox1);
            this.gpEnablePut.Controls.Add(this.label5);
            this.gpEnablePut.Controls.Add(this.listBox2);
            this.gpEnablePut.Controls.Add(this.opcRemoveDelay);
            this.gpEnablePut.Controls.Add(this.listBox1);
            this.gpEnablePut.Controls.Add(this.opcAddUpdate);
            this.gpEnablePut.Controls.Add(this.label4);
            this.gpEnablePut.Controls.Add(this.label3);
            this.gpEnablePut.Controls.Add(this.button2);
            this.gpEnablePut.Controls.Add(this.putTagName);
            this.gpEnablePut.Controls.Add(this.label1);
            this.gpEnablePut.Controls.Add(this.putServer);
            this.gpEnablePut.Controls.Add(this.serverLabel);
            this.gpEnablePut.Location = new System.Drawing.Point(16, 123);
            this.gpEnablePut.Name = "gpEnablePut";
            this.gpEnablePut.Size = new System.Drawing.Size(613, 403);
            this.gpEnablePut.TabIndex = 23;
            this.gpEnablePut.TabStop = false;
            this.gpEnablePut.Text = "Enable Put ";
            this.gpEnablePut.Visible = false;
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Items.AddRange(new object[] {
            "Single Float",
            "Double",
            "Integer",
            "Char string"});
            this.listBox3.Location = new System.Drawing.Point(311, 78);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(120, 17);
            this.listBox3.TabIndex = 22;
            // 
            // ServerDisablePutsConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 703);
            this.Controls.Add(this.gpEnablePut);
            this.Controls.Add(this.gpDisableEnablePutOptions);
            this.Controls.Add(this.label2);
            this.Name = "ServerDisablePutsConfigurationForm";
            this.Text = "Tags with Enabled Put";
            this.gpDisableEnablePutOptions.ResumeLayout(false);
            this.gpDisableEnablePutOptions.PerformLayout();
            this.gpEnablePut.ResumeLayout(false);
            this.gpEnablePut.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gpDisableEnablePutOptions;
        private System.Windows.Forms.RadioButton rbEnablePutsSomeTags;
        private System.Windows.Forms.RadioButton rbEnablePutsAllTags;
        private System.Windows.Forms.CheckBox cbEnablePutsOperations;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.TextBox putServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox putTagName;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button opcAddUpdate;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button opcRemoveDelay;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ListView putsDisableList;
        private System.Windows.Forms.ColumnHeader putsTagColumn;
        private System.Windows.Forms.ColumnHeader dataTypeColumn;
        private System.Windows.Forms.ColumnHeader devDataTypeColumn;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.GroupBox gpEnablePut;
    }
}
