// Stands in for the instrument's server (the robot's own web service, which cannot be had): its
// scheduler web service (021's contract PalPlusSchedulerWebserviceSoap, which 021's
// RemoteSchedulerService calls). Each operation hands on to 021's OfflineSchedulerService on the
// same simulated machine, except the schedule forecast (ScheduleForecast.cs), which the offline
// scheduler does not calculate; the other operations the offline scheduler does not have answer
// with a fault that says so. The scheduler's events go out as event messages of the machine web
// service, where RemoteSchedulerService's consumers take them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.Scheduler.DtoImplementation;
using Telbezo.Palplus.Scheduler.Remote;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.Job;
using Soap = Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice;

namespace InstrumentHost
{
    internal partial class MachineWebservice : Soap.PalPlusSchedulerWebserviceSoap
    {
        private OfflineSchedulerService scheduler;

        /// <summary>
        /// The forecast of the last schedule calculation; empty before the first.
        /// </summary>
        private Soap.TimingInformationDataType schedule = ScheduleForecast.Calculate(new string[0], TimeSpan.Zero);
        private readonly object scheduleSync = new object();

        /// <summary>
        /// The offline scheduler on the simulated machine, with its events published.
        /// </summary>
        private void StartScheduler()
        {
            scheduler = new OfflineSchedulerService(data, status, machine.GetService<ISimulationService>());
            scheduler.SampleStateChanged += OnSampleStateChanged;
            scheduler.SequenceStarted += OnSequenceStarted;
            scheduler.SequenceFinished += OnSequenceFinished;
            scheduler.SequenceAborted += OnSequenceAborted;
            scheduler.ScheduleUpdated += OnScheduleUpdated;
            scheduler.InjectedSignalEvent += OnInjectedSignal;
        }

        private void StopScheduler()
        {
            scheduler.SampleStateChanged -= OnSampleStateChanged;
            scheduler.SequenceStarted -= OnSequenceStarted;
            scheduler.SequenceFinished -= OnSequenceFinished;
            scheduler.SequenceAborted -= OnSequenceAborted;
            scheduler.ScheduleUpdated -= OnScheduleUpdated;
            scheduler.InjectedSignalEvent -= OnInjectedSignal;
        }

        #region scheduler events

        private void OnSampleStateChanged(object sender, SampleStateChangedEventArgs e)
        {
            Publish("SampleStateChanged", new SampleStateChangedEventArgsType
            {
                clientId = e.ClientId,
                sampleId = e.SampleId,
                newState = e.NewState.ToString(),
                invalidReason = e.InvalidReason,
                timestamp = e.Timestamp
            });
        }

        private void OnSequenceStarted(object sender, SequenceEventArgs e)
        {
            Publish("SequenceStarted", new SequenceEventArgsType { sequenceId = e.SequenceId });
        }

        private void OnSequenceFinished(object sender, SequenceEventArgs e)
        {
            Publish("SequenceFinished", new SequenceEventArgsType { sequenceId = e.SequenceId });
        }

        private void OnSequenceAborted(object sender, EventArgs e)
        {
            Publish("SequenceAborted", null);
        }

        /// <summary>
        /// The running sequence moved on to a sample: the clients reread its timing.
        /// </summary>
        private void OnScheduleUpdated(object sender, EventArgs e)
        {
            Publish("ScheduleUpdated", null);
        }

        private void OnInjectedSignal(object sender, InjectedSignalEventArgs e)
        {
            Publish("InjectedSignalSet", new InjectedSignalEventArgsType
            {
                outputSignalGuid = e.OutputSignalGuid,
                sampleId = e.SampleId,
                chromatographGuid = e.ChromatographGuid,
                timestamp = e.Timestamp
            });
        }

        #endregion

        #region scheduler conversions

        private static Soap.SchedulerSettingsType ToXml(ISchedulerSettings settings)
        {
            return new Soap.SchedulerSettingsType
            {
                bufferTime = settings.BufferTime,
                accessMode = settings.AccessMode.ToString(),
                resetRobotWhenGoingIdle = settings.ResetRobotWhenGoingIdle,
                automaticResetOnAbort = settings.AutomaticResetOnAbort,
                automaticResetOnError = settings.AutomaticResetOnError,
                errorReactionMode = settings.ErrorReactionMode.ToString(),
                scriptSyntaxVersion = settings.ScriptSyntaxVersion,
                maximumScriptSize = settings.MaximumScriptSize,
                enableDebugInExecutionLog = settings.EnableDebugInExecutionLog,
                enableDebugInExecutionLogSpecified = true,
                disableTerminalStopDuringRun = settings.DisableTerminalStopDuringRun,
                disableTerminalStopDuringRunSpecified = true
            };
        }

