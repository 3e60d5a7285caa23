/*
 * Lists an activity's parameters and offers one Start action, which is also the default. Start
 * stores a result holding the same activity and returns to the previous screen with it;
 * ScreenResult returns that result afterwards. Each activation raises ActionsChanged so the
 * terminal re-evaluates the actions against the current machine state. The other lifecycle
 * handlers do nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the parameters of an activity; starting it goes back to the module screen with the
    /// activity as result, and the module screen runs it.
    /// </summary>
    public class ActivityParameterScreenModel : ApplicationScreenModelBase, IListScreenModel
    {
        private readonly IActivityData activityData;
        private readonly List<IUserAction> userActions = new List<IUserAction>();
        private ActivityParameterScreenResult result;

        public ActivityParameterScreenModel(IActivityData activityData)
        {
            // Rejected up front because the info text, item texts and the result all dereference
            // the activity.
            if (activityData == null)
            {
                throw new ArgumentNullException("activityData");
            }

            this.activityData = activityData;
            // Start's last condition is IsMachineIdleOrWaiting, which ties the action to the
            // machine's state.
            var startAction = new GenericUserAction("Start", TerminalResources.MenuItem_Start, Start, () => true, IsMachineIdleOrWaiting);
            userActions.Add(startAction);
            DefaultUserAction = startAction;
        }

        /// <summary>
        /// The activity to run, handed back to the module screen.
        /// </summary>
        public class ActivityParameterScreenResult : IScreenResult
        {
            public ActivityParameterScreenResult(IActivityData activityData)
            {
                ActivityData = activityData;
            }

            public IActivityData ActivityData { get; private set; }
        }

        public string InfoText
        {
            get { return activityData.ActivityDescription.GetDisplayName(); }
        }

        public IList<string> ItemTexts
        {
            // Rebuilt on every read, one "name: value" line per parameter in the current culture,
            // such as "Volume: 5".
            get { return activityData.Parameters.Select(parameter => string.Format(CultureInfo.CurrentCulture, "{0}: {1}", parameter.Name, parameter.Value)).ToList(); }
        }

        /// <summary>
        /// Stored for the list view; this model does not read it itself.
        /// </summary>
        public int SelectedIndex { get; set; }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_RunActivity; }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        public override IScreenResult ScreenResult
        {
            // Null until Start has run with a controller present.
            get { return result; }
        }

        private void Start()
        {
            // The controller is read once. Without a controller nothing happens and ScreenResult
            // stays null.
            var controller = Controller;
            if (controller != null)
            {
                // The result is kept as well as passed on, so ScreenResult also returns it after
                // the switch.
                result = new ActivityParameterScreenResult(activityData);
                controller.ActivatePreviousScreen(result);
            }
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Refreshes the action state on each activation, since the machine state may have
            // changed while another screen was shown.
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
