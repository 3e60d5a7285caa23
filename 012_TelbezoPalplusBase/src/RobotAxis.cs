/*
 * Robot axes numbered from 1, so the default value 0 names no axis.
 */
namespace Telbezo.Palplus.Base
{
    public enum RobotAxis
    {
        X = 1,
        Y = 2,
        Z = 3,
        V = 4,
        W = 5,
        R = 6,
        P = 7,
    }
}
