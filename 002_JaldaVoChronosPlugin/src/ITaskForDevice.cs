namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A task that needs a device; the host hands it in before validating and running the task.
    /// </summary>
    public interface ITaskForDevice : ITask
    {
        void SetDevice(IDevice someDev);
    }
}
