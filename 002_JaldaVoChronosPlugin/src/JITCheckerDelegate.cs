namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Checks a just-in-time link, as <see cref="IJitLinkAware.JitChecker"/> does.
    /// </summary>
    public delegate bool JITCheckerDelegate(string link);
}
