/*
 * Flag set of robot resources that can be combined; None is 0.
 */
using System;

namespace Telbezo.Palplus.Base
{
    [Flags]
    public enum RobotResources
    {
        None=0,
        LeftHead=1,
        RightHead=2,
        Maintenance=4,
        TerminalStop=8,
    }
}
