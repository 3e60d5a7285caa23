namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// One cell of a sample list line.
    /// </summary>
    public interface ICellAccessor
    {
        object Value { get; set; }
    }
}
