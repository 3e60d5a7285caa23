/*
 * Point style codes with fixed values from 0 to 10; NotSpecified is 0, the default for an unset
 * field.
 */
namespace Telbezo.Palplus.Base
{
    public enum PointStyle
    {
        NotSpecified = 0,
        Conical = 1,
        Flat = 2,
        SidePort = 3,
        StepNeedle = 4,
        Bevel_20 = 5,
        PS_6 = 6,
        PS_7 = 7,
        PS_8 = 8,
        PS_9 = 9,
        PS_10 = 10
    }
}
