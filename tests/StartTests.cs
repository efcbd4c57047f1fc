/*
 * Covers starting the snap-in in a console session. One test checks the normal tree with one group
 * per interface type, then shuts the snap-ins down and checks that the CIMIO API refuses calls
 * afterwards. Another checks the error root that is shown when initialisation fails, and a third
 * checks the About message. The expected About text is built from the snap-in's
 * SnapInSettingsAttribute and its assembly version rather than written out, so the test follows
 * any change to them.
 */
using System;
using System.IO;
using System.Linq;
using BelneLia.CIMIO.API;
using BelneLia.CIMIO.Management;
using Microsoft.ManagementConsole;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsOneGroupPerTypeWithItsInterfacesAndCloseEndsTheSession()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Running");
                session.AddInterface("IO_OPC2", "OPCDA", "Stopped");
                session.AddInterface("IO_PD1", "PROCESS_DATA", "Stopped");
                session.Start();

                Assert.IsType<BelneLia.CIMIO.Management.Server.ServerRootScopeNode>(session.RootNode);
                // The two OPCDA interfaces share one group, while PROCESS_DATA gets its own.
                Assert.Equal(new[] { "OPC Interface", "ProcessData Interface" }, session.RootNode.Children.Select(c => c.DisplayName));
                Assert.Equal(new[] { "IO_OPC1", "IO_OPC2" }, session.Node("OPC Interface").Children.Select(c => c.DisplayName));
                Assert.Equal(new[] { "AddServer", "About", "SetupCollaborative" }, ConsoleSession.Tags(session.RootNode));
                Assert.True(session.RootNode.ActionsPaneItems.All(a => a.Enabled));
                Assert.Same(session.RootNode, session.Window.SelectedNode);
                // The root's own view holds WPF, which Mono lacks: the console shows the load error.
                Assert.Contains("could not be loaded", session.Window.ResultTitle);

                session.Window.ShutdownSnapIns();
                // After ShutdownSnapIns the API throws InvalidOperationException, which is how the
                // test sees that the session has ended.
                Assert.Throws<InvalidOperationException>(() => CimioApi.IsCIMIOManagerRunning());
            }
        }

        [Fact]
        public void InitFailureShowsTheErrorNodeWithItsMessage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // Pointing CIMIOROOT at a plain file instead of a folder makes initialisation
                // fail, and the error text shown must name that path.
                string file = Path.Combine(session.Root, "not-a-folder");
                File.WriteAllText(file, "");
                Environment.SetEnvironmentVariable("CIMIOROOT", file);
                session.Start();

                Assert.IsNotType<BelneLia.CIMIO.Management.Server.ServerRootScopeNode>(session.RootNode);
                Assert.Empty(session.RootNode.Children);
                // The error root is marked only by the CimioServerError icon and an empty child
                // list.
                Assert.Equal((int)Icons.CimioServerError, session.RootNode.ImageIndex);
                Assert.EndsWith("initialize error", session.Window.ResultTitle);
                Assert.Contains(file, session.Window.ResultText);
            }
        }

        [Fact]
        public void AboutShowsTheSnapInsNameDescriptionAndVersion()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.Start();
                Dialogs.Expect(Dialogs.Answer("OK"));
                session.Run(session.RootNode, "About");
                Dialogs.AssertDone();

                SnapInSettingsAttribute settings = (SnapInSettingsAttribute)Attribute.GetCustomAttribute(typeof(ManagerSnapIn), typeof(SnapInSettingsAttribute));
                // Display name, description and the "Version" line are joined with CR LF breaks,
                // so a single message box shows all three.
                Assert.Equal(settings.DisplayName + "\r\n" + settings.Description + "\r\nVersion " + typeof(ManagerSnapIn).Assembly.GetName().Version, Dialogs.Messages.Single());
            }
        }
    }
}
