namespace Telbezo.Palplus.Scripting.Visitors
{
    /// <summary>
    /// Represents a section where blocks can be nested.
    /// </summary>
    public interface INestedSection
    {
        /// <summary>
        /// Reports the block entered.
        /// </summary>
        void ReportBlockEntered();

        /// <summary>
        /// Reports the block left.
        /// </summary>
        void ReportBlockLeft();

        /// <summary>
        /// Gets a value indicating whether [currently within front section].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [currently within front section]; otherwise, <c>false</c>.
        /// </value>
        bool CurrentlyWithinSection { get; }

        /// <summary>
        /// Creates a backup of the enclosing block.
        /// </summary>
        void CreateBackup();

        /// <summary>
        /// Restores the last backup.
        /// </summary>
        void RestoreLastBackup();

        /// <summary>
        /// Deletes the last backup.
        /// </summary>
        void DeleteLastBackup();
    }
}
