/*
 * Contract for a screen model that runs utility activities, exposing edit state, an info text, its
 * controller and a client id.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using System;
    using Telbezo.Palplus.LocalTerminal.Application.Utilities;
    using Telbezo.Palplus.LocalTerminal.UIFramework;


    public interface IScreenModelRunningActivity
    {
        /// <summary>
        /// Has the sender and event-args shape of a .NET event handler, so it can be attached
        /// directly to an activities-finished event.
        /// </summary>
        void HandleActivityCompleted(object sender, ActivitiesFinishedEventArgs args);

        bool CanBeEdited
        {
            get;
            set;
        }

        bool IsInEditMode { get; }

        bool IsUtilityActivityRunning
        {
            get;
        }

        string InfoText
        {
            get;
            set;
        }

        ControllerBase Controller
        {
            get;
        }

        Guid ClientId
        {
            get;
        }
    }
}
