/*
 * Drives the root node's SetupCollaborative action against a manager state written to manager.txt
 * under the session's temporary root. Each test seeds one OPC DA interface, writes the
 * collaborative change state, and then scripts the dialogs the action opens. The scripted steps
 * run in order from the Dialogs timer, and AssertDone fails the test if any step was left unused
 * or failed. The tests cover four cases: a conflict or a stopped manager reported only by a
 * message box, a one-page change confirmed with Finish, a resumed forwarding that waits on the
 * source queue, and leaving the queue page by Back, Cancel or closing the window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Belnelia.Enterprise.CommonDialogs;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class CollaborativeSetupTests
    {
        [Fact]
        public void ConflictAndStoppedManagerAreReportedWithoutTheWizard()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Running");
                session.Write("manager.txt", "CollaborativeChange=DisableConflict");
                session.Start();

                // Only one message box answer is queued, so any wizard form opened here would
                // count as an unexpected dialog and fail the test.
                Dialogs.Expect(Dialogs.Answer("OK"));
                session.Run(session.RootNode, "SetupCollaborative");
                Dialogs.AssertDone();
                Assert.StartsWith("The collaborative setup is in conflict", Dialogs.Messages.Single());

                // Write replaces the whole file, so the CollaborativeChange line is gone and only
                // the stopped state remains.
                session.Write("manager.txt", "Running=false");
                Dialogs.Expect(Dialogs.Answer("OK"));
                session.Run(session.RootNode, "SetupCollaborative");
                Dialogs.AssertDone();

                // EndsWith is used because the stopped-service sentence follows other text in the
                // same message.
                Assert.EndsWith("The manager service is not running. Start the service and try again.", Dialogs.Messages.Single());
            }
        }

        [Fact]
        public void SingleStepChangeIsNotifiedOnFinish()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Running");
                session.Write("manager.txt", "CollaborativeChange=Changed");
                session.Start();

                string info = null;
                // The step is retried on each tick until Finish is enabled; the label text is
                // captured before Finish is pressed.
                Dialogs.Expect(AddInterfaceWizardTests.When(form => Dialogs.All<Button>(form).Any(b => b.Text == "Finish" && b.Enabled), form =>
                {
                    info = Dialogs.All<Label>(form).Single(l => l.Name == "pageCollabUpdatedMainInfo").Text;
                    Dialogs.Press(form, "Finish");
                }));
                session.Run(session.RootNode, "SetupCollaborative");
                Dialogs.AssertDone();

                Assert.Contains("Press Finish to notify", info);
                // Finishing the wizard writes the state back to manager.txt as NoChange.
                Assert.Contains("CollaborativeChange=NoChange", session.Read("manager.txt"));
            }
        }

        [Fact]
        public void ResumedForwardingIsNotifiedWaitsForTheSourceQueueAndResumes()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Running");
                // The source queue starts as pending, which should keep the wizard waiting on the
                // next page.
                session.Write("manager.txt", "CollaborativeChange=COLLABORATIVE_STATUS_CHG_RESUMED_FWD", "SourceForwardStatus=SourceStatusPending");
                session.Start();

                bool waitedOnQueue = false;
                Dialogs.Expect(
                    AddInterfaceWizardTests.OnPage("wizardPageCollabUpdated", form => Dialogs.Press(form, "Next >")),
                    AddInterfaceWizardTests.OnPage("wizardOpc", form =>
                    {
                        // Next is disabled when the page is first seen, which shows the wizard is
                        // waiting on the pending queue.
                        waitedOnQueue = !Dialogs.All<Button>(form).Single(b => b.Text == "Next >").Enabled;
                        // The manager file already records the notification by the time the queue
                        // page appears.
                        Assert.Contains("Notified=True", session.Read("manager.txt"));
                        // The line Notified=True is kept while the status changes to Ready, so the
                        // next poll can enable Next.
                        session.Write("manager.txt", "CollaborativeChange=COLLABORATIVE_STATUS_CHG_RESUMED_FWD", "Notified=True", "SourceForwardStatus=SourceStatusReady");
                    }),
                    AddInterfaceWizardTests.When(form => Dialogs.All<Button>(form).Any(b => b.Text == "Next >" && b.Enabled), form => Dialogs.Press(form, "Next >")),
                    AddInterfaceWizardTests.OnPage("wizardSummary", form => { }),
                    AddInterfaceWizardTests.When(form => Dialogs.All<Button>(form).Any(b => b.Text == "Finish" && b.Enabled), form => Dialogs.Press(form, "Finish")));
                session.Run(session.RootNode, "SetupCollaborative");
                Dialogs.AssertDone();

                // This fails if Next was already enabled on entry, that is, if the page did not
                // wait on the pending queue.
                Assert.True(waitedOnQueue);
                Assert.Contains("CollaborativeChange=NoChange", session.Read("manager.txt"));
            }
        }

        [Fact]
        public void CancelAfterBackOrClosingTheWindowStopsTheQueuePoll()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Running");
                session.Write("manager.txt", "CollaborativeChange=COLLABORATIVE_STATUS_CHG_RESUMED_FWD", "SourceForwardStatus=SourceStatusPending");
                session.Start();

                Dialogs.Expect(
                    AddInterfaceWizardTests.OnPage("wizardPageCollabUpdated", form => Dialogs.Press(form, "Next >")),
                    AddInterfaceWizardTests.OnPage("wizardOpc", form => Dialogs.Press(form, "< Back")),
                    AddInterfaceWizardTests.OnPage("wizardPageCollabUpdated", form => Dialogs.Press(form, "Cancel")));
                // The first run goes forward, back and then cancels from the first page, with the
                // queue page entered once.
                session.Run(session.RootNode, "SetupCollaborative");
                Dialogs.AssertDone();

                // The queue page entered twice, then the window closed without Cancel.
                Dialogs.Expect(
                    AddInterfaceWizardTests.OnPage("wizardPageCollabUpdated", form => Dialogs.Press(form, "Next >")),
                    AddInterfaceWizardTests.OnPage("wizardOpc", form => Dialogs.Press(form, "< Back")),
                    AddInterfaceWizardTests.OnPage("wizardPageCollabUpdated", form => Dialogs.Press(form, "Next >")),
                    AddInterfaceWizardTests.OnPage("wizardOpc", form => form.Close()));
                // The second run closes the form from the queue page instead of pressing Cancel.
                session.Run(session.RootNode, "SetupCollaborative");
                Dialogs.AssertDone();

                // A poll still running would report the stopped manager within its 5 s interval.
                session.Write("manager.txt", "Running=false");
                // No steps are queued, so any message box a surviving poll raised would fail the
                // test at the next AssertDone.
                Dialogs.Expect();
                for (DateTime end = DateTime.Now.AddSeconds(6); DateTime.Now < end; System.Threading.Thread.Sleep(50))
                {
                    // DoEvents keeps the message loop running so the timers of a surviving poll,
                    // and the Dialogs timer, can fire.
                    Application.DoEvents();
                }
                Dialogs.AssertDone();
            }
        }
    }
}