        private ISchedulerSettings ToApi(Soap.SchedulerSettingsType settings)
        {
            var current = scheduler.ReadSchedulerSettings();
            return new SchedulerSettingsData(settings.bufferTime, settings.resetRobotWhenGoingIdle, settings.automaticResetOnAbort,
                settings.automaticResetOnError, (ErrorReaction)Enum.Parse(typeof(ErrorReaction), settings.errorReactionMode),
                settings.scriptSyntaxVersion, settings.maximumScriptSize,
                settings.enableDebugInExecutionLogSpecified ? settings.enableDebugInExecutionLog : current.EnableDebugInExecutionLog,
                settings.disableTerminalStopDuringRunSpecified ? settings.disableTerminalStopDuringRun : current.DisableTerminalStopDuringRun,
                current.MaximalSubBatchSize, current.FittingResolution, current.FurtherSamplesDependencyFactor,
                (SchedulerAccessMode)Enum.Parse(typeof(SchedulerAccessMode), settings.accessMode));
        }

        private static Soap.SampleStateInfoDataType ToXml(ISampleStateInfo state)
        {
            // RemoteSchedulerService reads both samples of a sequence status; a sequence without
            // one gives an entry without sample.
            if (state == null)
            {
                return new Soap.SampleStateInfoDataType { state = SampleState.NotAssigned.ToString() };
            }
            var info = state as SampleStateInfo;
            return new Soap.SampleStateInfoDataType
            {
                clientId = info != null ? info.ClientId : null,
                sampleId = state.SampleId,
                state = state.State.ToString(),
                startTime = state.StartTime,
                endTime = state.EndTime
            };
        }

        private static ISampleDescription ToApi(Soap.ScriptType script)
        {
            var plainText = script.ScriptSource as Soap.PlainTextSourceCodeType;
            var encrypted = script.ScriptSource as Soap.EncryptedSourceCodeType;
            IScriptSource source = plainText != null
                ? (IScriptSource)new PlainTextScriptSource(plainText.Data, plainText.entryPoint)
                : new EncryptedScriptSource(encrypted.keyId, encrypted.encryptionKeyType, encrypted.encryptionKeyVersion, encrypted.signatureKeyVersion,
                    encrypted.Data, encrypted.DataSignature, encrypted.Hash, encrypted.HashSignature, encrypted.SessionKey,
                    encrypted.SessionKeySignature, encrypted.entryPoint);
            return new SampleDescription(script.displayName, script.scriptName, script.methodHash, script.methodName, source,
                ToApi(script.MethodParameters == null ? null : script.MethodParameters.Items),
                ToApi(script.SampleParameters == null ? null : script.SampleParameters.Items),
                string.IsNullOrEmpty(script.returnValueTypeName) ? ScriptReturnValueType.None : ScriptReturnValueType.Create(script.returnValueTypeName),
                script.hasToWaitForChromatographBeforeStart, script.hasToWaitForCdsBeforeStart);
        }

        private static List<ISampleDescription> ToApi(Soap.ScriptType[] scripts)
        {
            return (scripts ?? new Soap.ScriptType[0]).Select(ToApi).ToList();
        }

        /// <summary>
        /// The script parameters of the wire's parameter types (the reverse of 021's
        /// XmlObjectFactory.ConvertScriptParameters).
        /// </summary>
        private static List<IScriptParameter> ToApi(Soap.ParameterType[] parameters)
        {
            var result = new List<IScriptParameter>();
            foreach (var parameter in parameters ?? new Soap.ParameterType[0])
            {
                var head = (HeadAssignment)parameter.assignedhead;
                if (parameter is Soap.ReferenceParameterType)
                {
                    var reference = ((Soap.ReferenceParameterType)parameter).Reference;
                    result.Add(new ScriptParameter<MachineObjectReference>(parameter.name, reference == null ? null
                        : MachineObjectReference.FromObject(reference.descriptionName, reference.name, new Guid(reference.objectId)), head));
                }
                else if (parameter is Soap.IntParameterType)
                {
                    result.Add(new ScriptParameter<int>(parameter.name, ((Soap.IntParameterType)parameter).value, head));
                }
                else if (parameter is Soap.FloatParameterType)
                {
                    result.Add(new ScriptParameter<float>(parameter.name, ((Soap.FloatParameterType)parameter).value, head));
                }
                else if (parameter is Soap.DoubleUnitParameterType)
                {
                    var quantity = (Soap.DoubleUnitParameterType)parameter;
                    result.Add(new ScriptParameter<double>(parameter.name, quantity.value, quantity.unit, head));
                }
                else if (parameter is Soap.DoubleParameterType)
                {
                    result.Add(new ScriptParameter<double>(parameter.name, ((Soap.DoubleParameterType)parameter).value, head));
                }
                else if (parameter is Soap.BooleanParameterType)
                {
                    result.Add(new ScriptParameter<bool>(parameter.name, ((Soap.BooleanParameterType)parameter).value, head));
                }
                else if (parameter is Soap.StringParameterType)
                {
                    result.Add(new ScriptParameter<string>(parameter.name, ((Soap.StringParameterType)parameter).value, head));
                }
                else if (parameter is Soap.MachineObjectPathParameterType)
                {
                    result.Add(new ScriptParameter<MachineObjectPath>(parameter.name,
                        MachineObjectPath.FromPath(((Soap.MachineObjectPathParameterType)parameter).value.Replace("%20", " ")), head));
                }
            }
            return result;
        }

