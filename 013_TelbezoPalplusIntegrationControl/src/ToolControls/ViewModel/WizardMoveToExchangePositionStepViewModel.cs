/*
 * Connects to the robot's data source in the background when the step is activated, then on
 * leaving runs a robot activity chosen by the wizard button pressed. Next moves the arm to its
 * eject position through an activity session, while Cancel runs a Reset in the same way. Both
 * refuse to leave the step while the data source is disconnected, showing an error box instead.
 * All shared state lives in the parent wizard: its data source, robot arm, and the busy and
 * connecting flags set during the background connect.
 */
using System;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
  /// <summary>
  /// View model for the need change wizard move to exchange position step
  /// </summary>
  public class WizardMoveToExchangePositionStepViewModel : WizardStepViewModelImage
  {
    #region Private Fields
    private static readonly Logger Logger = LogManager.GetLogger(typeof(WizardMoveToExchangePositionStepViewModel).FullName);
    /// <summary>
    /// Parent wizard that supplies the data source and robot arm and exposes the busy flags; every
    /// action below reads through it.
    /// </summary>
    private readonly IWizardViewModelBase parent;
    #endregion Private Fields
    #region Construction
    /// <summary>
    /// Initializes  new instance of the <see cref="WizardMoveToExchangePositionStepViewModel" /> class.
    /// </summary>
    /// <param name="parent">Need Change Wizard View Model</param>
    public WizardMoveToExchangePositionStepViewModel(IWizardViewModelBase parent)
    {
      this.parent = parent;

      Title = ControlsResources.ChangeNeedleTypeWizard_Label_MoveToExchangePosition;
      Text = ControlsResources.ChangeNeedleTypeWizard_InstructionText_MoveToExchangePosition;
      NextLinkText = ControlsResources.ToolConfiguration_ButtonTextNext;
      Image = ResourcesWpfMapper.MoveExchangePosition_Large;

      //Controls
      IsPreviousVisible = false;
      IsNextVisible = true;
      IsCancelVisible = true;
    }
    #endregion Construction
    #region Override from WizardStepViewModelBase
    /// <summary>
    /// Method called to initialize the step due to its activation
    /// </summary>
    /// <returns>Returns if step had a correct initialization</returns>
    public override bool Activate()
    {
      // The connection is queued on a thread pool thread, so Activate returns true before
      // connecting has finished.
      this.StartConnect();

      return true;
    }

    /// <summary>
    /// Method called to deinitialize the step due to its desactivation
    /// </summary>
    /// <param name="stepDirection">Step desactivation direction</param>
    /// <returns>Returns if is allowed the step desactivation</returns>
    public override bool Deactivate(WizardButtonEnum stepDirection)
    {
      // Only Cancel and Next run robot activities; any other direction, such as Previous, is
      // refused by returning false.
      if (stepDirection == WizardButtonEnum.Cancel)
      {
        return Cancel();
      }

      if (stepDirection == WizardButtonEnum.Next)
      {
        return Next();
      }

      return false;
    }
    #endregion Override from WizardStepViewModelBase
    #region Activities Execution
    private bool Cancel()
    {
      // Without a connection the step stays open and the user sees an error instead of a reset
      // being attempted.
      if (!parent.DataSource.IsConnected)
      {
        MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      try
      {
        var activityExecutor = new ActivityExecutorHelper(parent.DataSource.GetServices());
        using (var activitySession = activityExecutor.BeginSession(parent.RobotArm.Orientation, "Cancel: Wizard Move to Exchange Position Step"))
        {
          var reset = activityExecutor.Create<Reset>();
          // Calling End right after Begin makes the reset run to completion here, and the session
          // is disposed when the using block ends.
          activitySession.EndExecuteActivity(activitySession.BeginExecuteActivity(reset, null));
        }
      }
      catch (PalException exception)
      {
        Logger.ErrorException("Error while executing cancel activity to reset the robot.", exception);
        // A failed reset is only logged, so cancelling still lets the wizard close.
        return true;
      }

      return true;
    }

    private bool Next()
    {
      if (!parent.DataSource.IsConnected)
      {
        MessageBox.Show(ControlsResources.ToolConfiguration_MessageStateNotConnected, ControlsResources.Wizard_Label_Error,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      try
      {
        var activityExecutor = new ActivityExecutorHelper(parent.DataSource.GetServices());
        using (var activitySession = activityExecutor.BeginSession(parent.RobotArm.Orientation, "Next: Wizard Move to Exchange Position Step"))
        {
          MoveToEjectPositionUtility moveToEjectPositionUtility = activityExecutor.Create<MoveToEjectPositionUtility>();
          // The eject activity is given the arm's reference as its machine object before it runs.
          moveToEjectPositionUtility.MachineObject.Value = parent.RobotArm.Arm.GetReference();
          activitySession.EndExecuteActivity(activitySession.BeginExecuteActivity(moveToEjectPositionUtility, null));
        }
      }
      catch (PalException exception)
      {
        Logger.ErrorException("Error while executing activity to move to the exchange position.", exception);
        MessageBox.Show(exception.Message, ControlsResources.Wizard_Label_Error,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Unlike Cancel, a failed move shows the error and keeps the user on this step.
        return false;
      }

      return true;
    }
    #endregion Activities Execution
    private void StartConnect()
    {
      ThreadPool.QueueUserWorkItem(o =>
      {
        try
        {
          // Both flags are set on the worker thread and cleared in the finally block, even when
          // Connect throws.
          parent.IsConnecting = true;
          parent.IsBusy = true;

          this.Connect();
        }
        catch (Exception exception)
        {
          Logger.ErrorException("Error while connecting to robot.", exception);
          // Any exception, including the already connected case raised by Connect, is logged and
          // shown here rather than leaving the thread.
          MessageBox.Show(exception.Message, ControlsResources.Wizard_Label_Error,
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
          parent.IsConnecting = false;
          parent.IsBusy = false;
        }
      });
    }
    /// <summary>
    /// Tries to establish the connection with the robot's services
    /// </summary>
    public void Connect()
    {
      // Connecting while already connected throws instead of reconnecting; StartConnect catches
      // that exception.
      if (parent.DataSource.IsConnected)
      {
        throw new PalInvalidOperationException(@"Already connected");
      }
      parent.DataSource.Connect();
    }
  }
}
