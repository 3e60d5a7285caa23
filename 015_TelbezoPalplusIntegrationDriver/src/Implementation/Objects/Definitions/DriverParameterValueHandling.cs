/*
 * Two internal enums: where a parameter value comes from, and how mapping treats an existing
 * value.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    internal enum DriverParameterValueHandling
    {
        DriverCalculatedValue,
        PalPlusValue
    }

    internal enum MapParameterBehavior
    {
        Override,
        SetOnce,
        DoNothingIfExisting,
        OverrideIfNotDriverCalculated
    }
}
