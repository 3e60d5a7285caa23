/*
 * Wizard buttons, where CancelOrClose (0) is a separate value from plain Cancel (3).
 */
namespace Telbezo.Palplus.Integration.Controls.ToolControls
{
    public enum WizardButtonEnum
    {
        CancelOrClose = 0,
        Next = 1,
        Previous = 2,
        Cancel = 3,
    }
}
