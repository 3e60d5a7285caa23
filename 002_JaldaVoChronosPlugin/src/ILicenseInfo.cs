using System;

namespace JaldaVo.Chronos.Plugin
{
    public interface ILicenseInfo
    {
        string Serial { get; }
        int ProductId { get; }

        DateTime IssueDate { get; }

        /// <summary>
        /// The license is considered to be "valid" when its bits of the
        /// Product ID are consistent.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Checks a candidate activation code; the interface offers no way to read the expected
        /// one.
        /// </summary>
        bool ActivationMatches(string activationCode);
    }
}
