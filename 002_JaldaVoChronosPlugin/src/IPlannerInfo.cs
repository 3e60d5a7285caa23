namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A planner a sample list can be injected into (see <see cref="RunSampleListEventArgs.InjectIntoPlanner"/>).
    /// </summary>
    public interface IPlannerInfo
    {
    }
}
