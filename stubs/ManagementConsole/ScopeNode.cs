// Stand-in for the management console's managed library (namespace Microsoft.ManagementConsole):
// scope nodes, their children, view descriptions and actions. Changes raise ConsoleNotifier so
// that the console window follows them.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    /// <summary>
    /// Tells the console window that the tree, a node or its actions changed.
    /// </summary>
    internal static class ConsoleNotifier
    {
        public static event EventHandler Change;

        public static void Changed()
        {
            EventHandler handler = Change;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Standard verbs a scope node can offer next to its own actions.
    /// </summary>
    [Flags]
    public enum StandardVerbs
    {
        None = 0,
        Refresh = 1
    }

    /// <summary>
    /// Progress object handed to asynchronous handlers.
    /// </summary>
    public sealed class AsyncStatus
    {
        internal AsyncStatus()
        {
        }
    }

    /// <summary>
    /// Progress object handed to synchronous handlers.
    /// </summary>
    public sealed class SyncStatus
    {
        internal SyncStatus()
        {
        }
    }

    /// <summary>
    /// Property pages a node adds to its property sheet.
    /// </summary>
    public sealed class PropertyPageCollection : Collection<Control>
    {
        internal PropertyPageCollection()
        {
        }
    }

    /// <summary>
    /// An entry of the actions pane. Tag tells the handler which action was run.
    /// </summary>
    public class Action
    {
        private bool enabled = true;
        private int imageIndex;

        public Action(string displayName, string description, int imageIndex, object tag)
        {
            DisplayName = displayName;
            Description = description;
            this.imageIndex = imageIndex;
            Tag = tag;
        }

        public string DisplayName { get; private set; }
        public string Description { get; private set; }
        public object Tag { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; ConsoleNotifier.Changed(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; ConsoleNotifier.Changed(); }
        }
    }

    /// <summary>
    /// Collection that tells the console window about every change.
    /// </summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            ConsoleNotifier.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ConsoleNotifier.Changed();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            ConsoleNotifier.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            ConsoleNotifier.Changed();
        }
    }

    /// <summary>
    /// The children of a scope node: adding one sets its Parent, removing one clears it.
    /// </summary>
    public sealed class ScopeNodeCollection : NotifyingCollection<ScopeNode>
    {
        private readonly ScopeNode owner;

        internal ScopeNodeCollection(ScopeNode owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, ScopeNode item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (ScopeNode child in this)
            {
                child.Parent = null;
            }
            base.ClearItems();
        }
    }

    /// <summary>
    /// The views of a scope node; the console shows the one at DefaultIndex.
    /// </summary>
    public sealed class ViewDescriptionCollection : NotifyingCollection<ViewDescription>
    {
        public int DefaultIndex { get; set; }
    }

    /// <summary>
    /// A node of the console's scope tree.
    /// </summary>
    public class ScopeNode
    {
        private string displayName;
        private int imageIndex;
        private int selectedImageIndex;
        internal SnapIn OwnerSnapIn;

        public ScopeNode()
        {
            Children = new ScopeNodeCollection(this);
            ViewDescriptions = new ViewDescriptionCollection();
            ActionsPaneItems = new NotifyingCollection<Action>();
        }

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; ConsoleNotifier.Changed(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; ConsoleNotifier.Changed(); }
        }

        public int SelectedImageIndex
        {
            get { return selectedImageIndex; }
            set { selectedImageIndex = value; ConsoleNotifier.Changed(); }
        }

        public string HelpTopic { get; set; }
        public StandardVerbs EnabledStandardVerbs { get; set; }
        public ScopeNode Parent { get; internal set; }
        public ScopeNodeCollection Children { get; private set; }
        public ViewDescriptionCollection ViewDescriptions { get; private set; }
        public NotifyingCollection<Action> ActionsPaneItems { get; private set; }

        /// <summary>
        /// The snap-in whose tree holds this node; null while the node is not in one.
        /// </summary>
        public SnapIn SnapIn
        {
            get { return Parent != null ? Parent.SnapIn : OwnerSnapIn; }
        }

        /// <summary>
        /// Shows the node's property pages in a dialog with the given title.
        /// </summary>
        public void ShowPropertySheet(string title)
        {
            PropertyPageCollection pages = new PropertyPageCollection();
            OnAddPropertyPages(pages);
            using (Form sheet = new Form())
            {
                TabControl tabs = new TabControl();
                tabs.Dock = DockStyle.Fill;
                foreach (Control page in pages)
                {
                    TabPage tab = new TabPage(page.Text);
                    page.Dock = DockStyle.Fill;
                    tab.Controls.Add(page);
                    tabs.TabPages.Add(tab);
                }
                sheet.Text = title;
                sheet.Controls.Add(tabs);
                SnapIn.Console.ShowDialog(sheet);
            }
        }

        protected internal virtual void OnAction(Action action, AsyncStatus status)
        {
        }

        protected internal virtual void OnRefresh(AsyncStatus status)
        {
        }

        protected internal virtual void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
        }
    }
}
