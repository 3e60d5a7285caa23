/*
 * Menu action that opens the method type list as a dialog from the job list screen. Whether it is
 * shown depends on the controller's user role, and whether it can run depends on the machine being
 * idle or waiting. Each run builds a fresh view and model pair.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
  internal class ActivateMethodTypeListScreenUserAction : AbstractUserAction
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateMethodTypeListScreenUserAction).FullName);

    /// <summary>
    /// Supplies the controller and the machine state. It is checked for null at construction, so
    /// the getters below can use it directly.
    /// </summary>
    private readonly JobListScreenModel jobListScreenModel;

    public ActivateMethodTypeListScreenUserAction(
      JobListScreenModel jobListScreenModel,
      IEnumerable<String> menuPath)
      : base("New Job", menuPath)
    {
      if (jobListScreenModel == null)
      {
        throw new ArgumentNullException("jobListScreenModel");
      }

      this.jobListScreenModel = jobListScreenModel;
    }

    public override String Text
    {
      // The displayed caption comes from the localized resource, not from the name passed to the
      // base constructor.
      get { return TerminalResources.MenuItem_NewJob; }
    }

    public override Boolean HasPermission(AccessLevels role)
    {
      return (role & (AccessLevels.LaboratoryAssistant | AccessLevels.ServiceTechnician | AccessLevels.LaboratorySupervisor)) > AccessLevels.None;
    }

    public override Boolean IsAvailable
    {
      get
      {
        var controller = this.jobListScreenModel.Controller;
        // Without a controller there is no user role to test, so the item is hidden.
        if (controller == null)
        {
          return false;
        }

        return this.HasPermission(controller.UserRole);
      }
    }

    public override Boolean IsExecutable
    {
      get { return this.jobListScreenModel.IsMachineIdleOrWaiting(); }
    }

    public override void Execute()
    {
      var controller = this.jobListScreenModel.Controller;
      if (controller == null)
      {
        return;
      }

      controller.ActivateDialogScreen(new MethodTypeListScreenView(), new MethodTypeListScreenModel());
    }
  }
}
