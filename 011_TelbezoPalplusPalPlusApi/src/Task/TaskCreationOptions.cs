namespace Telbezo.Palplus.PalPlusApi.Task
{
	/// <summary>
	/// Specifies flags that control optional behavior for the creation and execution of tasks.
	/// </summary>
	[System.Flags]
	public enum TaskCreationOptions
	{
		/// <summary>
		/// Default = 0. Specifies that the default behavior should be used.
		/// </summary>
		None = 0,

		/// <summary>
		/// A hint to a System.Threading.Tasks.TaskScheduler that oversubscription 
		/// may be desirable.
		/// </summary>
		LongRunning = 4,

		/// <summary>
		/// Specifies that a task is attached to a parent in the task hierarchy.
		/// Therefore the parent task does not complete until all continuation tasks are completed.
		/// </summary>
		AttachedToParent = 2,
	}
}
