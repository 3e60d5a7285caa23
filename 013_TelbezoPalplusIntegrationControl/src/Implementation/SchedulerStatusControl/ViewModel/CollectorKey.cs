namespace Telbezo.Palplus.Integration.Controls.Implementation.SchedulerStatusControl.ViewModel
{
    /// <summary>
    /// Keys of the rows the driver's scheduler status collector sends; each row's key is the name
    /// of one of these members.
    /// </summary>
    internal enum CollectorKey
    {
        StatusMessageChanged,
        ErrorMessage,
        StartSchedule,
        UpdateSchedule,
        FinishedSchedule,
        SampleStateChanged,
        ActionBlockUpdateV4
    }
}
