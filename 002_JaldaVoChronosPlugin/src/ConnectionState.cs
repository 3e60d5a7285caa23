namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Connection state of a device (see <see cref="IManageConnectionState"/>).
    /// </summary>
    public enum ConnectionState
    {
    }
}
