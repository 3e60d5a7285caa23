using System.Collections.Generic;
using System.ComponentModel.Composition;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Script-side view of the base API layer; JobProcessor and GetStatusMessage are redeclared
    /// with new to give narrower internal types.
    /// </summary>
    internal interface IScriptApiLayerInternal : IBaseApiLayerInternal
    {
        bool CanRunSample { get; }

        /// <summary>
        /// Gets the job processor used internally to execute batches of instructions.
        /// </summary>
        /// <value>The job processor.</value>
        new IJobProcessorInternal JobProcessor { get; }

        /// <summary>
        /// Exposes the lock manager so script code can check lock state before driving the device.
        /// </summary>
        ILockManagerInternal Locking { get; }

        IMethodStoreInternal MethodStore { get; }

        /// <summary>
        /// Settable, so the scheduler service may be null until it is assigned.
        /// </summary>
        PalPlusDriverScheduledService SchedulerService { get; set; }

        /// <summary>
        /// Extension providers contributed to the script host; the set may be empty.
        /// </summary>
        IEnumerable<IScriptExtensionProvider> ScriptExtensions { get; }

        /// <summary>
        /// Gets the effective, translated status message.
        /// </summary>
        /// <param name="statusMessage"> The status message.</param>
        /// <returns> The <see cref="StatusMessage" />. Never null, but may be empty</returns>
        new StatusMessage GetStatusMessage(StatusMessage statusMessage);
    }
}
