/*
 * Runs the "PTWaitTest" script activity with the module named by Target and a TimeSpan quantity as
 * inputs. The constructor sets TimeSpan to 60 s. SetDevice builds the scripting host and must run
 * before Execute, otherwise _host is null. A script error with trace entries becomes an
 * ArgumentException whose message has one line per entry, and an empty trace rethrows the original
 * ScriptException.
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
    public class PTWaitTest : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTWaitTest()
        {
            // Inside this class the name TimeSpan means this Quantity property, so the System type
            // has to be written in full here.
            this.TimeSpan = new Quantity(60, "s");
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTWaitTest Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTWaitTest");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             // The value is the Quantity with its unit, not a System.TimeSpan.
             activity["timeSpan"] = this.TimeSpan;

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

                    // Only the trace messages reach the caller; the ScriptException is not kept as
                    // the inner exception.
                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        [DefaultUnit("s")]
        public Quantity TimeSpan { get; set; }
        #endregion public interface


        #region ITaskForDevice Members

        void ITaskForDevice.SetDevice(IDevice someDev)
        {
            if (someDev == null)
                throw new MissingFieldException("Autosampler");
            mServices = someDev as IPAL3Services;
            // The device itself is not stored; only its IPAL3Services cast and the host built from
            // it are kept.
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
