namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the parameters of an activity before it is run.
    /// </summary>
    public class ActivityParameterScreenView : SimpleScreenView
    {
    }
}
