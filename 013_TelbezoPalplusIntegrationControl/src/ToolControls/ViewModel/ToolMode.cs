/*
 * Tool modes Smart, Old and ParameterList, where Smart (0) is the default.
 */
namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
    public enum ToolMode
    {
        Smart = 0,
        Old = 1,
        ParameterList = 2,
    }
}
