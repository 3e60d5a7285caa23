namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// State of a schedule (see <see cref="ScheduleStateEventArgs.State"/>).
    /// </summary>
    public enum ScheduleState
    {
    }
}
