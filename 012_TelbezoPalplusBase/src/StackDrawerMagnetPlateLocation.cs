/*
 * Side, right or left, on which a stack drawer magnet plate sits.
 */
namespace Telbezo.Palplus.Base
{
    public enum StackDrawerMagnetPlateLocation
    {
        RightHandSide,
        LeftHandSide
    }
}
