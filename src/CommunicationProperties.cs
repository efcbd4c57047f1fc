/*
 * Declares delegate signatures for starting work with an argument and reporting completion with an
 * exception, plus a refresh interface.
 */
using System;
using System.Windows.Forms;
using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management
{
    internal delegate void OnWorker_Complete(object arg, Exception Error);

    internal delegate Object OnWorker_Start(object arg);

    internal interface IServerRootView
    {
        void OnScopeNodeRefresh();
    }
}
