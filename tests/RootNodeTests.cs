/*
 * Checks how the console's root node follows the interface store and the state of the manager
 * service. Interfaces are added as files under the session root, and the manager's state is
 * written to manager.txt. A window refresh or a fresh Start then rebuilds the tree. In the
 * stopped-manager cases the root must have no children, hold an error text, and keep its add and
 * collaborative-setup actions disabled. A manager marked Running=false must be started when Start
 * creates the root.
 */
using System.IO;
using System.Linq;
using BelneLia.CIMIO.Management.Server;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class RootNodeTests
    {
        [Fact]
        public void RefreshFollowsInterfacesAddedAndRemovedInTheStore()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                session.Start();
                // The store changes only after Start: one interface is added and IO_OPC1's file is
                // deleted, so only RunRefresh can bring the tree in line with it.
                session.AddInterface("IO_PD1", "PROCESS_DATA", "Stopped");
                File.Delete(Path.Combine(session.Root, "interfaces", "IO_OPC1.txt"));

                Assert.True(session.Window.RunRefresh());

                // With its only interface gone, the OPC group is dropped entirely rather than left
                // empty.
                Assert.Equal(new[] { "ProcessData Interface" }, session.RootNode.Children.Select(c => c.DisplayName));
                Assert.Equal("IO_PD1", session.Node("ProcessData Interface").Children.Single().DisplayName);
            }
        }

        [Fact]
        public void StoppedManagerEmptiesTheTreeAndDisablesAddAndOneThatCannotStartIsReported()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                session.Start();
                // Stopping the manager after Start tests the refresh path; the second session
                // writes its state before Start to test the creation path instead.
                session.Write("manager.txt", "Running=false");

                session.Window.RunRefresh();

                ServerRootScopeNode root = (ServerRootScopeNode)session.RootNode;
                Assert.Empty(root.Children);
                Assert.Contains("manager service is stopped.", root.LastError);
                Assert.False(root.AddNewAvailabe);
                Assert.False(ConsoleSession.ActionOf(root, "AddServer").Enabled);
                Assert.False(ConsoleSession.ActionOf(root, "SetupCollaborative").Enabled);
            }
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                // Startable=false keeps the manager from being started, so the root reports that
                // the service is not running.
                session.Write("manager.txt", "Running=false", "Startable=false");
                session.Start();

                ServerRootScopeNode root = (ServerRootScopeNode)session.RootNode;
                Assert.Contains("service is not running", root.LastError);
                Assert.Empty(root.Children);
                Assert.False(ConsoleSession.ActionOf(root, "AddServer").Enabled);
            }
        }

        [Fact]
        public void StoppedManagerIsStartedWhenTheRootIsCreated()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped");
                session.Write("manager.txt", "Running=false");
                session.Start();

                // Start rewrites the state to Running=true, and the tree is then built as usual
                // with IO_OPC1 under its group.
                Assert.Contains("Running=true", session.Read("manager.txt"));
                Assert.NotNull(session.Node("OPC Interface", "IO_OPC1"));
            }
        }
    }
}
