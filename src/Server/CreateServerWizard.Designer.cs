namespace BelneLia.CIMIO.Management.Server
{
    partial class CreateServerWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateServerWizard));
            this.WizardAddServer = new Belnelia.Enterprise.CommonDialogs.AdvancedWizard();
            this.wizardOpcUa = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.GroupBoxDiscovery = new System.Windows.Forms.GroupBox();
            this.RadioButtonEndpoint = new System.Windows.Forms.RadioButton();
            this.RadioButtonServer = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.opcuaServerList = new System.Windows.Forms.ListView();
            this.columnOpcUaName = new System.Windows.Forms.ColumnHeader();
            this.columnOpcUaUri = new System.Windows.Forms.ColumnHeader();
            this.columnSecure = new System.Windows.Forms.ColumnHeader();
            this.columnSecurityPolicy = new System.Windows.Forms.ColumnHeader();
            this.opcuaServerDiscover = new System.Windows.Forms.Button();
            this.opcuaServerNode = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.wizardOpc = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.OPCDADISCOVER = new System.Windows.Forms.Button();
            this.opcdaserver = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.OPCDAServerNode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.OPCDAServerList = new System.Windows.Forms.ListView();
            this.columnOpcName = new System.Windows.Forms.ColumnHeader();
            this.wizardGeneralPage = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.cbCheckHealth = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbStartAtBoot = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableCredentialEntry = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.interfaceDescription = new System.Windows.Forms.TextBox();
            this.generalInterafceName = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.serverCredentialGroup = new System.Windows.Forms.GroupBox();
            this.generalCimioPassword = new System.Windows.Forms.TextBox();
            this.generalCimioUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUsername = new System.Windows.Forms.Label();
            this.wizardPageWelcome = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.comboInterfaceSelect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.wizardProgress = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.progressTextBox = new System.Windows.Forms.TextBox();
            this.progressMainStatus = new System.Windows.Forms.Label();
            this.wizardSummary = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.label13 = new System.Windows.Forms.Label();
            this.actionsList = new System.Windows.Forms.ListBox();
            this.wizardPD = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.pdDiscover = new System.Windows.Forms.Button();
            this.pdServerList = new System.Windows.Forms.ListView();
            this.columnPDName = new System.Windows.Forms.ColumnHeader();
            this.columnPDType = new System.Windows.Forms.ColumnHeader();
            this.columnPDProperty = new System.Windows.Forms.ColumnHeader();
            this.txtpdServer = new System.Windows.Forms.TextBox();
            this.lblPDServer = new System.Windows.Forms.Label();
            this.lblPDDescr2 = new System.Windows.Forms.Label();
            this.lblPDDescr1 = new System.Windows.Forms.Label();
            this.lblPDDescr3 = new System.Windows.Forms.Label();
            this.wizardStagePanel1 = new BelneLia.Enterprise.CommonDialogs.WizardStagePanel();
            this.WizardAddServer.SuspendLayout();
            this.wizardOpcUa.SuspendLayout();
            this.GroupBoxDiscovery.SuspendLayout();
            this.wizardOpc.SuspendLayout();
            this.wizardGeneralPage.SuspendLayout();
            this.serverCredentialGroup.SuspendLayout();
            this.wizardPageWelcome.SuspendLayout();
            this.wizardProgress.SuspendLayout();
            this.wizardSummary.SuspendLayout();
            this.wizardPD.SuspendLayout();
            this.SuspendLayout();
            // 
            // WizardAddServer
            // 
            this.WizardAddServer.BackButtonEnabled = false;
            this.WizardAddServer.BackButtonText = "< Back";
            this.WizardAddServer.ButtonLayout = Belnelia.Enterprise.CommonDialogs.ButtonLayoutKind.Default;
            this.WizardAddServer.CancelButtonText = "&Cancel";
            this.WizardAddServer.Controls.Add(this.wizardPageWelcome);
            this.WizardAddServer.Controls.Add(this.wizardProgress);
            this.WizardAddServer.Controls.Add(this.wizardSummary);
            this.WizardAddServer.Controls.Add(this.wizardPD);
            this.WizardAddServer.Controls.Add(this.wizardOpcUa);
            this.WizardAddServer.Controls.Add(this.wizardOpc);
            this.WizardAddServer.Controls.Add(this.wizardGeneralPage);
            this.WizardAddServer.CurrentPageIsFinishPage = false;
            this.WizardAddServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardAddServer.FinishButton = false;
            this.WizardAddServer.FinishButtonEnabled = false;
            this.WizardAddServer.FinishButtonText = "&Finish";
            this.WizardAddServer.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.WizardAddServer.HelpButton = false;
            this.WizardAddServer.HelpButtonText = "&Help";
            this.WizardAddServer.Location = new System.Drawing.Point(0, 0);
            this.WizardAddServer.Name = "WizardAddServer";
            this.WizardAddServer.NextButtonEnabled = false;
            this.WizardAddServer.NextButtonText = "Next >";
            this.WizardAddServer.ProcessKeys = false;
            this.WizardAddServer.Size = new System.Drawing.Size(837, 576);
            this.WizardAddServer.TabIndex = 1;
            this.WizardAddServer.Cancel += new System.EventHandler(this.WizardAddServer_Cancel);
            this.WizardAddServer.Next += new Belnelia.Enterprise.CommonDialogs.WizardEventHandler(this.WizardAddServer_Next);
            this.WizardAddServer.Back += new Belnelia.Enterprise.CommonDialogs.WizardEventHandler(this.WizardAddServer_Back);
            this.WizardAddServer.Finish += new System.EventHandler(this.WizardAddServer_Finish);
            this.WizardAddServer.PageChanged += new Belnelia.Enterprise.CommonDialogs.PageChangedEventHandler(this.WizardAddServer_PageChanged);
            // 
            // wizardOpcUa
            // 
            this.wizardOpcUa.BackColor = System.Drawing.Color.White;
            this.wizardOpcUa.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardOpcUa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardOpcUa.Controls.Add(this.GroupBoxDiscovery);
            this.wizardOpcUa.Controls.Add(this.label12);
            this.wizardOpcUa.Controls.Add(this.label11);
            this.wizardOpcUa.Controls.Add(this.label22);
            this.wizardOpcUa.Controls.Add(this.opcuaServerList);
            this.wizardOpcUa.Controls.Add(this.opcuaServerDiscover);
            this.wizardOpcUa.Controls.Add(this.opcuaServerNode);
            this.wizardOpcUa.Controls.Add(this.label17);
            this.wizardOpcUa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardOpcUa.Header = true;
            this.wizardOpcUa.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardOpcUa.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardOpcUa.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardOpcUa.HeaderImage")));
            this.wizardOpcUa.HeaderImageVisible = false;
            this.wizardOpcUa.HeaderTitle = "Interface Configuration";
            this.wizardOpcUa.Location = new System.Drawing.Point(0, 0);
            this.wizardOpcUa.Name = "wizardOpcUa";
            this.wizardOpcUa.PreviousPage = 0;
            this.wizardOpcUa.Size = new System.Drawing.Size(837, 576);
            this.wizardOpcUa.SubTitle = "";
            this.wizardOpcUa.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardOpcUa.TabIndex = 4;
            this.wizardOpcUa.TabStops = new string[0];
            // 
            // GroupBoxDiscovery
            // 
            this.GroupBoxDiscovery.Controls.Add(this.RadioButtonEndpoint);
            this.GroupBoxDiscovery.Controls.Add(this.RadioButtonServer);
            this.GroupBoxDiscovery.Location = new System.Drawing.Point(193, 270);
            this.GroupBoxDiscovery.Name = "GroupBoxDiscovery";
            this.GroupBoxDiscovery.Size = new System.Drawing.Size(150, 42);
            this.GroupBoxDiscovery.TabIndex = 11;
            this.GroupBoxDiscovery.TabStop = false;
            this.GroupBoxDiscovery.Text = "Discovery";
            // 
            // RadioButtonEndpoint
            // 
            this.RadioButtonEndpoint.AutoSize = true;
            this.RadioButtonEndpoint.Location = new System.Drawing.Point(72, 16);
            this.RadioButtonEndpoint.Name = "RadioButtonEndpoint";
            this.RadioButtonEndpoint.Size = new System.Drawing.Size(67, 17);
            this.RadioButtonEndpoint.TabIndex = 1;
            this.RadioButtonEndpoint.TabStop = true;
            this.RadioButtonEndpoint.Text = "Endpoint";
            this.RadioButtonEndpoint.UseVisualStyleBackColor = true;
            this.RadioButtonEndpoint.CheckedChanged += new System.EventHandler(this.RadioButtonEndpoint_CheckedChanged);
            // 
            // RadioButtonServer
            // 
            this.RadioButtonServer.AutoSize = true;
            this.RadioButtonServer.Location = new System.Drawing.Point(9, 16);
            this.RadioButtonServer.Name = "RadioButtonServer";
            this.RadioButtonServer.Size = new System.Drawing.Size(56, 17);
            this.RadioButtonServer.TabIndex = 0;
            this.RadioButtonServer.TabStop = true;
            this.RadioButtonServer.Text = "Server";
            this.RadioButtonServer.UseVisualStyleBackColor = true;
            this.RadioButtonServer.CheckedChanged += new System.EventHandler(this.RadioButtonServer_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(202, 185);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(586, 72);
            this.label12.TabIndex = 10;
            this.label12.Text = resources.GetString("label12.Text");
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(202, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(586, 34);
            this.label11.TabIndex = 10;
            this.label11.Text = "It is usually best if the OPC UA server is running on the same computer as the Cim-IO for OPC UA interface.  But, if necessary, it can also be configured to run on a different computer.";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(202, 99);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(586, 34);
            this.label22.TabIndex = 10;
            this.label22.Text = "The Cim-IO for OPC UA interface will obtain process data from an OPC UA server that is typically supplied by a DCS vendor, a PLC vendor, or other third-party.";
            // 
            // opcuaServerList
            // 
            this.opcuaServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnOpcUaName,
            this.columnOpcUaUri,
            this.columnSecure,
            this.columnSecurityPolicy});
            this.opcuaServerList.FullRowSelect = true;
            this.opcuaServerList.HideSelection = false;
            this.opcuaServerList.Location = new System.Drawing.Point(192, 319);
            this.opcuaServerList.MultiSelect = false;
            this.opcuaServerList.Name = "opcuaServerList";
            this.opcuaServerList.Size = new System.Drawing.Size(750, 121);
            this.opcuaServerList.TabIndex = 4;
            this.opcuaServerList.UseCompatibleStateImageBehavior = false;
            this.opcuaServerList.View = System.Windows.Forms.View.Details;
            // 
            // columnOpcUaName
            // 
            this.columnOpcUaName.Text = "OPC UA server name";
            this.columnOpcUaName.Width = 150;
            // 
            // columnOpcUaUri
            // 
            this.columnOpcUaUri.Text = "Uri";
            this.columnOpcUaUri.Width = 300;
            // 
            // columnSecure
            // 
            this.columnSecure.Text = "Security Mode";
            this.columnSecure.Width = 93;
            // 
            // columnSecurityPolicy
            // 
            this.columnSecurityPolicy.Text = "Security Policy";
            this.columnSecurityPolicy.Width = 92;
            // 
            // opcuaServerDiscover
            // 
            this.opcuaServerDiscover.Location = new System.Drawing.Point(681, 284);
            this.opcuaServerDiscover.Name = "opcuaServerDiscover";
            this.opcuaServerDiscover.Size = new System.Drawing.Size(82, 26);
            this.opcuaServerDiscover.TabIndex = 3;
            this.opcuaServerDiscover.Text = "Discover";
            this.opcuaServerDiscover.UseVisualStyleBackColor = true;
            this.opcuaServerDiscover.Click += new System.EventHandler(this.opcuaServerDiscover_Click);
            // 
            // opcuaServerNode
            // 
            this.opcuaServerNode.Location = new System.Drawing.Point(359, 285);
            this.opcuaServerNode.MaxLength = 1024;
            this.opcuaServerNode.Name = "opcuaServerNode";
            this.opcuaServerNode.Size = new System.Drawing.Size(316, 20);
            this.opcuaServerNode.TabIndex = 2;
            this.opcuaServerNode.Text = "ALPHA";
            this.opcuaServerNode.TextChanged += new System.EventHandler(this.opcuaServerNode_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(202, 289);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(129, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "OPC UA server computer:";
            // 
            // wizardOpc
            // 
            this.wizardOpc.BackColor = System.Drawing.Color.White;
            this.wizardOpc.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardOpc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardOpc.Controls.Add(this.label10);
            this.wizardOpc.Controls.Add(this.label1);
            this.wizardOpc.Controls.Add(this.label23);
            this.wizardOpc.Controls.Add(this.OPCDADISCOVER);
            this.wizardOpc.Controls.Add(this.opcdaserver);
            this.wizardOpc.Controls.Add(this.label5);
            this.wizardOpc.Controls.Add(this.OPCDAServerNode);
            this.wizardOpc.Controls.Add(this.label8);
            this.wizardOpc.Controls.Add(this.OPCDAServerList);
            this.wizardOpc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardOpc.Header = true;
            this.wizardOpc.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardOpc.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardOpc.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardOpc.HeaderImage")));
            this.wizardOpc.HeaderImageVisible = false;
            this.wizardOpc.HeaderTitle = "Interface Configuration";
            this.wizardOpc.Location = new System.Drawing.Point(0, 0);
            this.wizardOpc.Name = "wizardOpc";
            this.wizardOpc.PreviousPage = 0;
            this.wizardOpc.Size = new System.Drawing.Size(837, 576);
            this.wizardOpc.SubTitle = "";
            this.wizardOpc.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardOpc.TabIndex = 3;
            this.wizardOpc.TabStops = new string[0];
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(212, 190);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(577, 39);
            this.label10.TabIndex = 11;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(211, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(577, 31);
            this.label1.TabIndex = 11;
            this.label1.Text = "It is usually best if the OPC DA server is running on the same computer as the Cim-IO for OPC interface.  But, if necessary, it can also be configured to run on a different computer.";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(212, 104);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(577, 32);
            this.label23.TabIndex = 11;
            this.label23.Text = "The Cim-IO for OPC interface will obtain process data from an OPC DA server that is typically supplied by a DCS vendor, a PLC vendor, or other third-party.";
            // 
            // OPCDADISCOVER
            // 
            this.OPCDADISCOVER.Location = new System.Drawing.Point(622, 234);
            this.OPCDADISCOVER.Name = "OPCDADISCOVER";
            this.OPCDADISCOVER.Size = new System.Drawing.Size(83, 23);
            this.OPCDADISCOVER.TabIndex = 1;
            this.OPCDADISCOVER.Text = "Discover";
            this.OPCDADISCOVER.UseVisualStyleBackColor = true;
            this.OPCDADISCOVER.Click += new System.EventHandler(this.OPCDADISCOVER_Click);
            // 
            // opcdaserver
            // 
            this.opcdaserver.Location = new System.Drawing.Point(359, 271);
            this.opcdaserver.Name = "opcdaserver";
            this.opcdaserver.Size = new System.Drawing.Size(417, 20);
            this.opcdaserver.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(214, 274);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "OPC DA server:";
            // 
            // OPCDAServerNode
            // 
            this.OPCDAServerNode.Location = new System.Drawing.Point(359, 237);
            this.OPCDAServerNode.Name = "OPCDAServerNode";
            this.OPCDAServerNode.Size = new System.Drawing.Size(242, 20);
            this.OPCDAServerNode.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(214, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(129, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "OPC DA server computer:";
            // 
            // OPCDAServerList
            // 
            this.OPCDAServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnOpcName});
            this.OPCDAServerList.FullRowSelect = true;
            this.OPCDAServerList.HideSelection = false;
            this.OPCDAServerList.Location = new System.Drawing.Point(214, 305);
            this.OPCDAServerList.MultiSelect = false;
            this.OPCDAServerList.Name = "OPCDAServerList";
            this.OPCDAServerList.Size = new System.Drawing.Size(562, 121);
            this.OPCDAServerList.TabIndex = 3;
            this.OPCDAServerList.UseCompatibleStateImageBehavior = false;
            this.OPCDAServerList.View = System.Windows.Forms.View.Details;
            this.OPCDAServerList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OPCDAServerList_ColumnWidthChanging);
            this.OPCDAServerList.SelectedIndexChanged += new System.EventHandler(this.OPCDAServerList_SelectedIndexChanged);
            // 
            // columnOpcName
            // 
            this.columnOpcName.Text = "Discovered OPC DA Server";
            this.columnOpcName.Width = 555;
            // 
            // wizardGeneralPage
            // 
            this.wizardGeneralPage.BackColor = System.Drawing.Color.White;
            this.wizardGeneralPage.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardGeneralPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardGeneralPage.Controls.Add(this.cbCheckHealth);
            this.wizardGeneralPage.Controls.Add(this.label7);
            this.wizardGeneralPage.Controls.Add(this.cbStartAtBoot);
            this.wizardGeneralPage.Controls.Add(this.checkBoxEnableCredentialEntry);
            this.wizardGeneralPage.Controls.Add(this.label6);
            this.wizardGeneralPage.Controls.Add(this.label9);
            this.wizardGeneralPage.Controls.Add(this.interfaceDescription);
            this.wizardGeneralPage.Controls.Add(this.generalInterafceName);
            this.wizardGeneralPage.Controls.Add(this.label95);
            this.wizardGeneralPage.Controls.Add(this.label96);
            this.wizardGeneralPage.Controls.Add(this.label81);
            this.wizardGeneralPage.Controls.Add(this.serverCredentialGroup);
            this.wizardGeneralPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardGeneralPage.Header = true;
            this.wizardGeneralPage.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardGeneralPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardGeneralPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardGeneralPage.HeaderImage")));
            this.wizardGeneralPage.HeaderImageVisible = false;
            this.wizardGeneralPage.HeaderTitle = "Give the interface a name and description";
            this.wizardGeneralPage.Location = new System.Drawing.Point(0, 0);
            this.wizardGeneralPage.Name = "wizardGeneralPage";
            this.wizardGeneralPage.PreviousPage = 0;
            this.wizardGeneralPage.Size = new System.Drawing.Size(837, 576);
            this.wizardGeneralPage.SubTitle = "";
            this.wizardGeneralPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardGeneralPage.TabIndex = 14;
            this.wizardGeneralPage.TabStops = new string[0];
            // 
            // cbCheckHealth
            // 
            this.cbCheckHealth.AutoSize = true;
            this.cbCheckHealth.Enabled = false;
            this.cbCheckHealth.Location = new System.Drawing.Point(553, 481);
            this.cbCheckHealth.Name = "cbCheckHealth";
            this.cbCheckHealth.Size = new System.Drawing.Size(184, 17);
            this.cbCheckHealth.TabIndex = 7;
            this.cbCheckHealth.Text = "Check health of server processes";
            this.cbCheckHealth.UseVisualStyleBackColor = true;
            this.cbCheckHealth.CheckedChanged += new System.EventHandler(this.cbCheckHealth_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(231, 427);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(507, 48);
            this.label7.TabIndex = 8;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // cbStartAtBoot
            // 
            this.cbStartAtBoot.AutoSize = true;
            this.cbStartAtBoot.Location = new System.Drawing.Point(264, 481);
            this.cbStartAtBoot.Name = "cbStartAtBoot";
            this.cbStartAtBoot.Size = new System.Drawing.Size(84, 17);
            this.cbStartAtBoot.TabIndex = 6;
            this.cbStartAtBoot.Text = "Start at boot";
            this.cbStartAtBoot.UseVisualStyleBackColor = true;
            this.cbStartAtBoot.CheckedChanged += new System.EventHandler(this.cbStartAtBoot_CheckedChanged);
            // 
            // checkBoxEnableCredentialEntry
            // 
            this.checkBoxEnableCredentialEntry.AutoSize = true;
            this.checkBoxEnableCredentialEntry.Location = new System.Drawing.Point(230, 258);
            this.checkBoxEnableCredentialEntry.Name = "checkBoxEnableCredentialEntry";
            this.checkBoxEnableCredentialEntry.Size = new System.Drawing.Size(210, 17);
            this.checkBoxEnableCredentialEntry.TabIndex = 3;
            this.checkBoxEnableCredentialEntry.Text = "Allow entry of user name and password";
            this.checkBoxEnableCredentialEntry.UseVisualStyleBackColor = true;
            this.checkBoxEnableCredentialEntry.CheckedChanged += new System.EventHandler(this.checkBoxEnableCredentialEntry_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(230, 366);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(507, 61);
            this.label6.TabIndex = 7;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(263, 179);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Interface description:";
            // 
            // interfaceDescription
            // 
            this.interfaceDescription.Location = new System.Drawing.Point(430, 174);
            this.interfaceDescription.MaxLength = 50;
            this.interfaceDescription.Name = "interfaceDescription";
            this.interfaceDescription.Size = new System.Drawing.Size(204, 20);
            this.interfaceDescription.TabIndex = 2;
            // 
            // generalInterafceName
            // 
            this.generalInterafceName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.generalInterafceName.Location = new System.Drawing.Point(430, 136);
            this.generalInterafceName.MaxLength = 15;
            this.generalInterafceName.Name = "generalInterafceName";
            this.generalInterafceName.Size = new System.Drawing.Size(204, 20);
            this.generalInterafceName.TabIndex = 1;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(263, 139);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(81, 13);
            this.label95.TabIndex = 2;
            this.label95.Text = "Interface name:";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(234, 112);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(494, 13);
            this.label96.TabIndex = 1;
            this.label96.Text = "Enter a name and description for the interface to be added.  The name should not include blank spaces";
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(230, 208);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(507, 48);
            this.label81.TabIndex = 1;
            this.label81.Text = resources.GetString("label81.Text");
            // 
            // serverCredentialGroup
            // 
            this.serverCredentialGroup.Controls.Add(this.generalCimioPassword);
            this.serverCredentialGroup.Controls.Add(this.generalCimioUsername);
            this.serverCredentialGroup.Controls.Add(this.labelPassword);
            this.serverCredentialGroup.Controls.Add(this.labelUsername);
            this.serverCredentialGroup.Location = new System.Drawing.Point(229, 275);
            this.serverCredentialGroup.Name = "serverCredentialGroup";
            this.serverCredentialGroup.Size = new System.Drawing.Size(455, 91);
            this.serverCredentialGroup.TabIndex = 1;
            this.serverCredentialGroup.TabStop = false;
            this.serverCredentialGroup.Enter += new System.EventHandler(this.serverCredentialGroup_Enter);
            // 
            // generalCimioPassword
            // 
            this.generalCimioPassword.Enabled = false;
            this.generalCimioPassword.Location = new System.Drawing.Point(199, 53);
            this.generalCimioPassword.Name = "generalCimioPassword";
            this.generalCimioPassword.Size = new System.Drawing.Size(204, 20);
            this.generalCimioPassword.TabIndex = 5;
            this.generalCimioPassword.UseSystemPasswordChar = true;
            this.generalCimioPassword.TextChanged += new System.EventHandler(this.ServerCredentialChanged);
            // 
            // generalCimioUsername
            // 
            this.generalCimioUsername.Enabled = false;
            this.generalCimioUsername.Location = new System.Drawing.Point(199, 16);
            this.generalCimioUsername.Name = "generalCimioUsername";
            this.generalCimioUsername.Size = new System.Drawing.Size(204, 20);
            this.generalCimioUsername.TabIndex = 4;
            this.generalCimioUsername.TextChanged += new System.EventHandler(this.ServerCredentialChanged);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Enabled = false;
            this.labelPassword.Location = new System.Drawing.Point(32, 50);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(56, 13);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "Password:";
            this.labelPassword.Click += new System.EventHandler(this.labelPassword_Click);
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Enabled = false;
            this.labelUsername.Location = new System.Drawing.Point(32, 22);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(58, 13);
            this.labelUsername.TabIndex = 2;
            this.labelUsername.Text = "Username:";
            this.labelUsername.Click += new System.EventHandler(this.labelUsername_Click);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.BackColor = System.Drawing.Color.White;
            this.wizardPageWelcome.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardPageWelcome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardPageWelcome.Controls.Add(this.comboInterfaceSelect);
            this.wizardPageWelcome.Controls.Add(this.label4);
            this.wizardPageWelcome.Controls.Add(this.label3);
            this.wizardPageWelcome.Controls.Add(this.label2);
            this.wizardPageWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageWelcome.Header = true;
            this.wizardPageWelcome.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardPageWelcome.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardPageWelcome.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPageWelcome.HeaderImage")));
            this.wizardPageWelcome.HeaderImageVisible = false;
            this.wizardPageWelcome.HeaderTitle = "Welcome to Add Cim-IO Interface Wizard ";
            this.wizardPageWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.PreviousPage = 0;
            this.wizardPageWelcome.Size = new System.Drawing.Size(837, 536);
            this.wizardPageWelcome.SubTitle = "";
            this.wizardPageWelcome.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardPageWelcome.TabIndex = 1;
            this.wizardPageWelcome.TabStops = new string[0];
            // 
            // comboInterfaceSelect
            // 
            this.comboInterfaceSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterfaceSelect.FormattingEnabled = true;
            this.comboInterfaceSelect.Location = new System.Drawing.Point(500, 424);
            this.comboInterfaceSelect.Name = "comboInterfaceSelect";
            this.comboInterfaceSelect.Size = new System.Drawing.Size(238, 21);
            this.comboInterfaceSelect.TabIndex = 1;
            this.comboInterfaceSelect.SelectedIndexChanged += new System.EventHandler(this.comboInterfaceSelect_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(226, 427);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(216, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Select the Cim-IO interface to be configured:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(223, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(527, 55);
            this.label3.TabIndex = 3;
            this.label3.Text = "This wizard will help you configure one of the Cim-IO interfaces that is installed on this computer.  ";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(222, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(523, 76);
            this.label2.TabIndex = 2;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // wizardProgress
            // 
            this.wizardProgress.BackColor = System.Drawing.Color.White;
            this.wizardProgress.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardProgress.Controls.Add(this.progressTextBox);
            this.wizardProgress.Controls.Add(this.progressMainStatus);
            this.wizardProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardProgress.Header = true;
            this.wizardProgress.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardProgress.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardProgress.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardProgress.HeaderImage")));
            this.wizardProgress.HeaderImageVisible = false;
            this.wizardProgress.HeaderTitle = "Progress";
            this.wizardProgress.Location = new System.Drawing.Point(0, 0);
            this.wizardProgress.Name = "wizardProgress";
            this.wizardProgress.PreviousPage = 0;
            this.wizardProgress.Size = new System.Drawing.Size(837, 536);
            this.wizardProgress.SubTitle = "";
            this.wizardProgress.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardProgress.TabIndex = 7;
            this.wizardProgress.TabStops = new string[0];
            // 
            // progressTextBox
            // 
            this.progressTextBox.BackColor = System.Drawing.Color.White;
            this.progressTextBox.Location = new System.Drawing.Point(214, 173);
            this.progressTextBox.Multiline = true;
            this.progressTextBox.Name = "progressTextBox";
            this.progressTextBox.ReadOnly = true;
            this.progressTextBox.Size = new System.Drawing.Size(573, 302);
            this.progressTextBox.TabIndex = 3;
            // 
            // progressMainStatus
            // 
            this.progressMainStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressMainStatus.Location = new System.Drawing.Point(217, 109);
            this.progressMainStatus.Name = "progressMainStatus";
            this.progressMainStatus.Size = new System.Drawing.Size(572, 44);
            this.progressMainStatus.TabIndex = 2;
            this.progressMainStatus.Text = "Cim-IO server successfully created.";
            // 
            // wizardSummary
            // 
            this.wizardSummary.BackColor = System.Drawing.Color.White;
            this.wizardSummary.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardSummary.Controls.Add(this.label13);
            this.wizardSummary.Controls.Add(this.actionsList);
            this.wizardSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardSummary.Header = true;
            this.wizardSummary.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardSummary.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardSummary.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardSummary.HeaderImage")));
            this.wizardSummary.HeaderImageVisible = false;
            this.wizardSummary.HeaderTitle = "Summary";
            this.wizardSummary.Location = new System.Drawing.Point(0, 0);
            this.wizardSummary.Name = "wizardSummary";
            this.wizardSummary.PreviousPage = 0;
            this.wizardSummary.Size = new System.Drawing.Size(837, 536);
            this.wizardSummary.SubTitle = "";
            this.wizardSummary.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardSummary.TabIndex = 5;
            this.wizardSummary.TabStops = new string[0];
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(230, 119);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(533, 49);
            this.label13.TabIndex = 3;
            this.label13.Text = "You have completed the entry of interface configuration settings.  The interface will be added and started after you click the Next button.";
            // 
            // actionsList
            // 
            this.actionsList.FormattingEnabled = true;
            this.actionsList.Items.AddRange(new object[] {
            "1. Configure  new \"CIMIO for OPC\" interface \"IO_OPC1\"",
            "2. Start \"IO_OPC1\" processes",
            "3. Establish connection to ALPHA",
            "4. Create CIMIO device record in ALPHA InfoPlus.21 database",
            "5. Start client tasks in ALPHA"});
            this.actionsList.Location = new System.Drawing.Point(230, 168);
            this.actionsList.Name = "actionsList";
            this.actionsList.Size = new System.Drawing.Size(533, 329);
            this.actionsList.TabIndex = 2;
            // 
            // wizardPD
            // 
            this.wizardPD.BackColor = System.Drawing.Color.White;
            this.wizardPD.BackgroundImage = global::BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.wizardPD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardPD.Controls.Add(this.pdDiscover);
            this.wizardPD.Controls.Add(this.pdServerList);
            this.wizardPD.Controls.Add(this.txtpdServer);
            this.wizardPD.Controls.Add(this.lblPDServer);
            this.wizardPD.Controls.Add(this.lblPDDescr2);
            this.wizardPD.Controls.Add(this.lblPDDescr1);
            this.wizardPD.Controls.Add(this.lblPDDescr3);
            this.wizardPD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPD.Header = true;
            this.wizardPD.HeaderBackgroundColor = System.Drawing.Color.White;
            this.wizardPD.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardPD.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPD.HeaderImage")));
            this.wizardPD.HeaderImageVisible = false;
            this.wizardPD.HeaderTitle = "Interface Configuration";
            this.wizardPD.Location = new System.Drawing.Point(0, 0);
            this.wizardPD.Name = "wizardPD";
            this.wizardPD.PreviousPage = 0;
            this.wizardPD.Size = new System.Drawing.Size(837, 536);
            this.wizardPD.SubTitle = "";
            this.wizardPD.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardPD.TabIndex = 15;
            this.wizardPD.TabStops = new string[0];
            // 
            // pdDiscover
            // 
            this.pdDiscover.Location = new System.Drawing.Point(681, 228);
            this.pdDiscover.Name = "pdDiscover";
            this.pdDiscover.Size = new System.Drawing.Size(82, 26);
            this.pdDiscover.TabIndex = 19;
            this.pdDiscover.Text = "Discover";
            this.pdDiscover.UseVisualStyleBackColor = true;
            this.pdDiscover.Click += new System.EventHandler(this.pdDiscover_Click);
            // 
            // pdServerList
            // 
            this.pdServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPDName,
            this.columnPDType,
            this.columnPDProperty});
            this.pdServerList.FullRowSelect = true;
            this.pdServerList.HideSelection = false;
            this.pdServerList.Location = new System.Drawing.Point(193, 271);
            this.pdServerList.MultiSelect = false;
            this.pdServerList.Name = "pdServerList";
            this.pdServerList.Size = new System.Drawing.Size(562, 121);
            this.pdServerList.TabIndex = 18;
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
            this.columnPDType.Width = 120;
            // 
            // columnPDProperty
            // 
            this.columnPDProperty.Text = "Property";
            this.columnPDProperty.Width = 350;
            // 
            // txtpdServer
            // 
            this.txtpdServer.Location = new System.Drawing.Point(346, 236);
            this.txtpdServer.MaxLength = 31;
            this.txtpdServer.Name = "txtpdServer";
            this.txtpdServer.Size = new System.Drawing.Size(316, 20);
            this.txtpdServer.TabIndex = 17;
            // 
            // lblPDServer
            // 
            this.lblPDServer.AutoSize = true;
            this.lblPDServer.Location = new System.Drawing.Point(205, 243);
            this.lblPDServer.Name = "lblPDServer";
            this.lblPDServer.Size = new System.Drawing.Size(119, 13);
            this.lblPDServer.TabIndex = 16;
            this.lblPDServer.Text = "ADSA Source selected:";
            // 
            // lblPDDescr2
            // 
            this.lblPDDescr2.Location = new System.Drawing.Point(205, 130);
            this.lblPDDescr2.Name = "lblPDDescr2";
            this.lblPDDescr2.Size = new System.Drawing.Size(571, 49);
            this.lblPDDescr2.TabIndex = 14;
            this.lblPDDescr2.Text = resources.GetString("lblPDDescr2.Text");
            // 
            // lblPDDescr1
            // 
            this.lblPDDescr1.Location = new System.Drawing.Point(203, 99);
            this.lblPDDescr1.Name = "lblPDDescr1";
            this.lblPDDescr1.Size = new System.Drawing.Size(586, 34);
            this.lblPDDescr1.TabIndex = 15;
            this.lblPDDescr1.Text = "The Cim-IO for Process Data interface will exchange data with a Process Data ADSA source defined in an ADSA directory.";
            // 
            // lblPDDescr3
            // 
            this.lblPDDescr3.Location = new System.Drawing.Point(203, 190);
            this.lblPDDescr3.Name = "lblPDDescr3";
            this.lblPDDescr3.Size = new System.Drawing.Size(586, 52);
            this.lblPDDescr3.TabIndex = 13;
            this.lblPDDescr3.Text = "Press the Discover button to view a list of ADSA Process data sources that have been configured on the computer.  Finally select the desired ADSA source. ";
            // 
            // wizardStagePanel1
            // 
            this.wizardStagePanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.wizardStagePanel1.BackColor = System.Drawing.Color.Transparent;
            this.wizardStagePanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardStagePanel1.BackgroundImage")));
            this.wizardStagePanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardStagePanel1.CurrentStage = null;
            this.wizardStagePanel1.Location = new System.Drawing.Point(0, 91);
            this.wizardStagePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.wizardStagePanel1.Name = "wizardStagePanel1";
            this.wizardStagePanel1.Size = new System.Drawing.Size(171, 485);
            this.wizardStagePanel1.TabIndex = 0;
            this.wizardStagePanel1.StageClicked += new BelneLia.Enterprise.CommonDialogs.StageClickedEventHandler(this.wizardStagePanel1_StageClicked);
            // 
            // CreateServerWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(837, 576);
            this.Controls.Add(this.wizardStagePanel1);
            this.Controls.Add(this.WizardAddServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateServerWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Cim-IO Interface Wizard";
            this.Load += new System.EventHandler(this.CreateServerWizard_Load);
            this.WizardAddServer.ResumeLayout(false);
            this.wizardOpcUa.ResumeLayout(false);
            this.wizardOpcUa.PerformLayout();
            this.GroupBoxDiscovery.ResumeLayout(false);
            this.GroupBoxDiscovery.PerformLayout();
            this.wizardOpc.ResumeLayout(false);
            this.wizardOpc.PerformLayout();
            this.wizardGeneralPage.ResumeLayout(false);
            this.wizardGeneralPage.PerformLayout();
            this.serverCredentialGroup.ResumeLayout(false);
            this.serverCredentialGroup.PerformLayout();
            this.wizardPageWelcome.ResumeLayout(false);
            this.wizardPageWelcome.PerformLayout();
            this.wizardProgress.ResumeLayout(false);
            this.wizardProgress.PerformLayout();
            this.wizardSummary.ResumeLayout(false);
            this.wizardPD.ResumeLayout(false);
            this.wizardPD.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BelneLia.Enterprise.CommonDialogs.WizardStagePanel wizardStagePanel1;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardOpcUa;
        private System.Windows.Forms.ListView opcuaServerList;
        private System.Windows.Forms.ColumnHeader columnOpcUaName;
        private System.Windows.Forms.ColumnHeader columnOpcUaUri;
        private System.Windows.Forms.Button opcuaServerDiscover;
        private System.Windows.Forms.TextBox opcuaServerNode;
        private System.Windows.Forms.Label label17;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardSummary;
        private System.Windows.Forms.ListBox actionsList;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardProgress;
        private System.Windows.Forms.Label progressMainStatus;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardPageWelcome;
        private System.Windows.Forms.ComboBox comboInterfaceSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardOpc;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button OPCDADISCOVER;
        private System.Windows.Forms.TextBox OPCDAServerNode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListView OPCDAServerList;
        private System.Windows.Forms.ColumnHeader columnOpcName;
        private Belnelia.Enterprise.CommonDialogs.AdvancedWizard WizardAddServer;
        private System.Windows.Forms.ColumnHeader columnSecure;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardGeneralPage;
        private System.Windows.Forms.TextBox generalCimioPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox generalCimioUsername;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox generalInterafceName;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.GroupBox serverCredentialGroup;
        private System.Windows.Forms.CheckBox checkBoxEnableCredentialEntry;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox interfaceDescription;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox progressTextBox;
        private System.Windows.Forms.TextBox opcdaserver;
        private System.Windows.Forms.Label label5;
        private Belnelia.Enterprise.CommonDialogs.WizardPage wizardPD;
        private System.Windows.Forms.Label lblPDDescr3;
        private System.Windows.Forms.Label lblPDDescr2;
        private System.Windows.Forms.Label lblPDDescr1;
        private System.Windows.Forms.TextBox txtpdServer;
        private System.Windows.Forms.Label lblPDServer;
        private System.Windows.Forms.Button pdDiscover;
        private System.Windows.Forms.ListView pdServerList;
        private System.Windows.Forms.ColumnHeader columnPDName;
        private System.Windows.Forms.ColumnHeader columnPDType;
        private System.Windows.Forms.ColumnHeader columnPDProperty;
        private System.Windows.Forms.CheckBox cbCheckHealth;
        private System.Windows.Forms.CheckBox cbStartAtBoot;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox GroupBoxDiscovery;
        private System.Windows.Forms.RadioButton RadioButtonEndpoint;
        private System.Windows.Forms.RadioButton RadioButtonServer;
        private System.Windows.Forms.ColumnHeader columnSecurityPolicy;
    }
}
