namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Determines who (driver, terminal, machine) or what is supposed to be
    /// able to access a specific interface.
    /// The values are the same as those of VisibilityComponents.
    /// </summary>
    public enum VisibilityLevels
    {
        /// <summary>
        /// Only the machine (controller) is supposed to have access.
        /// </summary>
        Private  = VisibilityComponents.Machine,

        /// <summary>
        /// The machine and the terminal are supposed to have access.
        /// </summary>
        Internal = VisibilityComponents.Machine  | VisibilityComponents.Terminal,

        /// <summary>
        /// All components may have access.
        /// </summary>
        Public   = VisibilityComponents.Machine  | VisibilityComponents.Terminal | VisibilityComponents.Driver
    }
}
