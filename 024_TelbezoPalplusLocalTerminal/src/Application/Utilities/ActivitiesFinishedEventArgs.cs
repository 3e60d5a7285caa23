/*
 * Carries the activity data reported when activities finish; the sequence is stored exactly as
 * passed in, without being copied.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System.Collections.Generic;
    using Telbezo.Palplus.PalPlusApi;
    using System;

    public class ActivitiesFinishedEventArgs : EventArgs
    {
        public IEnumerable<IActivityData> ActivitiesData { get; }

        public ActivitiesFinishedEventArgs(IEnumerable<IActivityData> activitiesData)
        {
            this.ActivitiesData = activitiesData;
        }
    }
}
