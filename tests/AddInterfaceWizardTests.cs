/*
 * Drives the add-interface wizard through scripted steps and checks what it leaves behind; the
 * wizard is opened by running "AddServer" on a console session's root node. Each step is a
 * function of the open form that returns false without touching the form until its page or
 * condition is there, and returns true once it has acted. OnPage, When, Next, Finish and Cancel
 * build these steps. Tests that need node files, machine settings or existing interfaces set them
 * up before Start, give their steps to Dialogs.Expect before Run, and call Dialogs.AssertDone
 * after Run; they then check Dialogs.Messages, scope nodes and the key=value files stored under
 * interfaces.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Belnelia.Enterprise.CommonDialogs;
using BelneLia.CIMIO.Management;
using Microsoft.ManagementConsole;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class AddInterfaceWizardTests
    {
        /// <summary>A step that waits for a wizard page, then acts on the wizard.</summary>
        internal static Func<Form, bool> OnPage(string page, Action<Form> act)
        {
            return form =>
            {
                // The page is matched by its control Name, such as wizardOpc, not by its header
                // title. AdvancedWizard hides every page but the current one, so the first visible
                // WizardPage is the one on screen; while no page is visible yet, the step returns
                // false.
                WizardPage shown = Dialogs.All<WizardPage>(form).FirstOrDefault(p => p.Visible);
                if (shown == null || shown.Name != page)
                {
                    return false;
                }
                act(form);
                return true;
            };
        }

        /// <summary>A step that waits until the condition holds on the wizard, then acts.</summary>
        internal static Func<Form, bool> When(Func<Form, bool> condition, Action<Form> act)
        {
            return form =>
            {
                // Unlike OnPage, this step also returns false while Dialogs.MessageText gives text
                // for the form, so a condition that already holds is acted on only once that text
                // is gone.
                if (Dialogs.MessageText(form) != null || !condition(form))
                {
                    return false;
                }
                act(form);
                return true;
            };
        }

        internal static void SelectType(Form wizard, string description)
        {
            ComboBox types = Dialogs.Find<ComboBox>(wizard, "comboInterfaceSelect");
            // IndexOf gives -1 for a description that is not an item. A SelectedIndex of -1 clears
            // the selection rather than throwing, so a misspelt type name only shows up in the
            // steps after this one.
            types.SelectedIndex = types.Items.IndexOf(description);
        }

        internal static Func<Form, bool> Next(string page)
        {
            // Presses the button by its text, so this works only while the next button reads "Next
            // >". On the last page, when FinishButton is off, AdvancedWizard replaces that text
            // with FinishButtonText.
            return OnPage(page, form => Dialogs.Press(form, "Next >"));
        }

        internal static Func<Form, bool> Finish()
        {
            // Waits until a button reading exactly "&Finish", ampersand included, is both visible
            // and enabled, then presses it. Because it is built with When, it also waits while
            // message text is present.
            return When(form => Dialogs.All<Button>(form).Any(b => b.Text == "&Finish" && b.Visible && b.Enabled), form => Dialogs.Press(form, "&Finish"));
        }

        internal static Func<Form, bool> Cancel()
        {
            // Presses "&Cancel" on the first try with no condition, so it closes the wizard
            // whatever page is on screen.
            return form => { Dialogs.Press(form, "&Cancel"); return true; };
        }

        [Fact]
        public void OpcDaInterfaceFromDiscoveredServersIsAddedUnderItsGroupAndStarted()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // Two OPC DA server names, one per line, for the node named by
                // ConsoleSession.Host; the discovery step below waits for exactly these two rows.
                session.Write("nodes/" + ConsoleSession.Host + "/opcda.txt", "Sample.Server.1", "Other.Server.2");
                session.Start();
                string[] summary = null;
                bool progressOffThread = false;
                // The steps follow the pages in order: choose OPC DA on the welcome page, accept
                // the proposed name IO_OPC1, discover, pick the first server, record the summary,
                // then finish.
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to OPC DA servers"); Dialogs.Press(form, "Next >"); }),
                    OnPage("wizardGeneralPage", form => { Assert.Equal("IO_OPC1", Dialogs.Find<TextBox>(form, "generalInterafceName").Text); Dialogs.Press(form, "Next >"); }),
                    OnPage("wizardOpc", form => Dialogs.Press(form, "Discover")),
                    When(form => Dialogs.Find<ListView>(form, "OPCDAServerList").Items.Count == 2, form =>
                    {
                        Dialogs.Find<ListView>(form, "OPCDAServerList").Items[0].Selected = true;
                        Dialogs.Press(form, "Next >");
                    }),
                    OnPage("wizardSummary", form =>
                    {
                        summary = Dialogs.Find<ListBox>(form, "actionsList").Items.Cast<string>().ToArray();
                        // Each change of the progress text ORs in the box's InvokeRequired, so the
                        // flag stays false only if every update during the run happened on the
                        // thread that owns the control.
                        Dialogs.Find<TextBox>(form, "progressTextBox").TextChanged += (sender, e) => progressOffThread |= ((Control)sender).InvokeRequired;
                        Dialogs.Press(form, "Next >");
                    }),
                    Finish());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                Assert.False(progressOffThread);
                // Detail lines of the summary are indented by five spaces; here the last numbered
                // action is the second one, starting the new interface.
                Assert.Contains("     OPC DA server: Sample.Server.1", summary);
                Assert.Equal("2. Startup new interface IO_OPC1", summary.Last());
                ScopeNode node = session.Node("OPC Interface", "IO_OPC1");
                // The node's icon index is compared with the Image value cast to int; it must be
                // the green one for the started interface.
                Assert.Equal((int)Image.Green, node.ImageIndex);
                // The interface is stored as key=value lines. Contains checks substrings, so
                // "ServerStatus=Running" also matches a longer value that begins with it.
                string stored = session.Read("interfaces/IO_OPC1.txt");
                Assert.Contains("OpcServer=Sample.Server.1", stored);
                Assert.Contains("ServerStatus=Running", stored);
            }
        }

        [Fact]
        public void OpcDaDiscoverWithoutServersShowsTheWizardsMessage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // The file holds only a #-comment line, which StandInFiles.ReadLines drops, so the
                // local node exists but lists no OPC DA server.
                session.Write("nodes/" + ConsoleSession.Host + "/opcda.txt", "# no OPC DA server here");
                session.Start();
                // Three attempts each end in a message answered with OK: discovery on the local
                // node, discovery on an unknown node, and Next with no server chosen. Cancel then
                // closes the wizard.
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => Dialogs.Press(form, "Next >")),
                    Next("wizardGeneralPage"),
                    OnPage("wizardOpc", form => Dialogs.Press(form, "Discover")),
                    Dialogs.Answer("OK"),
                    When(form => Dialogs.Find<Button>(form, "OPCDADISCOVER").Enabled, form =>
                    {
                        // Waits until the Discover button, named OPCDADISCOVER, is enabled again
                        // after the first failed attempt. It then tries a node name with no folder
                        // under nodes, for which StandInFiles.NodeFolder gives null.
                        Dialogs.Find<TextBox>(form, "OPCDAServerNode").Text = "nosuchnode";
                        Dialogs.Press(form, "Discover");
                    }),
                    Dialogs.Answer("OK"),
                    When(form => Dialogs.Find<Button>(form, "OPCDADISCOVER").Enabled, form => Dialogs.Press(form, "Next >")),
                    Dialogs.Answer("OK"),
                    Cancel());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                // Only the openings of the first two messages are fixed, so any text after the
                // node name is left unchecked.
                Assert.StartsWith("Could not get a list of OPC servers from " + ConsoleSession.Host, Dialogs.Messages[0]);
                Assert.StartsWith("Could not get a list of OPC servers from nosuchnode", Dialogs.Messages[1]);
                // This message is compared whole, trailing newline included.
                Assert.Equal("No OPC DA server specified\n", Dialogs.Messages[2]);
                // Cancelling leaves no child under the root node.
                Assert.Empty(session.RootNode.Children);
            }
        }

        [Fact]
        public void OpcUaInterfaceFromAnEndpointFoundInServerAndInEndpointMode()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // Each line holds a server name, an endpoint URL, a security mode and a security
                // policy, separated by |. The first two lines share the Line server's URL.
                session.Write("nodes/uahost/opcua.txt",
                    "Line server|opc.tcp://uahost:4840/Line|None|None",
                    "Line server|opc.tcp://uahost:4840/Line|SignAndEncrypt|Basic256Sha256",
                    "Batch server|opc.tcp://uahost:4841/Batch|Sign|Basic256");
                session.Start();
                int serverModeRows = 0;
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to OPC UA servers"); Dialogs.Press(form, "Next >"); }),
                    Next("wizardGeneralPage"),
                    OnPage("wizardOpcUa", form =>
                    {
                        Dialogs.Find<TextBox>(form, "opcuaServerNode").Text = "uahost";
                        Dialogs.Press(form, "Discover");
                    }),
                    When(form => Dialogs.Find<ListView>(form, "opcuaServerList").Items.Count > 0 && Dialogs.Find<Button>(form, "opcuaServerDiscover").Enabled, form =>
                    {
                        // Server mode lists all three lines for uahost; the count is kept for the
                        // check after the run.
                        serverModeRows = Dialogs.Find<ListView>(form, "opcuaServerList").Items.Count;
                        // In endpoint mode the same text box is given a discovery URL rather than
                        // a host name.
                        Dialogs.Find<RadioButton>(form, "RadioButtonEndpoint").Checked = true;
                        Dialogs.Find<TextBox>(form, "opcuaServerNode").Text = "opc.tcp://uahost:4840/Line";
                        Dialogs.Press(form, "Discover");
                    }),
                    When(form => Dialogs.Find<ListView>(form, "opcuaServerList").Items.Count == 2 && Dialogs.Find<Button>(form, "opcuaServerDiscover").Enabled, form =>
                    {
                        // The condition also requires Discover to be enabled again, so the list is
                        // final. Of the two rows for that URL, the second is expected to be the
                        // SignAndEncrypt / Basic256Sha256 endpoint, as the stored mode and policy
                        // below confirm.
                        Dialogs.Find<ListView>(form, "opcuaServerList").Items[1].Selected = true;
                        Dialogs.Press(form, "Next >");
                    }),
                    Next("wizardSummary"),
                    Finish());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                Assert.Equal(3, serverModeRows);
                Assert.NotNull(session.Node("OPC UA Interface", "IO_OPCUA1"));
                string stored = session.Read("interfaces/IO_OPCUA1.txt");
                Assert.Contains("OpcUaEndpoint=opc.tcp://uahost:4840/Line", stored);
                Assert.Contains("OpcUaMode=SignAndEncrypt", stored);
                Assert.Contains("OpcUaSecurityPolicy=Basic256Sha256", stored);
                Assert.Contains("OpcUaDiscovery=Endpoint", stored);
                // The process entry is matched up to the interface name and the | after it; the
                // rest of the line is not checked.
                Assert.Contains("Process=OPC UA READ DIOP process|IO_OPCUA1|", stored);
            }
        }

        [Fact]
        public void OpcUaDiscoverOfAnUnknownHostOrABadUrlShowsItsMessage()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // Nothing is written under nodes here, so no host is known to the session.
                session.Start();
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to OPC UA servers"); Dialogs.Press(form, "Next >"); }),
                    Next("wizardGeneralPage"),
                    OnPage("wizardOpcUa", form =>
                    {
                        Dialogs.Find<TextBox>(form, "opcuaServerNode").Text = "nosuchhost";
                        Dialogs.Press(form, "Discover");
                    }),
                    Dialogs.Answer("OK"),
                    When(form => Dialogs.Find<Button>(form, "opcuaServerDiscover").Enabled, form =>
                    {
                        Dialogs.Find<RadioButton>(form, "RadioButtonEndpoint").Checked = true;
                        // A scheme with no host after it gives the second message, the one about
                        // an invalid opc.tcp URL.
                        Dialogs.Find<TextBox>(form, "opcuaServerNode").Text = "opc.tcp://";
                        Dialogs.Press(form, "Discover");
                    }),
                    Dialogs.Answer("OK"),
                    When(form => Dialogs.Find<Button>(form, "opcuaServerDiscover").Enabled, form => Dialogs.Press(form, "Next >")),
                    Dialogs.Answer("OK"),
                    Cancel());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                // The three messages come from the unknown host, the bad URL, and Next with no
                // server selected, in that order.
                Assert.StartsWith("The host nosuchhost could not be found", Dialogs.Messages[0]);
                Assert.StartsWith("The discovery URL opc.tcp:// is not a valid opc.tcp URL", Dialogs.Messages[1]);
                Assert.Equal("No OPC UA server selected\n", Dialogs.Messages[2]);
            }
        }

        [Fact]
        public void ProcessDataInterfaceFromADiscoveredAdsaSource()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // Two Process Data sources for the local node, three |-separated fields each; the
                // second, LabData, is the one chosen below.
                session.Write("nodes/" + ConsoleSession.Host + "/adsa.txt", "PlantData|Historian|Tag", "LabData|Lims|Sample");
                session.Start();
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to Process Data sources"); Dialogs.Press(form, "Next >"); }),
                    Next("wizardGeneralPage"),
                    OnPage("wizardPD", form => Dialogs.Press(form, "Discover")),
                    When(form => Dialogs.Find<ListView>(form, "pdServerList").Items.Count == 2, form =>
                    {
                        Dialogs.Find<ListView>(form, "pdServerList").Items[1].Selected = true;
                        Dialogs.Press(form, "Next >");
                    }),
                    OnPage("wizardSummary", form =>
                    {
                        // The summary names the chosen source on an indented detail line, checked
                        // before Next is pressed.
                        Assert.Contains("     Process Data Source: LabData", Dialogs.Find<ListBox>(form, "actionsList").Items.Cast<string>());
                        Dialogs.Press(form, "Next >");
                    }),
                    Finish());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                Assert.NotNull(session.Node("ProcessData Interface", "IO_PD1"));
                // The first field of the chosen line, LabData, is what is stored as PDServer.
                Assert.Contains("PDServer=LabData", session.Read("interfaces/IO_PD1.txt"));
            }
        }

        [Fact]
        public void SimulationInterfaceTakesOnlyItsFixedNameAndADescription()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.Start();
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Simulation interface"); Dialogs.Press(form, "Next >"); }),
                    OnPage("wizardGeneralPage", form =>
                    {
                        // The simulation interface's name box is read-only, so only the
                        // description is entered on this page.
                        Assert.True(Dialogs.Find<TextBox>(form, "generalInterafceName").ReadOnly);
                        Dialogs.Find<TextBox>(form, "interfaceDescription").Text = "Training simulator";
                        Dialogs.Press(form, "Next >");
                    }),
                    Next("wizardSummary"),
                    Finish());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                Assert.NotNull(session.Node("Simulation Interface", "CIMIOSIMUL"));
                // The description is stored under the key Name, in the file for the fixed
                // interface name CIMIOSIMUL.
                Assert.Contains("Name=Training simulator", session.Read("interfaces/CIMIOSIMUL.txt"));
            }
        }

        [Fact]
        public void FirstPageRefusesASecondSingleInstanceAndATypeWithoutItsLibraries()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // An existing CIMIOSIMUL interface makes a second simulation interface a duplicate
                // of a single-instance type.
                session.AddInterface("CIMIOSIMUL", "SIMUL", "Running");
                session.Start();
                // After each refusal and its OK answer, the welcome page is still the one shown,
                // so another type can be chosen there and Next pressed again.
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Simulation interface"); Dialogs.Press(form, "Next >"); }),
                    Dialogs.Answer("OK"),
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to CHIP"); Dialogs.Press(form, "Next >"); }),
                    Dialogs.Answer("OK"),
                    Cancel());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                Assert.Equal("Simulation interface can only have one instance with name CIMIOSIMUL and it has already been created.\n", Dialogs.Messages[0]);
                Assert.Equal("Required libraries for Interface to CHIP haven't been installed\n", Dialogs.Messages[1]);
            }
        }

        [Fact]
        public void HistorianInterfaceIsCreatedButNotStartedWhileTheHistorianIsStopped()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // machine.txt sets SetCimInstalled=true and IP21Running=false, the case where the
                // interface is created but not started.
                session.Write("machine.txt", "SetCimInstalled=true", "IP21Running=false");
                session.Start();
                string progress = null;
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to SETCIM_200"); Dialogs.Press(form, "Next >"); }),
                    Next("wizardGeneralPage"),
                    Next("wizardSummary"),
                    When(form => Dialogs.All<Button>(form).Any(b => b.Text == "&Finish" && b.Enabled), form =>
                    {
                        // This finish step reads the progress box before pressing. Unlike
                        // Finish(), it does not require the button to be visible.
                        progress = Dialogs.Find<TextBox>(form, "progressTextBox").Text;
                        Dialogs.Press(form, "&Finish");
                    }));
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                Assert.Contains("CIMIOSETCIM_200 will not be started", progress);
                // Left stopped, the interface node shows the red image and its stored status is
                // Stopped.
                Assert.Equal((int)Image.Red, session.InterfaceNode("CIMIOSETCIM_200").ImageIndex);
                Assert.Contains("ServerStatus=Stopped", session.Read("interfaces/CIMIOSETCIM_200.txt"));
            }
        }

        [Fact]
        public void DmcPlusInterfaceGetsItsLogicalDeviceAndStartsAtBoot()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                session.Start();
                string[] summary = null;
                // For DMCPLUS the welcome page leads straight to the summary, with no general page
                // in between.
                Dialogs.Expect(
                    OnPage("wizardPageWelcome", form => { SelectType(form, "Interface to DMCPLUS"); Dialogs.Press(form, "Next >"); }),
                    OnPage("wizardSummary", form =>
                    {
                        summary = Dialogs.Find<ListBox>(form, "actionsList").Items.Cast<string>().ToArray();
                        Dialogs.Press(form, "Next >");
                    }),
                    Finish());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                // This summary has three numbered actions, the last one adding logical device
                // IODMCP.
                Assert.Equal("3. Add logical device IODMCP to interface name CIMIODMCP", summary.Last());
                Assert.NotNull(session.InterfaceNode("CIMIODMCP"));
                // logicaldevices.txt maps IODMCP to the host and the interface name, separated by
                // a comma.
                Assert.Contains("IODMCP=" + ConsoleSession.Host + ",CIMIODMCP", session.Read("logicaldevices.txt"));
                string stored = session.Read("interfaces/CIMIODMCP.txt");
                Assert.Contains("StartAtBoot=True", stored);
                Assert.Contains("EnableStoreForward=False", stored);
            }
        }

        [Fact]
        public void GeneralPageRefusesBadNamesAndBlankCredentials()
        {
            using (ConsoleSession session = new ConsoleSession())
            {
                // IO_OPC9 already exists, in upper case, for the duplicate-name check below.
                session.AddInterface("IO_OPC9", "OPCDA", "Stopped");
                session.Start();
                // Builds a step that types a name on the general page and presses Next. Each
                // refused name leaves that page on screen for the next try.
                Func<string, Func<Form, bool>> tryName = name => OnPage("wizardGeneralPage", form =>
                {
                    Dialogs.Find<TextBox>(form, "generalInterafceName").Text = name;
                    Dialogs.Press(form, "Next >");
                });
                bool nextDisabledWithoutCredentials = false;
                // Next on the welcome page keeps the type selected by default, and every try below
                // runs on that type's general page.
                Dialogs.Expect(
                    Next("wizardPageWelcome"),
                    tryName(" "),
                    Dialogs.Answer("OK"),
                    tryName("IO OPC"),
                    Dialogs.Answer("OK"),
                    tryName("io_opc9"),
                    Dialogs.Answer("OK"),
                    OnPage("wizardGeneralPage", form =>
                    {
                        Dialogs.Find<TextBox>(form, "generalInterafceName").Text = "IO_OPC2";
                        Dialogs.Find<CheckBox>(form, "checkBoxEnableCredentialEntry").Checked = true;
                        // Next is read right after the credential box is ticked, before anything
                        // is typed. Single throws unless exactly one button reads "Next >".
                        nextDisabledWithoutCredentials = !Dialogs.All<Button>(form).Single(b => b.Text == "Next >").Enabled;
                        // Whitespace-only username and password both count as blank, and both are
                        // reported together in one message.
                        Dialogs.Find<TextBox>(form, "generalCimioUsername").Text = "  ";
                        Dialogs.Find<TextBox>(form, "generalCimioPassword").Text = " ";
                        Dialogs.Press(form, "Next >");
                    }),
                    Dialogs.Answer("OK"),
                    Cancel());
                session.Run(session.RootNode, "AddServer");
                Dialogs.AssertDone();

                // The four messages come in order: blank name, a name containing a space, io_opc9
                // clashing with IO_OPC9 despite the different case, and the two credential lines.
                Assert.Equal(new[]
                {
                    "Interface name can't be blank.\n",
                    "Interface name should not include blanks.\n",
                    "There is already a interface named io_opc9.\n",
                    "Username can't be blank.\nPassword can't be blank.\n"
                }, Dialogs.Messages);
                Assert.True(nextDisabledWithoutCredentials);
            }
        }
    }
}
