/*
 * Declares the members a scripting host offers to scripts: control-flow helpers and a simulation
 * flag, quantity construction, lookup of modules, trays and vials by path or object, configuration
 * and direct-execution session access, three string-keyed dictionaries, job inspection, status,
 * debug and assertion output, and creation and execution of activities. It holds no code, so
 * behaviour comes from whichever type implements it, which ScriptingHostFactory finds by this
 * interface's simple name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Modules;
using JaldaVo.Chronos.Plugin;

namespace Telbezo.PalSharp
{
    public interface IPALSharpScriptingHost
    {
        #region control flow
        bool Simulating { get; set; }

        IEnumerable<int> Range(int stop);
        IEnumerable<int> Range(int start, int stop);
        IEnumerable<int> Range(int start, int stop, int step);
        void Sleep(int miliseconds);
        #endregion

        #region quantities

        Quantity q(string quantityExpression);
        Quantity q(double value, string unit);

        #endregion

        #region module referencing

        IModule pal(string moduleExpressionPath);
        IModule toModule(object referenceOrModuleOrExpressionPath);
        IModule refresh(IModule moduleToRefersh);

        #endregion

        IPalPlusConfigurationService Configuration { get; }
        IDirectExecutionSession Session { get; }
        IDictionary<string, object> AppScopeSession { get; }
        IDictionary<string, object> ScheduleScopeSession { get; }
        IInspectJob JobInspector { get; }
        /// <summary>
        /// JobInspector has only a getter, so this method is the member through which the inspector
        /// it returns is supplied.
        /// </summary>
        void SetJobInspector(IInspectJob jobInspector);

        IDictionary<string, object> JobScopeSession { get; }

        #region tray and vial referencing
        
        ITray toTray(string traySlotPath);
        IVialReference toVial(string traySlotIndexPath);
        IVialReference toVial(string traySlotPath, int index);
        IVialReference toVial(ITray tray, int index);

        #endregion

        #region status reporting

        void SetStatus(string message, params object[] arguments);
        void SetStatus();

        #endregion

        #region debug reporting
        void DebugFormat(string formatString, params object[] parameters);
        void Debug(params object[] parameters);
        #endregion

        #region assertion custom script
        /// <summary>
        /// The message and its parameters follow the same format-string-plus-arguments shape as
        /// SetStatus and DebugFormat.
        /// </summary>
        void Assert(bool condition, string message, params object[] parameters);
        #endregion

        #region direct execution
        IActivity CreateActivity(string name);
        object ExecuteActivity(IActivity activity);
        /// <summary>
        /// typeAttribute is optional and defaults to null, so callers may convert with only the
        /// value and the target type T.
        /// </summary>
        T ConvertToScriptPropertyValue<T>(object value, string typeAttribute = null);
        object ExecuteActivityWithoutErrorHandler(IActivity activity);
        #endregion
    }
}
