namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The geometry of a tray (see <see cref="IProvideTrayGeometry"/>).
    /// </summary>
    public class TrayGeometry
    {
    }
}
