/*
 * Exposes a downgrade screen model as a user action, passing the Start menu-item resource and the
 * menu path to the base action. The action is executable only while the model reports no downgrade
 * running, and executing it calls the model's Downgrade.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    internal class PrepareForDowngradeToSeries1UserAction : AbstractUserAction
    {
        private readonly PrepareForDowngradeToSeries1ScreenModel prepareForDowngradeToSeries1ScreenModel;

        public PrepareForDowngradeToSeries1UserAction(PrepareForDowngradeToSeries1ScreenModel prepareForDowngradeToSeries1ScreenModel,
            IEnumerable<string> menuPath) : base(TerminalResources.MenuItem_Start, menuPath)
        {
            // Rejecting null here lets the members below use the field without checks.
            if (prepareForDowngradeToSeries1ScreenModel == null)
            {
                throw new ArgumentNullException("prepareForDowngradeToSeries1ScreenModel");
            }

            this.prepareForDowngradeToSeries1ScreenModel = prepareForDowngradeToSeries1ScreenModel;
        }

        public override bool IsExecutable
        {
            // Evaluated on every read, so it follows the model's current state.
            get { return !prepareForDowngradeToSeries1ScreenModel.IsDowngradeRunning; }
        }

        public override void Execute()
        {
            prepareForDowngradeToSeries1ScreenModel.Downgrade();
        }
    }
}
