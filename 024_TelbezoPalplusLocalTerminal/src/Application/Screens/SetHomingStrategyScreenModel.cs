/*
 * Lists every robot arm with its homing strategy and cycles the selected arm to the next strategy.
 * Rows are built from the controller's arm models, skipping null models and arms. The current
 * strategy is read from the arm's "HomingStrategy" parameter. SelectNextStrategy writes the
 * following value through an update object and saves it with the data service. The list is then
 * reloaded, because each row's arm object is a snapshot from the last load and supplies the value
 * the next step starts from.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the robot arms with their homing strategy; Select sets the selected arm to the next
    /// strategy (Default, ZXY, ZExtendYXY, then Default again).
    /// </summary>
    public class SetHomingStrategyScreenModel : ListScreenModelBase
    {
        private const string HomingStrategyParameter = "HomingStrategy";

        private static readonly Logger logger = LogManager.GetLogger(typeof(SetHomingStrategyScreenModel).FullName);

        public SetHomingStrategyScreenModel()
        {
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, SelectNextStrategy, () => true,
                () => SelectedItemObject != null && CanChangeConfiguration()));
        }

        public override string StatusText
        {
            get { return TerminalResources.Task_SetHomingStrategy; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // A missing RobotArmModels collection yields an empty list rather than an error.
            return (Controller.RobotArmModels ?? Enumerable.Empty<IRobotArmModel>())
                .Where(model => model != null)
                .Select(model => model.GetRobotArm())
                .Where(robotArm => robotArm != null)
                .Select(robotArm => Item(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", robotArm.Name, ReadStrategy(robotArm)), robotArm))
                .ToList();
        }

        /// <summary>
        /// A missing parameter or a null value counts as Default. A value that cannot be cast to an
        /// integer also falls back to Default.
        /// </summary>
        private static HomingStrategy ReadStrategy(IMachineObjectData robotArm)
        {
            var parameter = robotArm.Parameters.FirstOrDefault(item => item.Name == HomingStrategyParameter);
            if (parameter == null || parameter.Value == null)
            {
                return HomingStrategy.Default;
            }

            try
            {
                // Works for a stored integer as well as a boxed enum value, since both convert to
                // an integer.
                return (HomingStrategy)Convert.ToInt32(parameter.Value, CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException)
            {
                return HomingStrategy.Default;
            }
        }

        private void SelectNextStrategy()
        {
            var controller = Controller;
            var robotArm = SelectedItemObject as IMachineObjectData;
            if (controller == null || robotArm == null)
            {
                return;
            }

            // The step wraps by the number of defined strategies. This relies on their values
            // running from zero without gaps. With three strategies, 2 gives (2+1)%3 = 0, back to
            // Default.
            var next = (HomingStrategy)(((int)ReadStrategy(robotArm) + 1) % Enum.GetValues(typeof(HomingStrategy)).Length);
            try
            {
                var update = robotArm.CreateUpdateObject();
                var parameter = robotArm.Parameters.FirstOrDefault(item => item.Name == HomingStrategyParameter);
                // When the parameter's type is an enum, the value is written as that enum so it
                // matches the declared type. Otherwise, including when the parameter is missing, a
                // plain integer is written.
                object value = parameter != null && parameter.ParameterDescription.ValueType.IsEnum
                    ? Enum.ToObject(parameter.ParameterDescription.ValueType, (int)next)
                    : (object)(int)next;
                update.SetValue(HomingStrategyParameter, value);
                controller.MachineServices.DataService.SaveMachineObject(update);
            }
            catch (PalException e)
            {
                logger.Error(e, "Setting the homing strategy of {0} failed.", robotArm.Name);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.Message);
            }

            // Reloading after failure too keeps the rows in line with what the machine actually
            // stores.
            ReloadItems();
        }
    }
}
