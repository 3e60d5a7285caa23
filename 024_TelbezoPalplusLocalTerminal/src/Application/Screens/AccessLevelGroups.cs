using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// The user roles of the terminal under the names the module screens use.
    /// </summary>
    public static class UserModes
    {
        public const AccessLevels Invalid = AccessLevels.None;
        public const AccessLevels Supporter = AccessLevels.LaboratorySupervisor;
        public const AccessLevels Technician = AccessLevels.ServiceTechnician;
    }

    /// <summary>
    /// The user roles allowed to change the system configuration or purge it.
    /// </summary>
    public static class RuleToken
    {
        public const AccessLevels SystemConfiguration = AccessLevels.LaboratorySupervisor;
        public const AccessLevels Purge = AccessLevels.ServiceTechnician;
    }

    /// <summary>
    /// The user groups a utility activity can be offered to.
    /// </summary>
    public static class UserGroupId
    {
        public const AccessLevels Technician = AccessLevels.ServiceTechnician;
    }
}
