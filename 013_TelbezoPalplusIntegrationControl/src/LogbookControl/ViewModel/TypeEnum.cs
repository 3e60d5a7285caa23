/*
 * Categories numbered 0 to 3, plus All (4), which is a separate value and not flags.
 */
namespace Telbezo.Palplus.Integration.Controls.LogbookControl.ViewModel
{
    public enum TypeEnum
    {
        Error = 0,
        Warning = 1,
        Info = 2,
        ActivityConfirmation = 3,
        All = 4,
    }
}
