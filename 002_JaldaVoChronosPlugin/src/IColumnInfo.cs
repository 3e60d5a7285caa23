namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A column of a method (see <see cref="IMethodInfo.Columns"/>).
    /// </summary>
    public interface IColumnInfo
    {
    }
}
