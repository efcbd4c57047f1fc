/*
 * A Windows Forms wizard that applies a change to the collaborative setup through CimioApi and
 * shows each step as a page beside a stage panel. SetCollaborativeChangeType builds the page list
 * after construction: the notify page alone, or, for a resumed forward, also a queue-status page
 * and a resume page. Next on the notify page calls RefreshCollaborative(false), and Finish calls
 * RefreshCollaborative(true) or ResumeCollaborative, depending on m_currentPage. Entering the
 * queue-status page starts a background thread that polls the forward status and enables Next once
 * it is ready. A cancel flag and two events let Cancel and Dispose stop that thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Belnelia.Enterprise.CommonDialogs;
using BelneLia.Enterprise.CommonDialogs;
using BelneLia.CIMIO.API;
using System.Threading;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Summary description for CollaborativeSetupWizard.
    /// </summary>
    public class CollaborativeSetupWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by SetCollaborativeChangeType, and read there to pick which pages exist.
        /// </summary>
        private CollaborativeChangeType m_collabChangeType;
        /// <summary>
        /// Finish compares this with the notify and resume pages to pick its API call; Next,
        /// PageChanged and SetCollaborativeChangeType keep it up to date.
        /// </summary>
        private WizardPage m_currentPage;
        private Thread m_queuestatusQueryThread;
        /// <summary>
        /// Milliseconds, used both as the pause between status polls and as the longest time Cancel
        /// waits for the status thread to end.
        /// </summary>
        private int m_waitTimeout = 5000;
        /// <summary>
        /// Read by the status thread before each poll, set by Cancel and Dispose, and cleared by
        /// CheckSourceQueueStatus before a new thread starts.
        /// </summary>
        private bool m_isCancelQueryThread;
        /// <summary>
        /// Set by StatusThread when its loop ends, whether the queue was ready or a cancel arrived;
        /// Cancel waits on it.
        /// </summary>
        private AutoResetEvent m_queryThreadCompleteEvent;
        // Set with m_isCancelQueryThread, so that a status thread waiting between polls wakes.
        private ManualResetEvent m_cancelQueryEvent = new ManualResetEvent(false);

        /// <summary>
        /// Created first in InitializeComponent, because every text, image and icon of the form is
        /// read through it.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager m_resourceManager;
        /// <summary>
        /// Its Stages list is kept at the same indexes as the wizard's WizardPages, so a stage name
        /// and a page can be mapped through a shared index.
        /// </summary>
        private BelneLia.Enterprise.CommonDialogs.WizardStagePanel m_wizardStagePanel1;
        private AdvancedWizard m_wizardCollaborativeSetup;
        private WizardPage m_wizardPage1CollabUpdated;
        private Label page1MainInfo;
        private WizardPage m_wizardPage2StoreQueueStatus;
        private System.Windows.Forms.Label m_page2MainInfo;
        private WizardPage m_wizardPage3ResumeForward;
        private System.Windows.Forms.Label m_page3MainInfo;


        public CollaborativeSetupWizard()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_queryThreadCompleteEvent = new AutoResetEvent(false);

        }

        /// <summary>
        /// For COLLABORATIVE_STATUS_CHG_RESUMED_FWD the pages end up at indexes 0, 1 and 2 with
        /// Finish on the last page; for any other type only the notify page stays, and it becomes
        /// the finish page.
        /// </summary>
        public void SetCollaborativeChangeType(CollaborativeChangeType changeType)
        {

            

            m_collabChangeType = changeType;

            

            AddPage(this.m_wizardPage1CollabUpdated, m_resourceManager.GetString("notifyAction"), 0);
            if (m_collabChangeType == CollaborativeChangeType.COLLABORATIVE_STATUS_CHG_RESUMED_FWD)
            {
                // The name of the button the user should press next fills the format from the
                // resource string.
                page1MainInfo.Text = string.Format(m_resourceManager.GetString("page1MainInfo"), "Next ");

                AddPage(this.m_wizardPage2StoreQueueStatus, m_resourceManager.GetString("statusAction"), 1);
                AddPage(this.m_wizardPage3ResumeForward, m_resourceManager.GetString("resumeAction"), 2);
            }
            else
            {
                // RemovePage only acts on pages the wizard still holds, so calling this more than
                // once is harmless.
                RemovePage(this.m_wizardPage2StoreQueueStatus);
                RemovePage(this.m_wizardPage3ResumeForward);

                m_wizardCollaborativeSetup.FinishButton = true;
                m_wizardCollaborativeSetup.CurrentPageIsFinishPage = true;
                
                page1MainInfo.Text = string.Format(m_resourceManager.GetString("page1MainInfo"), "Finish ");
                // Finish decides what to call from m_currentPage, so the single-page case sets it
                // here.
                this.m_currentPage = this.m_wizardPage1CollabUpdated;
            }
        }

        /// <summary>
        /// Inserts the stage name and the page at the same index so the two lists stay aligned.
        /// Nothing is added if the stage name or the page is already there, so a repeated call has
        /// no effect.
        /// </summary>
        private void AddPage(WizardPage p, string stagename, int index)
        {
            if (!m_wizardStagePanel1.Stages.Contains(stagename))
            {
                if (!m_wizardCollaborativeSetup.WizardPages.Contains(p))
                {
                    m_wizardStagePanel1.Stages.Insert(index, stagename);
                    m_wizardCollaborativeSetup.WizardPages.Insert(index, p);
                    m_wizardStagePanel1.ResetContext();
                }
            }
        }


        private void RemovePage(WizardPage p)
        {
            if (m_wizardCollaborativeSetup.WizardPages.Contains(p))
            {
                // The index is read before the page is removed, because the stage at the same
                // position has to be removed too.
                int i = m_wizardCollaborativeSetup.WizardPages.IndexOf(p);

                m_wizardCollaborativeSetup.WizardPages.Remove(p);
                m_wizardStagePanel1.Stages.RemoveAt(i);

                m_wizardStagePanel1.ResetContext();
            }
        }


        protected override void Dispose(bool disposing)
        {

            this.m_wizardStagePanel1.StageClicked -= new StageClickedEventHandler(this.wizardStagePanel1_StageClicked);
            this.m_wizardCollaborativeSetup.Cancel -= new System.EventHandler(this.Wizard_Cancel);
            this.m_wizardCollaborativeSetup.Next -= new WizardEventHandler(this.Wizard_Next);
            this.m_wizardCollaborativeSetup.Finish -= new System.EventHandler(this.Wizard_Finish);
            this.m_wizardCollaborativeSetup.PageChanged -= new PageChangedEventHandler(this.Wizard_PageChanged);
            // A status thread still polling stops with the form, however the form was closed.
            m_isCancelQueryThread = true;
            m_cancelQueryEvent.Set();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only a successful call closes the form with OK; on a failure an error box is shown and
        /// the wizard stays open. If m_currentPage is neither the notify page nor the resume page,
        /// no call is made and the form closes.
        /// </summary>
        private void Wizard_Finish(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool bSuccess = true;


                // When the manager is not running, nothing is called, the license message is
                // shown, and the form stays open.
                if (CimioApi.IsCIMIOManagerRunning())
                {
                    if (this.m_currentPage == m_wizardPage1CollabUpdated)
                    {
                        if (!CimioApi.RefreshCollaborative(true))
                        {
                            bSuccess = false;
                            // The cursor goes back to the default before the message box, so the
                            // wait cursor is not shown over the box.
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            MessageBox.Show(m_resourceManager.GetString("notificationError"), m_resourceManager.GetString("errorTitle"));
                        }

                    }
                    else if (this.m_currentPage == m_wizardPage3ResumeForward)
                    {
                        if (!CimioApi.ResumeCollaborative())
                        {
                            bSuccess = false;
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            MessageBox.Show(m_resourceManager.GetString("notificationError"), m_resourceManager.GetString("errorTitle"));
                        }
                    }



                }
                else
                {
                    bSuccess = false;
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    MessageBox.Show(GetLicenseError().ToString(), m_resourceManager.GetString("errorTitle"));
                }


                if (bSuccess == true)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }

            }
           

            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void Wizard_Cancel(object sender, System.EventArgs e)
        {
            if (m_queuestatusQueryThread != null && m_queuestatusQueryThread.IsAlive)
            {
                // Cancel a status thread that still polls, whatever the page (Back leaves it
                // running), before exit to avoid access violation.
                m_isCancelQueryThread = true;
                m_cancelQueryEvent.Set();
                // The wait is limited to m_waitTimeout, so the form closes within about 5000 ms
                // even if the thread is still busy inside a CimioApi call.
                m_queryThreadCompleteEvent.WaitOne(m_waitTimeout);
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// e.CurrentTabIndex identifies the page being left. Only the notify page calls the API. A
        /// false result or an exception sets AllowPageChange to false, so the user stays on that
        /// page and sees an error.
        /// </summary>
        private void Wizard_Next(object sender, WizardEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.m_currentPage = m_wizardCollaborativeSetup.WizardPages[e.CurrentTabIndex];
                if (m_currentPage == m_wizardPage1CollabUpdated)
                {
                    if (!CimioApi.RefreshCollaborative(false))
                    {
                        e.AllowPageChange = false;

                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        MessageBox.Show(m_resourceManager.GetString("notificationError"), m_resourceManager.GetString("errorTitle"));
                    }

                }
            }          
            catch (Exception ex)
            {
                e.AllowPageChange = false;
                
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                string errMsg = string.Format(m_resourceManager.GetString("notificationExp"), ex.Message);
                MessageBox.Show(errMsg, m_resourceManager.GetString("errorTitle"));
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Converts the clicked stage name to an index in Stages, then opens the page at the same
        /// index. This works only while AddPage and RemovePage keep the two lists aligned.
        /// </summary>
        private void wizardStagePanel1_StageClicked(object sender, StageClickedEventArgs e)
        {
            if (e != null)
            {
                WizardPage page = null;
                int idx = m_wizardStagePanel1.Stages.IndexOf(e.NewStage);
                page = m_wizardCollaborativeSetup.WizardPages[idx];
                m_wizardCollaborativeSetup.GoToPage(page);
            }
        }

        /// <summary>
        /// The same tab index selects both the current page and the stage that is highlighted.
        /// </summary>
        private void Wizard_PageChanged(object sender, PageChangedEventArgs e)
        {
            m_currentPage = m_wizardCollaborativeSetup.WizardPages[e.TabIndex];
            m_wizardStagePanel1.CurrentStage = m_wizardStagePanel1.Stages[e.TabIndex];

            if (m_currentPage == m_wizardPage2StoreQueueStatus)
            {
                // Finish stays disabled while the source queue status is awaited; the resume
                // page enables it.
                m_wizardCollaborativeSetup.FinishButtonEnabled = false;
            }
            else
            {
                m_wizardCollaborativeSetup.FinishButtonEnabled = true;
            }
			// initialize things when first entering a page;
			if (this.m_currentPage == m_wizardPage2StoreQueueStatus)
			{
				// This runs on every entry to the queue-status page, but it does not start a
				// second thread while one is still alive.
				CheckSourceQueueStatus();
			}
        }

      
        /// <summary>
        /// Puts two blank lines before the manager-not-running text. Callers use ToString on the
        /// result.
        /// </summary>
        private System.Text.StringBuilder GetLicenseError()
        {
            System.Text.StringBuilder licenseErrorMessage = new System.Text.StringBuilder();
            licenseErrorMessage.AppendLine();
            licenseErrorMessage.AppendLine();
            licenseErrorMessage.AppendLine(m_resourceManager.GetString("cimManagerNotRuningError"));

            return licenseErrorMessage;
        }

        /// <summary>
        /// Hooks the Cancel, Next, Finish, PageChanged and StageClicked handlers that Dispose
        /// unhooks. Back, Next and Finish all start disabled, and the pages and stages are added
        /// later by SetCollaborativeChangeType.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_resourceManager = new ComponentResourceManager(typeof(CollaborativeSetupWizard));

            this.m_wizardCollaborativeSetup = new AdvancedWizard();
            this.m_wizardPage2StoreQueueStatus = new WizardPage();
            this.m_wizardPage1CollabUpdated = new WizardPage();
            this.m_wizardPage3ResumeForward = new WizardPage();
            this.m_wizardStagePanel1 = new BelneLia.Enterprise.CommonDialogs.WizardStagePanel();
            this.m_wizardCollaborativeSetup.SuspendLayout();
            this.m_wizardPage2StoreQueueStatus.SuspendLayout();
            this.m_wizardPage3ResumeForward.SuspendLayout();
            this.m_wizardPage1CollabUpdated.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_wizardCollaborativeSetup
            // 
            this.m_wizardCollaborativeSetup.BackButtonEnabled = false;
            this.m_wizardCollaborativeSetup.BackButtonText = m_resourceManager.GetString("backButtonText");
            this.m_wizardCollaborativeSetup.ButtonLayout = ButtonLayoutKind.NormalWithoutHelpStyle;
            this.m_wizardCollaborativeSetup.CancelButtonText = m_resourceManager.GetString("cancelButtonText");
            this.m_wizardCollaborativeSetup.Controls.Add(this.m_wizardPage1CollabUpdated);
            this.m_wizardCollaborativeSetup.Controls.Add(this.m_wizardPage3ResumeForward);
            this.m_wizardCollaborativeSetup.Controls.Add(this.m_wizardPage2StoreQueueStatus);
            this.m_wizardCollaborativeSetup.CurrentPageIsFinishPage = false;
            this.m_wizardCollaborativeSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wizardCollaborativeSetup.FinishButton = false;
            this.m_wizardCollaborativeSetup.FinishButtonEnabled = false;
            this.m_wizardCollaborativeSetup.FinishButtonText = m_resourceManager.GetString("finishButtonText");
            this.m_wizardCollaborativeSetup.FlatStyle = FlatStyle.Standard;
            this.m_wizardCollaborativeSetup.HelpButton = false;
            this.m_wizardCollaborativeSetup.HelpButtonText = m_resourceManager.GetString("helpButtonText");
            this.m_wizardCollaborativeSetup.Location = new System.Drawing.Point(0, 0);
            this.m_wizardCollaborativeSetup.Name = "WizardCollaborativeSetup";
            this.m_wizardCollaborativeSetup.NextButtonEnabled = false;
            this.m_wizardCollaborativeSetup.NextButtonText = m_resourceManager.GetString("nextButtonText");
            this.m_wizardCollaborativeSetup.ProcessKeys = false;
            this.m_wizardCollaborativeSetup.Size = new System.Drawing.Size(837, 576);
            this.m_wizardCollaborativeSetup.TabIndex = 1;
            this.m_wizardCollaborativeSetup.Cancel += new System.EventHandler(this.Wizard_Cancel);
            this.m_wizardCollaborativeSetup.Next += new WizardEventHandler(this.Wizard_Next);
            this.m_wizardCollaborativeSetup.Finish += new System.EventHandler(this.Wizard_Finish);
            this.m_wizardCollaborativeSetup.PageChanged += new PageChangedEventHandler(this.Wizard_PageChanged);
            // 
            // m_wizardPage1CollabUpdated
            /////////////////////////////////
            this.page1MainInfo = new System.Windows.Forms.Label();

            this.m_wizardPage1CollabUpdated.BackColor = System.Drawing.Color.White;
            this.m_wizardPage1CollabUpdated.BackgroundImage = BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.m_wizardPage1CollabUpdated.BackgroundImageLayout = ImageLayout.None;
            this.m_wizardPage1CollabUpdated.Controls.Add(page1MainInfo);

            this.m_wizardPage1CollabUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wizardPage1CollabUpdated.Header = true;
            this.m_wizardPage1CollabUpdated.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.m_wizardPage1CollabUpdated.HeaderFont = new System.Drawing.Font("Tahoma", ((float)(10)), System.Drawing.FontStyle.Bold);
            this.m_wizardPage1CollabUpdated.HeaderImage = ((System.Drawing.Image)(m_resourceManager.GetObject("wizardPageWelcome.HeaderImage")));
            this.m_wizardPage1CollabUpdated.HeaderImageVisible = false;
            this.m_wizardPage1CollabUpdated.HeaderTitle = m_resourceManager.GetString("page1Header");
            this.m_wizardPage1CollabUpdated.Location = new System.Drawing.Point(0, 0);
            this.m_wizardPage1CollabUpdated.Name = "wizardPageCollabUpdated";
            this.m_wizardPage1CollabUpdated.PreviousPage = 0;
            this.m_wizardPage1CollabUpdated.Size = new System.Drawing.Size(837, 536);
            this.m_wizardPage1CollabUpdated.SubTitle = "";
            this.m_wizardPage1CollabUpdated.SubTitleFont = new System.Drawing.Font("Tahoma", ((float)(8)));
            this.m_wizardPage1CollabUpdated.TabIndex = 1;
            this.m_wizardPage1CollabUpdated.TabStops = new string[0];

            this.page1MainInfo.Font = new System.Drawing.Font("Tahoma", ((float)(8.25)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.page1MainInfo.Location = new System.Drawing.Point(212, 143);
            this.page1MainInfo.Name = "pageCollabUpdatedMainInfo";
            this.page1MainInfo.Size = new System.Drawing.Size(523, 100);
            this.page1MainInfo.TabIndex = 2;


            // 
            // m_wizardPage2StoreQueueStatus
            // 
            this.m_page2MainInfo = new System.Windows.Forms.Label();
            
            this.m_wizardPage2StoreQueueStatus.BackColor = System.Drawing.Color.White;
            this.m_wizardPage2StoreQueueStatus.BackgroundImage = BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.m_wizardPage2StoreQueueStatus.BackgroundImageLayout = ImageLayout.None;
            this.m_wizardPage2StoreQueueStatus.Controls.Add(this.m_page2MainInfo);

            this.m_wizardPage2StoreQueueStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wizardPage2StoreQueueStatus.Header = true;
            this.m_wizardPage2StoreQueueStatus.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.m_wizardPage2StoreQueueStatus.HeaderFont = new System.Drawing.Font("Tahoma", ((float)(10)), System.Drawing.FontStyle.Bold);
            this.m_wizardPage2StoreQueueStatus.HeaderImage = ((System.Drawing.Image)(m_resourceManager.GetObject("wizardOpc.HeaderImage")));
            this.m_wizardPage2StoreQueueStatus.HeaderImageVisible = false;
            this.m_wizardPage2StoreQueueStatus.HeaderTitle = m_resourceManager.GetString("page2Header");
            this.m_wizardPage2StoreQueueStatus.Location = new System.Drawing.Point(0, 0);
            this.m_wizardPage2StoreQueueStatus.Name = "wizardOpc";
            this.m_wizardPage2StoreQueueStatus.PreviousPage = 0;
            this.m_wizardPage2StoreQueueStatus.Size = new System.Drawing.Size(837, 576);
            this.m_wizardPage2StoreQueueStatus.SubTitle = "";
            this.m_wizardPage2StoreQueueStatus.SubTitleFont = new System.Drawing.Font("Tahoma", ((float)(8)));
            this.m_wizardPage2StoreQueueStatus.TabIndex = 3;
            this.m_wizardPage2StoreQueueStatus.TabStops = new string[0];


            this.m_page2MainInfo.Location = new System.Drawing.Point(212, 143);
            this.m_page2MainInfo.Name = "page2MainInfo";
            this.m_page2MainInfo.Size = new System.Drawing.Size(523, 143);
            this.m_page2MainInfo.TabIndex = 11;
            this.m_page2MainInfo.Text = m_resourceManager.GetString("page2MainInfo");

            // 
            // m_wizardPage3ResumeForward
            // 
            this.m_page3MainInfo = new System.Windows.Forms.Label();
            
            this.m_wizardPage3ResumeForward.BackColor = System.Drawing.Color.White;
            this.m_wizardPage3ResumeForward.BackgroundImage = BelneLia.CIMIO.Management.Properties.Resources._837x90_WizardHeader;
            this.m_wizardPage3ResumeForward.BackgroundImageLayout = ImageLayout.None;
            this.m_wizardPage3ResumeForward.Controls.Add(this.m_page3MainInfo);
            this.m_wizardPage3ResumeForward.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wizardPage3ResumeForward.Header = true;
            this.m_wizardPage3ResumeForward.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.m_wizardPage3ResumeForward.HeaderFont = new System.Drawing.Font("Tahoma", ((float)(10)), System.Drawing.FontStyle.Bold);
            this.m_wizardPage3ResumeForward.HeaderImage = ((System.Drawing.Image)(m_resourceManager.GetObject("wizardSummary.HeaderImage")));
            this.m_wizardPage3ResumeForward.HeaderImageVisible = false;
            this.m_wizardPage3ResumeForward.HeaderTitle = m_resourceManager.GetString("page3Header");
            this.m_wizardPage3ResumeForward.Location = new System.Drawing.Point(0, 0);
            this.m_wizardPage3ResumeForward.Name = "wizardSummary";
            this.m_wizardPage3ResumeForward.PreviousPage = 0;
            this.m_wizardPage3ResumeForward.Size = new System.Drawing.Size(837, 536);
            this.m_wizardPage3ResumeForward.SubTitle = "";
            this.m_wizardPage3ResumeForward.SubTitleFont = new System.Drawing.Font("Tahoma", ((float)(8)));
            this.m_wizardPage3ResumeForward.TabIndex = 5;
            this.m_wizardPage3ResumeForward.TabStops = new string[0];

            this.m_page3MainInfo.Location = new System.Drawing.Point(212, 143);
            this.m_page3MainInfo.Name = "page3MainInfo";
            this.m_page3MainInfo.Size = new System.Drawing.Size(523, 143);
            this.m_page3MainInfo.TabIndex = 11;
            this.m_page3MainInfo.Text = m_resourceManager.GetString("page3MainInfo");

            // 
            // m_wizardStagePanel1
            // 
            this.m_wizardStagePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_wizardStagePanel1.BackColor = System.Drawing.Color.Transparent;
            this.m_wizardStagePanel1.BackgroundImage = ((System.Drawing.Image)(m_resourceManager.GetObject("wizardStagePanel1.BackgroundImage")));
            this.m_wizardStagePanel1.BackgroundImageLayout = ImageLayout.None;
            this.m_wizardStagePanel1.CurrentStage = null;
            this.m_wizardStagePanel1.Location = new System.Drawing.Point(0, 91);
            this.m_wizardStagePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.m_wizardStagePanel1.Name = "wizardStagePanel1";
            this.m_wizardStagePanel1.Size = new System.Drawing.Size(171, 485);
            this.m_wizardStagePanel1.TabIndex = 0;
            this.m_wizardStagePanel1.StageClicked += new StageClickedEventHandler(this.wizardStagePanel1_StageClicked);
            // 
            // CollaborativeSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(837, 576);
            this.Controls.Add(this.m_wizardStagePanel1);
            this.Controls.Add(this.m_wizardCollaborativeSetup);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(m_resourceManager.GetObject("$Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollaborativeSetup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = m_resourceManager.GetString("wizardTitle");
            this.m_wizardCollaborativeSetup.ResumeLayout(false);
            this.m_wizardPage2StoreQueueStatus.ResumeLayout(false);
            this.m_wizardPage2StoreQueueStatus.PerformLayout();
            this.m_wizardPage1CollabUpdated.ResumeLayout(false);
            this.m_wizardPage1CollabUpdated.PerformLayout();
            this.m_wizardPage3ResumeForward.ResumeLayout(false);
            this.ResumeLayout(false);

        }





        private void CheckSourceQueueStatus()
        {
            
			// Next stays disabled until StatusThread reports SourceStatusReady.
			m_wizardCollaborativeSetup.NextButtonEnabled = false;
            // A status thread still polling from an earlier visit goes on for this one, and
            // enables Next when the queue is ready.
            if (m_queuestatusQueryThread != null && m_queuestatusQueryThread.IsAlive)
            {
                return;
            }
            //delegate task to a seprate thread to avoid a "COM marshalling error". Make this thread to be free.
            m_queuestatusQueryThread = new Thread(new ThreadStart(this.StatusThread));
            // A background thread, so that it never keeps the process alive. The cancel flag is
            // reset here, before the thread starts, so a cancel that comes first is kept.
            m_queuestatusQueryThread.IsBackground = true;
            m_isCancelQueryThread = false;
            m_queuestatusQueryThread.Start();
        }
        /// <summary>
        /// Polls until the queue is ready or a cancel is requested. While the manager is down, the
        /// license message is shown once per outage. For example, if the manager is down for three
        /// polls, up, and then down again, the message is shown twice.
        /// </summary>
        private void StatusThread()
        {

            bool bSourceStatusDone = false;
            bool bLicenseNotify = false;
            while (!m_isCancelQueryThread && !bSourceStatusDone)
            {
                try
                {
                    if (CimioApi.IsCIMIOManagerRunning())
                    {

                        CollabSourceFwdStatus cStatus = CimioApi.GetCollabSourceForwardStatus();
                        if (cStatus == CollabSourceFwdStatus.SourceStatusReady)
                        {
                            // Next is re-enabled on the form's thread, only once the source
                            // reports SourceStatusReady.
                            BeginInvoke(new MethodInvoker(delegate { m_wizardCollaborativeSetup.NextButtonEnabled = true; }));
                            // Ends the loop after this pass.
                            bSourceStatusDone = true;
                        }
                        // Cleared while the manager runs, so a later outage is reported again.
                        bLicenseNotify = false;
                    }
                    else
                    {
                        if (!bLicenseNotify)
                        {
                            MessageBox.Show(GetLicenseError().ToString(), m_resourceManager.GetString("errorTitle"));
                            bLicenseNotify = true;
                        }
                    }
                   
                }
      
                catch (Exception err)
                {
                    // An exception is shown on each failing pass and the loop goes on.
                    // MessageBox.Show blocks until the box is closed, so the next poll waits for
                    // the user.
                    MessageBox.Show(err.Message, m_resourceManager.GetString("errorTitle"));
                }

                // A 5000 ms sleep between polls, cut short by a cancel, and skipped once the queue
                // is ready so the thread ends at once.
                if (!bSourceStatusDone)
                {
                    m_cancelQueryEvent.WaitOne(m_waitTimeout);
                }
                
            }
            // An AutoResetEvent, so a waiting Cancel is released once and the event resets.
            m_queryThreadCompleteEvent.Set();
        }


    }
}
