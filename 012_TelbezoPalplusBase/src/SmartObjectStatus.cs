/*
 * Status ordered Ok, Suspect, Defective, with Ok as the default zero value.
 */
namespace Telbezo.Palplus.Base
{
    public enum SmartObjectStatus
    {
        Ok,
        Suspect,
        Defective
    }
}
