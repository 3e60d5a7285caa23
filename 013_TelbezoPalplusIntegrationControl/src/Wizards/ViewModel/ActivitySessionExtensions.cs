using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.Wizards.ViewModel
{
    /// <summary>
    /// The wizard steps start an activity without a completion callback and wait for it with
    /// EndExecuteActivity.
    /// </summary>
    internal static class ActivitySessionExtensions
    {
        internal static IAsyncResult BeginExecuteActivity(this IActivitySession session, IActivityData activityData)
        {
            return session.BeginExecuteActivity(activityData, null);
        }
    }
}
