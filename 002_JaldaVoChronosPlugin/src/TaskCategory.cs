namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The native categories of the task selection tree.
    /// </summary>
    public enum TaskCategory
    {
        Commands,
        miscellaneous,
    }
}
