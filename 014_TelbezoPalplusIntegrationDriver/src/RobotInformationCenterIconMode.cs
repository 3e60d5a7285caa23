/*
 * Whether the information center icon is always shown or only when there are issues.
 */
namespace Telbezo.Palplus.Integration.Driver
{
    internal enum RobotInformationCenterIconMode
    {
        AlwaysShow,
        ShownOnIssueOnly
    }
}
