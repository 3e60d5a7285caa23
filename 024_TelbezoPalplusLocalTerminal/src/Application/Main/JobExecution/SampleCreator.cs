/*
 * Turns a job into per-sample builders and then into numbered sample descriptions.
 * CreateSampleBuilders works out how many samples the job's index range covers, capped at
 * SampleNumberLimit. For each sample it copies the job's script source, name and method parameters
 * into a new builder, fills in the sample parameters with the current index, and moves
 * job.NextSampleIndex one step, so the job itself is changed. GetSampleDescriptionsFrom then gives
 * each builder an id and name from a static counter shared by every instance of this class.
 * ConvertToScriptParameterDescription supplies the script parameter definitions used by both the
 * method and the sample parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Scripting.Job;
using Telbezo.Palplus.Scripting.ScriptDefinition;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution
{
    class SampleCreator
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(SampleCreator).FullName);
        /// <summary>
        /// Upper bound on builders per call. For example, an ascending range from 1 to 50 yields 30
        /// builders and leaves NextSampleIndex at 31.
        /// </summary>
        private const int SampleNumberLimit = 30;

        /// <summary>
        /// Static, so numbering continues across instances and calls for as long as the process
        /// runs, starting at 1.
        /// </summary>
        private static int _sampleNumber = 1;

        public IEnumerable<ISampleDescriptionBuilder> CreateSampleBuilders(JobData job)
        {
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            var sampleBuilders = new List<ISampleDescriptionBuilder>();
            // A job without a sample index produces exactly one sample.
            int numberOfSamples = 1;

            if (job.HasSampleIndex)
            {
                if (job.IsSampleIndexAscending)
                {
                    // Inclusive count, for example NextSampleIndex 3 and LastSampleIndex 7 give 5.
                    // If Next is already past Last, the count is zero or negative, the loop never
                    // runs and an empty list is returned.
                    numberOfSamples = job.LastSampleIndex - job.NextSampleIndex + 1;
                }
                else
                {
                    // Descending mirror of the ascending count, for example Next 7 and Last 3 give
                    // 5.
                    numberOfSamples = job.NextSampleIndex - job.LastSampleIndex + 1;
                }
            }

            // Stops at whichever is smaller, the computed count or the limit.
            for (int i = 0; i < numberOfSamples && i < SampleNumberLimit; i++)
            {
                // A fresh builder is made for each sample, and the script source is fetched again
                // on every iteration.
                SampleDescriptionBuilder sampleDescription = new SampleDescriptionBuilder
                                                                 {
                                                                     ScriptDefinition =
                                                                         {
                                                                             ScriptSource =
                                                                                 job.MethodDescription.
                                                                                 ScriptDescription. GetScriptSource(),
                                                                             DisplayName =
                                                                                 job.MethodDescription.ScriptDescription.
                                                                                 Name,
                                                                             ReturnValue = null,
                                                                             ProcessingInstruction =
                                                                                 JobProcessingInstruction.None
                                                                         }
                                                                 };
                // The method name is the script description's Name, the same value used for the
                // display name above.
                sampleDescription.MethodDefinition.MethodName = job.MethodDescription.ScriptDescription.Name;

                foreach (IParameter methodParameter in job.MethodDescription.Parameters)
                {
                    // The converted definition is registered on the method definition first, then
                    // the parameter's value is set under it. For a value type the converter does
                    // not handle, null is passed here.
                    sampleDescription.MethodDefinition.PropagateParameterDefinition(
                        ConvertToScriptParameterDescription(methodParameter.ParameterDescription));
                    sampleDescription.MethodDefinition.SetParameter(methodParameter);

                    Logger.Debug("MethodParameter set in sampleDescription. ParameterName: {0} - Value: {1}",
                        methodParameter.ParameterDescription.DisplayName, methodParameter.Value);
                }

                // The logged number is the zero-based loop counter, not the sample index.
                Logger.Debug("{0}. SampleDescription created", i);

                // Uses NextSampleIndex before it is stepped, so the first builder gets the job's
                // starting index.
                CreateSampleParameters(sampleDescription, job.JobDescription.SampleParameters, job.NextSampleIndex);
                sampleBuilders.Add(sampleDescription);

                // Stepping the job's own index keeps the next call from rebuilding samples already
                // handed out.
                if (job.IsSampleIndexAscending)
                {
                    job.NextSampleIndex++;
                }
                else
                {
                    job.NextSampleIndex--;
                }
            }

            return sampleBuilders;
        }

        /// <summary>
        /// Lazy iterator, so ids are drawn only as the caller enumerates. Enumerating the result
        /// twice draws fresh numbers the second time.
        /// </summary>
        public IEnumerable<ISampleDescription> GetSampleDescriptionsFrom(IEnumerable<ISampleDescriptionBuilder> sampleBuilders)
        {
            foreach (var sampleBuilder in sampleBuilders)
            {
                // With a counter of 42, the id is "LT000042" and the name is "LT0042". Beyond 9999
                // the name simply grows longer, for example 12345 gives "LT12345".
                string sampleId = string.Format("LT{0:D6}", _sampleNumber);
                string sampleName = string.Format("LT{0:D4}", _sampleNumber);

                var sampleDescription = SampleDescription.CreateFrom(sampleId, sampleName, sampleBuilder);
                // The counter advances only after a description is created, so a builder that is
                // never reached by enumeration uses no number.
                _sampleNumber++;

                yield return sampleDescription;
            }
        }

        /// <summary>
        /// Dispatches on ValueType and copies each field onto a typed factory, then creates a
        /// definition named after the parameter. The int, bool and string branches unbox with
        /// direct casts, so the boxed values must be exactly that type or an InvalidCastException
        /// is thrown.
        /// </summary>
        private IScriptParameterDescription ConvertToScriptParameterDescription(
            IParameterDescription parameterDescription)
        {
            if (parameterDescription.ValueType == typeof(int))
            {
                return new ScriptParameterFactory<int>
                           {
                               Name = parameterDescription.Name,
                               DefaultValue = (int)parameterDescription.DefaultValue,
                               MinValue = (int)parameterDescription.MinValue,
                               MaxValue = (int)parameterDescription.MaxValue,
                               AccessLevel = parameterDescription.AccessLevel,
                               Attributes = parameterDescription.Attributes,
                               Direction = parameterDescription.Direction,
                               DisplayName = parameterDescription.DisplayName,
                               Contract = parameterDescription.Contract,
                               Enumeration = (Enumeration<int>)parameterDescription.EnumValues,
                               IncrementValue = (int)parameterDescription.IncrementValue,
                               HasBounds = parameterDescription.HasBounds,
                               Unit = parameterDescription.Unit
                           }.Create(parameterDescription.Name);
            }

            if (parameterDescription.ValueType == typeof(double) || parameterDescription.ValueType == typeof (float))
            {
                return new ScriptParameterFactory<double>()
                           {
                               Name = parameterDescription.Name,
                               DefaultValue = Convert.ToDouble(parameterDescription.DefaultValue),
                               MinValue = Convert.ToDouble(parameterDescription.MinValue),
                               MaxValue = Convert.ToDouble(parameterDescription.MaxValue),
                               AccessLevel = parameterDescription.AccessLevel,
                               Attributes = parameterDescription.Attributes,
                               Direction = parameterDescription.Direction,
                               DisplayName = parameterDescription.DisplayName,
                               Contract = parameterDescription.Contract,
                               Enumeration = (Enumeration<double>)parameterDescription.EnumValues,
                               IncrementValue = Convert.ToDouble(parameterDescription.IncrementValue),
                               HasBounds = parameterDescription.HasBounds,
                               Unit = parameterDescription.Unit
                           }.Create(parameterDescription.Name);
            }

            // References carry no default, range, increment or unit. Only descriptive and
            // enumeration data are copied.
            if (parameterDescription.ValueType == typeof(MachineObjectReference))
            {
                return new ScriptParameterFactory<MachineObjectReference>()
                           {
                               Name = parameterDescription.Name,
                               AccessLevel = parameterDescription.AccessLevel,
                               Attributes = parameterDescription.Attributes,
                               Direction = parameterDescription.Direction,
                               DisplayName = parameterDescription.DisplayName,
                               Contract = parameterDescription.Contract,
                               Enumeration = (Enumeration<MachineObjectReference>)parameterDescription.EnumValues,
                               HasBounds = parameterDescription.HasBounds,
                           }.Create(parameterDescription.Name);
            }

            // Bool parameters copy their range and increment but no unit.
            if (parameterDescription.ValueType == typeof(bool))
            {
                return new ScriptParameterFactory<bool>()
                           {
                               Name = parameterDescription.Name,
                               DefaultValue = (bool)parameterDescription.DefaultValue,
                               MinValue = (bool)parameterDescription.MinValue,
                               MaxValue = (bool)parameterDescription.MaxValue,
                               AccessLevel = parameterDescription.AccessLevel,
                               Attributes = parameterDescription.Attributes,
                               Direction = parameterDescription.Direction,
                               DisplayName = parameterDescription.DisplayName,
                               Contract = parameterDescription.Contract,
                               Enumeration = (Enumeration<bool>)parameterDescription.EnumValues,
                               IncrementValue = (bool)parameterDescription.IncrementValue,
                               HasBounds = parameterDescription.HasBounds
                           }.Create(parameterDescription.Name);
            }

            // String parameters copy bounds and increment as strings. A null default stays null
            // through the cast.
            if (parameterDescription.ValueType == typeof(string))
            {
                return new ScriptParameterFactory<string>()
                           {
                               Name = parameterDescription.Name,
                               DefaultValue = (string)parameterDescription.DefaultValue,
                               MinValue = (string)parameterDescription.MinValue,
                               MaxValue = (string)parameterDescription.MaxValue,
                               AccessLevel = parameterDescription.AccessLevel,
                               Attributes = parameterDescription.Attributes,
                               Direction = parameterDescription.Direction,
                               DisplayName = parameterDescription.DisplayName,
                               Contract = parameterDescription.Contract,
                               Enumeration = (Enumeration<string>)parameterDescription.EnumValues,
                               IncrementValue = (string)parameterDescription.IncrementValue,
                               HasBounds = parameterDescription.HasBounds
                           }.Create(parameterDescription.Name);
            }

            // Any other value type produces no definition, and callers pass this null on
            // unchanged.
            return null;
        }

        /// <summary>
        /// Copies the job's sample parameters into the builder's sample definition, using
        /// sampleIndex as the value for the parameter named sampleIndex.
        /// </summary>
        private void CreateSampleParameters(ISampleDescriptionBuilder sampleDescriptionDescription,
            IEnumerable<IParameter> sampleParametersAndValues, int sampleIndex)
        {
            // Enumerates a list snapshot of the parameters rather than the original sequence.
            foreach (var sampleParameter in sampleParametersAndValues.ToList())
            {
                // A parameter named endIndex, compared case-insensitively, is left out of the
                // sample definition entirely, with neither a definition nor a value.
                if (!sampleParameter.ParameterDescription.Name.Equals("endIndex",
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    var scriptParameter = ConvertToScriptParameterDescription(sampleParameter.ParameterDescription);
                    sampleDescriptionDescription.SampleDefinition.PropagateParameterDefinition(scriptParameter);

                    // Parameters with a unit are stored as quantities, but the debug line logs the
                    // plain Value rather than the quantity.
                    if (sampleParameter.ParameterDescription.HasUnit)
                    {
                        sampleDescriptionDescription.SampleDefinition.SetQuantity(sampleParameter.Name,
                            sampleParameter.QuantityValue);
                        Logger.Debug(string.Format("Set SampleParameter: {0} - to Value: {1}", sampleParameter.Name,
                            sampleParameter.Value));
                    }
                    else
                    {
                        object value = sampleParameter.Value;

                        // Whatever value the job holds for sampleIndex is replaced with this
                        // sample's index, for example 3, 4 and 5 across three builders in an
                        // ascending job.
                        if (sampleParameter.Name.Equals("sampleIndex", StringComparison.InvariantCultureIgnoreCase))
                        {
                            value = sampleIndex;
                        }

                        sampleDescriptionDescription.SampleDefinition.SetValue(sampleParameter.Name, value);
                        Logger.Debug(string.Format("Set SampleParameter: {0} - to Value: {1}", sampleParameter.Name, value));
                    }
                }
            }
        }
    }
}
