/*
 * Menu action that removes the assignment of the child object selected on a module screen from
 * that screen's module, after a yes/no confirmation. It is offered only to service technicians,
 * and only when the selected item is a machine object reference whose description has the
 * IPalBusObject capability. The menu caption is built from the selected child's name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  internal class UnassignActiveChildModuleUserAction : AbstractUserAction
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(UnassignActiveChildModuleUserAction).FullName);

    public UnassignActiveChildModuleUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath)
      : base("Unassign Child", menuPath)
    {
      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");
      }

      this.screenModel = screenModel;
    }

    public override String Text
    {
      get
      {
        MachineObjectReference machineReference = this.screenModel.SelectedItem as MachineObjectReference;
        if (machineReference == null)
        {
          return TerminalResources.MenuItem_UnassignActiveChild;
        }

        // The resource text serves as a format string with the child's name as its argument; when
        // no reference is selected, the raw resource is returned.
        return String.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_UnassignActiveChild,
          machineReference.ObjectName);
      }
    }

    public override Boolean HasPermission(AccessLevels role)
    {
      // Passes for any role that contains the service-technician flag.
      return (role & AccessLevels.ServiceTechnician) > AccessLevels.None;
    }

    public override Boolean IsAvailable
    {
      get
      {
        TerminalController controller = this.screenModel.Controller;
        if (controller == null)
        {
          return false;
        }

        if (this.HasPermission(controller.UserRole) && this.screenModel.SelectedItem != null)
        {
          MachineObjectReference machineReference = this.screenModel.SelectedItem as MachineObjectReference;
          if (machineReference != null)
          {
            try
            {
              // Looking up the description by name can throw PalException. That case is logged,
              // and the code falls through to false, so the item is treated as unavailable.
              PalPlusApi.IMachineObjectDescriptionData description =
                controller.MachineServices.DataService.GetMachineObjectDescription(machineReference.DescriptionName);
              if (description != null)
              {
                if (description.HasCapability("IPalBusObject"))
                {
                  return true;
                }
              }
            }
            catch (PalException pe)
            {
              // This situation can be neglected, when the object description has been deleted
              logger.ErrorException("Can not get machine object description: ", pe);
            }
          }
        }

        // Reached when the role lacks permission, nothing is selected, the selection is not a
        // reference, the description is missing, or it lacks IPalBusObject.
        return false;
      }
    }

    public override Boolean IsExecutable
    {
      get
      {
        // At the waiting status, it also can do this operation
        // When it is waiting for some objects, then it has to unassign/switch them anyway
        return this.screenModel.IsMachineIdleOrWaiting() && !this.screenModel.IsInEditMode;
      }
    }

    public override void Execute()
    {
      // The selection is read again at execution time; if it is no longer a reference, nothing
      // happens.
      MachineObjectReference machineReference = this.screenModel.SelectedItem as MachineObjectReference;
      if (machineReference == null)
      {
        return;
      }

      // The message arguments are the child's name followed by the parent module's name.
      String message = String.Format(CultureInfo.InvariantCulture,
        ModelTranslations.FormatMessage(MessagesKeys.MessageUnassignActiveChild),
        machineReference.ObjectName, this.screenModel.MachineObject.Name);
      // Only an answer whose Action equals the Yes action triggers the unassignment; any other
      // answer leaves the assignment unchanged.
      if (ScreenHelper.ShowConfirmationDialog(this.screenModel.Controller.TerminalShell,
            TerminalResources.DialogTitle_UnassignActiveChild, message, false).Action ==
          MessageAction.Yes.Action)
      {
        this.screenModel.UnassignActiveChildMachineObject(machineReference);
      }
    }
  }
}
