namespace BelneLia.CIMIO.Management.Server
{
    partial class ServerSemAPIControl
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
            this.semApiLogFileAlwaysOpen = new System.Windows.Forms.CheckBox();
            this.semApiUseExceptionScreen = new System.Windows.Forms.CheckBox();
            this.semApiDebugLevel = new System.Windows.Forms.ComboBox();
            this.label94 = new System.Windows.Forms.Label();
            this.semApiSendTimeout = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.semApiClientTimeout = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.semApiMaxExceptionRead = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.semApiForceUpdate = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.semApiDIOPLog2 = new System.Windows.Forms.TextBox();
            this.semApiDLGPLog2 = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.semApiDIOPLog1 = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.semApiDLGPLog1 = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.semApiSyncTimeout = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.semApiExceptSleepTime = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.semApiShutdownTimeout = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.semApiReceiveTimout = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.semAPIAutoDisconnect = new System.Windows.Forms.CheckBox();
            this.semAPIDisableWallClock = new System.Windows.Forms.CheckBox();
            this.semAPIHNCCEnable = new System.Windows.Forms.CheckBox();
            this.semAPILowPriority = new System.Windows.Forms.CheckBox();
            this.semAPIRestartICI = new System.Windows.Forms.CheckBox();
            this.semAPIStationControl = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbsemAPIUnsoltimes = new System.Windows.Forms.CheckBox();
            this.cbsemAPIUseLocalTime = new System.Windows.Forms.CheckBox();
            this.cbsemAPIUseDCSTime = new System.Windows.Forms.CheckBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.semAPITimeoffset = new System.Windows.Forms.TextBox();
            this.semAPIReconnectDelay = new System.Windows.Forms.TextBox();
            this.semAPIWatchDogTimer = new System.Windows.Forms.TextBox();
            this.semAPIWatchDogModule = new System.Windows.Forms.TextBox();
            this.semAPILogicalICI = new System.Windows.Forms.TextBox();
            this.semAPIWaitBetweenPolls = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // semApiLogFileAlwaysOpen
            // 
            this.semApiLogFileAlwaysOpen.AutoSize = true;
            this.semApiLogFileAlwaysOpen.Checked = true;
            this.semApiLogFileAlwaysOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.semApiLogFileAlwaysOpen.Location = new System.Drawing.Point(382, 275);
            this.semApiLogFileAlwaysOpen.Name = "semApiLogFileAlwaysOpen";
            this.semApiLogFileAlwaysOpen.Size = new System.Drawing.Size(122, 17);
            this.semApiLogFileAlwaysOpen.TabIndex = 26;
            this.semApiLogFileAlwaysOpen.Text = "Log file always open";
            this.semApiLogFileAlwaysOpen.UseVisualStyleBackColor = true;
            this.semApiLogFileAlwaysOpen.CheckedChanged += new System.EventHandler(this.semApiLogFileAlwaysOpen_CheckedChanged);
            // 
            // semApiUseExceptionScreen
            // 
            this.semApiUseExceptionScreen.AutoSize = true;
            this.semApiUseExceptionScreen.Location = new System.Drawing.Point(382, 258);
            this.semApiUseExceptionScreen.Name = "semApiUseExceptionScreen";
            this.semApiUseExceptionScreen.Size = new System.Drawing.Size(129, 17);
            this.semApiUseExceptionScreen.TabIndex = 23;
            this.semApiUseExceptionScreen.Text = "Use exception screen";
            this.semApiUseExceptionScreen.UseVisualStyleBackColor = true;
            this.semApiUseExceptionScreen.CheckedChanged += new System.EventHandler(this.semApiUseExceptionScreen_CheckedChanged);
            // 
            // semApiDebugLevel
            // 
            this.semApiDebugLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.semApiDebugLevel.FormattingEnabled = true;
            this.semApiDebugLevel.Items.AddRange(new object[] {
            "ALL",
            "OFF",
            "ERROR",
            "WARNING",
            "LOW",
            "MED",
            "HIGH",
            "DEBUG"});
            this.semApiDebugLevel.Location = new System.Drawing.Point(176, 157);
            this.semApiDebugLevel.Name = "semApiDebugLevel";
            this.semApiDebugLevel.Size = new System.Drawing.Size(100, 21);
            this.semApiDebugLevel.TabIndex = 15;
            this.semApiDebugLevel.TextChanged += new System.EventHandler(this.semApiDebugLevel_TextChanged);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(3, 160);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(67, 13);
            this.label94.TabIndex = 48;
            this.label94.Text = "Debug level:";
            // 
            // semApiSendTimeout
            // 
            this.semApiSendTimeout.Location = new System.Drawing.Point(430, 68);
            this.semApiSendTimeout.Name = "semApiSendTimeout";
            this.semApiSendTimeout.Size = new System.Drawing.Size(100, 20);
            this.semApiSendTimeout.TabIndex = 8;
            this.semApiSendTimeout.Text = "50";
            this.semApiSendTimeout.TextChanged += new System.EventHandler(this.semApiSendTimeout_TextChanged);
            this.semApiSendTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(287, 70);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(72, 13);
            this.label74.TabIndex = 34;
            this.label74.Text = "Send timeout:";
            // 
            // semApiClientTimeout
            // 
            this.semApiClientTimeout.Location = new System.Drawing.Point(430, 91);
            this.semApiClientTimeout.Name = "semApiClientTimeout";
            this.semApiClientTimeout.Size = new System.Drawing.Size(100, 20);
            this.semApiClientTimeout.TabIndex = 10;
            this.semApiClientTimeout.Text = "0";
            this.semApiClientTimeout.TextChanged += new System.EventHandler(this.semApiClientTimeout_TextChanged);
            this.semApiClientTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(287, 93);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(73, 13);
            this.label85.TabIndex = 35;
            this.label85.Text = "Client timeout:";
            // 
            // semApiMaxExceptionRead
            // 
            this.semApiMaxExceptionRead.Location = new System.Drawing.Point(430, 136);
            this.semApiMaxExceptionRead.Name = "semApiMaxExceptionRead";
            this.semApiMaxExceptionRead.Size = new System.Drawing.Size(100, 20);
            this.semApiMaxExceptionRead.TabIndex = 14;
            this.semApiMaxExceptionRead.Text = "255";
            this.semApiMaxExceptionRead.TextChanged += new System.EventHandler(this.semApiMaxExceptionRead_TextChanged);
            this.semApiMaxExceptionRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(287, 138);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(103, 13);
            this.label89.TabIndex = 33;
            this.label89.Text = "Max exception read:";
            // 
            // semApiForceUpdate
            // 
            this.semApiForceUpdate.Location = new System.Drawing.Point(176, 113);
            this.semApiForceUpdate.Name = "semApiForceUpdate";
            this.semApiForceUpdate.Size = new System.Drawing.Size(49, 20);
            this.semApiForceUpdate.TabIndex = 11;
            this.semApiForceUpdate.Text = "0";
            this.semApiForceUpdate.TextChanged += new System.EventHandler(this.semApiForceUpdate_TextChanged);
            this.semApiForceUpdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(3, 116);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(73, 13);
            this.label88.TabIndex = 31;
            this.label88.Text = "Force update:";
            // 
            // semApiDIOPLog2
            // 
            this.semApiDIOPLog2.Location = new System.Drawing.Point(431, 206);
            this.semApiDIOPLog2.Name = "semApiDIOPLog2";
            this.semApiDIOPLog2.Size = new System.Drawing.Size(100, 20);
            this.semApiDIOPLog2.TabIndex = 19;
            this.semApiDIOPLog2.Text = "bailey_diop2.log";
            this.semApiDIOPLog2.TextChanged += new System.EventHandler(this.semApiDIOPLog2_TextChanged);
            // 
            // semApiDLGPLog2
            // 
            this.semApiDLGPLog2.Location = new System.Drawing.Point(431, 180);
            this.semApiDLGPLog2.Name = "semApiDLGPLog2";
            this.semApiDLGPLog2.Size = new System.Drawing.Size(100, 20);
            this.semApiDLGPLog2.TabIndex = 17;
            this.semApiDLGPLog2.Text = "bailey_dlgp2.log";
            this.semApiDLGPLog2.TextChanged += new System.EventHandler(this.semApiDLGPLog2_TextChanged);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(289, 208);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(75, 13);
            this.label93.TabIndex = 24;
            this.label93.Text = "DIOP log2 file:";
            // 
            // semApiDIOPLog1
            // 
            this.semApiDIOPLog1.Location = new System.Drawing.Point(176, 207);
            this.semApiDIOPLog1.Name = "semApiDIOPLog1";
            this.semApiDIOPLog1.Size = new System.Drawing.Size(100, 20);
            this.semApiDIOPLog1.TabIndex = 18;
            this.semApiDIOPLog1.Text = "bailey_diop1.log";
            this.semApiDIOPLog1.TextChanged += new System.EventHandler(this.semApiDIOPLog1_TextChanged);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(289, 182);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(78, 13);
            this.label91.TabIndex = 30;
            this.label91.Text = "DLGP log2 file:";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(3, 209);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(75, 13);
            this.label92.TabIndex = 29;
            this.label92.Text = "DIOP log1 file:";
            // 
            // semApiDLGPLog1
            // 
            this.semApiDLGPLog1.Location = new System.Drawing.Point(176, 181);
            this.semApiDLGPLog1.Name = "semApiDLGPLog1";
            this.semApiDLGPLog1.Size = new System.Drawing.Size(100, 20);
            this.semApiDLGPLog1.TabIndex = 16;
            this.semApiDLGPLog1.Text = "bailey_dlgp1.log";
            this.semApiDLGPLog1.TextChanged += new System.EventHandler(this.semApiDLGPLog1_TextChanged);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(3, 183);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(78, 13);
            this.label90.TabIndex = 28;
            this.label90.Text = "DLGP log1 file:";
            // 
            // semApiSyncTimeout
            // 
            this.semApiSyncTimeout.Location = new System.Drawing.Point(430, 114);
            this.semApiSyncTimeout.Name = "semApiSyncTimeout";
            this.semApiSyncTimeout.Size = new System.Drawing.Size(100, 20);
            this.semApiSyncTimeout.TabIndex = 12;
            this.semApiSyncTimeout.Text = "1";
            this.semApiSyncTimeout.TextChanged += new System.EventHandler(this.semApiSyncTimeout_TextChanged);
            this.semApiSyncTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(287, 116);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(95, 13);
            this.label86.TabIndex = 27;
            this.label86.Text = "Time sync timeout:";
            // 
            // semApiExceptSleepTime
            // 
            this.semApiExceptSleepTime.Location = new System.Drawing.Point(176, 135);
            this.semApiExceptSleepTime.Name = "semApiExceptSleepTime";
            this.semApiExceptSleepTime.Size = new System.Drawing.Size(49, 20);
            this.semApiExceptSleepTime.TabIndex = 13;
            this.semApiExceptSleepTime.Text = "1";
            this.semApiExceptSleepTime.TextChanged += new System.EventHandler(this.semApiExceptSleepTime_TextChanged);
            this.semApiExceptSleepTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(3, 137);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(93, 13);
            this.label87.TabIndex = 26;
            this.label87.Text = "Except sleep time:";
            // 
            // semApiShutdownTimeout
            // 
            this.semApiShutdownTimeout.Location = new System.Drawing.Point(176, 91);
            this.semApiShutdownTimeout.Name = "semApiShutdownTimeout";
            this.semApiShutdownTimeout.Size = new System.Drawing.Size(49, 20);
            this.semApiShutdownTimeout.TabIndex = 9;
            this.semApiShutdownTimeout.Text = "300";
            this.semApiShutdownTimeout.TextChanged += new System.EventHandler(this.semApiShutdownTimeout_TextChanged);
            this.semApiShutdownTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(3, 94);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(95, 13);
            this.label84.TabIndex = 25;
            this.label84.Text = "Shutdown timeout:";
            // 
            // semApiReceiveTimout
            // 
            this.semApiReceiveTimout.Location = new System.Drawing.Point(176, 68);
            this.semApiReceiveTimout.Name = "semApiReceiveTimout";
            this.semApiReceiveTimout.Size = new System.Drawing.Size(49, 20);
            this.semApiReceiveTimout.TabIndex = 7;
            this.semApiReceiveTimout.Text = "50";
            this.semApiReceiveTimout.TextChanged += new System.EventHandler(this.semApiReceiveTimout_TextChanged);
            this.semApiReceiveTimout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(3, 71);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(87, 13);
            this.label73.TabIndex = 32;
            this.label73.Text = "Receive timeout:";
            // 
            // semAPIAutoDisconnect
            // 
            this.semAPIAutoDisconnect.AutoSize = true;
            this.semAPIAutoDisconnect.Checked = true;
            this.semAPIAutoDisconnect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.semAPIAutoDisconnect.Location = new System.Drawing.Point(196, 274);
            this.semAPIAutoDisconnect.Name = "semAPIAutoDisconnect";
            this.semAPIAutoDisconnect.Size = new System.Drawing.Size(103, 17);
            this.semAPIAutoDisconnect.TabIndex = 25;
            this.semAPIAutoDisconnect.Text = "Auto disconnect";
            this.semAPIAutoDisconnect.UseVisualStyleBackColor = true;
            this.semAPIAutoDisconnect.CheckStateChanged += new System.EventHandler(this.semAPIAutoDisconnect_CheckStateChanged);
            // 
            // semAPIDisableWallClock
            // 
            this.semAPIDisableWallClock.AutoSize = true;
            this.semAPIDisableWallClock.Checked = true;
            this.semAPIDisableWallClock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.semAPIDisableWallClock.Location = new System.Drawing.Point(10, 275);
            this.semAPIDisableWallClock.Name = "semAPIDisableWallClock";
            this.semAPIDisableWallClock.Size = new System.Drawing.Size(111, 17);
            this.semAPIDisableWallClock.TabIndex = 24;
            this.semAPIDisableWallClock.Text = "Disable wall clock";
            this.semAPIDisableWallClock.UseVisualStyleBackColor = true;
            this.semAPIDisableWallClock.CheckStateChanged += new System.EventHandler(this.semAPIDisableWallClock_CheckStateChanged);
            // 
            // semAPIHNCCEnable
            // 
            this.semAPIHNCCEnable.AutoSize = true;
            this.semAPIHNCCEnable.Location = new System.Drawing.Point(196, 259);
            this.semAPIHNCCEnable.Name = "semAPIHNCCEnable";
            this.semAPIHNCCEnable.Size = new System.Drawing.Size(97, 17);
            this.semAPIHNCCEnable.TabIndex = 22;
            this.semAPIHNCCEnable.Text = "HNCC enabled";
            this.semAPIHNCCEnable.UseVisualStyleBackColor = true;
            this.semAPIHNCCEnable.CheckStateChanged += new System.EventHandler(this.semAPIHNCCEnable_CheckStateChanged);
            // 
            // semAPILowPriority
            // 
            this.semAPILowPriority.AutoSize = true;
            this.semAPILowPriority.Location = new System.Drawing.Point(197, 290);
            this.semAPILowPriority.Name = "semAPILowPriority";
            this.semAPILowPriority.Size = new System.Drawing.Size(79, 17);
            this.semAPILowPriority.TabIndex = 28;
            this.semAPILowPriority.Text = "Low priority";
            this.semAPILowPriority.UseVisualStyleBackColor = true;
            this.semAPILowPriority.CheckStateChanged += new System.EventHandler(this.semAPILowPriority_CheckStateChanged);
            // 
            // semAPIRestartICI
            // 
            this.semAPIRestartICI.AutoSize = true;
            this.semAPIRestartICI.Location = new System.Drawing.Point(10, 291);
            this.semAPIRestartICI.Name = "semAPIRestartICI";
            this.semAPIRestartICI.Size = new System.Drawing.Size(76, 17);
            this.semAPIRestartICI.TabIndex = 27;
            this.semAPIRestartICI.Text = "Restart ICI";
            this.semAPIRestartICI.UseVisualStyleBackColor = true;
            this.semAPIRestartICI.CheckStateChanged += new System.EventHandler(this.semAPIRestartICI_CheckStateChanged);
            // 
            // semAPIStationControl
            // 
            this.semAPIStationControl.AutoSize = true;
            this.semAPIStationControl.Checked = true;
            this.semAPIStationControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.semAPIStationControl.Location = new System.Drawing.Point(10, 259);
            this.semAPIStationControl.Name = "semAPIStationControl";
            this.semAPIStationControl.Size = new System.Drawing.Size(94, 17);
            this.semAPIStationControl.TabIndex = 21;
            this.semAPIStationControl.Text = "Station control";
            this.semAPIStationControl.UseVisualStyleBackColor = true;
            this.semAPIStationControl.CheckStateChanged += new System.EventHandler(this.semAPIStationControl_CheckStateChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbsemAPIUnsoltimes);
            this.groupBox2.Controls.Add(this.cbsemAPIUseLocalTime);
            this.groupBox2.Controls.Add(this.cbsemAPIUseDCSTime);
            this.groupBox2.Location = new System.Drawing.Point(6, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(540, 34);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Timestamp options";
            // 
            // cbsemAPIUnsoltimes
            // 
            this.cbsemAPIUnsoltimes.AutoSize = true;
            this.cbsemAPIUnsoltimes.Location = new System.Drawing.Point(375, 14);
            this.cbsemAPIUnsoltimes.Name = "cbsemAPIUnsoltimes";
            this.cbsemAPIUnsoltimes.Size = new System.Drawing.Size(159, 17);
            this.cbsemAPIUnsoltimes.TabIndex = 11;
            this.cbsemAPIUnsoltimes.Text = "Unsol timestamp (-newtimes)";
            this.cbsemAPIUnsoltimes.UseVisualStyleBackColor = true;
            this.cbsemAPIUnsoltimes.CheckedChanged += new System.EventHandler(this.cbsemAPIUnsoltimes_CheckedChanged);
            // 
            // cbsemAPIUseLocalTime
            // 
            this.cbsemAPIUseLocalTime.AutoSize = true;
            this.cbsemAPIUseLocalTime.Location = new System.Drawing.Point(190, 14);
            this.cbsemAPIUseLocalTime.Name = "cbsemAPIUseLocalTime";
            this.cbsemAPIUseLocalTime.Size = new System.Drawing.Size(145, 17);
            this.cbsemAPIUseLocalTime.TabIndex = 10;
            this.cbsemAPIUseLocalTime.Text = "Use local time (-localtime)";
            this.cbsemAPIUseLocalTime.UseVisualStyleBackColor = true;
            this.cbsemAPIUseLocalTime.CheckedChanged += new System.EventHandler(this.cbsemAPIUselocalTime_CheckedChanged);
            // 
            // cbsemAPIUseDCSTime
            // 
            this.cbsemAPIUseDCSTime.AutoSize = true;
            this.cbsemAPIUseDCSTime.Location = new System.Drawing.Point(4, 15);
            this.cbsemAPIUseDCSTime.Name = "cbsemAPIUseDCSTime";
            this.cbsemAPIUseDCSTime.Size = new System.Drawing.Size(141, 17);
            this.cbsemAPIUseDCSTime.TabIndex = 9;
            this.cbsemAPIUseDCSTime.Text = "Use DCS Time (-gmtime)";
            this.cbsemAPIUseDCSTime.UseVisualStyleBackColor = true;
            this.cbsemAPIUseDCSTime.CheckedChanged += new System.EventHandler(this.cbsemAPIUseDCSTime_CheckedChanged);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(287, 4);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(83, 13);
            this.label76.TabIndex = 21;
            this.label76.Text = "DCS time offset:";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(287, 25);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(102, 13);
            this.label77.TabIndex = 22;
            this.label77.Text = "ICI reconnect delay:";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(287, 50);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(88, 13);
            this.label80.TabIndex = 20;
            this.label80.Text = "Watch dog timer:";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(3, 47);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(98, 13);
            this.label79.TabIndex = 19;
            this.label79.Text = "Module watch dog:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(3, 25);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(60, 13);
            this.label75.TabIndex = 18;
            this.label75.Text = "Logical ICI:";
            // 
            // semAPITimeoffset
            // 
            this.semAPITimeoffset.Location = new System.Drawing.Point(430, 1);
            this.semAPITimeoffset.Name = "semAPITimeoffset";
            this.semAPITimeoffset.Size = new System.Drawing.Size(100, 20);
            this.semAPITimeoffset.TabIndex = 2;
            this.semAPITimeoffset.Text = "0";
            this.semAPITimeoffset.TextChanged += new System.EventHandler(this.semAPITimeoffset_TextChanged);
            this.semAPITimeoffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // semAPIReconnectDelay
            // 
            this.semAPIReconnectDelay.Location = new System.Drawing.Point(430, 23);
            this.semAPIReconnectDelay.Name = "semAPIReconnectDelay";
            this.semAPIReconnectDelay.Size = new System.Drawing.Size(100, 20);
            this.semAPIReconnectDelay.TabIndex = 4;
            this.semAPIReconnectDelay.Text = "5";
            this.semAPIReconnectDelay.TextChanged += new System.EventHandler(this.semAPIReconnectDelay_TextChanged);
            this.semAPIReconnectDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // semAPIWatchDogTimer
            // 
            this.semAPIWatchDogTimer.Location = new System.Drawing.Point(430, 46);
            this.semAPIWatchDogTimer.Name = "semAPIWatchDogTimer";
            this.semAPIWatchDogTimer.Size = new System.Drawing.Size(100, 20);
            this.semAPIWatchDogTimer.TabIndex = 6;
            this.semAPIWatchDogTimer.Text = "5";
            this.semAPIWatchDogTimer.TextChanged += new System.EventHandler(this.semAPIWatchDogTimer_TextChanged);
            this.semAPIWatchDogTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // semAPIWatchDogModule
            // 
            this.semAPIWatchDogModule.Location = new System.Drawing.Point(176, 45);
            this.semAPIWatchDogModule.Name = "semAPIWatchDogModule";
            this.semAPIWatchDogModule.Size = new System.Drawing.Size(49, 20);
            this.semAPIWatchDogModule.TabIndex = 5;
            this.semAPIWatchDogModule.Text = "300";
            this.semAPIWatchDogModule.TextChanged += new System.EventHandler(this.semAPIWatchDogModule_TextChanged);
            this.semAPIWatchDogModule.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // semAPILogicalICI
            // 
            this.semAPILogicalICI.Location = new System.Drawing.Point(176, 23);
            this.semAPILogicalICI.Name = "semAPILogicalICI";
            this.semAPILogicalICI.Size = new System.Drawing.Size(49, 20);
            this.semAPILogicalICI.TabIndex = 3;
            this.semAPILogicalICI.Text = "1";
            this.semAPILogicalICI.TextChanged += new System.EventHandler(this.semAPILogicalICI_TextChanged);
            this.semAPILogicalICI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // semAPIWaitBetweenPolls
            // 
            this.semAPIWaitBetweenPolls.Location = new System.Drawing.Point(176, 1);
            this.semAPIWaitBetweenPolls.Name = "semAPIWaitBetweenPolls";
            this.semAPIWaitBetweenPolls.Size = new System.Drawing.Size(49, 20);
            this.semAPIWaitBetweenPolls.TabIndex = 1;
            this.semAPIWaitBetweenPolls.Text = "100";
            this.semAPIWaitBetweenPolls.TextChanged += new System.EventHandler(this.semAPIWaitBetweenPolls_TextChanged);
            this.semAPIWaitBetweenPolls.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberOnlyTextBox_KeyPress);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(3, 4);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(100, 13);
            this.label78.TabIndex = 11;
            this.label78.Text = "Wait between polls:";
            // 
            // ServerSemAPIControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.semApiLogFileAlwaysOpen);
            this.Controls.Add(this.semApiUseExceptionScreen);
            this.Controls.Add(this.semApiDebugLevel);
            this.Controls.Add(this.label94);
            this.Controls.Add(this.semApiSendTimeout);
            this.Controls.Add(this.label74);
            this.Controls.Add(this.semApiClientTimeout);
            this.Controls.Add(this.label85);
            this.Controls.Add(this.semApiMaxExceptionRead);
            this.Controls.Add(this.label89);
            this.Controls.Add(this.semApiForceUpdate);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.semApiDIOPLog2);
            this.Controls.Add(this.semApiDLGPLog2);
            this.Controls.Add(this.label93);
            this.Controls.Add(this.semApiDIOPLog1);
            this.Controls.Add(this.label91);
            this.Controls.Add(this.label92);
            this.Controls.Add(this.semApiDLGPLog1);
            this.Controls.Add(this.label90);
            this.Controls.Add(this.semApiSyncTimeout);
            this.Controls.Add(this.label86);
            this.Controls.Add(this.semApiExceptSleepTime);
            this.Controls.Add(this.label87);
            this.Controls.Add(this.semApiShutdownTimeout);
            this.Controls.Add(this.label84);
            this.Controls.Add(this.semApiReceiveTimout);
            this.Controls.Add(this.label73);
            this.Controls.Add(this.semAPIAutoDisconnect);
            this.Controls.Add(this.semAPIDisableWallClock);
            this.Controls.Add(this.semAPIHNCCEnable);
            this.Controls.Add(this.semAPILowPriority);
            this.Controls.Add(this.semAPIRestartICI);
            this.Controls.Add(this.semAPIStationControl);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label76);
            this.Controls.Add(this.label77);
            this.Controls.Add(this.label80);
            this.Controls.Add(this.label79);
            this.Controls.Add(this.label75);
            this.Controls.Add(this.semAPITimeoffset);
            this.Controls.Add(this.semAPIReconnectDelay);
            this.Controls.Add(this.semAPIWatchDogTimer);
            this.Controls.Add(this.semAPIWatchDogModule);
            this.Controls.Add(this.semAPILogicalICI);
            this.Controls.Add(this.semAPIWaitBetweenPolls);
            this.Controls.Add(this.label78);
            this.Name = "ServerSemAPIControl";
            this.Size = new System.Drawing.Size(640, 308);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox semAPIAutoDisconnect;
        private System.Windows.Forms.CheckBox semAPIDisableWallClock;
        private System.Windows.Forms.CheckBox semAPIHNCCEnable;
        private System.Windows.Forms.CheckBox semAPILowPriority;
        private System.Windows.Forms.CheckBox semAPIRestartICI;
        private System.Windows.Forms.CheckBox semAPIStationControl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox semAPITimeoffset;
        private System.Windows.Forms.TextBox semAPIReconnectDelay;
        private System.Windows.Forms.TextBox semAPIWatchDogTimer;
        private System.Windows.Forms.TextBox semAPIWatchDogModule;
        private System.Windows.Forms.TextBox semAPILogicalICI;
        private System.Windows.Forms.TextBox semAPIWaitBetweenPolls;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.ComboBox semApiDebugLevel;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox semApiSendTimeout;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox semApiClientTimeout;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox semApiMaxExceptionRead;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox semApiForceUpdate;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox semApiDIOPLog2;
        private System.Windows.Forms.TextBox semApiDLGPLog2;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox semApiDIOPLog1;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox semApiDLGPLog1;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox semApiSyncTimeout;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox semApiExceptSleepTime;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox semApiShutdownTimeout;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox semApiReceiveTimout;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox semApiLogFileAlwaysOpen;
        private System.Windows.Forms.CheckBox semApiUseExceptionScreen;
        private System.Windows.Forms.CheckBox cbsemAPIUseDCSTime;
        private System.Windows.Forms.CheckBox cbsemAPIUseLocalTime;
        private System.Windows.Forms.CheckBox cbsemAPIUnsoltimes;
    }
}
