namespace Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework
{
    /// <summary>
    /// Marks an extension of the terminal; the derived interfaces say where it plugs in.
    /// </summary>
    public interface ITerminalExtension
    {
    }
}
