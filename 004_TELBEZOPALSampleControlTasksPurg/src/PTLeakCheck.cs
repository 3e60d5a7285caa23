/*
 * Runs the "PTLeakCheck" script activity with the module named by Target, a test time, a pressure
 * tolerance and a flag as inputs. The constructor sets the defaults to 10 s, 1 kPa and true.
 * SetDevice builds the scripting host and must come before Execute, which otherwise meets a null
 * _host. A script error with a non-empty trace is rethrown as an ArgumentException whose message
 * joins each trace message on its own line. An empty trace lets the original ScriptException pass
 * through.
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
    public class PTLeakCheck : ITaskForDevice
    {
        #region fields

        private IPALSharpScriptingHost _host;
        protected IPAL3Services mServices;

        #endregion fields

        #region ctors

        public PTLeakCheck()
        {
            this.TestTime = new Quantity(10, "s");
            this.Tolereance = new Quantity(1, "kPa");
            this.ThrowExceptionWhenFailed = true;
        }

        #endregion ctors

        #region public interface

        string ITask.GetTaskAction()
        {
            return "Running PTLeakCheck Task.";
        }
        
        void ITask.Execute()
        {
            IActivity activity = _host.CreateActivity("PTLeakCheck");
            //Inputs on Activity
             activity["target"] = _host.toModule(Target);
             activity["testTime"] = this.TestTime;
             // The key keeps the property's spelling as written. Renaming the C# property leaves
             // this string unchanged, while editing the string changes which input the activity is
             // given.
             activity["tolereance"] = this.Tolereance;
             // This class only forwards the flag; it throws nothing itself based on the flag's
             // value.
             activity["throwExceptionWhenFailed"] = this.ThrowExceptionWhenFailed;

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

                    // Only the messages survive; the ScriptException is not attached as the inner
                    // exception.
                    throw new System.ArgumentException(sb.ToString());
                }
                else
                    throw;
            }
        }

        [ModuleList("PlugInMachineObject")]
        public string Target { get; set; }

        [DefaultUnit("s")]
        public Quantity TestTime { get; set; }

        /// <summary>
        /// The attribute's unit matches the 1 kPa constructor default.
        /// </summary>
        [DefaultUnit("kPa")]
        public Quantity Tolereance { get; set; }

        public bool ThrowExceptionWhenFailed { get; set; }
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
