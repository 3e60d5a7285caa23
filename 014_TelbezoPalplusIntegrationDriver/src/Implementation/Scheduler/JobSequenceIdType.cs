namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// The char values are the stored identifiers, so changing one breaks anything that reads
    /// existing values.
    /// </summary>
    internal enum JobSequenceIdType
    {
        /// <summary>
        /// Must stay 'C': SchedulerIntegration matches on this exact value.
        /// </summary>
        Compatibility = 'C', //NOTE: SchedulerIntegration (Samples_GetActiveWorkList) is tied to this value (see IM-3921)
        Batch = 'B',
        CalculationOnly = 'O'
    }
}
