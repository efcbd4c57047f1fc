using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using BelneLia.CIMIO.API;


namespace BelneLia.CIMIO.Management.Server 
{
	/// <summary>
	/// each page has its own property
	/// </summary>
	public class ServerPropertyFormControl : UserControl, Microsoft.ManagementConsole.IFormViewControl 
	{
		/// <summary>
		/// indicate if configuration has been changed
		/// </summary>
		public bool Dirty
		{
			get
			{
				return dirty;
			}
			set
			{
				dirty = value;
				// The save button and the scope node's apply action are enabled together. This
				// needs parentView, which is only set in Initialize.
				saveProperty.Enabled = dirty;
                (this.parentView.ScopeNode as ServerInstanceNode).applyAction.Enabled = value;
			}
		}

		public ServerPropertyFormControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.Dock =  DockStyle.Fill;
		}

		#region IFormViewControl Members
		/// <summary>
		/// initialize controls
		/// </summary>
		/// <param name="parentView"></param>
		void Microsoft.ManagementConsole.IFormViewControl.Initialize(Microsoft.ManagementConsole.FormView parentView)
		{
			// This is kept for later use by Dirty and ApplyChanges, which reach the scope node
			// through it.
			this.parentView = parentView as ServerPropertyFormView;
			
			CimioServer targetServer = (((ServerPropertyFormView)parentView).ScopeNode as ServerInstanceNode).Server;
			
			// create process status control
			processesStatusControl = new ProcessesStatusControl();
			processesStatusControl.Parent = this;
			processesStatusControl.Location = new System.Drawing.Point(0, 0);
            
			//default to create general properties ctrls for all tabs
			//device supplier can customize all data in their own tab
			generalPropertyControl = new ServerGeneralProperty(this);
			generalPropertyControl.Parent = this;
			// Placed directly under the status control, which stays at the top.
			generalPropertyControl.Location = new System.Drawing.Point(0, processesStatusControl.Size.Height);
			generalPropertyControl.SetTargetServer(targetServer);
			generalPropertyControl.Initialize();
			
			// Server types not listed below get no device panel, so every later use of
			// devicePropertyControl checks for null.
			CimioServerType serverType = CimioServerFactory.GetServerType(targetServer);
			switch(serverType)
			{
				case CimioServerType.OPCDA:
					devicePropertyControl = new OpcPropertyControl(this);
					break;
				case CimioServerType.OPCUA:
					devicePropertyControl = new OpcUAPropertyControl(this);
					break;
				case CimioServerType.FOXRNI:
					devicePropertyControl = new ServerRNIPropertyControl(this);
					break;
				case CimioServerType.FIC:
					devicePropertyControl = new ServerSemAPIControl(this);
					break;
				case CimioServerType.FOXCHIP:
					devicePropertyControl = new ServerCHIPPropertyControl(this);
					break;
				case CimioServerType.SETCIM_200:
					devicePropertyControl = new ServerSetCIMPropertyControl(this);
					break;
				case CimioServerType.ODXA:
					devicePropertyControl = new ServerODXPropertyControl(this);
					break;
				case CimioServerType.DIR42:
					devicePropertyControl = new ServerACG10PropertyControl(this);
					break;
				case CimioServerType.PROCESS_DATA:
					devicePropertyControl = new ServerProcessDataControl(this);
					break;
				default:
					devicePropertyControl = null;
					break;
			}

			if( devicePropertyControl != null)
			{
				devicePropertyControl.Parent = this;
				devicePropertyControl.Location = new System.Drawing.Point(0, generalPropertyControl.Size.Height + processesStatusControl.Size.Height);
				devicePropertyControl.SetTargetServer(targetServer);
				devicePropertyControl.Initialize();
			
				// Panels are stacked from the top: status, then general, then device, then the
				// button. For example, with status 100, general 300 and device 200, the button
				// sits at y = 600.
				saveProperty.Location = new System.Drawing.Point(0, generalPropertyControl.Height + devicePropertyControl.Height + processesStatusControl.Height);
				// The width is the wider of the general and device panels.
				this.Size = new System.Drawing.Size( generalPropertyControl.Width > devicePropertyControl.Width ? generalPropertyControl.Width:devicePropertyControl.Width, 
													generalPropertyControl.Height + devicePropertyControl.Height + saveProperty.Height + processesStatusControl.Height);
			}
			else
			{
				saveProperty.Location = new System.Drawing.Point(0, generalPropertyControl.Height + saveProperty.Height + processesStatusControl.Height);
				this.Size = new System.Drawing.Size(generalPropertyControl.Width,  generalPropertyControl.Height + saveProperty.Height + processesStatusControl.Height + saveProperty.Height);
			}
		}

