/*
 * Flag set of system features whose members take the values 2, 4 and 8, so value 1 has no named
 * member.
 */
using System;

namespace Telbezo.Palplus.Base
{
    [Flags]
    public enum SystemFeature
    {
        None = 0,

        SystemIndicatorMovementWarning = 1<<1,

        UserAbortActivity = 1<<2,
        AsyncMachineObjectExceptionNotification = 1<<3
    }
}
