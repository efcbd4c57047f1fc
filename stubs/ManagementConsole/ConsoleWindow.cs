// Stand-in for the management console host program: a window with the scope tree, the result pane
// showing the selected node's default view, and the actions pane; and the program that loads the
// snap-ins registered by SnapInInstaller. The calls the window makes (select a node, run an action
// or Refresh, shut down) are public so that tests make the same calls.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Microsoft.ManagementConsole
{
    public class ConsoleWindow : Form
    {
        private readonly List<SnapIn> snapIns = new List<SnapIn>();
        private readonly TreeView scopeTree = new TreeView();
        private readonly Panel resultPane = new Panel();
        private readonly FlowLayoutPanel actionsPane = new FlowLayoutPanel();
        private readonly ImageList images = new ImageList();
        private bool syncing;
        private bool syncPending;

        public ConsoleWindow()
        {
            Text = "Management Console";
            Size = new Size(1150, 720);
            images.ColorDepth = ColorDepth.Depth24Bit;
            images.ImageSize = new Size(16, 16);
            scopeTree.Dock = DockStyle.Fill;
            scopeTree.HideSelection = false;
            scopeTree.ImageList = images;
            scopeTree.AfterSelect += delegate(object sender, TreeViewEventArgs e)
            {
                if (!syncing)
                {
                    SelectNode((ScopeNode)e.Node.Tag);
                }
            };
            resultPane.Dock = DockStyle.Fill;
            resultPane.AutoScroll = true;
            actionsPane.Dock = DockStyle.Fill;
            actionsPane.FlowDirection = FlowDirection.TopDown;
            actionsPane.WrapContents = false;
            actionsPane.AutoScroll = true;

            SplitContainer right = new SplitContainer { Dock = DockStyle.Fill };
            right.Panel1.Controls.Add(resultPane);
            right.Panel2.Controls.Add(actionsPane);
            SplitContainer main = new SplitContainer { Dock = DockStyle.Fill };
            main.Panel1.Controls.Add(scopeTree);
            main.Panel2.Controls.Add(right);
            Controls.Add(main);
            Load += delegate
            {
                main.SplitterDistance = 260;
                right.SplitterDistance = right.Width - 240;
            };
            ConsoleNotifier.Change += OnConsoleChanged;
        }

        /// <summary>The node selected in the scope tree.</summary>
        public ScopeNode SelectedNode { get; private set; }

        /// <summary>The view of the selected node, once it is created.</summary>
        public View CurrentView { get; private set; }

        /// <summary>The control of the current form view, shown in the result pane.</summary>
        public Control ResultControl { get; private set; }

        /// <summary>The title of a message view, or of the error a view raised while loading.</summary>
        public string ResultTitle { get; private set; }

        /// <summary>The text of a message view, or the error a view raised while loading.</summary>
        public string ResultText { get; private set; }

        /// <summary>
        /// Loads a snap-in: initializes it, shows its root node and selects it when nothing is
        /// selected yet.
        /// </summary>
        public void AddSnapIn(SnapIn snapIn)
        {
            snapIn.Window = this;
            snapIns.Add(snapIn);
            snapIn.OnInitialize();
            images.TransparentColor = snapIn.SmallImages.TransparentColor;
            foreach (Bitmap strip in snapIn.SmallImages.Strips)
            {
                images.Images.AddStrip(strip);
            }
            SyncAll();
            if (SelectedNode == null && snapIn.RootNode != null)
            {
                SelectNode(snapIn.RootNode);
            }
        }

        /// <summary>
        /// Selects a node: the view of the node selected before is shut down and the new node's
        /// default view is shown.
        /// </summary>
        public void SelectNode(ScopeNode node)
        {
            if (node == SelectedNode)
            {
                return;
            }
            CloseView();
            SelectedNode = node;
            if (node != null)
            {
                ShowView(node);
            }
            SyncAll();
        }

        /// <summary>
        /// Runs an enabled action of the selected node, or of the current view's selection.
        /// Returns false when the console does not offer that action.
        /// </summary>
        public bool RunAction(Action action)
        {
            bool run = false;
            if (action.Enabled && SelectedNode != null && SelectedNode.ActionsPaneItems.Contains(action))
            {
                run = true;
                SelectedNode.OnAction(action, new AsyncStatus());
            }
            else if (action.Enabled && CurrentView != null && CurrentView.SelectionData.ActionsPaneItems.Contains(action))
            {
                run = true;
                CurrentView.OnSelectionAction(action, new AsyncStatus());
            }
            SyncAll();
            return run;
        }

        /// <summary>
        /// Runs the Refresh verb of the selected node. Returns false when the node does not offer it.
        /// </summary>
        public bool RunRefresh()
        {
            if (SelectedNode == null || (SelectedNode.EnabledStandardVerbs & StandardVerbs.Refresh) == 0)
            {
                return false;
            }
            SelectedNode.OnRefresh(new AsyncStatus());
            SyncAll();
            return true;
        }

        /// <summary>
        /// Shuts down the current view and every snap-in, as closing the console does.
        /// </summary>
        public void ShutdownSnapIns()
        {
            CloseView();
            foreach (SnapIn snapIn in snapIns)
            {
                snapIn.OnShutdown(new AsyncStatus());
            }
            snapIns.Clear();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ShutdownSnapIns();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            ConsoleNotifier.Change -= OnConsoleChanged;
            base.Dispose(disposing);
        }

        private void OnConsoleChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && !syncPending)
            {
                syncPending = true;
                BeginInvoke(new MethodInvoker(SyncAll));
            }
        }

        private void CloseView()
        {
            View view = CurrentView;
            CurrentView = null;
            if (view != null)
            {
                view.OnShutdown(new SyncStatus());
            }
            if (ResultControl != null)
            {
                ResultControl.Dispose();
            }
            ResultControl = null;
            ResultTitle = null;
            ResultText = null;
            resultPane.Controls.Clear();
        }

        private void ShowView(ScopeNode node)
        {
            if (node.ViewDescriptions.Count == 0)
            {
                return;
            }
            ViewDescription description = node.ViewDescriptions[node.ViewDescriptions.DefaultIndex];
            MessageViewDescription message = description as MessageViewDescription;
            if (message != null)
            {
                ShowMessage(message.Title, message.BodyText);
                return;
            }
            try
            {
                FormView view = (FormView)Activator.CreateInstance(description.ViewType);
                view.ScopeNode = node;
                view.SnapIn = node.SnapIn;
                CurrentView = view;
                Control control = (Control)Activator.CreateInstance(((FormViewDescription)description).ControlType);
                view.Control = control;
                IFormViewControl formViewControl = control as IFormViewControl;
                if (formViewControl != null)
                {
                    formViewControl.Initialize(view);
                }
                view.OnInitialize(new AsyncStatus());
                control.Dock = DockStyle.Fill;
                resultPane.Controls.Add(control);
                ResultControl = control;
            }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                ShowMessage("The view \"" + description.DisplayName + "\" could not be loaded", ex.GetType().FullName + ": " + ex.Message);
            }
        }

        private void ShowMessage(string title, string text)
        {
            ResultTitle = title;
            ResultText = text;
            TextBox body = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = text, BackColor = Color.White };
            Label heading = new Label { Dock = DockStyle.Top, Height = 32, Text = title, Font = new Font(Font, FontStyle.Bold) };
            resultPane.Controls.Add(body);
            resultPane.Controls.Add(heading);
        }

        /// <summary>
        /// Rebuilds the scope tree and the actions pane from the snap-ins' nodes. When the
        /// selected node has left the tree, its nearest ancestor still in the tree is selected.
        /// </summary>
        private void SyncAll()
        {
            syncPending = false;
            syncing = true;
            scopeTree.BeginUpdate();
            scopeTree.Nodes.Clear();
            TreeNode selected = null;
            foreach (SnapIn snapIn in snapIns)
            {
                if (snapIn.RootNode != null)
                {
                    scopeTree.Nodes.Add(MakeTreeNode(snapIn.RootNode, ref selected));
                }
            }
            scopeTree.ExpandAll();
            scopeTree.SelectedNode = selected;
            scopeTree.EndUpdate();
            syncing = false;

            if (SelectedNode != null && selected == null)
            {
                ScopeNode ancestor = SelectedNode.Parent;
                while (ancestor != null && ancestor.SnapIn == null)
                {
                    ancestor = ancestor.Parent;
                }
                SelectNode(ancestor ?? (snapIns.Count > 0 ? snapIns[0].RootNode : null));
                return;
            }
            SyncActions();
        }

        private TreeNode MakeTreeNode(ScopeNode node, ref TreeNode selected)
        {
            TreeNode treeNode = new TreeNode(node.DisplayName);
            treeNode.Tag = node;
            treeNode.ImageIndex = node.ImageIndex;
            treeNode.SelectedImageIndex = node.SelectedImageIndex;
            if (node == SelectedNode)
            {
                selected = treeNode;
            }
            foreach (ScopeNode child in node.Children)
            {
                treeNode.Nodes.Add(MakeTreeNode(child, ref selected));
            }
            return treeNode;
        }

        private void SyncActions()
        {
            foreach (Control old in actionsPane.Controls)
            {
                old.Dispose();
            }
            actionsPane.Controls.Clear();
            if (SelectedNode == null)
            {
                return;
            }
            AddHeading(SelectedNode.DisplayName);
            foreach (Action action in SelectedNode.ActionsPaneItems)
            {
                AddButton(action.DisplayName, action.Enabled, action);
            }
            if ((SelectedNode.EnabledStandardVerbs & StandardVerbs.Refresh) != 0)
            {
                AddButton("Refresh", true, null);
            }
            if (CurrentView != null && CurrentView.SelectionData.SelectionObject != null && CurrentView.SelectionData.ActionsPaneItems.Count > 0)
            {
                AddHeading("Selected item");
                foreach (Action action in CurrentView.SelectionData.ActionsPaneItems)
                {
                    AddButton(action.DisplayName, action.Enabled, action);
                }
            }
        }

        private void AddHeading(string text)
        {
            actionsPane.Controls.Add(new Label { Text = text, Width = 220, Font = new Font(Font, FontStyle.Bold) });
        }

        private void AddButton(string text, bool enabled, Action action)
        {
            Button button = new Button { Text = text, Enabled = enabled, Width = 220, TextAlign = ContentAlignment.MiddleLeft };
            button.Click += delegate
            {
                try
                {
                    if (action == null)
                    {
                        RunRefresh();
                    }
                    else
                    {
                        RunAction(action);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.ToString(), "Snap-in error");
                }
            };
            actionsPane.Controls.Add(button);
        }

        /// <summary>
        /// The console program: loads every registered snap-in into one window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // A snap-in's failure in a window message is reported and the console goes on.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                MessageBox.Show(e.Exception.ToString(), "Snap-in error");
            };
            ConsoleWindow window = new ConsoleWindow();
            using (RegistryKey registered = Registry.CurrentUser.OpenSubKey(SnapInInstaller.RegistryPath))
            {
                foreach (string id in registered == null ? new string[0] : registered.GetSubKeyNames())
                {
                    using (RegistryKey key = registered.OpenSubKey(id))
                    {
                        try
                        {
                            Assembly assembly = Assembly.LoadFrom((string)key.GetValue("Path"));
                            window.AddSnapIn((SnapIn)Activator.CreateInstance(assembly.GetType((string)key.GetValue("Type"), true)));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("The snap-in " + key.GetValue("Name") + " could not be loaded: " + ex.Message, "Management Console");
                        }
                    }
                }
            }
            Application.Run(window);
        }
    }
}
