// Stand-in for the PAL3 task SDK runtime (assembly PAL3TaskSDKRuntime), which can't be had: the
// PAL# scripting host that Telbezo.PalSharp.ScriptingHostFactory finds in this assembly and builds
// on the host's PAL3 device (IPAL3Services). It hands the tasks' activities on to the driver's
// direct execution: one session on the left head, opened on first use; modules, trays and vials
// are resolved through the driver's configuration service. It simulates when the driver does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using CScripting;
using JaldaVo.Chronos.Plugin;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.PalSharp;

namespace PAL3TaskSDKRuntime
{
    public class PalSharpScriptingHost : IPALSharpScriptingHost
    {
        private readonly IPAL3Services mServices;
        private IDirectExecutionSession mSession;

        public PalSharpScriptingHost(IPAL3Services services)
        {
            if (services == null)
            {
                throw new ArgumentNullException("services", "The device is no PAL3 device.");
            }
            mServices = services;
            Simulating = services.Driver.IsSimulation;
        }

        public bool Simulating { get; set; }

        public IEnumerable<int> Range(int stop)
        {
            return Range(0, stop, 1);
        }

        public IEnumerable<int> Range(int start, int stop)
        {
            return Range(start, stop, 1);
        }

        public IEnumerable<int> Range(int start, int stop, int step)
        {
            if (step == 0)
            {
                throw new ArgumentOutOfRangeException("step");
            }
            for (int i = start; step > 0 ? i < stop : i > stop; i += step)
            {
                yield return i;
            }
        }

        public void Sleep(int miliseconds)
        {
            Thread.Sleep(miliseconds);
        }

        public Quantity q(string quantityExpression)
        {
            var parsed = Telbezo.Palplus.Base.Units.Quantity.Parse(quantityExpression);
            return new Quantity(parsed.ValueUnit, parsed.Unit.UnitSymbol);
        }

        public Quantity q(double value, string unit)
        {
            return new Quantity(value, unit);
        }

        public IModule pal(string moduleExpressionPath)
        {
            return toModule(moduleExpressionPath);
        }

        /// <summary>A module, a reference to one, or the name or ':'-path of one.</summary>
        public IModule toModule(object referenceOrModuleOrExpressionPath)
        {
            IModule module;
            switch (referenceOrModuleOrExpressionPath)
            {
                case IModule given:
                    return given;
                case IModuleReference reference:
                    module = Configuration.GetModule(reference);
                    break;
                case string path when path.Length > 0:
                    module = Configuration.GetModuleByName(path);
                    break;
                default:
                    throw new ArgumentException("No module given.");
            }
            if (module == null)
            {
                throw new ArgumentException(string.Format("The module {0} does not exist.", referenceOrModuleOrExpressionPath));
            }
            return module;
        }

        public IModule refresh(IModule moduleToRefersh)
        {
            return Configuration.RefreshModule(moduleToRefersh);
        }

        public IPalPlusConfigurationService Configuration => mServices.ConfigService;

        public IDirectExecutionSession Session
        {
            get
            {
                if (mSession == null || mSession.IsInvalidated)
                {
                    mSession = mServices.Driver.Services.GetService<IPalPlusDirectService>().CreateExecutionSession("PAL3 task", PalPlusResourceType.LeftHead, true);
                }
                return mSession;
            }
        }

        public IDictionary<string, object> AppScopeSession { get; } = new SessionScope();

        public IDictionary<string, object> ScheduleScopeSession { get; } = new SessionScope();

        public IDictionary<string, object> JobScopeSession { get; } = new SessionScope();

        public IInspectJob JobInspector { get; private set; }

        public void SetJobInspector(IInspectJob jobInspector)
        {
            JobInspector = jobInspector;
        }

        public ITray toTray(string traySlotPath)
        {
            ITray tray = Configuration.GetTrayByContainerPath(traySlotPath);
            if (tray == null)
            {
                throw new ArgumentException(string.Format("The tray slot {0} does not exist.", traySlotPath));
            }
            return tray;
        }

