namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// Error codes carried by Pal exceptions and system messages. The value is the error code id;
    /// it falls into the range of a <see cref="PalErrorCategories"/> entry.
    /// </summary>
    public enum PalError
    {
        None = 0,
        DefaultActivityRuntimeFailure = 9000,
        SubActivityFailed = 9001
    }
}
