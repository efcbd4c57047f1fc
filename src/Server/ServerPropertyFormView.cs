using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Server
{
  /// <summary>
  /// handles the treenodes which show the server property.
  /// When it get view, it obtains server instance information from treenode first. 
  /// Then it uses the data to update the view. 
  /// It also handle the property changes event and update to the view.
  /// </summary>
  public class ServerPropertyFormView : FormView
  {
    /// <summary>
    /// Null until OnInitialize runs, so UpdateView and ApplyChanges must not be called before the
    /// view is loaded.
    /// </summary>
    private ServerPropertyFormControl propertyControl;

    /// <summary>
    /// Initializes a new instance of the ServerPropertyFormView class.
    /// </summary>
    public ServerPropertyFormView()
    {
    }

    /// <summary>
    /// Overrides method from the FormView class. Always executed when a view is first loaded. 
    /// Creates and initializes an instance of the controls to display in the view.
    /// </summary>
    /// <param name="status">The status obect indicates whether the method call waited for a time-consuming process to be completed.</param>
    protected override void OnInitialize(AsyncStatus status)
    {
      (ScopeNode as ServerInstanceNode).RegisteView(this);
      // Control is only assigned by the FormView base after its control type is created, so the
      // cast works here and fails with an InvalidCastException if the view is declared with a
      // different control type.
      propertyControl = (ServerPropertyFormControl)Control;
      base.OnInitialize(status);
      // Runs after base initialization so the control is bound to the view before it reads the
      // server instance data.
      UpdateView();
    }

    /// <summary>
    /// Update view through  the ServerPropertyFormControl object.
    /// </summary>
    public void UpdateView()
    {
      propertyControl.UpdateView();
    }

    /// <summary>
    /// Overrides method from the FormView class. Deactivates and deallocated the control displayed in the view.
    /// </summary>
    /// <param name="status">The status object indicates whether the method call waited for a time-consuming process to be completed.</param>
    protected override void OnShutdown(SyncStatus status)
    {
      (ScopeNode as ServerInstanceNode).UnregisteView(this);
      // Unregistering before the base shutdown keeps the node from refreshing a view whose control
      // is being torn down.
      base.OnShutdown(status);
    }

    /// <summary>
    /// Overrides method from the View class. Called after a user has selects an action
    /// but before the action is executed.
    /// Passes the change process config action to the property control.
    /// </summary>
    /// <param name="action">A object that provides detailed information about the action.</param>
    /// <param name="status">An object indicating the progress or results.</param>
    protected override void OnSelectionAction(Action action, AsyncStatus status)
    {
      base.OnSelectionAction(action, status);
      // Only the action tagged "ChangeProcessConfig" goes to the control; any other tag is left to
      // the base handling alone.
      if ((string)action.Tag == "ChangeProcessConfig")
      {
        propertyControl.OnAction(action);
      }
    }

    /// <summary>
    /// Apply the changes to the propertyControl.
    /// </summary>
    public void ApplyChanges()
    {
      propertyControl.ApplyChanges();
    }
  }
}
