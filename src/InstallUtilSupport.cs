/*
 * Lets InstallUtil register the snap-in through inherited SnapInInstaller behavior.
 */
using System.ComponentModel;

using Microsoft.ManagementConsole;
using Microsoft.Win32;

namespace BelneLia.CIMIO.Management
{
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
    }
}
