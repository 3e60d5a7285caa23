namespace Telbezo.Palplus.PalPlusObjects.Spezialized
{
    /// <summary>
    /// Info value for kind of tray.
    /// </summary>
    public enum TrayKind
    {
        /// <summary>
        /// None is the enum default (0) and is a separate member from Unknown.
        /// </summary>
        None,
        Unknown,
        Rack,
        Wellplate,
        RackCustom,
        WellplateCustom,
        MicroWellPlate12,
        MicroWellPlate9,
        MicroColumnTrayHolder,
        Vial,
        Centrifuge
    }
}
