// Stand-in for the wizard control library (namespace Belnelia.Enterprise.CommonDialogs): a wizard
// control that shows one page at a time above a row of Back, Next, Finish, Cancel and Help buttons.
// The forms insert the pages into WizardPages themselves; the first display shows page 0.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Belnelia.Enterprise.CommonDialogs
{
    public enum ButtonLayoutKind
    {
        Default,
        NormalWithoutHelpStyle
    }

    public class WizardEventArgs : EventArgs
    {
        public WizardEventArgs(int currentTabIndex)
        {
            CurrentTabIndex = currentTabIndex;
            AllowPageChange = true;
        }

        public int CurrentTabIndex { get; private set; }
        public bool AllowPageChange { get; set; }
    }

    public delegate void WizardEventHandler(object sender, WizardEventArgs e);

    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int tabIndex)
        {
            TabIndex = tabIndex;
        }

        /// <summary>The index of the new page in WizardPages.</summary>
        public int TabIndex { get; private set; }
    }

    public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);

    /// <summary>
    /// A page of the wizard; with Header set it draws its title and subtitle at the top.
    /// </summary>
    public class WizardPage : Panel
    {
        public WizardPage()
        {
            HeaderFont = new Font("Tahoma", 10F, FontStyle.Bold);
            SubTitleFont = new Font("Tahoma", 8F);
            TabStops = new string[0];
        }

        public bool Header { get; set; }
        public Color HeaderBackgroundColor { get; set; }
        public Font HeaderFont { get; set; }
        public Image HeaderImage { get; set; }
        public bool HeaderImageVisible { get; set; }
        public string HeaderTitle { get; set; }
        public int PreviousPage { get; set; }
        public string SubTitle { get; set; }
        public Font SubTitleFont { get; set; }
        public string[] TabStops { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Header)
            {
                using (Brush background = new SolidBrush(HeaderBackgroundColor))
                {
                    e.Graphics.FillRectangle(background, 0, 0, Width, 90);
                }
                TextRenderer.DrawText(e.Graphics, HeaderTitle, HeaderFont, new Point(24, 24), ForeColor);
                TextRenderer.DrawText(e.Graphics, SubTitle, SubTitleFont, new Point(36, 50), ForeColor);
                if (HeaderImageVisible && HeaderImage != null)
                {
                    e.Graphics.DrawImage(HeaderImage, Width - HeaderImage.Width - 8, 8);
                }
            }
        }
    }

    /// <summary>
    /// The wizard control. Next raises Next and moves to the following page unless a handler
    /// refuses; on the last page the Next button turns into Finish unless FinishButton shows a
    /// button of its own. The control sets its own button states before it raises PageChanged, so
    /// that what a handler sets there stays. The button properties may be set from any thread.
    /// </summary>
    public class AdvancedWizard : UserControl
    {
        private readonly Panel buttonBar = new Panel();
        private readonly Button backButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button finishButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button helpButton = new Button();
        private WizardPage currentPage;
        private bool backEnabled;
        private bool nextEnabled = true;
        private bool finishEnabled;
        private bool finishButtonShown;
        private bool helpButtonShown;
        private bool currentPageIsFinishPage;
        private string nextText = "Next >";
        private string finishText = "Finish";
        private ButtonLayoutKind buttonLayout;

        public AdvancedWizard()
        {
            WizardPages = new List<WizardPage>();
            FlatStyle = FlatStyle.Standard;
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Height = 40;
            Button[] buttons = { helpButton, backButton, nextButton, finishButton, cancelButton };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Size = new Size(80, 24);
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                buttonBar.Controls.Add(buttons[i]);
            }
            backButton.Text = "< Back";
            cancelButton.Text = "Cancel";
            helpButton.Text = "Help";
            backButton.Click += delegate { MoveBy(-1); };
            nextButton.Click += delegate
            {
                if (InFinishState && !finishButtonShown)
                {
                    RaiseFinish();
                }
                else
                {
                    MoveBy(1);
                }
            };
            finishButton.Click += delegate { RaiseFinish(); };
            cancelButton.Click += delegate
            {
                if (Cancel != null)
                {
                    Cancel(this, EventArgs.Empty);
                }
            };
            Controls.Add(buttonBar);
            UpdateButtons();
        }

        public event EventHandler Cancel;
        public event EventHandler Finish;
        public event WizardEventHandler Next;
        public event WizardEventHandler Back;
        public event PageChangedEventHandler PageChanged;

        /// <summary>The pages in the order the wizard walks them; the forms fill it.</summary>
        public List<WizardPage> WizardPages { get; private set; }

        public bool ProcessKeys { get; set; }
        public FlatStyle FlatStyle { get; set; }
        public string BackButtonText { get { return backButton.Text; } set { backButton.Text = value; } }
        public string CancelButtonText { get { return cancelButton.Text; } set { cancelButton.Text = value; } }
        public string HelpButtonText { get { return helpButton.Text; } set { helpButton.Text = value; } }
        public string NextButtonText { get { return nextText; } set { OnUi(delegate { nextText = value; }); } }
        public string FinishButtonText { get { return finishText; } set { OnUi(delegate { finishText = value; }); } }
        public ButtonLayoutKind ButtonLayout { get { return buttonLayout; } set { OnUi(delegate { buttonLayout = value; }); } }
        public bool BackButtonEnabled { get { return backEnabled; } set { OnUi(delegate { backEnabled = value; }); } }
        public bool NextButtonEnabled { get { return nextEnabled; } set { OnUi(delegate { nextEnabled = value; }); } }
        public bool FinishButtonEnabled { get { return finishEnabled; } set { OnUi(delegate { finishEnabled = value; }); } }
        public bool FinishButton { get { return finishButtonShown; } set { OnUi(delegate { finishButtonShown = value; }); } }
        public bool HelpButton { get { return helpButtonShown; } set { OnUi(delegate { helpButtonShown = value; }); } }
        public bool CurrentPageIsFinishPage { get { return currentPageIsFinishPage; } set { OnUi(delegate { currentPageIsFinishPage = value; }); } }

        private bool InFinishState
        {
            get { return currentPage != null && (currentPageIsFinishPage || WizardPages.IndexOf(currentPage) == WizardPages.Count - 1); }
        }

        /// <summary>
        /// Shows a page of WizardPages and raises PageChanged.
        /// </summary>
        public void GoToPage(WizardPage page)
        {
            int index = WizardPages.IndexOf(page);
            if (index < 0)
            {
                return;
            }
            currentPage = page;
            foreach (Control control in Controls)
            {
                if (control is WizardPage)
                {
                    control.Visible = control == page;
                }
            }
            backEnabled = index > 0;
            nextEnabled = true;
            UpdateButtons();
            if (PageChanged != null)
            {
                PageChanged(this, new PageChangedEventArgs(index));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is WizardPage)
            {
                e.Control.Visible = e.Control == currentPage;
                // Docked first, so that pages filling the control leave room for the buttons.
                buttonBar.SendToBack();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && currentPage == null && WizardPages.Count > 0)
            {
                GoToPage(WizardPages[0]);
            }
        }

        private void MoveBy(int step)
        {
            int index = WizardPages.IndexOf(currentPage);
            WizardEventArgs args = new WizardEventArgs(index);
            WizardEventHandler handler = step > 0 ? Next : Back;
            if (handler != null)
            {
                handler(this, args);
            }
            index = WizardPages.IndexOf(currentPage) + step;
            if (args.AllowPageChange && index >= 0 && index < WizardPages.Count)
            {
                GoToPage(WizardPages[index]);
            }
        }

        private void RaiseFinish()
        {
            if (Finish != null)
            {
                Finish(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Changes a button state on the thread that owns the control, then shows the buttons.
        /// </summary>
        private void OnUi(MethodInvoker change)
        {
            if (InvokeRequired)
            {
                Invoke(change);
            }
            else
            {
                change();
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateButtons));
                return;
            }
            bool finishState = InFinishState;
            nextButton.Text = finishState && !finishButtonShown ? finishText : nextText;
            nextButton.Enabled = finishState ? !finishButtonShown && finishEnabled : nextEnabled;
            backButton.Enabled = backEnabled;
            finishButton.Text = finishText;
            finishButton.Visible = finishButtonShown;
            finishButton.Enabled = finishEnabled;
            helpButton.Visible = helpButtonShown && buttonLayout == ButtonLayoutKind.Default;
            int right = buttonBar.ClientSize.Width - 8;
            Button[] buttons = { cancelButton, finishButton, nextButton, backButton, helpButton };
            bool[] shown = { true, finishButtonShown, true, true, helpButtonShown && buttonLayout == ButtonLayoutKind.Default };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].FlatStyle = FlatStyle;
                if (shown[i])
                {
                    right -= buttons[i].Width + 6;
                    buttons[i].Location = new Point(right, 8);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateButtons();
        }
    }
}
