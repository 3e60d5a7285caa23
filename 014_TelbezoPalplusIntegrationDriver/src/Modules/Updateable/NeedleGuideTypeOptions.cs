namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Specifies a needle guide type for <see cref="IGtsAxis"/>.
    /// </summary>
    public enum NeedleGuideTypeOptions
    {
        /// <summary>
        /// Value 0, so an unset field reads as NotSpecified; the numeric values are stored, so keep
        /// them fixed.
        /// </summary>
        NotSpecified = 0,

        Magn10or20mL = 1,

        Magn2mL = 2,

        FoilCutter = 3,

        NonMagn2mL = 4

    };
}
