/*
 * Builds web-service script objects from sample descriptions so they can be sent to the scheduler.
 * CreateScriptArray passes each sample through CreateScript. CreateScript copies the sample's
 * identity, method and wait flags, converts its sample-list and method parameter values through
 * ConvertScriptParameters, and wraps its script source as plain-text or encrypted source code. The
 * payload flags decide how much content is sent. A script without payload keeps its metadata but
 * gets blanked source data, and, when the payload feature is active, it also gets empty method
 * parameters. ConvertScriptParameters picks a parameter object type by the exact runtime type of
 * each value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scheduler.Remote;
using Telbezo.Palplus.Scheduler.DtoImplementation;
using Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.Scheduler.Remote
{
    //static class with static DTO factory methods for sample parameters and scripts
    public static class XmlObjectFactory
    {
        #region Script

        /// <summary>
        /// Each sample's own HasPayload flag decides, script by script, whether its source data is
        /// included and, with the feature active, whether its method parameters are included.
        /// </summary>
        public static ScriptType[] CreateScriptArray(IEnumerable<DescriptionWithPayload> samples, bool isPayloadFeatureActive = false)
        {
            return samples.Select(sample => CreateScript(sample.Description, sample.HasPayload, isPayloadFeatureActive)).ToArray();
        }

        /// <summary>
        /// Every script is built with payload and with the payload feature treated as inactive, so
        /// source data and method parameters are always filled.
        /// </summary>
        public static ScriptType[] CreateScriptArray(IEnumerable<ISampleDescription> samples)
        {
            return samples.Select(sample => CreateScript(sample, true)).ToArray();
        }

        public static ScriptType CreateScript(ISampleDescription sample, bool withPayload, bool isPayloadFeatureActive = false)
        {
            var newScript = new ScriptType();

            newScript.SampleParameters = new ScriptTypeSampleParameters();
            // Sample-list parameters are converted whatever the payload flags are.
            newScript.SampleParameters.Items = ConvertScriptParameters(sample.SampleListParameterValues);

            //without payload the method parameters are sent empty
            if (isPayloadFeatureActive && !withPayload)
            {
                // The method parameters object is still assigned, but its Items are left unset.
                newScript.MethodParameters = new ScriptTypeMethodParameters();
            }
            else
            {
                    // This branch is reached when the feature is inactive or the payload is
                    // wanted. For example, with the feature inactive and withPayload false, the
                    // method parameters are still converted here, while the script source below is
                    // still blanked.
                    newScript.MethodParameters = new ScriptTypeMethodParameters();
                    newScript.MethodParameters.Items = ConvertScriptParameters(sample.MethodParameterValues);
            }

            // A sample with no return value sends an empty type name instead of script text.
            string returnType = sample.ReturnValueType.HasReturnValue() ? sample.ReturnValueType.GetScriptText() : string.Empty;

            newScript.scriptName = sample.JobId;
            // A null DisplayName falls back to the JobId.
            newScript.displayName = sample.DisplayName ?? sample.JobId;
            newScript.scriptType = Telbezo.Palplus.Scheduler.DtoImplementation.ScriptKind.Sample.ToString();
            newScript.methodName = sample.MethodName;
            newScript.methodVersion = string.Empty;
            newScript.methodHash = sample.MethodHash;
            newScript.returnValueTypeName = returnType;
            newScript.hasToWaitForChromatographBeforeStart = sample.WaitForChromatographBeforeStart;
            newScript.hasToWaitForCdsBeforeStart = sample.WaitForCdsBeforeStart;

            // The source is checked only after the other fields are filled, so a null source
            // throws and the partly built script is dropped.
            if (sample.ScriptSource == null)
                throw new InvalidOperationException("ScriptSource may not be null.");

            if (sample.ScriptSource is PlainTextScriptSource)
            {
                // Without payload the plain-text source is sent with an empty Data string, so only
                // its entry point is left.
                var data = string.Empty;

                if (withPayload)
                {
                    data = ((PlainTextScriptSource)sample.ScriptSource).Data;
                }
                newScript.ScriptSource = new PlainTextSourceCodeType { Data = data, };
            }
            else if (sample.ScriptSource is EncryptedScriptSource)
            {
                var encryptedData = ((EncryptedScriptSource)sample.ScriptSource).Data;
                // Without payload, Data is a new one-byte array instead of the encrypted bytes,
                // while the key info, hashes, session key and signatures are still copied.
                byte[] data = new byte[1];
                if (withPayload)
                {
                    data = encryptedData.Data;
                }
                newScript.ScriptSource = new EncryptedSourceCodeType
                {
                    keyId = encryptedData.EncryptionInfo.KeyId,
                    encryptionKeyType = encryptedData.EncryptionInfo.EncryptionKeyType,
                    encryptionKeyVersion = encryptedData.EncryptionInfo.EncryptionKeyVersion,
                    signatureKeyVersion = encryptedData.EncryptionInfo.SignatureKeyVersion,
                    Data = data,
                    DataSignature = encryptedData.DataSignature,
                    Hash = encryptedData.EncryptedHash,
                    HashSignature = encryptedData.EncryptedHashSignature,
                    SessionKey = encryptedData.EncryptedSessionKey,
                    SessionKeySignature = encryptedData.SessionKeySignature
                };
            }
            // The entry point is copied for both source kinds, with or without payload.
            newScript.ScriptSource.entryPoint = sample.ScriptSource.EntryPoint;

            return newScript;
        }

        /// <summary>
        /// Builds one parameter object per value whose runtime type equals a handled type exactly.
        /// Derived types and unhandled types such as long or decimal produce no entry, so the
        /// result can be shorter than the input while keeping the input order. Every branch sets
        /// assignedheadSpecified to true and stores the Head cast to int.
        /// </summary>
        private static ParameterType[] ConvertScriptParameters(IEnumerable<IScriptParameter> dtoSampleParameters)
        {
            var parameters = new List<ParameterType>();

            foreach (var dtoParameter in dtoSampleParameters)
            {
                // A null value becomes a reference parameter whose Reference is null, carrying
                // only its name and head.
                if (dtoParameter.Value == null)
                {
                    var par = new ReferenceParameterType();
                    par.name = dtoParameter.Name;
                    par.Reference = null;
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(int)))
                {
                    var par = new IntParameterType();
                    par.name = dtoParameter.Name;
                    par.value = (int)dtoParameter.Value;
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(float)))
                {
                    var par = new FloatParameterType();
                    par.name = dtoParameter.Name;
                    par.value = (float)dtoParameter.Value;
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(double)))
                {
                    // Doubles split on HasUnit: with a unit they are sent as
                    // DoubleUnitParameterType, the same type a Quantity becomes below.
                    if (dtoParameter.HasUnit)
                    {
                        var par = new DoubleUnitParameterType();
                        par.name = dtoParameter.Name;
                        par.value = (double)dtoParameter.Value;
                        par.unit = dtoParameter.Unit;
                        par.assignedheadSpecified = true;
                        par.assignedhead = (int)dtoParameter.Head;
                        parameters.Add(par);
                    }
                    else
                    {
                        var par = new DoubleParameterType();
                        par.name = dtoParameter.Name;
                        par.value = (double)dtoParameter.Value;
                        par.assignedheadSpecified = true;
                        par.assignedhead = (int)dtoParameter.Head;
                        parameters.Add(par);
                    }
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(bool)))
                {
                    var par = new BooleanParameterType();
                    par.name = dtoParameter.Name;
                    par.value = (bool)dtoParameter.Value;
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(string)))
                {
                    var par = new StringParameterType();
                    par.name = dtoParameter.Name;
                    par.value = (string)dtoParameter.Value;
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(Telbezo.Palplus.Base.MachineObjectPath)))
                {
                    var par = new MachineObjectPathParameterType();
                    par.name = dtoParameter.Name;
                    var objectPath = (dtoParameter.Value as Telbezo.Palplus.Base.MachineObjectPath);
                    // Machine object paths are sent in their escaped string form.
                    par.value = objectPath.ToEscapedString();
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(Telbezo.Palplus.Base.MachineObjectReference)))
                {
                    var par = new ReferenceParameterType();
                    par.name = dtoParameter.Name;
                    var reference = (Telbezo.Palplus.Base.MachineObjectReference)dtoParameter.Value;
                    par.Reference = new ReferenceType();
                    par.Reference.descriptionName = reference.DescriptionName;
                    par.Reference.name = reference.ObjectName;
                    // The object id is sent as a string, taken from its ToString result.
                    par.Reference.objectId = reference.ObjectId.ToString();
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
                else if (dtoParameter.Value.GetType().Equals(typeof(Telbezo.Palplus.Base.Units.Quantity)))
                {
                    var par = new DoubleUnitParameterType();
                    par.name = dtoParameter.Name;
                    // A Quantity is flattened into its ValueUnit number and the symbol of its
                    // unit.
                    par.value = ((Telbezo.Palplus.Base.Units.Quantity)dtoParameter.Value).ValueUnit;
                    par.unit = ((Telbezo.Palplus.Base.Units.Quantity)dtoParameter.Value).Unit.UnitSymbol;
                    par.assignedheadSpecified = true;
                    par.assignedhead = (int)dtoParameter.Head;
                    parameters.Add(par);
                }
            }

            return parameters.ToArray();
        }
        #endregion
    }
}
