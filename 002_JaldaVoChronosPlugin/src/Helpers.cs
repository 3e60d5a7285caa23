namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The host's helpers, set by the host before it starts a plug-in.
    /// </summary>
    public static class Helpers
    {
        public static IGuiHelper Gui { get; set; }

        public static IDebugHelper Debug { get; set; }
    }
}
