/*
 * Two selection modes, a single point (0) or an area (1).
 */
namespace Telbezo.Palplus.Integration.Controls
{
    public enum SelectionMode
    {
        Point = 0,
        Area = 1,
    }
}
