namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Arguments of <see cref="IStopRuns.StopRun"/>.
    /// </summary>
    public class StopRunArgs
    {
    }
}
