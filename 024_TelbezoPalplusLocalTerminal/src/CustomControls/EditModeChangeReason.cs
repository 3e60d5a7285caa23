namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// why an EditModeChanged event occured
    /// </summary>
    public enum EditModeChangeReason
    {
        /// <summary>
        /// Reason carried in an edit mode change.
        /// </summary>
        StartEdit,
        EndEdit,
        CancelEdit,
        Toggle
    }
}
