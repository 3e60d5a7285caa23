namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Base of the acquisition services.
    /// </summary>
    public interface IAcquisitionServiceBase
    {
    }
}
