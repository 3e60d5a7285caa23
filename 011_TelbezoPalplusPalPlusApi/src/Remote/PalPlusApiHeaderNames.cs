namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Names used for the API message header.
    /// </summary>
    internal static class PalPlusApiHeaderNames
    {
        /// <summary>
        /// Name of the header.
        /// </summary>
        public const string HeaderName = "PalPlusApi";

        /// <summary>
        /// Name of the client key.
        /// </summary>
        public const string KeyName = "ClientId";

        /// <summary>
        /// Namespace of the header.
        /// </summary>
        public const string HeaderNamespace = "http://telbezo.ch/pal3/api/v1/";
    }
}
