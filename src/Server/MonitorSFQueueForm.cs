using System;
using System.IO;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Lists the store-and-forward queue folders of an interface with their queue files and
    /// sizes, as the folders hold them now; Refresh reads them again.
    /// </summary>
    public class MonitorSFQueueForm : Form
    {
        private CimioServer server;
        private ListView queueList;

        public MonitorSFQueueForm(CimioServer server)
        {
            InitializeComponent();
            this.server = server;
            Text = "Store and forward queues of " + server.DLGPService;
            ReadQueues();
        }

        private void ReadQueues()
        {
            queueList.Items.Clear();
            foreach (string queue in CimioApi.GetSFQueues(server.DLGPService))
            {
                DirectoryInfo folder = new DirectoryInfo(queue);
                if (!folder.Exists)
                {
                    continue;
                }
                // Queue files are named after the folder's last path segment plus an underscore.
                foreach (FileInfo file in folder.GetFiles(queue.Substring(queue.LastIndexOf('\\') + 1) + "_*"))
                {
                    queueList.Items.Add(new ListViewItem(new string[] { queue, file.Name, file.Length.ToString(), file.LastWriteTime.ToString() }));
                }
            }
            if (queueList.Items.Count == 0)
            {
                queueList.Items.Add(new ListViewItem(new string[] { "No queue files", "", "", "" }));
            }
        }

        private void InitializeComponent()
        {
            this.queueList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.queueList.Columns.Add("Queue folder", 260);
            this.queueList.Columns.Add("Queue file", 160);
            this.queueList.Columns.Add("Size (bytes)", 90);
            this.queueList.Columns.Add("Last written", 140);
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button refresh = new Button { Text = "&Refresh", Location = new System.Drawing.Point(530, 8), Size = new System.Drawing.Size(75, 23) };
            Button close = new Button { Text = "&Close", Location = new System.Drawing.Point(611, 8), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.Cancel };
            refresh.Click += delegate { ReadQueues(); };
            buttons.Controls.Add(refresh);
            buttons.Controls.Add(close);
            this.Controls.Add(this.queueList);
            this.Controls.Add(buttons);
            this.CancelButton = close;
            this.ClientSize = new System.Drawing.Size(700, 300);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
