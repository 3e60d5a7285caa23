using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The host implements this; a true result is only a snapshot, so another device may occupy the
    /// tray right after.
    /// </summary>
    [Guid("E4851471-E72B-4302-A29C-0CFE7E42259A")]
    public interface IResourceManager
    {
        /// <summary>
        /// Check if there is not even a single occupied position on the specified tray at this moment.
        /// </summary>
        /// <param name="trayName">Name or UID of the tray to check.</param>
        /// <param name="sampler">Instance that asks the question. Needed in case more activities are defined for one tray.</param>
        /// <returns>True if the tray is free, false, if not.</returns>
        bool AreAllPositionsFree(string trayName, IDevice sampler);
    }
}