		#endregion

		/// <summary>
		/// when click save button, apply all changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveProperty_Click(object sender, System.EventArgs e)
		{
			ApplyChanges();
		}

		/// <summary>
		/// should be public so that customized panels can call this method
		/// </summary>
		public void ApplyChanges()
		{
            // if running, request to stop the server
            if ((parentView.ScopeNode as ServerInstanceNode).Server.ServerStatus == CimioServerStatus.Running ||
                (parentView.ScopeNode as ServerInstanceNode).Server.ServerStatus == CimioServerStatus.Stopping)
            {
                // Choosing No returns without saving, and so does a failure in StopServer, which is
                // shown.
                DialogResult r =
                MessageBox.Show(
                  string.Format("Cim-IO interface {0} is running,  To save the configuration, {0} needs to be stopped.  Do you want to stop it now?", (parentView.ScopeNode as ServerInstanceNode).Server.DLGPService),
                  "Save configuration", MessageBoxButtons.YesNo);
                // return if user click cancel
                if (r == DialogResult.No)
                    return;

                // if yes, stop the service
                try { CimioApi.StopServer((parentView.ScopeNode as ServerInstanceNode).Server); }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                    return;
                }
            }

			            //validicating configurations, show error message if failed to validate
			List<string> validMessages = new List<string>();
			validMessages.AddRange(generalPropertyControl.ValidateConfigurations());
			if( devicePropertyControl != null)
			{
				validMessages.AddRange(devicePropertyControl.ValidateConfigurations());
			}
			// Messages from both panels are collected so the user sees every error at once, and
			// nothing is applied if any check fails.
			if( validMessages.Count != 0)
			{
				string message = "";
				foreach(string msg in validMessages)
				{
					message += msg;
					message += "\n";
				}
				MessageBox.Show(message, "Error", MessageBoxButtons.OK);
				return;
			}

