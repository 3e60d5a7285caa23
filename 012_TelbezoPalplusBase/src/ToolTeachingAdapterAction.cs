/*
 * Steps for installing and removing the tool teaching adapter, valued 0 to 3 in order.
 */
namespace Telbezo.Palplus.Base
{
    public enum ToolTeachingAdapterAction
    {
        PrepareForInstallation = 0,
        Installed = 1,
        PrepareForRemoval = 2,
        Removed = 3
    }
}
