/*
 * IRunContextAware implementers are handed an IRunContext holding job and row numbers.
 */
namespace JaldaVo.Chronos.Plugin
{
    public interface IRunContext
    {
        int JobNumber { get; }
        int RowNumber { get; }
    }

    public interface IRunContextAware
    {
        IRunContext ContextInfo { set; }
    }
}
