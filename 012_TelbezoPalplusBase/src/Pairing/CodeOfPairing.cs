/*
 * Decides whether a subject may be paired with a candidate by asking every rule for a verdict. No
 * verdict allows the pairing, a single distinct verdict decides it, and two different verdicts
 * deny it.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base.Pairing
{
    public class CodeOfPairing: IPairingValidator
    {
        private readonly IEnumerable<IPairingRule> _rules;


        public CodeOfPairing(IEnumerable<IPairingRule> rules)
        {
            _rules = rules.ToList();
        }

        public bool IsPairingAllowed(string subject, string pairingCandidate)
        {
            // Distinct collapses repeated verdicts, so three rules that all answer Denied count as
            // one. Abstentions are dropped after that.
            var matchingRules = _rules
                .Select(r => r.VerifyPairingPossibility(subject, pairingCandidate))
                .Distinct()
                .Where(r => r != PairingPossibility.NotSpecified)
                .ToList();

            if (!matchingRules.Any())
                return true;

            if (matchingRules.Count > 1)
                return false;

            return matchingRules.First() == PairingPossibility.Allowed;
        }
    }
}
