namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the user role choice.
    /// </summary>
    public class ChangeUserRoleScreenView : SimpleScreenView
    {
    }
}
