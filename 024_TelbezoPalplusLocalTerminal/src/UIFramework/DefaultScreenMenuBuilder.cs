/*
 * Rebuilds the shell's menu from a screen model's user actions, keeping their given order, then
 * sets the screen's default action.
 */
using System;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Fills the shell's menu with the screen's user actions, a separator between action groups,
    /// and sets the screen's default action.
    /// </summary>
    public class DefaultScreenMenuBuilder : IScreenMenuBuilder
    {
        private readonly IScreenModel screenModel;

        public DefaultScreenMenuBuilder(IScreenModel screenModel)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            this.screenModel = screenModel;
        }

        /// <summary>
        /// Does nothing when the model has no controller. Otherwise the menu is cleared first, so a
        /// rebuild never duplicates items.
        /// </summary>
        public void Build()
        {
            var controller = screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            var shell = controller.TerminalShell;
            shell.ClearMenu();
            // Holds the previous action's group. A separator is requested only when an action's
            // group differs from the one before, never before the first item. For example, groups
            // 1,1,2,1 put separators before the third and fourth actions. Null actions are
            // skipped, and null UserActions counts as empty.
            int? group = null;
            foreach (IUserAction action in (screenModel.UserActions ?? Enumerable.Empty<IUserAction>()).Where(action => action != null))
            {
                bool separator = group.HasValue && group.Value != action.Group;
                group = action.Group;
                shell.AddToMenu(action.MenuPath, separator, action);
            }

            shell.SetDefaultAction(screenModel.DefaultUserAction);
        }
    }
}
