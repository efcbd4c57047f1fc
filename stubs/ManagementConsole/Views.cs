// Stand-in for the management console's managed library (namespace Microsoft.ManagementConsole):
// view descriptions and the views the console creates from them.
using System;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    /// <summary>
    /// Describes a view of a scope node; the console creates ViewType when the node is selected.
    /// </summary>
    public class ViewDescription
    {
        public string DisplayName { get; set; }
        public Type ViewType { get; set; }
    }

    /// <summary>
    /// A view that hosts a WinForms control of type ControlType.
    /// </summary>
    public class FormViewDescription : ViewDescription
    {
        public Type ControlType { get; set; }
    }

    public enum MessageViewIcon
    {
        None,
        Error,
        Warning,
        Information
    }

    /// <summary>
    /// A view that shows a title and a text.
    /// </summary>
    public class MessageViewDescription : ViewDescription
    {
        public string Title { get; set; }
        public string BodyText { get; set; }
        public MessageViewIcon IconId { get; set; }
    }

    /// <summary>
    /// Implemented by a form view's control; the console calls Initialize once the view holds it.
    /// </summary>
    public interface IFormViewControl
    {
        void Initialize(FormView view);
    }

    /// <summary>
    /// What is selected in a view, with the actions the console offers for it.
    /// </summary>
    public sealed class SelectionData
    {
        internal SelectionData()
        {
            ActionsPaneItems = new NotifyingCollection<Action>();
        }

        public object SelectionObject { get; private set; }
        public NotifyingCollection<Action> ActionsPaneItems { get; private set; }

        public void Update(object selectionObject)
        {
            SelectionObject = selectionObject;
            ConsoleNotifier.Changed();
        }

        public void Clear()
        {
            SelectionObject = null;
            ActionsPaneItems.Clear();
        }
    }

    /// <summary>
    /// A view created by the console for the selected scope node.
    /// </summary>
    public class View
    {
        public View()
        {
            SelectionData = new SelectionData();
        }

        public ScopeNode ScopeNode { get; internal set; }
        public SnapIn SnapIn { get; internal set; }
        public SelectionData SelectionData { get; private set; }

        /// <summary>
        /// Selects the node in the console's scope tree, which shows that node's view.
        /// </summary>
        public void SelectScopeNode(ScopeNode node)
        {
            SnapIn.Window.SelectNode(node);
        }

        protected internal virtual void OnInitialize(AsyncStatus status)
        {
        }

        protected internal virtual void OnShutdown(SyncStatus status)
        {
        }

        protected internal virtual void OnDelete(SyncStatus status)
        {
        }

        protected internal virtual void OnSelectionAction(Action action, AsyncStatus status)
        {
        }
    }

    /// <summary>
    /// A view whose content is a WinForms control.
    /// </summary>
    public class FormView : View
    {
        public Control Control { get; internal set; }
    }

    /// <summary>
    /// A view whose content is the title and text of its MessageViewDescription.
    /// </summary>
    public class MessageView : View
    {
    }
}
