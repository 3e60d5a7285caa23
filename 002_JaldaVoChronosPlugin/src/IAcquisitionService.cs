namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// An acquisition service whose schedule task carries parameters of type TParam.
    /// </summary>
    public interface IAcquisitionService<TParam> : IAcquisitionServiceBase
    {
    }
}
