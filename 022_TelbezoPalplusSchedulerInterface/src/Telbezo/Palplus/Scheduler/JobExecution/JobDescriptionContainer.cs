using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.SchedulerInterface.Interface;
#pragma warning disable 1591, 1573, 1574, 1570, 1587

namespace Telbezo.Palplus.Scheduler.JobExecution
{
    /// <summary>
    /// Provides data-specific access to SampleParameterDescriptions.
    /// </summary>
    public class JobDescriptionContainer : LocalScriptDescriptionContainer, IParameterDescriptionContainer
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(JobDescriptionContainer).FullName);

        /// <summary>
        /// This list is replaced in the constructor, so this initializer never ends up in use.
        /// </summary>
        private readonly List<IParameterDescription> _jobParameterDescriptions = new List<IParameterDescription>();

        public JobDescriptionContainer(IEnumerable<IParameterDescription> jobParameterDescriptions)
        {
            if (jobParameterDescriptions == null)
                throw new ArgumentNullException("jobParameterDescriptions");

            _jobParameterDescriptions = jobParameterDescriptions.ToList();

            // The endIndex description is added only when both SampleRack and SampleIndex exist
            // with the expected types. Otherwise the PalException is caught and the container
            // keeps only the given descriptions.
            try
            {
                // add endIndex parameter to descriptions
                CheckParameter("SampleRack", typeof(MachineObjectReference));
                CheckParameter("SampleIndex", typeof(int));

                var endIndexFactory = new ParameterFactory<int>();
                // An endIndex runs from 1 to 384 and defaults to 1. Because it is optional, its
                // default applies whenever it is left unset.
                endIndexFactory.MinValue = 1;
                endIndexFactory.MaxValue = 384;
                endIndexFactory.DefaultValue = 1;
                endIndexFactory.Attributes = ParameterAttributes.None;
                endIndexFactory.DisplayName = TerminalResources.ParameterDescription_EndIndex;
                _jobParameterDescriptions.Add(endIndexFactory.Create("endIndex"));
            }
            catch (PalException ex)
            {
                Logger.Debug("SampleRack or SampleIndex parameter description is not available. {0}", ex.Message);
            }
        }

        /// <summary>
        /// The unique name of the container.
        /// </summary>
        public string DescriptionName { get; private set; }

        /// <summary>
        /// Checks whether this container contains a parameter with the specified name.
        /// </summary>
        public bool HasParameter(string parameterName)
        {
            // Matching ignores case with the invariant culture, the same rule JobContainer uses
            // for its stored parameters.
            return ParameterDescriptions.ToList().Exists(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        /// <summary>
        /// The number of parameters in this description.
        /// </summary>
        public int ParameterCount
        {
            get { return _jobParameterDescriptions.Count(); }
        }

        /// <summary>
        /// Gets the description of all parameters in this description container.
        /// </summary>
        public IEnumerable<IParameterDescription> ParameterDescriptions
        {
            get { return _jobParameterDescriptions; }
        }

        /// <summary>
        /// Creates a new IParameter object based on the IParameterDescription specified.
        /// </summary>
        public IParameter CreateSampleParameter(IParameterDescription parameterDescription)
        {
            return CreateParameter(parameterDescription);
        }

        /// <summary>
        /// Gets the IParameterDescription to the specified parameter name. Throws an exception if parameter does not exist.
        /// </summary>
        public IParameterDescription GetParameterDescription(string parameterName)
        {
            CheckParameter(parameterName);
            // If names differ only in case, the first matching description wins.
            return ParameterDescriptions.ToList().Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        /// <summary>
        /// Gets the IParameterDescription to the specified parameter name. Throws an exception if parameter does not exist or is not of the specified type.
        /// </summary>
        public IParameterDescription<T> GetParameterDescription<T>(string parameterName) where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            return ParameterDescriptions.ToList().Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0) as IParameterDescription<T>;
        }

        /// <summary>
        /// Checks whether a parameter with the specified name exists in the description container.
        /// </summary>
        private void CheckParameter(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        /// <summary>
        /// Checks whether parameter with the specified name and type exists in the description container.
        /// </summary>
        private void CheckParameter(string parameterName, Type type)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }

            // Types must match exactly. Unlike JobContainer, there is no special case that lets
            // Quantity stand in for double.
            var parameterType = GetParameterDescription(parameterName).ValueType;
            if (parameterType != type)
            {
                throw new PalInvalidResourceException(string.Format("Parameter {0} is not of the specified type {1}, but {2}", parameterName, type, parameterType));
            }
        }
    }
}
