/*
 * Names three teach points by zero-based index, first through third.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public enum TeachPoints
    {
        FirstTeachPoint = 0,
        SecondTeachPoint = 1,
        ThirdTeachPoint = 2
    }
}
