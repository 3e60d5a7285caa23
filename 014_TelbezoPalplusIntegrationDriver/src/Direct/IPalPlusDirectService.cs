using System;
using System.Collections.Generic;
using System.Threading;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
	/// <summary>
	/// Declares methods for executing PalPlus direct commands.
	/// </summary>
	public interface IPalPlusDirectService
	{
        /// <summary>
        /// Event for Session Invalidation. 
        /// But the main motive is to notify the Job Processing routine asynchronously
        /// that the Direct Api is no longer available. 
        /// </summary>
        event EventHandler<DirectSessionEventArgs> OnSessionInvalidated;

		/// <summary>
		/// Creates an execution session for all activities that need to be executed in the context
		/// of the scheduler. Resource lock release and account management can be moved to a central location
		/// and can further use information about which activity will be executed.
		/// </summary>
		/// <param name="sessionName">The name of the session.</param>
		/// <param name="resource">The resource.</param>
		/// <param name="throwErrorOnExecuteActivity">if set to <c>true</c> [throw error on execute activity].</param>
		/// <returns></returns>
		IDirectExecutionSession  CreateExecutionSession(string sessionName, PalPlusResourceType resource, bool throwErrorOnExecuteActivity);

	    /// <summary>
	    /// Creates an execution session for all activities that need to be executed in the context
	    /// of the scheduler. Resource lock release and account management can be moved to a central location
	    /// and can further use information about which activity will be executed.
	    /// </summary>
	    /// <param name="sessionName">The name of the session.</param>
	    /// <returns></returns>
        IDirectExecutionSession CreateExecutionSession(string sessionName);

        /// <summary>
        /// Creates an validation session for a specific resource of all activities 
        /// that need to be executed in the context of the scheduler.
        /// </summary>
        /// <param name="sessionName">The name of the session.</param>
        /// <param name="resource">The resource.</param>
        /// <param name="throwErrorOnExecuteActivity">if set to <c>true</c> [throw error on execute activity].</param>
        /// <param name="useOfflineServiceConfiguration">use offline configuration for validation</param>
        /// <returns></returns>
        IDirectExecutionSession CreateValidationSession(string sessionName, PalPlusResourceType resource, bool throwErrorOnExecuteActivity, bool useOfflineServiceConfiguration);

		/// <summary>
		/// Gets the activity definitions.
		/// </summary>
		/// <returns></returns>
		IEnumerable<IActivityDefinition> GetActivityDefinitions();

		/// <summary>
		/// Gets the activity definition for a given name.
		/// </summary>
		/// <param name="activityName">Name of the activity.</param>
		/// <returns></returns>
		IActivityDefinition GetActivityDefinition(string activityName);

		/// <summary>
		/// Gets the activity definition for a given activity.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		IActivityDefinition GetActivityDefinition<T>() where T : IActivity;

		/// <summary>
		/// Initializes an IActivity with the PalPlus default parameters. This is part fo the PalPlus core services
		/// to have all defaults and shares the default value specifications with other PalPlus applications.
		/// </summary>
		/// <param name="activity">activity to be initialized with default values</param>
		/// <returns></returns>
		void ApplyActivityDefinitionDefaults(IActivity activity);

		/// <summary>
		/// Aborts all pal activities executed within open execution sessions.
		/// </summary>
		void RequestActivityExecutionAbortForAllOpenSessions();

		/// <summary>
		/// Resets the instrument.
		/// In SDK3 the reset methods are modules which do not exist any longer in SDK4.
		/// </summary>
		bool Reset();

		/// <summary>
		/// Locks the resource according to the lock type.
		/// </summary>
		/// <param name="lockType">type of the lock.</param>
		/// <returns>True if the lock could be acquired or no restriction existed</returns>
		bool Lock(PalPlusResourceLockType lockType);

		/// <summary>
		/// Unlocks the locked resource.
		/// </summary>
		/// <returns>True if the lock could be released otherwise false</returns>
		bool Unlock();

		/// <summary>
		/// Determines whether it is possible to lock the resource.
		/// </summary>
		/// <param name="lockType">type of the lock.</param>
		/// <returns>
		///   <c>true</c> if no lock is existing and therefore lock is possible otherwise <c>false</c>.
		/// </returns>
		bool CanLock(PalPlusResourceLockType lockType);

		/// <summary>
		/// Gets a value indicating whether this <see cref="IPalPlusDirectService"/> is locked.
		/// </summary>
		/// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
		bool IsLocked { get; }

	    /// <summary>
	    /// Enables the automatic acquire lock of timed out activities while interactive commands are engaged.
	    /// With the debugger, you, will very likely, experience time out activities because of time diff while you
	    /// step into or over the experiment you have written.
	    /// The option is here so that it is possible to prevent time outs from happening while debugging an experiment.
	    /// </summary>
	    bool EnableAutomaticAcquireLockOfTimedOutActivityInDebugSession { get; set; }

        /// <summary>
        /// Marked obsolete; signal waits belong to IPalPlusSignalsService.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(Modules.InputSignal signal, TimeSpan timeout);

        /// <summary>
        /// Marked obsolete; same as above for output signals.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(Modules.OutputSignal signal, TimeSpan timeout);

        /// <summary>
        /// Marked obsolete; waits for an input signal without a timeout.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(Modules.InputSignal signal);

        /// <summary>
        /// Marked obsolete; waits for an output signal without a timeout.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        bool WaitForSignal(Modules.OutputSignal signal);
	}
}
