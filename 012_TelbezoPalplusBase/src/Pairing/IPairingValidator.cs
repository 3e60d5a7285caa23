/*
 * Yes-or-no check whether a candidate may be paired with a subject.
 */
namespace Telbezo.Palplus.Base.Pairing
{
    public interface IPairingValidator
    {
        bool IsPairingAllowed(string subject, string pairingCandidate);
    }
}
