// Stand-in for the management console's managed library (namespace
// Microsoft.ManagementConsole.Advanced): dialogs shown by the console on behalf of a snap-in.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>
    /// Text, caption and buttons of a message box shown through the console.
    /// </summary>
    public sealed class MessageBoxParameters
    {
        public MessageBoxParameters()
        {
            Buttons = MessageBoxButtons.OK;
        }

        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
    }

    /// <summary>
    /// Shows dialogs modal to the console window and returns the button pressed.
    /// </summary>
    public sealed class Console
    {
        private readonly SnapIn snapIn;

        internal Console(SnapIn snapIn)
        {
            this.snapIn = snapIn;
        }

        private IWin32Window Owner
        {
            get { return snapIn.Window != null && snapIn.Window.Visible ? snapIn.Window : null; }
        }

        public DialogResult ShowDialog(Form form)
        {
            return form.ShowDialog(Owner);
        }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(Owner, parameters.Text, parameters.Caption, parameters.Buttons);
        }
    }
}
