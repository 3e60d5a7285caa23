/*
 * Runs the "PTMFCGas" script activity with the module named by Target and an integer GasType as
 * inputs. The constructor sets GasType explicitly, and callers may change it before Execute.
 * SetDevice must be called first, because it creates the scripting host that Execute uses to build
 * and run the activity. A script error with trace entries reaches the caller as an
 * ArgumentException with one line per message; a trace with no entries rethrows the original
 * exception.
 */
using System;
using System.Linq;
using System.Text;
using Telbezo.PalSharp;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.PALSampleControl.TaskSDK;
using CScripting;
using JaldaVo.Chronos.Plugin;
using PAL3Driver;

namespace TELBEZO.PALSampleControl.Tasks.PurgeAndTrap
{
    [NamedTaskCategory("Purge and Trap")]
    public class PTMFCGas : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTMFCGas()
        {
            // This is the same value an int property already starts with; it is sent to the
            // activity as given.
            this.GasType = 0;
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTMFCGas Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTMFCGas");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // There is no range check here or in PreValidate, so any int is forwarded.
             activity["gasType"] = this.GasType;

            try
            {
                _host.ExecuteActivity(activity);
            }
            catch (CScripting.ScriptException sx)
            {
                if (sx.ErrorTrace.Any())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ScriptError serr in sx.ErrorTrace)
                        sb.AppendLine(serr.Message);

                    // The ScriptException is not kept as the inner exception; callers see only the
                    // joined messages.
                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        public int GasType { get; set; }

        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            // A device without IPAL3Services gives a null mServices, and that null is passed to
            // the factory.
            mServices = someDev as IPAL3Services;
            _host = ScriptingHostFactory.CreateHostObject(mServices);
        }

        #endregion

        #region ITask Members


        void ITask.PreValidate()
        {
        }

        void ITask.PostValidate()
        {
        }
        #endregion
    }
}
