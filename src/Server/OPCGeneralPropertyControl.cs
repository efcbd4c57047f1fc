/*
 * Shows and edits OPC connection, timezone and value-status settings in a form view, reading from
 * and writing to the static OPCProperty settings. The form view calls Initialize, which fills the
 * controls through LoadSettings. Each change handler compares its control with the stored
 * OPCProperty value and raises Dirty, which enables the save button. SaveSettings validates the
 * numeric fields, writes every setting back and clears Dirty. The timezone is stored as a Windows
 * registry time zone key name and shown as a TimeZoneInfo display name, with the standard name
 * linking the two.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using System.Runtime.InteropServices;

using Belnelia.CIMIO.Management.ControlPanel;
using Microsoft.Win32;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public partial class OPCGeneralPropertyControl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Goes true when any control differs from its stored setting and back to false only after
        /// a completed save; reverting a control by hand does not clear it.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Shared scratch target for every int.TryParse in this class, so its value is only
        /// meaningful right after the parse that set it.
        /// </summary>
        private int number;

        /// <summary>
        /// Setting this also toggles the save button, so the button is enabled exactly while there
        /// are unsaved edits.
        /// </summary>
        private bool Dirty
        {
            get
            {
                return dirty;
            }
            set
            {
                dirty = value;
                saveConfigureation.Enabled = dirty;
            }
        }

        public OPCGeneralPropertyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Predefined HKEY_LOCAL_MACHINE handle value for the native registry calls below, which
        /// take raw handles rather than RegistryKey objects.
        /// </summary>
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        /// <summary>
        /// Access mask passed to RegOpenKeyEx when opening each time zone key for reading.
        /// </summary>
        public const int READKEY = (0x20000 | 0x0001 | 0x0008 | 0x0010 | 0x0020);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int RegOpenKeyEx(UIntPtr hKey, string lpSubKey, int ulOptions, int samDesired, out UIntPtr phkResult);

        /// <summary>
        /// Used to resolve the MUI_Std value, which holds a resource reference rather than plain
        /// text, into the display string for the current UI language.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern int RegLoadMUIString(UIntPtr hKey, string pszValue, System.Text.StringBuilder pszOutBuf, int cbOutBuf, out int pcbData, uint Flags, string pszDirectory);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);

        #region IFormViewControl Members

        private FormView parentView = null;

        /// <summary>
        /// Stores the view before loading, because the dialog buttons reach the console through
        /// parentView.
        /// </summary>
        void IFormViewControl.Initialize(FormView view)
        {
            this.parentView = view;
            this.Dock = DockStyle.Fill;

            LoadSettings();
        }
        #endregion

        /// <summary>
        /// Maps a localized standard name, as TimeZoneInfo reports it, back to the registry key
        /// name under Time Zones. It walks every subkey, loads its MUI_Std string and compares it
        /// case-insensitively. It returns the first matching key name, or "" when none matches.
        /// </summary>
        private string FindTimeZoneInEnglishFromRegistry(string localZoneStandardName)
        {
            UIntPtr HKEY_LOCAL_MACHINE_RESULT;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(1024);
            int sizeout;

            RegistryKey rKey = Registry.LocalMachine;
            RegistryKey rConfig = rKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Time Zones\\");


            foreach (string tzName in rConfig.GetSubKeyNames())
            {
                int rRes = RegOpenKeyEx(OPCGeneralPropertyControl.HKEY_LOCAL_MACHINE, "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Time Zones\\" + tzName, 0, READKEY, out HKEY_LOCAL_MACHINE_RESULT);
                // The same StringBuilder is reused for every key, and each call overwrites its
                // contents before the comparison.
                rRes = RegLoadMUIString(HKEY_LOCAL_MACHINE_RESULT, "MUI_Std", sb, 1024, out sizeout, 0, null);
                RegCloseKey(HKEY_LOCAL_MACHINE_RESULT);
                if (String.Equals(sb.ToString(), localZoneStandardName, StringComparison.OrdinalIgnoreCase))
                {
                    rConfig.Close();
                    rKey.Close();
                    return tzName;
                }
            }
            rConfig.Close();
            rKey.Close();
            return "";
        }

        /// <summary>
        /// Loading values into the controls raises their change handlers, and those handlers mark
        /// Dirty only where a control differs from the stored value it was just given.
        /// </summary>
        private void LoadSettings()
        {
            opcTimeout.Text = Convert.ToString(OPCProperty.ConnectTimeout);
            opcRetries.Text = Convert.ToString(OPCProperty.ConnectRetries);
            opcForceupdate.Text = Convert.ToString(OPCProperty.ForceUpdate);

            string timezonestd = OPCProperty.Timezone;
            string systimezone = "";
            // The stored value is a registry key name; its "std" value gives the standard name
            // that TimeZoneInfo uses. When that lookup is empty, the stored string itself is
            // tried, and the current system zone is the final fallback.
            if ((timezonestd != null) && (timezonestd.Length > 0))
            {
                systimezone = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones\" + timezonestd, "std", "");
                if ((systimezone == null) || (systimezone == ""))
                {
                    systimezone = timezonestd;
                }
                if (systimezone != null)
                {
                    systimezone.TrimEnd();
                }
                if ((systimezone == null) || (systimezone == ""))
                {
                    systimezone = TimeZone.CurrentTimeZone.StandardName;
                }
            }
            else
            {
                systimezone = TimeZone.CurrentTimeZone.StandardName;
            }

            opcTimezones.Items.Clear();
            int index2Select = 0;
            bool foundTheZone = false;
            // Every zone is listed, and index2Select stops counting at the first zone whose
            // standard name matches. For example, with zones A, B, C and a match on C, it ends at
            // 2.
            foreach (var zone in TimeZoneInfo.GetSystemTimeZones())
            {
                opcTimezones.Items.Add(zone.DisplayName);
                if (!foundTheZone)
                {
                    if (zone.StandardName == systimezone)
                    {
                        foundTheZone = true;
                    }
                    else
                    {
                        index2Select++;
                    }
                }
            }
            if (foundTheZone)
            {
                opcTimezones.SelectedIndex = index2Select;
            }
            else
            {
                // No match selects the first listed zone rather than leaving the list empty.
                opcTimezones.SelectedIndex = 0;
            }
            opcIgnoreError.Checked = OPCProperty.IgnoreErrNoValidItems;
            opcSyncRead.Checked = OPCProperty.UseInitialCacheRead;
            opcSyncWrite.Checked = OPCProperty.UseSyncWrites;
            opcOutputBad.Checked = OPCProperty.OutputBadStatusValues;
            opcOutputSuspect.Checked = OPCProperty.OutputSuspectStatusValues;
            opcReturnBad.Checked = OPCProperty.SKIPPEDValuesHaveBadStatus;


            opcTimeOrigin.Items.Clear();
            opcTimeOrigin.Items.Add("OPC Server Time");
            opcTimeOrigin.Items.Add("System Time");
            // Only a stored value equal to "System Time" selects index 1; any other value shows
            // "OPC Server Time".
            opcTimeOrigin.SelectedIndex = (OPCProperty.TimeOrigin.CompareTo("System Time") == 0) ? 1 : 0;
        }

        /// <summary>
        /// Fields are checked in order: timeout, retries, force update. The first failure shows a
        /// message and returns, so settings written before it stay written and Dirty stays true.
        /// </summary>
        private void SaveSettings()
        {
            if (int.TryParse(opcTimeout.Text, out number))
            {
                // Ten seconds is the lowest accepted timeout: "9" is rejected and "10" is stored.
                if (number >= 10)
                {
                    OPCProperty.ConnectTimeout = number;
                }
                else
                {
                    MessageBox.Show("Invalid Connect Timeout value, less than minimum of 10 secs [" + opcTimeout.Text + "], please correct.");
                    return;
                }
            }
            else
            {
                // Empty text is shown as "null" in the message so the user sees what was entered.
                MessageBox.Show("Invalid Connect Timeout value [" + (opcTimeout.Text.Length == 0 ? "null" : opcTimeout.Text) + "], please correct.");
                return;
            }

            if (int.TryParse(opcRetries.Text, out number))
            {
                OPCProperty.ConnectRetries = number;
            }
            else
            {
                MessageBox.Show("Invalid retries value [" + (opcRetries.Text.Length == 0 ? "null" : opcRetries.Text) + "], please correct.");
                return;

            }

            if (int.TryParse(opcForceupdate.Text, out number))
            {
                OPCProperty.ForceUpdate = number;
            }
            else
            {
                MessageBox.Show("Invalid Force Update value [" + (opcForceupdate.Text.Length == 0 ? "null" : opcForceupdate.Text) + "], please correct.");
                return;

            }

            string timezone = opcTimezones.Text;
            string timezonestd = "";
            // Looks up the selected display name, converts its standard name to the registry key
            // name and derives the bias from the base offset. For UTC+05:30 that is 330 minutes,
            // stored as -330. If no zone matches, the timezone and bias keep their old values.
            foreach (var zone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (zone.DisplayName == timezone)
                {
                    timezonestd = FindTimeZoneInEnglishFromRegistry(zone.StandardName);
                    OPCProperty.Timezone = timezonestd;
                    OPCProperty.TimestampBias = -Convert.ToInt32(zone.BaseUtcOffset.TotalMinutes);
                    break;
                }
            }

            OPCProperty.IgnoreErrNoValidItems = opcIgnoreError.Checked;
            OPCProperty.UseInitialCacheRead = opcSyncRead.Checked;
            OPCProperty.UseSyncWrites = opcSyncWrite.Checked;
            OPCProperty.OutputBadStatusValues = opcOutputBad.Checked;
            OPCProperty.OutputSuspectStatusValues = opcOutputSuspect.Checked;
            OPCProperty.SKIPPEDValuesHaveBadStatus = opcReturnBad.Checked;
            OPCProperty.TimeOrigin = opcTimeOrigin.Text;

            Dirty = false;
        }

        /// <summary>
        /// Blocks typed keys other than digits and Backspace. Pasted text is not filtered, but
        /// non-numeric text then fails the parses below.
        /// </summary>
        private void NumberOnlyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (byte)Keys.Back && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void saveConfigureation_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void opcTimeout_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse, such as an empty box, leaves Dirty unchanged.
            if (int.TryParse(opcTimeout.Text, out number) && (number != OPCProperty.ConnectTimeout))
            {
                Dirty = true;
            }
        }

        private void opcRetries_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(opcRetries.Text, out number) && (number != OPCProperty.ConnectRetries))
            {
                Dirty = true;
            }
        }

        private void opcForceupdate_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(opcForceupdate.Text, out number) && (number != OPCProperty.ForceUpdate))
            {
                Dirty = true;
            }
        }

        /// <summary>
        /// Compares the selected zone's standard name with the stored OPCProperty.Timezone value,
        /// which holds a registry key name.
        /// </summary>
        private void opcTimezones_SelectedIndexChanged(object sender, EventArgs e)
        {
            string timezone = opcTimezones.Text;
            foreach (var zone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (zone.DisplayName == timezone)
                {
                    if (zone.StandardName != OPCProperty.Timezone)
                    {
                        Dirty = true;
                    }
                    break;
                }
            }
        }

        private void opcIgnoreError_CheckedChanged(object sender, EventArgs e)
        {
            if (opcIgnoreError.Checked != OPCProperty.IgnoreErrNoValidItems)
            {
                Dirty = true;
            }
        }

        private void opcSyncRead_CheckedChanged(object sender, EventArgs e)
        {
            if (opcSyncRead.Checked != OPCProperty.UseInitialCacheRead)
            {
                Dirty = true;
            }
        }

        private void opcSyncWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (opcSyncWrite.Checked != OPCProperty.UseSyncWrites)
            {
                Dirty = true;
            }
        }

        private void opcOutputBad_CheckedChanged(object sender, EventArgs e)
        {
            if (opcOutputBad.Checked != OPCProperty.OutputBadStatusValues)
            {
                Dirty = true;
            }
        }

        private void opcOutputSuspect_CheckedChanged(object sender, EventArgs e)
        {
            if (opcOutputSuspect.Checked != OPCProperty.OutputSuspectStatusValues)
            {
                Dirty = true;
            }
        }

        private void opcReturnBad_CheckedChanged(object sender, EventArgs e)
        {
            if (opcReturnBad.Checked != OPCProperty.SKIPPEDValuesHaveBadStatus)
            {
                Dirty = true;
            }
        }

        /// <summary>
        /// Compares the displayed item text with the stored string directly.
        /// </summary>
        private void opcTimeOrigin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (opcTimeOrigin.Text != OPCProperty.TimeOrigin)
            {
                Dirty = true;
            }
        }

        /// <summary>
        /// Depends on parentView, so it works only after Initialize has run; the dialog opens
        /// modally through the MMC console.
        /// </summary>
        private void opcEditDelay_Click(object sender, EventArgs e)
        {
            parentView.ScopeNode.SnapIn.Console.ShowDialog(new OPCStartupDelayForm());
        }

        private void ConfigureSmartDataType_Click(object sender, EventArgs e)
        {
            parentView.ScopeNode.SnapIn.Console.ShowDialog(new OPCSmartDataTypesForm());
        }

        private void configureOPCServer_Click(object sender, EventArgs e)
        {
            parentView.ScopeNode.SnapIn.Console.ShowDialog(new OPCManagerForm());
        }

    }
}
