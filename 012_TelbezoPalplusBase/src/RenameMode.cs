namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Specifies if and for which a child object can be renamed.
    /// </summary>
    public enum RenameMode
    {
        /// <summary>
        /// Zero means not renameable, so default values forbid renaming.
        /// </summary>
        NotRenameable = 0,

        /// <summary>
        /// Child can be renamed.
        /// </summary>
        Renameable = 1,

        /// <summary>
        /// Child can and its parent needs to be renamed as well.
        /// </summary>
        RenameableWithChildren = 2
    }
}
