/*
 * Drives the dialogs opened from an interface node's actions and from its process list: puts
 * settings, watchdog, queue monitor and process configuration. Each test queues form handlers with
 * Dialogs.Expect before running the action that opens the forms. The handlers read or set controls
 * by name and press buttons by their text, and AssertDone afterwards checks that every handler was
 * used. A process action is reached by selecting a row of the ListView whose parent is a
 * ProcessesStatusControl and running the single action that selection offers. Results are checked
 * by reading the interface file back.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelneLia.CIMIO.Management;
using BelneLia.CIMIO.Management.Server;
using Microsoft.ManagementConsole;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class InterfaceDialogTests
    {
        [Fact]
        public void PutsDialogSavesOnOkAndIsReadOnlyWhileRunning()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", "OpcServer=Sample.Server.1");
                session.AddInterface("IO_OPC2", "OPCDA", "Running", "OpcServer=Sample.Server.1");
                session.Start();

                // The DisablePuts action opens the puts dialog; checking the enable box and
                // pressing OK saves both m_enablePutsOperations and m_allowPutsToAllTags as True,
                // though only the first box was touched.
                Dialogs.Expect(form =>
                {
                    Dialogs.Find<CheckBox>(form, "cbEnablePutsOperations").Checked = true;
                    Dialogs.Press(form, "&OK");
                    return true;
                });
                session.Run(session.Node("OPC Interface", "IO_OPC1"), "DisablePuts");
                Dialogs.AssertDone();
                string stored = session.Read("interfaces/IO_OPC1.txt");
                Assert.Contains("m_enablePutsOperations=True", stored);
                Assert.Contains("m_allowPutsToAllTags=True", stored);

                // A change left with Cancel is not kept, not even by the next save of a process.
                Dialogs.Expect(form =>
                {
                    Dialogs.Find<CheckBox>(form, "cbEnablePutsOperations").Checked = false;
                    Dialogs.Press(form, "&Cancel");
                    return true;
                });
                session.Run(session.Node("OPC Interface", "IO_OPC1"), "DisablePuts");
                Dialogs.AssertDone();
                // Saving a process configuration afterwards rewrites the interface file; the value
                // still reading True shows that the cancelled change was not held and written
                // then.
                Dialogs.All<ListView>(session.Window.ResultControl).First(l => l.Parent is ProcessesStatusControl).Items[0].Selected = true;
                Dialogs.Expect(form => { Dialogs.Press(form, "&OK"); return true; });
                Assert.True(session.Window.RunAction(session.Window.CurrentView.SelectionData.ActionsPaneItems.Single()));
                Dialogs.AssertDone();
                Assert.Contains("m_enablePutsOperations=True", session.Read("interfaces/IO_OPC1.txt"));

                // The handler runs while the action runs, so it records the control states in a
                // local variable that is checked after AssertDone.
                bool readOnly = false;
                Dialogs.Expect(form =>
                {
                    readOnly = !Dialogs.Find<CheckBox>(form, "cbEnablePutsOperations").Enabled && !Dialogs.Find<Button>(form, "btnOK").Enabled;
                    Dialogs.Press(form, "&Cancel");
                    return true;
                });
                // IO_OPC2 is running, so both the box and the OK button are disabled, and its file
                // never gets the puts setting.
                session.Run(session.Node("OPC Interface", "IO_OPC2"), "DisablePuts");
                Dialogs.AssertDone();
                Assert.True(readOnly);
                Assert.DoesNotContain("m_enablePutsOperations=True", session.Read("interfaces/IO_OPC2.txt"));
            }
        }

        [Fact]
        public void WatchdogOfAnOpcDaInterfaceIsAppliedOnOk()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The interface is running with an alarm level of 4 and a DLGP process line that
                // already carries watchdog arguments.
                session.AddInterface("IO_OPC1", "OPCDA", "Running", "OpcServer=Sample.Server.1", "WdAlamLevel=4",
                    "Process=DLGP process|IO_OPC1|opc.exe|IO_OPC1 -wdtag OLDTAG -wdtime 5|IODRIVER|Disconnected");
                session.AddInterface("IO_PD1", "PROCESS_DATA", "Stopped");
                session.Start();
                ScopeNode node = session.Node("OPC Interface", "IO_OPC1");
                // A PROCESS_DATA interface gets no WatchdogConfig action, and for the OPC DA
                // interface the action's icon is red.
                Assert.Null(ConsoleSession.ActionOf(session.Node("ProcessData Interface", "IO_PD1"), "WatchdogConfig"));
                Assert.Equal((int)Image.Red, ConsoleSession.ActionOf(node, "WatchdogConfig").ImageIndex);

                string shownLevel = null;
                Dialogs.Expect(form =>
                {
                    shownLevel = Dialogs.Find<Label>(form, "alarmLevel").Text;
                    Assert.Equal("OLDTAG", Dialogs.Find<TextBox>(form, "wdTag").Text);
                    Dialogs.Find<TextBox>(form, "wdTag").Text = "LINE4.WD";
                    Dialogs.Find<TextBox>(form, "wdMaxTime").Text = "12";
                    Dialogs.Press(form, "&OK");
                    return true;
                }, Dialogs.Answer("Yes"));
                session.Run(node, "WatchdogConfig");
                Dialogs.AssertDone();

                // The stored level 4 is shown in the label as AL_CRITICAL.
                Assert.Equal("AL_CRITICAL", shownLevel);
                Assert.Contains("needs to be stopped", Dialogs.Messages.Single());
                string stored = session.Read("interfaces/IO_OPC1.txt");
                // The new tag and time replace the -wdtag and -wdtime values inside the DLGP
                // process arguments, and the interface is left stopped.
                Assert.Contains("|IO_OPC1 -wdtag LINE4.WD -wdtime 12|", stored);
                Assert.Contains("ServerStatus=Stopped", stored);
            }
        }

        [Fact]
        public void QueueMonitorListsTheQueueFilesAsTheyAreNow()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", "OpcServer=Sample.Server.1", "EnableStoreForward=True");
                session.Write("io/IO_OPC1/IO_OPC1_0.dat", "0123456789");
                session.Start();
                ScopeNode node = session.Node("OPC Interface", "IO_OPC1");

                string[] rows = null;
                Dialogs.Expect(form =>
                {
                    // The second queue file is written while the dialog is open, after it has
                    // listed the first, so only Refresh can make it appear.
                    File.WriteAllText(Path.Combine(session.Root, "io", "IO_OPC1", "IO_OPC1_1.dat"), "01234");
                    Dialogs.Press(form, "&Refresh");
                    return true;
                }, form =>
                {
                    // Each row is read as file name and size from its second and third columns.
                    rows = Dialogs.All<ListView>(form).Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "=" + i.SubItems[2].Text).ToArray();
                    // While fewer than two rows are listed, the handler returns false without
                    // closing the form.
                    if (rows.Length < 2)
                    {
                        return false;
                    }
                    Dialogs.Press(form, "&Close");
                    return true;
                });
                session.Run(node, "MonitorSFQueues");
                Dialogs.AssertDone();

                // WriteAllText stores the five characters of the second file as 5 bytes; the first
                // size, 11, is for the file as session.Write left it.
                Assert.Equal(new[] { "IO_OPC1_0.dat=11", "IO_OPC1_1.dat=5" }, rows);
            }
        }

        [Fact]
        public void ProcessListOffersChangeProcessConfigurationWhichIsSaved()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", "OpcServer=Sample.Server.1", "EnableStoreForward=True",
                    "Process=DLGP process|IO_OPC1|opc.exe|IO_OPC1|IODRIVER|Disconnected",
                    "Process=Store process|IO_OPC1|store.exe|IO_OPC1 -MaxTimeInQueue 24 -MaxQueueFileSize 400|STORE|Disconnected");
                session.Start();
                session.Window.SelectNode(session.Node("OPC Interface", "IO_OPC1"));
                ListView processes = Dialogs.All<ListView>(session.Window.ResultControl).First(l => l.Parent is ProcessesStatusControl);
                // Rows follow the order of the process lines, so index 1 is the Store process.
                Assert.Equal(new[] { "DLGP process", "Store process" }, processes.Items.Cast<ListViewItem>().Select(i => i.Text));

                processes.Items[1].Selected = true;
                Microsoft.ManagementConsole.Action change = session.Window.CurrentView.SelectionData.ActionsPaneItems.Single();
                // For the Store process the NOTAGINFO box is visible; setting it and a send
                // timeout of 30 inserts "NOTAGINFO 30" right after the interface name, ahead of
                // the queue arguments, and also saves ST_Timeout=30.
                Dialogs.Expect(form =>
                {
                    Dialogs.Find<TextBox>(form, "txtSendTimeout").Text = "30";
                    Assert.True(Dialogs.Find<CheckBox>(form, "cbNotTagInfo").Visible);
                    Dialogs.Find<CheckBox>(form, "cbNotTagInfo").Checked = true;
                    Dialogs.Press(form, "&OK");
                    return true;
                });
                Assert.True(session.Window.RunAction(change));
                Dialogs.AssertDone();

                Assert.Contains("|IO_OPC1 NOTAGINFO 30 -MaxTimeInQueue 24 -MaxQueueFileSize 400|STORE|", session.Read("interfaces/IO_OPC1.txt"));
                Assert.Contains("ST_Timeout=30", session.Read("interfaces/IO_OPC1.txt"));
            }
        }

        [Fact]
        public void ChangeProcessConfigurationKeepsTheWatchdog()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC2", "OPCDA", "Stopped", "OpcServer=Sample.Server.1",
                    "Process=DLGP process|IO_OPC2|opc.exe|IO_OPC2 -wdtag WD2 -wdtime 9|IODRIVER|Disconnected");
                session.Start();
                ScopeNode node = session.Node("OPC Interface", "IO_OPC2");
                session.Window.SelectNode(node);
                Dialogs.All<ListView>(session.Window.ResultControl).First(l => l.Parent is ProcessesStatusControl).Items[0].Selected = true;
                // Pressing OK without changes in the DLGP process configuration keeps its -wdtag
                // and -wdtime arguments in the saved line.
                Dialogs.Expect(form => { Dialogs.Press(form, "&OK"); return true; });
                Assert.True(session.Window.RunAction(session.Window.CurrentView.SelectionData.ActionsPaneItems.Single()));
                Dialogs.AssertDone();
                Assert.Contains("|IO_OPC2 -wdtag WD2 -wdtime 9|IODRIVER|", session.Read("interfaces/IO_OPC2.txt"));

                string[] shown = null;
                Dialogs.Expect(form =>
                {
                    shown = new[] { Dialogs.Find<TextBox>(form, "wdTag").Text, Dialogs.Find<TextBox>(form, "wdMaxTime").Text };
                    Dialogs.Press(form, "&Cancel");
                    return true;
                });
                // The watchdog dialog then reads the same tag and time back, which shows the
                // arguments were kept in the form it parses.
                session.Run(node, "WatchdogConfig");
                Dialogs.AssertDone();
                Assert.Equal(new[] { "WD2", "9" }, shown);
            }
        }
    }
}
