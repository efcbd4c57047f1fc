/*
 * Declares a management console form view subclass whose parameterless constructor adds no
 * behavior beyond the FormView base.
 */
using Microsoft.ManagementConsole;

using Opc.Ua;
using Opc.Ua.Configuration;
using System.Windows;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
    class ServerOPCPropertyFormView : FormView
    {
        public ServerOPCPropertyFormView()
        {
            
        }
    }
}
