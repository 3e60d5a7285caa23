/*
 * Runs the "PTPrimeISTD" script activity with the module named by Target, a reservoir number and a
 * loading time as inputs. The constructor sets the defaults to reservoir 1 and 1 s, and callers
 * may overwrite them. SetDevice must come before Execute, because it creates the scripting host
 * that Execute relies on. A script error with trace entries is reported as an ArgumentException
 * with each message on its own line, and an empty trace rethrows the original exception.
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
    public class PTPrimeISTD : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTPrimeISTD()
        {
            // These defaults are what a new task sends when a caller changes nothing.
            this.ReservoirNo = 1;
            this.LoadingTime = new Quantity(1, "s");
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTPrimeISTD Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTPrimeISTD");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // PreValidate does nothing, so any int, including 0 or a negative value, is forwarded
             // unchecked.
             activity["reservoirNo"] = this.ReservoirNo;
             // The Quantity is passed with its own unit; nothing here converts it or checks it
             // against the "s" default unit.
             activity["loadingTime"] = this.LoadingTime;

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

                    // Only the messages reach the caller; the ScriptException is not kept as the
                    // inner exception.
                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        public int ReservoirNo { get; set; }

        [DefaultUnit("s")]
        public Quantity LoadingTime { get; set; }
        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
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
