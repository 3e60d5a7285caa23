namespace Telbezo.Palplus.Scheduler.JobExecution
{
    using System;

    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Base of the parameter description containers of locally stored scripts and jobs.
    /// </summary>
    public abstract class LocalScriptDescriptionContainer
    {
        /// <summary>
        /// Creates a parameter of the given description, holding the description's default value.
        /// </summary>
        protected IParameter CreateParameter(IParameterDescription parameterDescription)
        {
            if (parameterDescription == null)
            {
                throw new ArgumentNullException("parameterDescription");
            }

            return parameterDescription.CreateParameterFromObject(parameterDescription.DefaultValue);
        }
    }
}
