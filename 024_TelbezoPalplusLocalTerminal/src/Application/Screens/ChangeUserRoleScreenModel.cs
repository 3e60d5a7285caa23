/*
 * Builds the role-change list from the access levels the machine's control service grants now,
 * merged with the terminal's default role, and keeps only the roles that are a single flag. Select
 * stores the chosen role on the controller and returns to the home screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the roles the machine grants now (its access check, e.g. a service key) plus the
    /// terminal's default role; Select switches the terminal to the selected role.
    /// </summary>
    public class ChangeUserRoleScreenModel : ListScreenModelBase
    {
        public ChangeUserRoleScreenModel()
        {
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, ApplySelectedRole, () => true, () => SelectedItemObject != null));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_Setup; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // ORing in the default role means it is always offered, even when the control service
            // grants nothing beyond it.
            AccessLevels granted = Controller.MachineServices.ControlService.CheckAccessLevels() | Controller.DefaultUserRole;
            // Only single-flag members that are fully inside the granted mask are listed; for
            // example, granted 0b0101 lists the members worth 1 and 4. Distinct removes repeated
            // enum values before the items are built.
            return Enum.GetValues(typeof(AccessLevels)).Cast<AccessLevels>()
                .Where(role => IsSingleRole(role) && (granted & role) == role)
                .Distinct()
                .Select(role => Item(role.ToString(), role))
                .ToList();
        }

        private static bool IsSingleRole(AccessLevels role)
        {
            // Converting to long lets one bit test work whatever the enum's underlying integer
            // type is.
            long value = Convert.ToInt64(role, CultureInfo.InvariantCulture);
            // A value with exactly one bit set clears to zero when ANDed with itself minus one: 4
            // & 3 == 0 passes, 6 & 5 == 4 fails, and 0 is rejected explicitly.
            return value != 0 && (value & (value - 1)) == 0;
        }

        private void ApplySelectedRole()
        {
            var controller = Controller;
            // The type test also stops the cast below from throwing if the selected object is not
            // a role.
            if (controller == null || !(SelectedItemObject is AccessLevels))
            {
                return;
            }

            controller.UserRole = (AccessLevels)SelectedItemObject;
            controller.ActivateHomeScreen();
        }
    }
}
