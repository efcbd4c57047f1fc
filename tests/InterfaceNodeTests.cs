/*
 * Checks the scope nodes that stand for interfaces: status icons and action lists as an interface
 * starts or stops or has a process disconnected, removal after confirmation, refresh of an
 * interface whose file is gone or whose status is invalid, and Apply Changes for pending edits.
 * Nodes are found by group name and interface name. ConsoleSession.Tags lists a node's action tags
 * in order, and ActionOf returns one action by its tag.
 */
using System.IO;
using System.Linq;
using BelneLia.CIMIO.API;
using BelneLia.CIMIO.Management;
using BelneLia.CIMIO.Management.Server;
using Microsoft.ManagementConsole;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class InterfaceNodeTests
    {
        [Fact]
        public void StartAndStopMoveTheStatusIconAndActions()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                session.Start();
                ScopeNode node = session.Node("OPC Interface", "IO_OPC1");
                Assert.Equal((int)Image.Red, node.ImageIndex);
                // While stopped, StartServer comes first and Apply Changes is disabled because
                // nothing is pending.
                Assert.Equal(new[] { "StartServer", "RemoveServer", "WatchdogConfig", "DisablePuts", "ApplyChanges" }, ConsoleSession.Tags(node));
                Assert.False(ConsoleSession.ActionOf(node, "ApplyChanges").Enabled);

                // Starting turns the icon green, puts StopServer first and writes Running to the
                // file; stopping reverses both.
                Assert.True(session.Run(node, "StartServer"));
                Assert.Equal((int)Image.Green, node.ImageIndex);
                Assert.Equal("StopServer", ConsoleSession.Tags(node).First());
                Assert.Contains("ServerStatus=Running", session.Read("interfaces/IO_OPC1.txt"));

                Assert.True(session.Run(node, "StopServer"));
                Assert.Equal((int)Image.Red, node.ImageIndex);
                Assert.Contains("ServerStatus=Stopped", session.Read("interfaces/IO_OPC1.txt"));
            }
        }

        [Fact]
        public void RemoveAsksFirstAndTheGroupGoesWithItsLastInterface()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                session.AddInterface("IO_OPC2", "OPCDA", "Stopped");
                session.Start();

                // Answering No keeps the node; the confirmation text names the server and has a
                // space before the question mark.
                Dialogs.Expect(Dialogs.Answer("No"));
                session.Run(session.Node("OPC Interface", "IO_OPC1"), "RemoveServer");
                Dialogs.AssertDone();
                Assert.Equal("Are you sure you want to remove server IO_OPC1 ?", Dialogs.Messages.Single());
                Assert.NotNull(session.Node("OPC Interface", "IO_OPC1"));

                Dialogs.Expect(Dialogs.Answer("Yes"));
                session.Run(session.Node("OPC Interface", "IO_OPC1"), "RemoveServer");
                Dialogs.AssertDone();
                Assert.Null(session.Node("OPC Interface", "IO_OPC1"));
                Assert.False(File.Exists(Path.Combine(session.Root, "interfaces", "IO_OPC1.txt")));

                // Removing the last interface of a group also removes the group node, and
                // selection moves to the root.
                Dialogs.Expect(Dialogs.Answer("Yes"));
                session.Run(session.Node("OPC Interface", "IO_OPC2"), "RemoveServer");
                Dialogs.AssertDone();
                Assert.Empty(session.RootNode.Children);
                Assert.Same(session.RootNode, session.Window.SelectedNode);
            }
        }

        [Fact]
        public void InterfaceRemovedBehindTheNodeIsReportedAndItsNodeRemoved()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                // The manager also lists an interface whose status it cannot get.
                session.AddInterface("IO_OPC2", "OPCDA", "Invalid");
                session.Start();
                // The file is deleted after Start, so the node exists but the interface behind it
                // is gone.
                File.Delete(Path.Combine(session.Root, "interfaces", "IO_OPC1.txt"));

                // A refresh of either node reports the same failure: IO_OPC1 has lost its file and
                // IO_OPC2 has an Invalid status. After both, the group and the root's server list
                // are empty.
                foreach (string name in new[] { "IO_OPC1", "IO_OPC2" })
                {
                    session.Window.SelectNode(session.Node("OPC Interface", name));
                    Dialogs.Expect(Dialogs.Answer("OK"));
                    session.Window.RunRefresh();
                    Dialogs.AssertDone();
                    Assert.Contains("Failed get status of " + name + ", this server may have already been removed", Dialogs.Messages.Single());
                }
                Assert.Empty(session.RootNode.Children);
                Assert.Empty(((ServerRootScopeNode)session.RootNode).CimioServers);
            }
        }

        [Fact]
        public void RunningOpcUaInterfaceWithAProcessNotConnectedIsGrayAndOffersStart()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // One of the three processes is Disconnected, so the running interface shows gray.
                session.AddInterface("IO_UA1", "OPCUA", "Running",
                    "Process=OPC UA READ DIOP process|IO_UA1|ua.exe|IO_UA1|IODRIVER|Connected",
                    "Process=OPC UA WRITE process|IO_UA1|ua.exe|IO_UA1|IODRIVER|Disconnected",
                    "Process=OPC UA UNSOL process|IO_UA1|ua.exe|IO_UA1|IODRIVER|Connected");
                session.Start();

                ScopeNode node = session.Node("OPC UA Interface", "IO_UA1");
                Assert.Equal((int)Image.Gray, node.ImageIndex);
                // The gray state offers StartServer after StopServer and RemoveServer, and the
                // list has no WatchdogConfig for this OPC UA interface.
                Assert.Equal(new[] { "StopServer", "RemoveServer", "StartServer", "DisablePuts", "ApplyChanges" }, ConsoleSession.Tags(node));
            }
        }

        [Fact]
        public void ApplyChangesSavesThePendingEditsOfThePropertyView()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", "OpcServer=Sample.Server.1");
                session.Start();
                ScopeNode node = session.Node("OPC Interface", "IO_OPC1");
                session.Window.SelectNode(node);
                // Editing the description box enables Apply Changes; running the action saves the
                // text as the Name setting and disables the action again.
                Dialogs.Find<System.Windows.Forms.TextBox>(session.Window.ResultControl, "textDescription").Text = "Line 4 server";
                Assert.True(ConsoleSession.ActionOf(node, "ApplyChanges").Enabled);

                session.Run(node, "ApplyChanges");

                Assert.Contains("Name=Line 4 server", session.Read("interfaces/IO_OPC1.txt"));
                Assert.False(ConsoleSession.ActionOf(node, "ApplyChanges").Enabled);
            }
        }
    }
}
