/*
 * Kinds of machine object change: created, modified, deleted, or DataLog.
 */
namespace Telbezo.Palplus.Base
{
    public enum MachineObjectChangedType
    {
	    MachineObjectCreated,
	    MachineObjectModified,
	    MachineObjectDeleted,
	    DataLog
    }
}