        #endregion

        #region settings and locks

        public string[] GetConnectedCds()
        {
            throw NotServed("GetConnectedCds");
        }

        public Soap.SchedulerSettingsType ReadSchedulerSettings()
        {
            return ToXml(scheduler.ReadSchedulerSettings());
        }

        public Soap.SchedulerSettingsType WriteSchedulerSettings(string clientId, Soap.SchedulerSettingsType newSettings)
        {
            return ToXml(scheduler.WriteSchedulerSettings(clientId, ToApi(newSettings)));
        }

        public long GetMaximumScriptSize()
        {
            return scheduler.ReadSchedulerSettings().MaximumScriptSize;
        }

        public bool Lock(string clientId, string cdsDescription)
        {
            return scheduler.Lock(clientId, cdsDescription);
        }

        public void Unlock(string clientId)
        {
            scheduler.Unlock(clientId);
        }

        public bool CanLock(string clientId)
        {
            return scheduler.CanLock(clientId);
        }

        public string GetSystemConfigurationInformation()
        {
            throw NotServed("GetSystemConfigurationInformation");
        }

        public void SetAccessMode(string clientId, Soap.SchedulerAccessMode newMode)
        {
            scheduler.SetAccessMode(clientId, (SchedulerAccessMode)Enum.Parse(typeof(SchedulerAccessMode), newMode.ToString()));
        }

        public Soap.SchedulerAccessMode GetAccessMode()
        {
            return (Soap.SchedulerAccessMode)Enum.Parse(typeof(Soap.SchedulerAccessMode), scheduler.GetAccessMode().ToString());
        }

        public bool IsCdsReady(string clientId)
        {
            return scheduler.IsCdsReady(clientId);
        }

        public void SetCdsReady(string clientId, bool state)
        {
            scheduler.SetCdsReady(clientId, state);
        }

        #endregion

        #region timing and schedule

        public Soap.MethodTimingInformationDataType ReadTimingInformationData(string methodName, string methodHash)
        {
            throw NotServed("ReadTimingInformationData");
        }

        public void WriteTimingInformationData(string methodName, string methodHash, Soap.MethodTimingInformationDataType sampleTimingInformationData)
        {
            throw NotServed("WriteTimingInformationData");
        }

        public void DeleteTimingInformationData(string methodName, string methodHash)
        {
            throw NotServed("DeleteTimingInformationData");
        }

        public void DeleteAllTimingInformationData()
        {
            throw NotServed("DeleteAllTimingInformationData");
        }

        public int GetNumberOfStoredTimingInfos()
        {
            throw NotServed("GetNumberOfStoredTimingInfos");
        }

        public void DeleteSchedule()
        {
            throw NotServed("DeleteSchedule");
        }

        /// <summary>
        /// Calculates the schedule of the samples as the scheduler would run them, keeps it as the
        /// forecast and tells the clients.
        /// </summary>
        public void CalculateSchedule(string clientId, Soap.ScriptType[] samplesToCalculate)
        {
            lock (scheduleSync)
            {
                // The sample id travels as the script name (021's XmlObjectFactory.CreateScript).
                schedule = ScheduleForecast.Calculate(samplesToCalculate.Select(script => script.scriptName).ToList(),
                    machine.GetService<ISimulationService>().ScriptExecutionSimulationTime);
            }
            Publish("ScheduleUpdated", null);
        }

        public void CalculateSchedule2(string clientId, Soap.ScriptType[] samplesToCalculate, long fittingResolutionInTicks)
        {
            // The offline scheduler starts each sample when the one before ends; it fits no start
            // to a resolution, so neither does its forecast.
            CalculateSchedule(clientId, samplesToCalculate);
        }

        public Soap.TimingInformationDataType ReadSchedule(string[] sampleIds, bool includeResources)
        {
            lock (scheduleSync)
            {
                return ScheduleForecast.Select(schedule, sampleIds, includeResources);
            }
        }

        public Soap.GetCurrentBatchImmutableDataResponse GetCurrentBatchImmutableData(Soap.GetCurrentBatchImmutableDataRequest request)
        {
            throw NotServed("GetCurrentBatchImmutableData");
        }

