/*
 * Four distinct sample outcomes; every other name is an alias. Unknown is 0, so an unset field
 * reads as Unknown.
 */
namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Palplus Runtime result
    /// </summary>
    public enum PalPlusSampleResult
    {
        Unknown,
        Success,
        Failed,
        FakeInjected,
        Unspecified = Unknown,
        Ok = Success,
        Error = Failed,
        Fake = FakeInjected
    }
}
