namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the network setting.
    /// </summary>
    public class SetupNetworkScreenView : SimpleScreenView
    {
    }
}
