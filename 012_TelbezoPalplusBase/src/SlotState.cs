namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// The state of a tool slot.
    /// </summary>
    public enum SlotState
    {
        /// <summary>
        /// Empty is the default, zero value.
        /// </summary>
        Empty,
        ToolNotIdentified,
        ToolPresent
    }
}
