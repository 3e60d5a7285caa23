/*
 * Kinds of target a capability can refer to, plus None and Other.
 */
namespace Telbezo.Palplus.Base
{
    public enum CapabilityTarget
    {
        None,
        MachineObjectDescription,
        MachineObject,
        ActivityDescription,
        Activity,
        Other
    }
}
