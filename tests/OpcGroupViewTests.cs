/*
 * Drives the OPC group view through a console session: values written to opc.txt before start
 * appear in its fields, the startup-delay and smart-data-type buttons each open one dialog, and
 * saving checks the timeout and retries before anything is stored. Each save attempt is preceded
 * by Dialogs.Expect so that its message box is answered with OK, and its text is then read back
 * from Dialogs.Messages. After each attempt the file is reread to show whether the rejected values
 * left it unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class OpcGroupViewTests
    {
        [Fact]
        public void OpcSettingsLoadAreCheckedOnSaveAndOpenTheirDialogs()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The interface and opc.txt are both set up before Start so that the view's fields
                // already show the stored values checked below.
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", GeneralPageTests.Opc);
                session.Write("opc.txt", "ConnectTimeout=45", "ConnectRetries=2", "UseSyncWrites=true", "TimeOrigin=System Time");
                session.Start();
                Control view = GeneralPageTests.View(session, "OPC Interface");
                Assert.Equal("45", GeneralPageTests.Field<TextBox>(view, "opcTimeout").Text);
                Assert.True(GeneralPageTests.Field<CheckBox>(view, "opcSyncWrite").Checked);
                Assert.Equal("System Time", GeneralPageTests.Field<ComboBox>(view, "opcTimeOrigin").Text);

                // Each handler stores the title of the dialog it receives in its own slot, so the
                // array order checked later is the order in which the two buttons opened their
                // dialogs.
                string[] titles = new string[2];
                Dialogs.Expect(
                    form => { titles[0] = form.Text; Dialogs.Press(form, "Close"); return true; },
                    form => { titles[1] = form.Text; Dialogs.Press(form, "Close"); return true; });
                GeneralPageTests.Field<Button>(view, "opcEditDelay").PerformClick();
                GeneralPageTests.Field<Button>(view, "configureSmartDataType").PerformClick();
                Dialogs.AssertDone();
                Assert.Equal(new[] { "OPC server startup delay", "OPC smart data types" }, titles);

                // 5 is below the 10 second minimum named in the message, so the save is refused
                // and ConnectTimeout=45 stays in the file.
                GeneralPageTests.Field<TextBox>(view, "opcTimeout").Text = "5";
                Dialogs.Expect(Dialogs.Answer("OK"));
                GeneralPageTests.Field<Button>(view, "saveConfigureation").PerformClick();
                Dialogs.AssertDone();
                Assert.Equal("Invalid Connect Timeout value, less than minimum of 10 secs [5], please correct.", Dialogs.Messages.Single());
                Assert.Contains("ConnectTimeout=45", session.Read("opc.txt"));

                GeneralPageTests.Field<TextBox>(view, "opcTimeout").Text = "60";
                // An empty retries box is reported as [null] in the message text.
                GeneralPageTests.Field<TextBox>(view, "opcRetries").Text = "";
                Dialogs.Expect(Dialogs.Answer("OK"));
                GeneralPageTests.Field<Button>(view, "saveConfigureation").PerformClick();
                Dialogs.AssertDone();
                Assert.Equal("Invalid retries value [null], please correct.", Dialogs.Messages.Single());

                // The time zone is looked up in the Windows registry, which Mono's lacks: the save
                // stops there, after the connection settings are written.
                GeneralPageTests.Field<TextBox>(view, "opcRetries").Text = "4";
                GeneralPageTests.Field<CheckBox>(view, "opcIgnoreError").Checked = true;
                // The ignore-error flag is set here, but the save throws before it is written, so
                // the connection values reach the file while IgnoreErrNoValidItems does not.
                Assert.Throws<NullReferenceException>(() => GeneralPageTests.Field<Button>(view, "saveConfigureation").PerformClick());
                string stored = session.Read("opc.txt");
                Assert.Contains("ConnectTimeout=60", stored);
                Assert.Contains("ConnectRetries=4", stored);
                Assert.DoesNotContain("IgnoreErrNoValidItems", stored);
            }
        }
    }
}
