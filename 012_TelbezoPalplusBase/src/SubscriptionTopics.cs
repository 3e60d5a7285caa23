using System;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Constants specifying the different status information a remote<br/>
    /// client can subscribe to.
    /// </summary>
    public enum SubscriptionTopics
    {
        /// <summary>
        /// Codes start at 1 so zero never names a topic.
        /// </summary>
        AxisPositions = 1,

        Temperatures = 2,

        Signals = 3,

        States = 4,

        /// <summary>
        /// Kept so code 5 stays reserved and is not reused.
        /// </summary>
        [Obsolete("Not used anymore")]
        Notifications = 5,

        UsageData = 6,
        Configuration = 7
    }
}