        /// <summary>The vial at a position given as text, as the configuration service reads it, allocated in the session.</summary>
        public IVialReference toVial(string traySlotIndexPath)
        {
            ISamplePosition position;
            string error = Configuration.ValidateVial(traySlotIndexPath, out position);
            if (position == null)
            {
                throw new ArgumentException(string.Format("The vial {0} does not exist. {1}", traySlotIndexPath, error));
            }
            return Session.AllocateVial(position);
        }

        public IVialReference toVial(string traySlotPath, int index)
        {
            return toVial(toTray(traySlotPath), index);
        }

        public IVialReference toVial(ITray tray, int index)
        {
            return Session.AllocateVial(tray, index);
        }

        public void SetStatus(string message, params object[] arguments)
        {
            Session.SendStatusMessageByText(arguments.Length == 0 ? message : string.Format(message, arguments));
        }

        public void SetStatus()
        {
            Session.SendStatusMessageByText(string.Empty);
        }

        public void DebugFormat(string formatString, params object[] parameters)
        {
            Trace.WriteLine(string.Format(formatString, parameters));
        }

        public void Debug(params object[] parameters)
        {
            Trace.WriteLine(string.Join(" ", parameters));
        }

        public void Assert(bool condition, string message, params object[] parameters)
        {
            if (!condition)
            {
                throw new ScriptException(new[] { new ScriptError(string.Format(message, parameters)) });
            }
        }

        /// <summary>The named activity of the machine, with no parameters set.</summary>
        public IActivity CreateActivity(string name)
        {
            IActivity activity = Session.CreateActivity(name);
            if (activity == null)
            {
                throw new ScriptException(new[] { new ScriptError(string.Format("The machine has no activity {0}.", name)) });
            }
            return activity;
        }

        /// <summary>
        /// Validates and runs the activity, shows what it did as the status and returns its return
        /// value. The error handler turns each failure into a ScriptException whose trace holds the
        /// validation messages, or the messages of the exception and its causes.
        /// </summary>
        public object ExecuteActivity(IActivity activity)
        {
            IEnumerable<IActivityValidationMessage> messages;
            if (!Session.Validate(activity, out messages))
            {
                throw new ScriptException(messages.Where(m => m.Severity == MessageSeverity.Error)
                    .Select(m => new ScriptError(string.Format("{0} {1}: {2}", activity.Name, m.ParameterName, m.Message))).ToList());
            }
            try
            {
                return ExecuteActivityWithoutErrorHandler(activity);
            }
            catch (ScriptException)
            {
                throw;
            }
            catch (Exception e)
            {
                var trace = new List<ScriptError>();
                for (Exception cause = e; cause != null; cause = cause.InnerException)
                {
                    trace.Add(new ScriptError(cause.Message));
                }
                throw new ScriptException(trace, e);
            }
        }

        public object ExecuteActivityWithoutErrorHandler(IActivity activity)
        {
            IActivityResult result = Session.Execute(activity);
            SetStatus(result.GetExecutionLog());
            return result.ReturnValue;
        }

        /// <summary>
        /// A task property's value as the type the script needs: null for no value, modules by
        /// name (checked against the type), vials by position, quantities from their text.
        /// </summary>
        public T ConvertToScriptPropertyValue<T>(object value, string typeAttribute = null)
        {
            if (value == null || value as string == string.Empty)
            {
                return default(T);
            }
            if (value is T same)
            {
                return same;
            }
            object converted;
            if (typeof(IVialReference).IsAssignableFrom(typeof(T)))
            {
                converted = toVial((string)value);
            }
            else if (typeof(IModuleReference).IsAssignableFrom(typeof(T)))
            {
                converted = toModule(value);
            }
            else if (typeof(T) == typeof(Quantity))
            {
                converted = q((string)value);
            }
            else
            {
                converted = Convert.ChangeType(value, typeof(T));
            }
            if (!(converted is T))
            {
                throw new InvalidCastException(string.Format("{0} is no {1}.", value, typeAttribute ?? typeof(T).Name));
            }
            return (T)converted;
        }

        /// <summary>Session values shared by the tasks of a scope; a name never set reads as null.</summary>
        private class SessionScope : Dictionary<string, object>, IDictionary<string, object>
        {
            object IDictionary<string, object>.this[string key]
            {
                get { return TryGetValue(key, out object value) ? value : null; }
                set { this[key] = value; }
            }
        }
    }
}
