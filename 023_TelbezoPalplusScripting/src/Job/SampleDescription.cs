/*
 * An immutable ISampleDescription that carries everything needed to run one sample as a job:
 * display name, job id, method name and hash, script source, method and sample-list parameter
 * values, return value type and two start-wait flags. The constructor stores its arguments as
 * given, while CreateFrom derives them from an ISampleDescriptionBuilder. CreateFrom reads the
 * builder's method, script and sample definitions and converts each described parameter with
 * ParameterConverters.ToScriptParameter. It hashes the converted method parameters together with
 * the script source data, and it decodes the wait flags from the script's processing instruction
 * bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.Script;
using Telbezo.Palplus.Scripting.ScriptDefinition;

namespace Telbezo.Palplus.Scripting.Job
{
  /// <summary>
  /// This sample description is an implementation of the sample description interface.
  /// </summary>
  public sealed class SampleDescription : ISampleDescription
  {
    /// <summary />
    public SampleDescription(
      string displayName,
      string jobId,
      String methodHash,
      String methodName,
      IScriptSource scriptSource,
      IEnumerable<IScriptParameter> methodParameters,
      IEnumerable<IScriptParameter> sampleListParameter,
      IScriptReturnValueType returnValueType,
      bool waitForChromatographBeforeStart,
      bool waitForCdsBeforeStart
    )
    {
      // No argument is validated here, and the two parameter sequences are kept as the references
      // passed in, so a lazily evaluated sequence would be enumerated again on every read.
      DisplayName = displayName;
      JobId = jobId;
      MethodHash = methodHash;
      MethodName = methodName;
      ScriptSource = scriptSource;
      MethodParameterValues = methodParameters;
      SampleListParameterValues = sampleListParameter;
      ReturnValueType = returnValueType;
      WaitForChromatographBeforeStart = waitForChromatographBeforeStart;
      WaitForCdsBeforeStart = waitForCdsBeforeStart;
    }

    /// <inheritdoc cref="ISampleDescription" />
    public string DisplayName { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public string JobId { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public string MethodHash { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public string MethodName { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public IScriptSource ScriptSource { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public IScriptReturnValueType ReturnValueType { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public IEnumerable<IScriptParameter> MethodParameterValues { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public IEnumerable<IScriptParameter> SampleListParameterValues { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public bool WaitForChromatographBeforeStart { get; }

    /// <inheritdoc cref="ISampleDescription" />
    public bool WaitForCdsBeforeStart { get; }

    #region Methods

    /// <summary>
    /// Create a <see cref="SampleDescription"/> from the passed <paramref name="sampleBuilder"/>.
    /// </summary>
    /// <param name="sampleId">The identifier of the sample, used as the job id.</param>
    /// <param name="displayName">The name given to display to the user.</param>
    /// <param name="sampleBuilder">to create the <see cref="SampleDescription"/> from.</param>
    /// <returns>A new SampleDescription</returns>
    public static SampleDescription CreateFrom(
      string sampleId,
      string displayName,
      ISampleDescriptionBuilder sampleBuilder)
    {
      // An empty sample id is rejected the same way as a null one, with ArgumentNullException;
      // displayName is not checked at all.
      if (string.IsNullOrEmpty(sampleId))
      {
        throw new ArgumentNullException(nameof(sampleId));
      }
      if (sampleBuilder == null)
      {
        throw new ArgumentNullException(nameof(sampleBuilder));
      }

      // All three definitions are dereferenced below without null checks.
      var methodDefinition = sampleBuilder.MethodDefinition;
      var scriptDefinition = sampleBuilder.ScriptDefinition;
      var sampleDefinition = sampleBuilder.SampleDefinition;

      // Each described parameter is looked up by its description name through the
      // IParameterContainer cast, which throws InvalidCastException if the definition does not
      // implement it. ToList materialises the result, so the hash and the stored values come from
      // the same list.
      var methodParameters = methodDefinition.ParameterDescriptions
        .Select(parameterDescription => ((IParameterContainer)methodDefinition).GetParameter(parameterDescription.Name))
        .Select(ParameterConverters.ToScriptParameter).ToList();
      // The hash input is the converted method parameter values plus the script source's hashable
      // data, not the raw definitions.
      var methodParameterHash = HashValueCalculation.ComputeHash(methodParameters, scriptDefinition.ScriptSource.GetHashableData());
      var sampleParameters = sampleDefinition.ParameterDescriptions
        .Select(parameterDescription => ((IParameterContainer)sampleDefinition).GetParameter(parameterDescription.Name))
        .Select(ParameterConverters.ToScriptParameter).ToList();

      // A script without a return value gets ScriptReturnValueType.None; otherwise the type is
      // built from the return value's BaseType.
      IScriptReturnValueType returnValueType =scriptDefinition.ReturnValue == null ? ScriptReturnValueType.None : ScriptReturnValueType.Create(scriptDefinition.ReturnValue.BaseType);
      // The mask-and-compare test is true only when every bit of the flag is set, so an
      // instruction carrying both flags sets both this value and waitForCds.
      var waitForChromatograph = (scriptDefinition.ProcessingInstruction & JobProcessingInstruction.HasToWaitForChromatographBeforeStart) == JobProcessingInstruction.HasToWaitForChromatographBeforeStart;

      var waitForCds = (scriptDefinition.ProcessingInstruction & JobProcessingInstruction.HasToWaitForCdsBeforeStart) == JobProcessingInstruction.HasToWaitForCdsBeforeStart;

      return new SampleDescription(
        displayName,
        sampleId,
        methodParameterHash,
        methodDefinition.MethodName,
        scriptDefinition.ScriptSource,
        methodParameters,
        sampleParameters,
        returnValueType,
        waitForChromatograph,
        waitForCds
      );
    }

    #endregion
  }
}
