/*
 * Covers the property page of each interface type in the console's property view. Each test stores
 * one interface with settings, and any discovery lists for its node, in the session's temporary
 * root. It then opens the view through View and Field from GeneralPageTests, checks what the page
 * loaded, enters invalid values and compares the message box text Save reports, enters valid
 * values, saves, and checks the keys written to the interface file. Most tests end by changing a
 * field once more and checking the message SaveRemoved returns, naming the interface as missing.
 * ConsoleSession supplies the snap-in over the temporary CIMIOROOT, and Dialogs answers each
 * message box.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CIMIOInterfaceManager.Tests.GeneralPageTests;

namespace CIMIOInterfaceManager.Tests
{
    /// <summary>
    /// Each device page of the property view: it loads what the manager holds, refuses invalid
    /// values with its messages, and saves.
    /// </summary>
    public class DevicePageTests
    {
        /// <summary>
        /// Takes the text of one column of every row, in list order; for example, column 1 of the
        /// OPC UA list gives the endpoint URLs.
        /// </summary>
        private static string[] Rows(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void OpcDaAndHdaPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The interface is stored with an HDA node and server and a recovery interval of
                // 30, which the page must load into its text boxes.
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", GeneralPageTests.Opc, "OpcServerNode=" + ConsoleSession.Host, "OpcHDANode=histnode", "OpcHDAServer=Hist.Server.1", "HistoryRecoveryInterval=30");
                // The DA discovery list for the local host holds one server, so discovery below
                // must show only that row.
                session.Write("nodes/" + ConsoleSession.Host + "/opcda.txt", "New.Server.2");
                // The HDA discovery list is read from the HDA node's folder, not the local host's,
                // and holds two servers.
                session.Write("nodes/histnode/opchda.txt", "Hist.Server.1", "Hist.Server.2");
                session.Start();
                Control view = View(session, "OPC Interface", "IO_OPC1");
                Assert.Equal("Sample.Server.1", Field<TextBox>(view, "opcdaserver").Text);
                Assert.Equal("Hist.Server.1", Field<TextBox>(view, "opcHdaServertextBox").Text);
                Assert.Equal("30", Field<TextBox>(view, "historyRecoveryTextBox").Text);

                // Discovery fills the list from the node's file, not from the stored interface, so
                // the stored server Sample.Server.1 is absent from it.
                Field<Button>(view, "OPCDADISCOVER").PerformClick();
                Assert.Equal(new[] { "New.Server.2" }, Rows(Field<ListView>(view, "OPCDAServerList"), 0));
                Field<ListView>(view, "OPCDAServerList").Items[0].Selected = true;
                // The HDA discover button sits on the second tab, so that tab is selected before
                // it is clicked.
                Field<TabControl>(view, "OpcServerTabControl").SelectedIndex = 1;
                Field<Button>(view, "opcHdaDiscoverButton").PerformClick();
                Assert.Equal(new[] { "Hist.Server.1", "Hist.Server.2" }, Rows(Field<ListView>(view, "opcHdaServerList"), 0));
                Field<ListView>(view, "opcHdaServerList").Items[1].Selected = true;
                Field<CheckBox>(view, "checkBoxEnableOPCDAFailover").Checked = true;
                Field<TextBox>(view, "historyRecoveryTextBox").Text = "soon";
                // Failover switched on with no alternate node, and an interval that is not a
                // number, are both reported in one message box, each on its own line.
                Assert.Equal("Alternate node can't be blank\nHistory recovery interval is invalid\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<ListView>(view, "OPCDAServerList").Items[0].Selected = true;
                Field<TextBox>(view, "opcdaserver").Text = "New.Server.2";
                Field<CheckBox>(view, "checkBoxEnableOPCDAFailover").Checked = true;
                Field<TextBox>(view, "OPCDAAlternateNode").Text = "standby";
                Field<TextBox>(view, "opcHdaServertextBox").Text = "Hist.Server.2";
                Field<TextBox>(view, "historyRecoveryTextBox").Text = "45";
                // With every field valid, Save opens no message box and writes the keys checked
                // below.
                Save(view);
                string stored = session.Read("interfaces/IO_OPC1.txt");
                Assert.Contains("OpcServer=New.Server.2", stored);
                Assert.Contains("RedundantOpcServerNode=standby", stored);
                Assert.Contains("OpcHDAServer=Hist.Server.2", stored);
                Assert.Contains("HistoryRecoveryInterval=45", stored);

                // A changed field gives the page something to save when the interface file has
                // been removed.
                Field<TextBox>(view, "opcdaserver").Text = "Sample.Server.1";
                Assert.Equal("The interface IO_OPC1 does not exist.", SaveRemoved(session, view, "IO_OPC1"));
            }
        }

        [Fact]
        public void OpcDaFailoverIsSwitchedOnAndOff()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_OPC1", "OPCDA", "Stopped", GeneralPageTests.Opc);
                session.Start();
                foreach (bool failover in new[] { true, false })
                {
                    Control view = View(session, "OPC Interface", "IO_OPC1");
                    // On the first pass failover is off as stored; on the second it is on, because
                    // the first pass saved it so.
                    Assert.Equal(!failover, Field<CheckBox>(view, "checkBoxEnableOPCDAFailover").Checked);
                    Field<CheckBox>(view, "checkBoxEnableOPCDAFailover").Checked = failover;
                    Field<TextBox>(view, "OPCDAAlternateNode").Text = "standby";
                    Save(view);
                    // The trailing newline makes the check exact: with failover off the key is
                    // stored empty even though an alternate node was typed.
                    Assert.Contains("RedundantOpcServerNode=" + (failover ? "standby" : "") + "\n", session.Read("interfaces/IO_OPC1.txt"));
                    // Selecting the group leaves the interface view, so the next View builds the
                    // page again from the stored file.
                    session.Window.SelectNode(session.Node("OPC Interface"));
                }
                // After the pass that switched failover off, a fresh view loads it unchecked.
                Assert.False(Field<CheckBox>(View(session, "OPC Interface", "IO_OPC1"), "checkBoxEnableOPCDAFailover").Checked);
            }
        }

        [Fact]
        public void OpcUaPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_UA1", "OPCUA", "Stopped", "OpcUaServerNode=uahost", "OpcUaServerName=Line server", "OpcUaEndpoint=opc.tcp://uahost:4840/Line", "OpcUaMode=None", "OpcUaSecurityPolicy=None");
                // Each line is server name, endpoint, mode and security policy, separated by bars;
                // two endpoints share one URL.
                session.Write("nodes/uahost/opcua.txt", "Line server|opc.tcp://uahost:4840/Line|None|None", "Line server|opc.tcp://uahost:4840/Line|Sign|Basic256");
                session.Start();
                Control view = View(session, "OPC UA Interface", "IO_UA1");
                ListView endpoints = Field<ListView>(view, "opcuaServerList");
                // Before discovery the list holds only the stored endpoint, one row.
                Assert.Equal(new[] { "opc.tcp://uahost:4840/Line" }, Rows(endpoints, 1));
                Assert.Equal("90", Field<TextBox>(view, "opcuaTimeout").Text);

                Field<Button>(view, "opcuaServerDiscover").PerformClick();
                Assert.Equal(new[] { "None", "Sign" }, Rows(endpoints, 2));
                endpoints.Items[1].Selected = true;
                // The answer is queued before the text changes because an invalid timeout already
                // raises a message box while it is typed.
                Dialogs.Expect(Dialogs.Answer("OK"));
                Field<TextBox>(view, "opcuaTimeout").Text = "soon";
                Dialogs.AssertDone();
                // Save reports the same invalid timeout again in its own message box.
                Assert.Equal("Timeout value is invalid\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<TextBox>(view, "opcuaTimeout").Text = "120";
                // A password is typed so the save must write the password key.
                Field<TextBox>(view, "opcuaPassword").Text = "secret";
                Save(view);
                string stored = session.Read("interfaces/IO_UA1.txt");
                Assert.Contains("OpcUaTimeout=120", stored);
                Assert.Contains("OpcUaMode=Sign", stored);
                Assert.Contains("OpcUaSecurityPolicy=Basic256", stored);
                // The key is present but the stored value does not match the text typed.
                Assert.Contains("OpcUaPassword=", stored);
                Assert.DoesNotContain("OpcUaPassword=secret", stored);

                // This value is valid, so SaveRemoved fails only because the interface is missing.
                Field<TextBox>(view, "opcuaTimeout").Text = "100";
                Assert.Equal("The interface IO_UA1 does not exist.", SaveRemoved(session, view, "IO_UA1"));
            }
        }

        [Fact]
        public void RniPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_RNI1", "FOXRNI", "Stopped", "RNINode=rnihost", "RNIUser=op", "RNITimeout=70", "DebugLevel=LEVEL_2");
                session.Start();
                Control view = View(session, "RNI Interface", "IO_RNI1");
                Assert.Equal("rnihost", Field<TextBox>(view, "rniServerNode").Text);
                Assert.Equal("70", Field<TextBox>(view, "rniTimeout").Text);
                // The stored level LEVEL_2 selects index 2 of the list; index 5 is saved below as
                // LEVEL_5.
                Assert.Equal(2, Field<ComboBox>(view, "rniDBGLevel").SelectedIndex);

                Field<TextBox>(view, "rniTimeout").Text = "30";
                Field<TextBox>(view, "rniUpdate1").Text = "0";
                // Both range errors come in one message, timeout first and then Update1.
                Assert.Equal("RNI Timeout should between 60 and 120\nUpdate1 should between 1 and 120\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<TextBox>(view, "rniTimeout").Text = "90";
                Field<TextBox>(view, "rniUpdate1").Text = "10";
                Field<ComboBox>(view, "rniDBGLevel").SelectedIndex = 5;
                Save(view);
                string stored = session.Read("interfaces/IO_RNI1.txt");
                Assert.Contains("RNITimeout=90", stored);
                Assert.Contains("RNIUpdate1=10", stored);
                Assert.Contains("DebugLevel=LEVEL_5", stored);

                Field<TextBox>(view, "rniTimeout").Text = "100";
                Assert.Equal("The interface IO_RNI1 does not exist.", SaveRemoved(session, view, "IO_RNI1"));
            }
        }

        [Fact]
        public void SemApiPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_FIC1", "FIC", "Stopped", "WaitBetweenPolls=200", "DebugLevel=ERROR", "UseDcsTime=True");
                session.Start();
                Control view = View(session, "Bailey semAPI Interface", "IO_FIC1");
                Assert.Equal("200", Field<TextBox>(view, "semAPIWaitBetweenPolls").Text);
                // The semAPI level is shown by its name, ERROR, not mapped to an index as on the
                // RNI page.
                Assert.Equal("ERROR", Field<ComboBox>(view, "semApiDebugLevel").Text);
                Assert.True(Field<CheckBox>(view, "cbsemAPIUseDCSTime").Checked);

                Field<TextBox>(view, "semAPIWaitBetweenPolls").Text = "50";
                Field<TextBox>(view, "semAPIWatchDogTimer").Text = "9";
                // A poll wait of 50 is below 100 and a watchdog of 9 is above 5, so both lines are
                // reported.
                Assert.Equal("Wait Between Polls should between 100 and 1000\nWatch Dog Timer should between 1 and 5\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<TextBox>(view, "semAPIWaitBetweenPolls").Text = "500";
                Field<TextBox>(view, "semAPIWatchDogTimer").Text = "3";
                // The level is chosen by item text, and the same text is stored as DebugLevel.
                Field<ComboBox>(view, "semApiDebugLevel").SelectedItem = "ALL";
                Field<CheckBox>(view, "semAPIStationControl").Checked = true;
                Save(view);
                string stored = session.Read("interfaces/IO_FIC1.txt");
                Assert.Contains("WaitBetweenPolls=500", stored);
                Assert.Contains("DebugLevel=ALL", stored);
                Assert.Contains("StationControl=True", stored);

                Field<TextBox>(view, "semAPIWaitBetweenPolls").Text = "600";
                Assert.Equal("The interface IO_FIC1 does not exist.", SaveRemoved(session, view, "IO_FIC1"));
            }
        }

        [Fact]
        public void ChipPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_CHIP1", "FOXCHIP", "Stopped", "UserID=7", "Timeout=30", "IOTagDelimiter=#", "DebugLevel=4");
                session.Start();
                Control view = View(session, "FCH Interface", "IO_CHIP1");
                Assert.Equal("7", Field<TextBox>(view, "fchUserID").Text);
                Assert.Equal("#", Field<TextBox>(view, "fchTagDelimiter").Text);
                Assert.Equal("4", Field<TextBox>(view, "fchDebugLevel").Text);

                Field<TextBox>(view, "fchTimeout").Text = "5";
                Field<TextBox>(view, "fchUserID").Text = "-1";
                // The user id error is listed before the timeout error, whichever field was
                // changed first.
                Assert.Equal("User id should be positive value\nTimeout should between 10 and 300\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<TextBox>(view, "fchTimeout").Text = "120";
                Field<TextBox>(view, "fchUserID").Text = "8";
                Field<CheckBox>(view, "fchFolkDIOPS").Checked = true;
                Field<TextBox>(view, "fchTagDelimiter").Text = "/";
                Field<TextBox>(view, "fchDebugLevel").Text = "3";
                Save(view);
                string stored = session.Read("interfaces/IO_CHIP1.txt");
                Assert.Contains("Timeout=120", stored);
                // The checkbox named fchFolkDIOPS is stored under the key ForkDIOPs.
                Assert.Contains("ForkDIOPs=True", stored);
                Assert.Contains("IOTagDelimiter=/", stored);
                Assert.Contains("DebugLevel=3", stored);

                // Going back to the group and opening the view again shows that the saved
                // delimiter and level are loaded from the file.
                session.Window.SelectNode(session.Node("FCH Interface"));
                view = View(session, "FCH Interface", "IO_CHIP1");
                Assert.Equal("/", Field<TextBox>(view, "fchTagDelimiter").Text);
                Assert.Equal("3", Field<TextBox>(view, "fchDebugLevel").Text);

                // A debug level that is not a number is reported, and nothing of the page is saved.
                Field<TextBox>(view, "fchTimeout").Text = "200";
                Field<TextBox>(view, "fchDebugLevel").Text = "x";
                // Assert.Single checks only that one message box was shown, not its text.
                Assert.Single(Save(view, Dialogs.Answer("OK")));
                Assert.Contains("Timeout=120", session.Read("interfaces/IO_CHIP1.txt"));
            }
        }

        [Fact]
        public void SetCimPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The SETCIM interface is used with a machine file marking SetCim as installed.
                session.Write("machine.txt", "SetCimInstalled=true");
                session.AddInterface("CIMIOSETCIM_200", "SETCIM_200", "Stopped", "SetcimTimeout=40", "SetcimGroup=201");
                session.Start();
                // The interface node is found in whichever group it stands, and the page is taken
                // from the window's result control.
                session.Window.SelectNode(session.InterfaceNode("CIMIOSETCIM_200"));
                Control view = session.Window.ResultControl;
                Assert.Equal("40", Field<TextBox>(view, "setcimTimout").Text);

                Field<TextBox>(view, "setcimTimout").Text = "5";
                Field<TextBox>(view, "setcimGroup").Text = "-2";
                // A timeout of 5 is under the minimum of 10 and a group of -2 is not above 0, so
                // both lines are reported in that order.
                Assert.Equal("Timeout value can should between 10 and 3600\nGroup number should bigger than 0\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<TextBox>(view, "setcimTimout").Text = "600";
                Field<TextBox>(view, "setcimGroup").Text = "12";
                Save(view);
                string stored = session.Read("interfaces/CIMIOSETCIM_200.txt");
                Assert.Contains("SetcimTimeout=600", stored);
                Assert.Contains("SetcimGroup=12", stored);

                Field<TextBox>(view, "setcimTimout").Text = "700";
                Assert.Equal("The interface CIMIOSETCIM_200 does not exist.", SaveRemoved(session, view, "CIMIOSETCIM_200"));
            }
        }

        [Fact]
        public void OdxPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("CIMIOODX", "ODXA", "Stopped", "PeerName=odxhost", "PeerPort=5000");
                session.Start();
                Control view = View(session, "Measurex ODX Interface", "CIMIOODX");
                Assert.Equal("odxhost", Field<TextBox>(view, "peerName").Text);

                Field<TextBox>(view, "peerName").Text = " ";
                Field<TextBox>(view, "peerPort").Text = "-1";
                // A name of only a space counts as blank; the port error is listed before the name
                // error.
                Assert.Equal("PeerPort value cannot be blank, an invalid number or negative\nPeer Name cannot be blank\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<TextBox>(view, "peerName").Text = "odx2";
                Field<TextBox>(view, "peerPort").Text = "5001";
                Save(view);
                string stored = session.Read("interfaces/CIMIOODX.txt");
                Assert.Contains("PeerName=odx2", stored);
                Assert.Contains("PeerPort=5001", stored);

                Field<TextBox>(view, "peerName").Text = "odx3";
                Assert.Equal("The interface CIMIOODX does not exist.", SaveRemoved(session, view, "CIMIOODX"));
            }
        }

        [Fact]
        public void Acg10PageHasNoSettingsOfItsOwn()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_DIR1", "DIR42", "Stopped");
                session.Start();
                Control view = View(session, "ACG10S Interface", "IO_DIR1");
                // The ACG10 page is the single control of its type in the view and holds no child
                // controls.
                BelneLia.CIMIO.Management.Server.ServerACG10PropertyControl page = Dialogs.All<BelneLia.CIMIO.Management.Server.ServerACG10PropertyControl>(view).Single();
                Assert.Empty(page.Controls);

                // Only the shared description field is edited, and it is stored as the Name key.
                Field<TextBox>(view, "textDescription").Text = "Furnace";
                Save(view);
                Assert.Contains("Name=Furnace", session.Read("interfaces/IO_DIR1.txt"));
            }
        }

        [Fact]
        public void ProcessDataPage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.AddInterface("IO_PD1", "PROCESS_DATA", "Stopped", "PDServer=PlantData", "PDServerNode=" + ConsoleSession.Host);
                // Each discovery line is source name, type and property; the stored server
                // PlantData matches the first line.
                session.Write("nodes/" + ConsoleSession.Host + "/adsa.txt", "PlantData|Historian|Tag", "LabData|Lims|Sample");
                session.Start();
                Control view = View(session, "ProcessData Interface", "IO_PD1");
                ListView sources = Field<ListView>(view, "pdServerList");
                // Before discovery the list shows the stored source as one row with all three
                // columns.
                Assert.Equal(new[] { "PlantData", "Historian", "Tag" }, sources.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

                Field<TextBox>(view, "txtpdServer").Text = " ";
                // A server name of only a space counts as no server.
                Assert.Equal("No process data server specified\n", Save(view, Dialogs.Answer("OK")).Single());

                Field<Button>(view, "pdDiscover").PerformClick();
                // Discovery lists every source in the file, in file order.
                Assert.Equal(new[] { "PlantData", "LabData" }, Rows(sources, 0));
                Field<TextBox>(view, "txtpdServer").Text = "LabData";
                // Typing a source name without selecting its row in the list is refused.
                Assert.Equal("No ADSA Process Data Source service selected\n", Save(view, Dialogs.Answer("OK")).Single());
                // Selecting the LabData row lets the save store its type and property with the
                // name.
                sources.Items[1].Selected = true;
                Save(view);
                string stored = session.Read("interfaces/IO_PD1.txt");
                Assert.Contains("PDServer=LabData", stored);
                Assert.Contains("PDType=Lims", stored);
                Assert.Contains("PDProperty=Sample", stored);

                Field<TextBox>(view, "txtpdServer").Text = "PlantData";
                // The server text is changed back so SaveRemoved has a change to save for the
                // removed interface.
                Assert.Equal("The interface IO_PD1 does not exist.", SaveRemoved(session, view, "IO_PD1"));
            }
        }
    }
}
