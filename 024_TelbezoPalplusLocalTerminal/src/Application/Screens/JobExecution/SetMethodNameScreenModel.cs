namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Enters the name of a method.
    /// </summary>
    public class SetMethodNameScreenModel : EnterTextScreenModel
    {
    }
}
