/*
 * Rule judging whether a candidate may pair with a subject, or leaving it unspecified.
 */
namespace Telbezo.Palplus.Base.Pairing
{
    public interface IPairingRule
    {
        PairingPossibility VerifyPairingPossibility(string subject, string pairingCandidate);
    }
}