        public void TriggerScheduleForecastCalculation(Soap.SchedulerForecastType schedulerForecastType, long fittingResolutionInTicks)
        {
            throw NotServed("TriggerScheduleForecastCalculation");
        }

        public Soap.TimingInformationDataType ReadEntireSchedule()
        {
            lock (scheduleSync)
            {
                return schedule;
            }
        }

        #endregion

        #region sample execution

        public Soap.SampleExecutionStatusDataType GetSampleExecutionStatus(string clientId)
        {
            var status = scheduler.GetSampleExecutionStatus(clientId);
            return new Soap.SampleExecutionStatusDataType
            {
                isRunning = status.IsRunning,
                executionStartTime = status.ExecutionStartTime,
                SampleStates = status.SampleStates.Select(ToXml).ToArray()
            };
        }

        public Soap.SequenceStatusDataType GetSequenceStatus(string clientId)
        {
            // The offline scheduler keeps its sequence as 020's SequenceStatus, which has the start.
            var sequence = (SequenceStatus)scheduler.GetSequenceStatus(clientId);
            return new Soap.SequenceStatusDataType
            {
                CurrentSample = ToXml(sequence.CurrentSample),
                NextSample = ToXml(sequence.NextSample),
                startTime = sequence.StartTime,
                endTime = sequence.EndTime
            };
        }

        public bool CanExecuteSample(string clientId)
        {
            return scheduler.CanExecuteSample(clientId);
        }

        public void ExecuteSample(string clientId, Soap.ScriptType sampleScriptData)
        {
            scheduler.CreateAndExecuteSample(clientId, ToApi(sampleScriptData));
        }

        public void ExecuteSamples(string clientId, Soap.ScriptType[] samplesToExecute, bool useOverlappingScheduler)
        {
            scheduler.ExecuteSamples(clientId, ToApi(samplesToExecute), useOverlappingScheduler);
        }

        public Soap.ExecuteSamplesStepwise1 ExecuteSamplesForTesting(Soap.ExecuteSamplesStepwise request)
        {
            throw NotServed("ExecuteSamplesStepwise");
        }

        public uint ExecuteSampleBatch(string clientId, Soap.ScriptType[] samplesData, bool executeWithSchedule)
        {
            return scheduler.ExecuteSampleBatch(clientId, ToApi(samplesData), executeWithSchedule);
        }

        public uint ExecuteSampleBatch2(string clientId, Soap.ScriptType[] samplesData)
        {
            return scheduler.ExecuteSampleBatch(clientId, ToApi(samplesData));
        }

        public void AddSampleToRunningBatch(string clientId, Soap.ScriptType samplesData, uint batchId)
        {
            scheduler.AddSampleToRunningBatch(clientId, ToApi(samplesData), batchId);
        }

        public Soap.GetExecutionLogResponse GetExecutionLog(Soap.GetExecutionLogRequest request)
        {
            using (var log = scheduler.GetExecutionLog(request.clientId, request.sampleId))
            using (var bytes = new MemoryStream())
            {
                log.CopyTo(bytes);
                return new Soap.GetExecutionLogResponse { GetExecutionLogResult = bytes.ToArray() };
            }
        }

        public Soap.SampleExecutionInformationType CurrentlyRunningSample(string clientId)
        {
            throw NotServed("CurrentlyRunningSample");
        }

        public void StopMySamples(string clientId)
        {
            scheduler.StopMySamples(clientId);
        }

        public void AbortMySamples(string clientId)
        {
            scheduler.AbortMySamples(clientId);
        }

        public void AbortTheirSamples(string roleName)
        {
            scheduler.AbortTheirSamples(roleName);
        }

        public void AbortAllSamples()
        {
            scheduler.AbortAllSamples();
        }

        public bool RequestPause(string clientId)
        {
            throw NotServed("RequestPause");
        }

        public bool Resume(string clientId)
        {
            throw NotServed("Resume");
        }

        public void DisableStepwiseExecution()
        {
            throw NotServed("DisableStepwiseExecution");
        }

        public void StepToNextActivity()
        {
            throw NotServed("StepToNextActivity");
        }

        public void DisableExecutor()
        {
            throw NotServed("DisableExecutor");
        }

        public void EnableExecutor()
        {
            throw NotServed("EnableExecutor");
        }

        public int GetTotalNumberOfQueuedSamples()
        {
            throw NotServed("GetTotalNumberOfQueuedSamples");
        }

        public int GetNumberOfQueuedSamples(string clientId)
        {
            throw NotServed("GetNumberOfQueuedSamples");
        }

        public int GetTotalNumberOfRunningSamples()
        {
            throw NotServed("GetTotalNumberOfRunningSamples");
        }

        #endregion
    }
}
