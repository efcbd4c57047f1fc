/*
 * Exercises the form view shown when an interface node is selected. Each test builds a
 * ConsoleSession with interface files, starts it, gets the view through View, edits named controls
 * found by Field, and saves through Save. It then reads the interface file back under the session
 * root to see what was written. Save queues the answers before it clicks, so the answers passed
 * must match, in number and order, the dialogs the click raises. The using block disposes each
 * session when its test ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class GeneralPageTests
    {
        /// <summary>
        /// Setting line given to AddInterface by every test in this class, so each OPC DA interface
        /// it adds carries a server setting.
        /// </summary>
        internal const string Opc = "OpcServer=Sample.Server.1";

        /// <summary>Selects the node and returns the form view it shows.</summary>
        internal static Control View(ConsoleSession session, params string[] path)
        {
            // Asserting that ResultText is null checks that the node showed a control rather than
            // a text result before that control is handed back.
            session.Window.SelectNode(session.Node(path));
            Assert.Null(session.Window.ResultText);
            return session.Window.ResultControl;
        }

        /// <summary>
        /// Looks up a control inside the view by its name; the type argument lets callers use
        /// Checked or Text without a cast.
        /// </summary>
        internal static T Field<T>(Control view, string name) where T : Control
        {
            return Dialogs.Find<T>(view, name);
        }

        /// <summary>
        /// Presses Save Configuration, answering the dialogs it opens; returns their messages.
        /// </summary>
        internal static string[] Save(Control view, params Func<Form, bool>[] answers)
        {
            // The answers must be queued before the click, because the dialogs open during
            // PerformClick; AssertDone then fails the test if a queued answer was not used, and
            // Messages holds the texts of the answered dialogs in order.
            Dialogs.Expect(answers);
            Field<Button>(view, "saveProperty").PerformClick();
            Dialogs.AssertDone();
            return Dialogs.Messages.ToArray();
        }

        /// <summary>
        /// Removes the interface behind the open view, then saves it; returns the message of the
        /// device page, which comes after the general page's.
        /// </summary>
        internal static string SaveRemoved(ConsoleSession session, Control view, string name)
        {
            // Deleting the file under Root/interfaces takes the interface away while its view
            // stays open; the save then raises two dialogs, each answered OK, and index 1 picks
            // the second one's message.
            File.Delete(Path.Combine(session.Root, "interfaces", name + ".txt"));
            return Save(view, Dialogs.Answer("OK"), Dialogs.Answer("OK"))[1];
        }

        [Fact]
        public void CredentialsStartAtBootAndHealthCheckAreSavedAndReadBack()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The credential settings make the view load with the credential box checked and
                // "operator" shown, while the health check box starts disabled because
                // start-at-boot is off.
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", Opc, "Username=operator", "Password=secret");
                session.Start();
                Control view = View(session, "OPC Interface", "IO_OPC1");
                Assert.True(Field<CheckBox>(view, "checkboxEnableCredential").Checked);
                Assert.Equal("operator", Field<TextBox>(view, "textUsername").Text);
                Assert.False(Field<CheckBox>(view, "cbHealthCheck").Enabled);

                Field<TextBox>(view, "textUsername").Text = "engineer";
                // Start-at-boot is checked before the health check because the health check box is
                // only enabled once start-at-boot is on.
                Field<CheckBox>(view, "cbStartAtBoot").Checked = true;
                Field<CheckBox>(view, "cbHealthCheck").Checked = true;
                Save(view);

                string stored = session.Read("interfaces/IO_OPC1.txt");
                Assert.Contains("Username=engineer", stored);
                Assert.Contains("StartAtBoot=True", stored);
                Assert.Contains("HealthCheck=True", stored);

                // With credentials off the save writes an empty username; clearing start-at-boot
                // also clears the health check box, which is then saved as False.
                Field<CheckBox>(view, "checkboxEnableCredential").Checked = false;
                Field<CheckBox>(view, "cbStartAtBoot").Checked = false;
                Assert.False(Field<CheckBox>(view, "cbHealthCheck").Checked);
                Save(view);
                stored = session.Read("interfaces/IO_OPC1.txt");
                // The trailing newline makes this match only an empty Username value, not just any
                // line that starts with the key.
                Assert.Contains("Username=\n", stored);
                Assert.Contains("HealthCheck=False", stored);
            }
        }

        [Fact]
        public void StoreAndForwardSettingsAreCheckedAgainstTheirLimits()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The Store process arguments carry -MaxTimeInQueue 48 and -MaxQueueFileSize 400,
                // which the view loads into its text boxes; the interface status is Starting.
                session.AddInterface("IO_OPC1", "OPCDA", "Starting", Opc, "EnableStoreForward=True",
                    "Process=DLGP process|IO_OPC1|opc.exe|IO_OPC1|IODRIVER|Disconnected",
                    "Process=Store process|IO_OPC1|store.exe|IO_OPC1 -MaxTimeInQueue 48 -MaxQueueFileSize 400|STORE|Disconnected",
                    "Process=Forward process|IO_OPC1|fwd.exe|IO_OPC1|FORWARD|Disconnected");
                session.Start();
                Control view = View(session, "OPC Interface", "IO_OPC1");
                Assert.Equal("48", Field<TextBox>(view, "maxTimeInQueue").Text);
                // This directory is never created under the session root, so the store path check
                // refuses it.
                string missing = Path.Combine(session.Root, "missing");

                Field<TextBox>(view, "storeFilePath").Text = missing;
                // Each refused save raises exactly one message, answered OK; Single fails if more
                // than one dialog appeared.
                Assert.Equal(missing + " is not a valid Store and Folder directory.", Save(view, Dialogs.Answer("OK")).Single());
                Field<TextBox>(view, "storeFilePath").Text = "Default";
                Field<TextBox>(view, "maxTimeInQueue").Text = "9000";
                Assert.Equal("Max Time In Queue must be between 1 and 8760.", Save(view, Dialogs.Answer("OK")).Single());
                Field<TextBox>(view, "maxTimeInQueue").Text = "72";
                // 410 is refused because 410 / 40 = 10.25 is not a whole number; 440 = 11 × 40 and
                // is under 40000, so the save at 107 passes.
                Field<TextBox>(view, "maxQueueFileSize").Text = "410";
                Assert.Equal("Max file size for Queue must be a multiple of 40 MB and no more than 40000 MB.", Save(view, Dialogs.Answer("OK")).Single());
                // A refused save leaves the starting interface as it was, and the edits pending.
                Assert.Contains("ServerStatus=Starting", session.Read("interfaces/IO_OPC1.txt"));
                Assert.Equal("72", Field<TextBox>(view, "maxTimeInQueue").Text);
                // Apply Changes staying enabled shows the view still holds the refused edits as
                // pending.
                Assert.True(ConsoleSession.ActionOf(session.Node("OPC Interface", "IO_OPC1"), "ApplyChanges").Enabled);
                Field<TextBox>(view, "maxQueueFileSize").Text = "440";
                Save(view);
                // The new values replace the old ones inside the Store process argument string,
                // and the other fields of the line are kept.
                Assert.Contains("|IO_OPC1 -MaxTimeInQueue 72 -MaxQueueFileSize 440|STORE|", session.Read("interfaces/IO_OPC1.txt"));

                // A queue data file now exists; selecting the root and then the node again opens
                // the view anew, and with queued data present the file size box is disabled.
                session.Write("io/IO_OPC1/IO_OPC1_0.dat", "queued");
                session.Window.SelectNode(session.RootNode);
                view = View(session, "OPC Interface", "IO_OPC1");
                Assert.False(Field<TextBox>(view, "maxQueueFileSize").Enabled);
            }
        }

        [Fact]
        public void TurningStoreAndForwardOffDeletesTheQueueAndListFilesOnSave()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The queue folder holds one file named like a queue file and one that is not, so
                // the test can show the save deletes by name.
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", Opc, "EnableStoreForward=True",
                    "Process=DLGP process|IO_OPC1|opc.exe|IO_OPC1|IODRIVER|Disconnected",
                    "Process=Store process|IO_OPC1|store.exe|IO_OPC1 -MaxTimeInQueue 24 -MaxQueueFileSize 400|STORE|Disconnected");
                session.Write("io/IO_OPC1/IO_OPC1_0.dat", "queued");
                session.Write("io/IO_OPC1/keep.txt", "not a queue file");
                session.Write("io/CIMIO_STORE_LIST.IO_OPC1", "list");
                session.Write("io/CIMIO_SCAN_LIST.IO_OPC1", "list");
                session.Start();
                Control view = View(session, "OPC Interface", "IO_OPC1");

                // Unchecking store and forward asks for confirmation; answering No puts the box
                // back to checked.
                Dialogs.Expect(Dialogs.Answer("No"));
                Field<CheckBox>(view, "checkStoreForward").Checked = false;
                Dialogs.AssertDone();
                Assert.True(Field<CheckBox>(view, "checkStoreForward").Checked);

                Dialogs.Expect(Dialogs.Answer("Yes"));
                Field<CheckBox>(view, "checkStoreForward").Checked = false;
                Dialogs.AssertDone();
                Save(view);

                // Only the queue data file is deleted; keep.txt in the same folder stays, and both
                // list files named after the interface are gone.
                Assert.False(File.Exists(Path.Combine(session.Root, "io", "IO_OPC1", "IO_OPC1_0.dat")));
                Assert.True(File.Exists(Path.Combine(session.Root, "io", "IO_OPC1", "keep.txt")));
                Assert.False(File.Exists(Path.Combine(session.Root, "io", "CIMIO_STORE_LIST.IO_OPC1")));
                Assert.False(File.Exists(Path.Combine(session.Root, "io", "CIMIO_SCAN_LIST.IO_OPC1")));
                string stored = session.Read("interfaces/IO_OPC1.txt");
                Assert.Contains("EnableStoreForward=False", stored);
                // The saved file no longer has a process line whose type is STORE.
                Assert.DoesNotContain("|STORE|", stored);
            }
        }

        [Fact]
        public void SavingARunningInterfaceAsksToStopItFirst()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Running", Opc);
                session.Start();
                Control view = View(session, "OPC Interface", "IO_OPC1");
                Field<TextBox>(view, "textDescription").Text = "Renamed";

                // With the interface running, the save first asks to stop it; answering No writes
                // nothing, so the status and name stay as they were.
                string[] asked = Save(view, Dialogs.Answer("No"));
                // The message text has two spaces after the comma, and the match depends on them.
                Assert.Contains("IO_OPC1 is running,  To save the configuration, IO_OPC1 needs to be stopped.", asked.Single());
                Assert.Contains("ServerStatus=Running", session.Read("interfaces/IO_OPC1.txt"));
                Assert.DoesNotContain("Name=Renamed", session.Read("interfaces/IO_OPC1.txt"));

                // Answering Yes stops the interface and saves, so the file shows Stopped with the
                // new name and the node icon turns red.
                Save(view, Dialogs.Answer("Yes"));
                string stored = session.Read("interfaces/IO_OPC1.txt");
                Assert.Contains("ServerStatus=Stopped", stored);
                Assert.Contains("Name=Renamed", stored);
                Assert.Equal((int)BelneLia.CIMIO.Management.Image.Red, session.Node("OPC Interface", "IO_OPC1").ImageIndex);
            }
        }
    }
}
