/*
 * A pairing rule that applies only to subjects matching one regex and then checks the candidate
 * against a list of regexes. A matching candidate gets the rule's own verdict and any other
 * candidate gets the opposite one, so an Allowed rule denies every candidate it does not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Telbezo.Palplus.Base.Pairing
{
    public class RegexBasedPairingRule : IPairingRule
    {
        private readonly PairingPossibility _ruleType;
        private readonly string _subjectPattern;
        private readonly IEnumerable<String> _pairingCandidatesPatterns;

        public RegexBasedPairingRule(PairingPossibility ruleType, string subjectPattern, IEnumerable<string> pairingCandidatesPatterns)
        {
            _ruleType = ruleType;
            _subjectPattern = subjectPattern;
            // The pattern sequence is stored as given and enumerated again on every call.
            _pairingCandidatesPatterns = pairingCandidatesPatterns;
        }

        public PairingPossibility VerifyPairingPossibility(string subject, string pairingCandidate)
        {
            // Regex.IsMatch finds a match anywhere in the string unless the pattern is anchored,
            // so pattern "ab" matches subject "xaby".
            if(Regex.IsMatch(subject, _subjectPattern) == false)
                return PairingPossibility.NotSpecified;

            // With an empty candidate list Any is false, so every matching subject gets the
            // negated verdict.
            return _pairingCandidatesPatterns.Any(candidatePattern=>Regex.IsMatch(pairingCandidate, candidatePattern))
                       ?
                     _ruleType
                       :
                     Negate(_ruleType);
        }

        private static PairingPossibility Negate(PairingPossibility possibility)
        {
            switch (possibility)
            {
                case PairingPossibility.Allowed:
                    return PairingPossibility.Denied;
                case PairingPossibility.Denied:
                    return PairingPossibility.Allowed;
                default:
                    // A rule built with NotSpecified abstains whenever the subject matches and no
                    // candidate pattern does.
                    return PairingPossibility.NotSpecified;
            }
        }
    }
}
