/*
 * Verdicts a pairing rule can give: allowed, denied or not specified.
 */
namespace Telbezo.Palplus.Base.Pairing
{
    public enum PairingPossibility
    {
        Allowed,
        Denied,
        NotSpecified,
    }
}
