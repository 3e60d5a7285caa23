using System;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Result a screen hands back to the screen it returns to.
    /// </summary>
    public interface IScreenResult
    {
    }

    /// <summary>
    /// Arguments of the screen life cycle events.
    /// </summary>
    public class ScreenEventArgs : EventArgs
    {
        public static readonly new ScreenEventArgs Empty = new ScreenEventArgs(false, null);

        public ScreenEventArgs(bool isReactivated, IScreenResult result)
        {
            IsReactivated = isReactivated;
            Result = result;
        }

        /// <summary>
        /// Gets a value indicating whether the screen was activated before.
        /// </summary>
        public bool IsReactivated { get; private set; }

        /// <summary>
        /// Gets the result handed to the screen on activation (can be null).
        /// </summary>
        public IScreenResult Result { get; private set; }
    }

    /// <summary>
    /// Arguments of the UserActionFired event.
    /// </summary>
    public class UserActionFiredEventArgs : EventArgs
    {
        public UserActionFiredEventArgs(string userAction)
        {
        }
    }

    /// <summary>
    /// What the controller does after a workflow navigation.
    /// </summary>
    public enum NavigateAction
    {
        /// <summary>The page stays.</summary>
        NoAction,

        /// <summary>The workflow's active page changed and is to be shown.</summary>
        ActivatePage,

        /// <summary>The workflow ran past its first or last page and is to be closed.</summary>
        CloseWorkflow
    }
}
