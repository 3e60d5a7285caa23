namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Decodes license codes into ILicenseInfo and reports an identifier tied to this computer.
    /// </summary>
    public interface ILicenseChecker
    {
        /// <summary>Versucht für den übergegebenen Lizenzcode die Lizenzinformationen zu ermitteln.</summary>
        /// <param name="licenseCode">Base64-kodierter String mit den Lizenzinformationen.</param>
        /// <returns>Dekodierte Lizenzinformationen.</returns>
        ILicenseInfo GetLicenseInfo(string licenseCode);

        /// <summary>Returns a string that should uniquely identify the computer CHRONOS is running on.</summary>
        string ComputerId { get; }
    }
}
