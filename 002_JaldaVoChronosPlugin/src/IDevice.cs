namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A device the host hands to the plug-ins (e.g. to <see cref="ITaskForDevice.SetDevice"/>).
    /// </summary>
    public interface IDevice
    {
    }
}
