/*
 * Flag set of pending machine-state actions; several can be set together, and None is 0.
 */
using System;

namespace Telbezo.Palplus.Base
{
    [Flags]
    public enum MachineStatePendingAction
    {
        None = 0,
        BackupRestore = 1,
        Teaching = 2,
        Error = 4
    }
}
