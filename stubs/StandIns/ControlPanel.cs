// Stand-in for the OPC control panel settings of another program (namespace
// Belnelia.CIMIO.Management.ControlPanel): the OPC interface settings, kept as key=value lines in
// opc.txt under the CIMIOROOT folder, and three dialogs of that program, here plain dialogs with a
// title and Close.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace Belnelia.CIMIO.Management.ControlPanel
{
    public static class OPCProperty
    {
        private static string File { get { return StandInFiles.PathOf("opc.txt"); } }

        public static int ConnectTimeout { get { return Int("ConnectTimeout", 30); } set { Set("ConnectTimeout", value); } }
        public static int ConnectRetries { get { return Int("ConnectRetries", 3); } set { Set("ConnectRetries", value); } }
        public static int ForceUpdate { get { return Int("ForceUpdate", 0); } set { Set("ForceUpdate", value); } }
        public static int TimestampBias { get { return Int("TimestampBias", 0); } set { Set("TimestampBias", value); } }
        public static string Timezone { get { return StandInFiles.Get(File, "Timezone", ""); } set { Set("Timezone", value); } }
        public static string TimeOrigin { get { return StandInFiles.Get(File, "TimeOrigin", "OPC Server Time"); } set { Set("TimeOrigin", value ?? ""); } }
        public static bool IgnoreErrNoValidItems { get { return Bool("IgnoreErrNoValidItems"); } set { Set("IgnoreErrNoValidItems", value); } }
        public static bool UseInitialCacheRead { get { return Bool("UseInitialCacheRead"); } set { Set("UseInitialCacheRead", value); } }
        public static bool UseSyncWrites { get { return Bool("UseSyncWrites"); } set { Set("UseSyncWrites", value); } }
        public static bool OutputBadStatusValues { get { return Bool("OutputBadStatusValues"); } set { Set("OutputBadStatusValues", value); } }
        public static bool OutputSuspectStatusValues { get { return Bool("OutputSuspectStatusValues"); } set { Set("OutputSuspectStatusValues", value); } }
        public static bool SKIPPEDValuesHaveBadStatus { get { return Bool("SKIPPEDValuesHaveBadStatus"); } set { Set("SKIPPEDValuesHaveBadStatus", value); } }

        private static int Int(string key, int defaultValue)
        {
            return int.Parse(StandInFiles.Get(File, key, defaultValue.ToString(CultureInfo.InvariantCulture)).Trim(), CultureInfo.InvariantCulture);
        }

        private static bool Bool(string key)
        {
            return bool.Parse(StandInFiles.Get(File, key, "false").Trim());
        }

        private static void Set(string key, object value)
        {
            StandInFiles.Set(File, key, System.Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>A plain dialog with a title and Close.</summary>
    public class ControlPanelDialog : Form
    {
        protected ControlPanelDialog(string title)
        {
            Text = title;
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(200, 80) };
            Controls.Add(close);
            CancelButton = close;
            ClientSize = new Size(290, 120);
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    public class OPCStartupDelayForm : ControlPanelDialog
    {
        public OPCStartupDelayForm() : base("OPC server startup delay")
        {
        }
    }

    public class OPCSmartDataTypesForm : ControlPanelDialog
    {
        public OPCSmartDataTypesForm() : base("OPC smart data types")
        {
        }
    }

    public class OPCManagerForm : ControlPanelDialog
    {
        public OPCManagerForm() : base("OPC servers")
        {
        }
    }
}