			// delete all the store queues in CIMIO_IO if StoreForward is turned off
			this.Cursor = Cursors.WaitCursor;
			// The wait cursor is set only after validation passes, so the early return on errors
			// never leaves it showing. Both panels apply; if either fails, having shown why,
			// nothing after this runs and the changes stay pending.
			bool applied = generalPropertyControl.Apply();
			if( devicePropertyControl != null)
			{
				applied = devicePropertyControl.Apply() && applied;
			}
			if (!applied)
			{
				this.Cursor = Cursors.Default;
				return;
			}
			(parentView.ScopeNode as ServerInstanceNode).Refresh(true);
			// This is checked after Apply and Refresh, so it reads the settings as they stand
			// after this save, not as they were when the page opened.
			if (!(parentView.ScopeNode as ServerInstanceNode).Server.EnableStoreForward)
			{
				List<string> storequeues = CimioApi.GetSFQueues((parentView.ScopeNode as ServerInstanceNode).Server.DLGPService);
				foreach(string queue in storequeues)
				{
					DirectoryInfo info = new DirectoryInfo(queue);
					// Only files named after the queue folder's last path segment plus an
					// underscore are removed; for a queue path ending in \Q1 the pattern is
					// "Q1_*", so Q1_0 and Q1_1 match but other files are left in place.
					if(info.Exists)
					{
						// delete all queue files
						FileInfo[] queueFiles = info.GetFiles(queue.Substring(queue.LastIndexOf('\\')+1)+"_*");
						foreach(FileInfo file in queueFiles)
						{
							try
							{
								file.Delete();
							}
							catch(Exception)
							{
								// Each file that cannot be deleted gets its own message, and the
								// loop still goes on to the remaining files.
								MessageBox.Show(string.Format("Failed to delete {0}", file.Name), "Error", MessageBoxButtons.OK);
							}
						}
						//delete queue directory
						try
						{
							// DirectoryInfo.Delete() is not recursive, so it throws when anything
							// is left in the folder; that failure is ignored and the folder stays.
							info.Delete();
						}
						catch(Exception)
						{
						}
					}
				}
				//delete store list
				FileInfo storelistInfo = new FileInfo(CIMIOEnvironment.CIMIOIO+"\\CIMIO_STORE_LIST."+(parentView.ScopeNode as ServerInstanceNode).Server.DLGPService);			
				// List files are named CIMIOIO\CIMIO_<kind>_LIST.<DLGPService>. A missing file is
				// skipped, and a failed delete is ignored.
				if( storelistInfo.Exists )
				{
					try				
					{
						storelistInfo.Delete();
					}
					catch( Exception)
					{
					}				
				}
				//delete scan list
				FileInfo scanlistInfo = new FileInfo(CIMIOEnvironment.CIMIOIO+"\\CIMIO_SCAN_LIST."+(parentView.ScopeNode as ServerInstanceNode).Server.DLGPService);			
				if( scanlistInfo.Exists )
				{
					try
					{
						scanlistInfo.Delete();
					}
					catch( Exception)
					{
					}				
				}
				//delete unsol list
				FileInfo unsollistInfo = new FileInfo(CIMIOEnvironment.CIMIOIO+"\\CIMIO_UNSOL_LIST."+(parentView.ScopeNode as ServerInstanceNode).Server.DLGPService);			
				if( unsollistInfo.Exists )
				{
					try
					{
						unsollistInfo.Delete();
					}
					catch( Exception)
					{
					}				
				}
			}
			(parentView.ScopeNode as ServerInstanceNode).applyAction.Enabled = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// update ui every 5 seconds
		/// </summary>
		public void UpdateView()
		{
			// This assumes Initialize has already created both controls, and the general panel is
			// always a ServerGeneralProperty.
			processesStatusControl.UpdateProcessStatus();
			(generalPropertyControl as ServerGeneralProperty).UpdateData();
		}

		/// <summary>
		/// when user press "Change Process Configuration" button (user task), change the process configuration
		/// </summary>
		/// <param name="action"></param>
		public void OnAction(Microsoft.ManagementConsole.Action action)
		{
			// Tag must be a string or null, otherwise the cast throws. Actions with any other tag
			// are ignored.
			if( (string)action.Tag == "ChangeProcessConfig")
			{
				processesStatusControl.ChangeProcessConfiguration();
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.saveProperty = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// saveProperty
			// 
			this.saveProperty.Enabled = false;
			this.saveProperty.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.saveProperty.Location = new System.Drawing.Point(31, 179);
			this.saveProperty.Name = "saveProperty";
			this.saveProperty.Size = new System.Drawing.Size(128, 24);
			this.saveProperty.TabIndex = 0;
			this.saveProperty.Text = "Save Configuration";
			this.saveProperty.UseVisualStyleBackColor = true;
			this.saveProperty.Click += new System.EventHandler(this.saveProperty_Click);
			// 
			// ServerPropertyFormControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.saveProperty);
			this.Name = "ServerPropertyFormControl";
			this.Size = new System.Drawing.Size(335, 293);
			this.ResumeLayout(false);
		}
		#endregion

		// member data
		/// <summary>
		/// displays the process status
		/// </summary>
        private ProcessesStatusControl processesStatusControl;
		
		/// <summary>
		/// displays general cimio process control
		/// </summary>
		private ServerPropertyControlBase generalPropertyControl;
		
		/// <summary>
		/// displays device configuration panel
		/// </summary>
		private ServerPropertyControlBase devicePropertyControl;

		/// <summary>
		/// this parentView could be casted into the view derived from template view
		/// </summary>
		public ServerPropertyFormView  parentView;

		/// <summary>
		/// this property shows if any changes haven been made in the form view
		/// </summary>
		private bool dirty;

		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Button saveProperty;
		
	}
}
