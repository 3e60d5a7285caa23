using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface to provide information about the execution log.
    /// </summary>
    public interface IExecutionLogData
    {
        /// <summary>
        /// Retrieves the final state of the sample.
        /// </summary>
        SampleState FinalState { get; }

        /// <summary>
        /// Retrieves the executed script code.
        /// </summary>
        string ExecutionLog { get; }

        /// <summary>
        /// Returns <c>true</c> in case the executed sample has a return value.
        /// </summary>
        bool HasReturnValue { get; }

        /// <summary>
        /// Retrieves the return value of the sample.
        /// </summary>
        object ReturnValue { get; }

        /// <summary>
        /// Returns <c>true</c> in case the execution log has recorded any errors upon execution.
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// Retrieves the lcoalizable results of the execution log.
        /// </summary>
        IEnumerable<ILocalizableError> Errors { get; }

        /// <summary>
        /// Retrieves the names of records of the <see cref="Time"/> procedure.
        /// </summary>
        IEnumerable<string> GetTimeNames();

        /// <summary>
        /// Retrieves the recorded time by the specified name.
        /// </summary>
        TimeSpan GetTime(string name);

        /// <summary>
        /// Returns whether a fake injection was performed instead of a normal injection.
        /// </summary>
        bool FakeInjectionPerformed { get; }

        /// <summary>
        /// Returns whether we measured an incubation temperature or not (in this case we can not be sure about incubation temperature).
        /// </summary>
        bool HasIncubationTemperature { get; }

        /// <summary>
        /// Returns the measured minimum of incubation temperature.
        /// </summary>
        int IncubationTemperatureMinimum { get; }

        /// <summary>
        /// Returns the measured maximum of incubation temperature.
        /// </summary>
        int IncubationTemperatureMaximum { get; }

        /// <summary>
        /// Returns the measured average of incubation temperature.
        /// </summary>
        int IncubationTemperatureAverage { get; }

        /// <summary>
        /// Tells if this sample's execution log is the one of a sample that was skipped because it failed on creating an activity (e.g. no vial found).
        /// </summary>
        bool SkippedSample { get; }

        /// <summary>
        /// Tells, if the sequence executor was (about to be) aborted.
        /// </summary>
        bool SequenceAborted { get; }
    }
}
