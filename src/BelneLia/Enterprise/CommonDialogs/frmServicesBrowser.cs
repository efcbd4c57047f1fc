using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;

namespace BelneLia.Enterprise.CommonDialogs
{
    /// <summary>Represents the method that will handle the StageClicked event of the WizardStagePanel control.</summary>
    public delegate void StageClickedEventHandler(object sender, StageClickedEventArgs e);
}
