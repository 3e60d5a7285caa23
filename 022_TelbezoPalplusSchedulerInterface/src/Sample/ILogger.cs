using System;
using System.Collections.Generic;
using System.IO;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// General logger interface.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Disables all log output.
        /// </summary>
        void DisableLogEntries();

        /// <summary>
        /// Enables the log output again.
        /// </summary>
        void EnableLogEntries();

        /// <summary>
        /// Adds a Summary entry to the current Delta list.
        /// The log line will be added exacly as given by param summaryLine.
        /// </summary>
        /// <param name="summaryLine">line to log as Summary entry</param>
        void Summary(string summaryLine);

        /// <summary>
        /// Adds a Debug entry to the current Delta list.
        /// The log line will be added exacly as given by param logLine.
        /// </summary>
        /// <param name="logLine">line to log as Debug entry</param>
        void Debug(string logLine);

        /// <summary>
        /// Adds an Info entry to the current Delta list.
        /// The log line will be added exacly as given by param logLine.
        /// </summary>
        /// <param name="logline">line to log as Info entry.</param>
        void Info(string logline);

        /// <summary>
        /// Adds a Status entry to the current Delta list.
        /// The log line will be added exacly as given by param statusline.
        /// </summary>
        /// <param name="statusLine">line to log as Status entry</param>
        void Status(string statusLine);

        /// <summary>
        /// Adds a Warn entry to the current Delta list.
        /// The log line will be added exacly as given by param logLine.
        /// </summary>
        /// <param name="logline">line to log as Warn entry</param>
        void Warn(string logline);

        /// <summary>
        /// Adds an Error entry to the current Delta list.
        /// The log line will be added exacly as given by param logLine.
        /// </summary>
        /// <param name="logline">line to log as Error entry</param>
        void Error(string logline);

        /// <summary>
        ///Logs the exception message into the execution log.
        /// </summary>
        /// <param name="logline">further information about the error</param>
        /// <param name="exceptionToLog">exception containing the original error message</param>
        void Error(string logline, Exception exceptionToLog);

        /// <summary>
        /// Adds an Error entry to the current Delta list.
        /// The log line will be composed to "{loglinePrefix}{errorcode}:{localizationkey}#{arg1}#{arg2}..#{argN}#{loglinePrefix}".
        /// </summary>
        /// <param name="code">error code of the error to log</param>
        /// <param name="localizationKey">localization key for localization of the error code</param>
        /// <param name="localizationArguments">all arguments to be used for later localization with String.Format syntax.</param>
        /// <param name="loglinePrefix">if specified, this prefix is logged at begin and end of line.</param>
        void Error(int code, string localizationKey, IEnumerable<object> localizationArguments, string loglinePrefix = "");

        /// <summary>
        /// Logs a return value, if an activity returns a value.
        /// </summary>
        /// <param name="returnValue">Return value to log.</param>
        void ReturnValue(object returnValue);

        /// <summary>
        /// Adds a Debug entry to the execution log stating thatt a fake injection took place.
        /// </summary>
        void ReportFakeInjection();

        /// <summary>
        /// Adds the final reason why the sample has stopped execution.
        /// </summary>
        /// <param name="finalState">state in which the execution was finished</param>
        void FinalState(SampleState finalState);

        /// <summary>
        /// Adds a recorded time to be later on retrieved by the Time procedure.
        /// </summary>
        /// <param name="name">key to use for lookup in log summary</param>
        /// <param name="time">time span to record</param>
        void Time(string name, TimeSpan time);

        /// <summary>
        /// Computes the delta log and flushes all stored messages in the internal consumption list.
        /// </summary>
        /// <returns>The current delta log.</returns>
        string GetDeltaLog();

        /// <summary>
        /// Increases the Indentation level
        /// </summary>
        void IncreaseIndentationLevel();

        /// <summary>
        /// Decreases the Indentation level
        /// </summary>
        void DecreaseIndentationLevel();

        /// <summary>
        /// Resets the current Indentation level
        /// </summary>
        void ResetIndentationLevel();

        /// <summary>
        /// manually closes the logfile
        /// </summary>
        /// <returns>The execution log file.</returns>
        FileInfo CloseLog();

        /// <summary>
        /// Retrieves whether this logger was closed.
        /// </summary>
        bool IsClosed();
    }
}
