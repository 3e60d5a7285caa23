namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    /// <summary>
    /// Shows the PlugIn-Light network setting.
    /// </summary>
    public class SetupPluginLightNetworkScreenView : SimpleScreenView
    {
    }
}
