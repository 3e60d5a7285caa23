namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
    using Telbezo.Palplus.Base;

    /// <summary>
    /// Visibility a tool parameter needs to be shown by the controls: every component (machine,
    /// terminal and driver) may see it.
    /// </summary>
    internal static class ParameterVisibility
    {
        public const VisibilityLevels ControlUsage = VisibilityLevels.Public;
    }

    /// <summary>
    /// Access levels of the expert view of tool parameters: supervisor and service technician.
    /// </summary>
    internal static class ParameterAccessLevel
    {
        public const AccessLevels Expert = AccessLevels.LaboratorySupervisorAndAbove;
    }
}
