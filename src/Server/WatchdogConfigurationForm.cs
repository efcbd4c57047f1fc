/*
 * Loads the server's watchdog tag, maximum time and alarm level into the dialog, checks the time
 * on OK and writes the trimmed values back to the same server object.
 */
using System;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Shows and edits the watchdog tag and maximum time of an OPC DA interface, and shows the
    /// alarm level the manager last saw for the tag. OK writes them to the server object; the
    /// caller applies them. Cancel changes nothing.
    /// </summary>
    public class WatchdogConfigurationForm : Form
    {
        private CimioServer server;
        private TextBox wdTag;
        private TextBox wdMaxTime;
        private Label alarmLevel;
        private Button btnOK;
        private Button btnCancel;

        public WatchdogConfigurationForm(CimioServer server)
        {
            InitializeComponent();
            this.server = server;
            wdTag.Text = server.WdTag;
            wdMaxTime.Text = server.WdMaxTime;
            int level;
            // Shows "Not available" unless the stored level parses as an integer that names a
            // defined Alarm value.
            alarmLevel.Text = int.TryParse(server.WdAlamLevel, out level) && Enum.IsDefined(typeof(Alarm), level) ? ((Alarm)level).ToString() : "Not available";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int maxTime;
            // The time is checked only when a tag is given, so a blank tag with "0" or "abc"
            // passes, while a tag with "0" is rejected.
            if (wdTag.Text.Trim().Length > 0 && (!int.TryParse(wdMaxTime.Text.Trim(), out maxTime) || maxTime <= 0))
            {
                MessageBox.Show("The maximum time must be a positive number of seconds.", "Error");
                return;
            }
            // A blank tag clears both values to null, so a time is never kept without a tag.
            server.WdTag = wdTag.Text.Trim().Length > 0 ? wdTag.Text.Trim() : null;
            server.WdMaxTime = server.WdTag != null ? wdMaxTime.Text.Trim() : null;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            Label tagLabel = new Label { Text = "Watchdog tag:", Location = new System.Drawing.Point(20, 23), AutoSize = true };
            Label timeLabel = new Label { Text = "Maximum time (secs):", Location = new System.Drawing.Point(20, 55), AutoSize = true };
            Label levelLabel = new Label { Text = "Alarm level:", Location = new System.Drawing.Point(20, 87), AutoSize = true };
            this.wdTag = new TextBox { Name = "wdTag", Location = new System.Drawing.Point(150, 20), Size = new System.Drawing.Size(220, 20) };
            this.wdMaxTime = new TextBox { Name = "wdMaxTime", Location = new System.Drawing.Point(150, 52), Size = new System.Drawing.Size(80, 20) };
            this.alarmLevel = new Label { Name = "alarmLevel", Location = new System.Drawing.Point(150, 87), AutoSize = true };
            this.btnOK = new Button { Text = "&OK", Location = new System.Drawing.Point(214, 125), Size = new System.Drawing.Size(75, 23) };
            this.btnCancel = new Button { Text = "&Cancel", Location = new System.Drawing.Point(295, 125), Size = new System.Drawing.Size(75, 23) };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.AddRange(new Control[] { tagLabel, timeLabel, levelLabel, wdTag, wdMaxTime, alarmLevel, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 165);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Watchdog monitoring configuration";
        }
    }
}
