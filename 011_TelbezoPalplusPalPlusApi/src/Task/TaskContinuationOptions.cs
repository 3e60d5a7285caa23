namespace Telbezo.Palplus.PalPlusApi.Task
{
	/// <summary>
	/// Specifies the behavior for a task that is created by calling the ContinueWith method.
	/// </summary>
	[System.Flags]
	public enum TaskContinuationOptions
	{
		/// <summary>
		/// Default = 0. Specifies that the default behavior should be used.
		/// Continuations occur regardless of how the antecedent completes, and the continuation
		/// task runs asynchronously when the antecedent completes.
		/// </summary>
		None = TaskCreationOptions.None,

		/// <summary>
		/// LongRunning = 4. A hint to a System.Threading.Tasks.TaskScheduler that oversubscription
		/// may be desirable.
		/// </summary>
		LongRunning = TaskCreationOptions.LongRunning,

		/// <summary>
		/// AttachedToParent = 2. Specifies that a task is attached to a parent in the task hierarchy.
		/// Therefore the parent task does not complete until all continuation tasks are completed.
		/// </summary>
		AttachedToParent = TaskCreationOptions.AttachedToParent,
	}
}
