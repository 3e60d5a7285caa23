namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A task of a job, as <see cref="IInspectJob"/> shows it.
    /// </summary>
    public interface ITaskInfo
    {
    }
}
