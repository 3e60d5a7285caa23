namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Specifies a SmartObject status for the <see cref="IUpdateable"/> interface.
    /// </summary>
    public enum SmartObjectStatusOptions
    {
        /// <summary>
        /// (Default) SmartObject state is ok. Online firmware load is allowed.
        /// </summary>
        Ok,
        /// <summary>
        /// SmartObject state is suspect. Online firmware load is possible, but not recommended.
        /// </summary>
        Suspect,
        /// <summary>
        /// SmartObject state is defective. Loading latest firmware required before the module can be re-enabled.
        /// </summary>
        Defective
    }
}
