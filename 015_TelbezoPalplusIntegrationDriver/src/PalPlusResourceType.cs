namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents the locable device resource type enumeration.
    /// Must be same values as in Telbezo.Palplus.Base.PalPlusResourceCategory!
    /// </summary>    
    public enum PalPlusResourceType
    {
        /// <summary>
        /// NoHead and Body share 0, so converting 0 back to a name may give either one.
        /// </summary>
        LeftHead = 0x01,
        RightHead = 0x02,
        NoHead = 0x0,
        Body = 0x0,
        Invalid = -1
    }
}
