/*
 * Severities ordered by value, from Ok at 0 up to Error at 3, so they can be compared numerically.
 */
namespace Telbezo.Palplus.Base
{
    public enum ValidationSeverity
    {
        Error = 3,
        Warning = 2,
        Info = 1,
        Ok = 0
    }
}
