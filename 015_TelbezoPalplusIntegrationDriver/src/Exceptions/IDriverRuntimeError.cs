/*
 * Read-only view of a driver runtime error: an ActivityRuntimeErrorCodes value, its number and
 * formatted number, a message and a localization key.
 */
namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Interface for driver runtime errors.
    /// </summary>
    public interface IDriverRuntimeError
    {
        ActivityRuntimeErrorCodes ErrorCode { get; }
        int ErrorCodeId { get; }
        string FormattedErrorCodeId { get; }
        string Message { get; }
        string LocalizationKey { get; }
    }
}
