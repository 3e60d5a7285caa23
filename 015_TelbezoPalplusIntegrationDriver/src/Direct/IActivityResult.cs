/*
 * Exposes what one activity run produced: its runtime error if any, its output and return value,
 * parameter values read by name untyped or typed, the execution log and the executed parameter
 * values.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    public interface IActivityResult
    {
        string ActivityName { get; }
        
        IActivity Activity { get; }

        bool HasRuntimeError { get; }

        DriverActivityRuntimeError RuntimeError { get; }

        IEnumerable<string> ParameterNames { get; }

        bool HasOutput { get; }

        object ReturnValue { get; }

        object GetValue(string parameterName);

        T GetValue<T>(string parameterName);

        IParameterDefinitionContainer Definition { get; }

        string GetExecutionLog();

        IParameterCollection GetExecutedParameterValues();
    }
}
