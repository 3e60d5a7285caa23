namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the machine name setting.
    /// </summary>
    public class SetMachineNameScreenView : SimpleScreenView
    {
    }
}
