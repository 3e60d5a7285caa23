/*
 * Lists the kinds passed to ModelObject attributes; Activity is 0 and MachineObject 1.
 */
namespace Telbezo.Palplus.PalPlusObjects
{
    public enum ModelObjectType
    {
        Activity,
        MachineObject
    }
}
