namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Plunger tip physical location. Indicates on which hardware part the plunger tip is mounted.
    /// </summary>
    public enum PlungerTip
    {
        /// <summary>
        /// Values are explicit and likely persisted; numbered placeholders reserve codes 5 to 9.
        /// </summary>
        NotSpecified = 0,
        PTFE = 1,
        Metal = 2,
        PlgInNeedle = 3,
        Polyethylene = 4,
        PT_5 = 5,
        PT_6 = 6,
        PT_7 = 7,
        PT_8 = 8,
        PT_9 = 9,
    }
}
