namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Printable TELBEZO Script.
    /// </summary>
    public interface IPrintable
    {
        /// <summary>
        /// Prints the TELBEZO Script back to text.
        /// </summary>
        /// <returns>String containing the original TELBEZO Script.</returns>
        string Print();
    }
}
