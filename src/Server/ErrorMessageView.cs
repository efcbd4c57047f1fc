using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Shown in place of the interface list when the manager cannot be reached: a title and a
    /// text.
    /// </summary>
    public class ErrorMessageView : UserControl
    {
        private Label title = new Label { Location = new Point(20, 20), AutoSize = true };
        private Label body = new Label { Location = new Point(20, 48), MaximumSize = new Size(640, 0), AutoSize = true };

        public ErrorMessageView()
        {
            title.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(title);
            Controls.Add(body);
        }

        public string Title
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public string Body
        {
            get { return body.Text; }
            set { body.Text = value; }
        }
    }
}
