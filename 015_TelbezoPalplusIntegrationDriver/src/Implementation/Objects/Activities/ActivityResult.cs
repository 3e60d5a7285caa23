/*
 * Wraps the result data of an executed activity for driver clients. The constructor copies every
 * parameter value from the result data into a ParameterCollection once. Value lookups, the return
 * value and the execution log all read that collection. The name, the failure state and the error
 * are read from the result data on each access. ActivityValidationMessage is a separate record
 * that ties a validation message to one parameter of an activity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities
{
    /// <summary>
    /// The result of an executed activity: the values of its parameters after the execution
    /// (output parameters included) and the runtime error, if any.
    /// </summary>
    internal class ActivityResult : IActivityResult
    {
        private readonly Activity _activity;
        private readonly IActivityResultData _resultData;
        private readonly ParameterCollection _values;

        internal ActivityResult(Activity activity, IActivityResultData resultData)
        {
            _activity = activity;
            _resultData = resultData;
            _values = new ParameterCollection();
            // Quantity parameters store their QuantityValue and all others their Value, each under
            // the parameter's name.
            foreach (var parameter in resultData.Parameters)
            {
                _values.SetPalPlusValueObjectInternal(parameter.Name, parameter.IsQuantity ? parameter.QuantityValue : parameter.Value);
            }
        }

        public string ActivityName
        {
            get { return _resultData.ActivityName; }
        }

        public IActivity Activity
        {
            get { return _activity; }
        }

        public bool HasRuntimeError
        {
            get { return _resultData.HasFailed; }
        }

        public DriverActivityRuntimeError RuntimeError
        {
            get
            {
                // HasRuntimeError and RuntimeError read different fields, so a failed result can
                // have no error object here; callers must handle null even when HasRuntimeError is
                // true.
                if (_resultData.RuntimeError == null)
                {
                    return null;
                }
                // The message is prefixed with the activity name, so activity Move with error
                // message "timeout" gives "Move: timeout"; the original error object is passed
                // along as well.
                return new DriverActivityRuntimeError(ActivityName + ": " + _resultData.RuntimeError.Message, _resultData.RuntimeError);
            }
        }

        public IEnumerable<string> ParameterNames
        {
            get { return _values.ParameterNames; }
        }

        public bool HasOutput
        {
            get { return _resultData.ActivityDescription != null && _resultData.ActivityDescription.HasOutput; }
        }

        /// <summary>
        /// The value of the output parameter "ReturnValue"; null when the activity has none.
        /// </summary>
        public object ReturnValue
        {
            // The HasParameter check means an activity without a ReturnValue output yields null
            // instead of the indexer being asked for a name that was never stored.
            get { return _values.HasParameter("ReturnValue") ? _values["ReturnValue"] : null; }
        }

        public object GetValue(string parameterName)
        {
            return _values[parameterName];
        }

        public T GetValue<T>(string parameterName)
        {
            return _values.GetValue<T>(parameterName);
        }

        public IParameterDefinitionContainer Definition
        {
            get { return _activity != null ? _activity.Definition : null; }
        }

        public string GetExecutionLog()
        {
            var log = new StringBuilder();
            log.AppendFormat("Activity {0}", ActivityName);
            // Names are sorted so the log does not depend on storage order; values B=2 and A=1 of
            // activity Run give "Activity Run A=1 B=2".
            foreach (var name in _values.ParameterNames.OrderBy(n => n))
            {
                log.AppendFormat(" {0}={1}", name, _values[name]);
            }
            if (HasRuntimeError)
            {
                // When the activity failed but has no error object, the log ends in " Error:
                // failed".
                log.AppendFormat(" Error: {0}", _resultData.RuntimeError != null ? _resultData.RuntimeError.Message : "failed");
            }
            return log.ToString();
        }

        public IParameterCollection GetExecutedParameterValues()
        {
            // Returns a new collection object built from the stored values rather than the stored
            // collection itself.
            return new ParameterCollection(_values);
        }

        public override string ToString()
        {
            return GetExecutionLog();
        }
    }

    /// <summary>
    /// A validation message about a parameter of an activity.
    /// </summary>
    internal class ActivityValidationMessage : ValidationMessage, IActivityValidationMessage
    {
        internal ActivityValidationMessage(IActivity activity, string parameterName, string message, MessageSeverity severity)
            : base(parameterName ?? (activity != null ? activity.Name : null), parameterName, message, severity)
        {
            Activity = activity;
            ParameterName = parameterName;
        }

        public string ParameterName { get; private set; }

        public IActivity Activity { get; private set; }
    }
}
