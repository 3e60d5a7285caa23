namespace Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PalPlusSchedulerWebserviceSoapClient : System.ServiceModel.ClientBase<PalPlusSchedulerWebserviceSoap>, PalPlusSchedulerWebserviceSoap {
        
        public PalPlusSchedulerWebserviceSoapClient() {
        }
        
        public PalPlusSchedulerWebserviceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PalPlusSchedulerWebserviceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PalPlusSchedulerWebserviceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PalPlusSchedulerWebserviceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string[] GetConnectedCds() {
            return base.Channel.GetConnectedCds();
        }
        
        public SchedulerSettingsType ReadSchedulerSettings() {
            return base.Channel.ReadSchedulerSettings();
        }
        
        public SchedulerSettingsType WriteSchedulerSettings(string clientId, SchedulerSettingsType newSettings) {
            return base.Channel.WriteSchedulerSettings(clientId, newSettings);
        }
        
        public bool Lock(string clientId, string cdsDescription) {
            return base.Channel.Lock(clientId, cdsDescription);
        }
        
        public void Unlock(string clientId) {
            base.Channel.Unlock(clientId);
        }
        
        public bool CanLock(string clientId) {
            return base.Channel.CanLock(clientId);
        }
        
        public string GetSystemConfigurationInformation() {
            return base.Channel.GetSystemConfigurationInformation();
        }
        
        public void SetAccessMode(string clientId, SchedulerAccessMode newMode) {
            base.Channel.SetAccessMode(clientId, newMode);
        }
        
        public SchedulerAccessMode GetAccessMode() {
            return base.Channel.GetAccessMode();
        }
        
        public MethodTimingInformationDataType ReadTimingInformationData(string methodName, string methodHash) {
            return base.Channel.ReadTimingInformationData(methodName, methodHash);
        }
        
        public void WriteTimingInformationData(string methodName, string methodHash, MethodTimingInformationDataType sampleTimingInformationData) {
            base.Channel.WriteTimingInformationData(methodName, methodHash, sampleTimingInformationData);
        }
        
        public void DeleteTimingInformationData(string methodName, string methodHash) {
            base.Channel.DeleteTimingInformationData(methodName, methodHash);
        }
        
        public void DeleteAllTimingInformationData() {
            base.Channel.DeleteAllTimingInformationData();
        }
        
        public int GetNumberOfStoredTimingInfos() {
            return base.Channel.GetNumberOfStoredTimingInfos();
        }
        
        public void DeleteSchedule() {
            base.Channel.DeleteSchedule();
        }
        
        public void CalculateSchedule(string clientId, ScriptType[] samplesToCalculate) {
            base.Channel.CalculateSchedule(clientId, samplesToCalculate);
        }
        
        public void CalculateSchedule2(string clientId, ScriptType[] samplesToCalculate, long fittingResolutionInTicks) {
            base.Channel.CalculateSchedule2(clientId, samplesToCalculate, fittingResolutionInTicks);
        }
        
        public TimingInformationDataType ReadSchedule(string[] sampleIds, bool includeResources) {
            return base.Channel.ReadSchedule(sampleIds, includeResources);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCurrentBatchImmutableDataResponse PalPlusSchedulerWebserviceSoap.GetCurrentBatchImmutableData(GetCurrentBatchImmutableDataRequest request) {
            return base.Channel.GetCurrentBatchImmutableData(request);
        }
        
        public ImmutableSampleDataDataType[] GetCurrentBatchImmutableData() {
            GetCurrentBatchImmutableDataRequest inValue = new GetCurrentBatchImmutableDataRequest();
            GetCurrentBatchImmutableDataResponse retVal = ((PalPlusSchedulerWebserviceSoap)(this)).GetCurrentBatchImmutableData(inValue);
            return retVal.GetCurrentBatchImmutableDataResult;
        }
        
        public void TriggerScheduleForecastCalculation(SchedulerForecastType schedulerForecastType, long fittingResolutionInTicks) {
            base.Channel.TriggerScheduleForecastCalculation(schedulerForecastType, fittingResolutionInTicks);
        }
        
        public TimingInformationDataType ReadEntireSchedule() {
            return base.Channel.ReadEntireSchedule();
        }
        
        public SampleExecutionStatusDataType GetSampleExecutionStatus(string clientId) {
            return base.Channel.GetSampleExecutionStatus(clientId);
        }
        
        public SequenceStatusDataType GetSequenceStatus(string clientId) {
            return base.Channel.GetSequenceStatus(clientId);
        }
        
        public bool CanExecuteSample(string clientId) {
            return base.Channel.CanExecuteSample(clientId);
        }
        
        public void ExecuteSample(string clientId, ScriptType sampleScriptData) {
            base.Channel.ExecuteSample(clientId, sampleScriptData);
        }
        
        public void ExecuteSamples(string clientId, ScriptType[] samplesToExecute, bool useOverlappingScheduler) {
            base.Channel.ExecuteSamples(clientId, samplesToExecute, useOverlappingScheduler);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteSamplesStepwise1 PalPlusSchedulerWebserviceSoap.ExecuteSamplesForTesting(ExecuteSamplesStepwise request) {
            return base.Channel.ExecuteSamplesForTesting(request);
        }
        
        public void ExecuteSamplesForTesting(string clientId, ScriptType sampleToExecute, bool executeStepwise, bool suppressAnyCleanupAndReset) {
            ExecuteSamplesStepwise inValue = new ExecuteSamplesStepwise();
            inValue.clientId = clientId;
            inValue.sampleToExecute = sampleToExecute;
            inValue.executeStepwise = executeStepwise;
            inValue.suppressAnyCleanupAndReset = suppressAnyCleanupAndReset;
            ((PalPlusSchedulerWebserviceSoap)(this)).ExecuteSamplesForTesting(inValue);
        }
        
        public uint ExecuteSampleBatch(string clientId, ScriptType[] samplesData, bool executeWithSchedule) {
            return base.Channel.ExecuteSampleBatch(clientId, samplesData, executeWithSchedule);
        }
        
        public uint ExecuteSampleBatch2(string clientId, ScriptType[] samplesData) {
            return base.Channel.ExecuteSampleBatch2(clientId, samplesData);
        }
        
        public void AddSampleToRunningBatch(string clientId, ScriptType samplesData, uint batchId) {
            base.Channel.AddSampleToRunningBatch(clientId, samplesData, batchId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionLogResponse PalPlusSchedulerWebserviceSoap.GetExecutionLog(GetExecutionLogRequest request) {
            return base.Channel.GetExecutionLog(request);
        }
        
        public byte[] GetExecutionLog(string clientId, string sampleId) {
            GetExecutionLogRequest inValue = new GetExecutionLogRequest();
            inValue.clientId = clientId;
            inValue.sampleId = sampleId;
            GetExecutionLogResponse retVal = ((PalPlusSchedulerWebserviceSoap)(this)).GetExecutionLog(inValue);
            return retVal.GetExecutionLogResult;
        }
        
        public void StopMySamples(string clientId) {
            base.Channel.StopMySamples(clientId);
        }
        
        public bool RequestPause(string clientId) {
            return base.Channel.RequestPause(clientId);
        }
        
        public bool Resume(string clientId) {
            return base.Channel.Resume(clientId);
        }
        
        public void AbortMySamples(string clientId) {
            base.Channel.AbortMySamples(clientId);
        }
        
        public void AbortTheirSamples(string roleName) {
            base.Channel.AbortTheirSamples(roleName);
        }
        
        public void AbortAllSamples() {
            base.Channel.AbortAllSamples();
        }
        
        public bool IsCdsReady(string clientId) {
            return base.Channel.IsCdsReady(clientId);
        }
        
        public void SetCdsReady(string clientId, bool state) {
            base.Channel.SetCdsReady(clientId, state);
        }
        
        public void DisableStepwiseExecution() {
            base.Channel.DisableStepwiseExecution();
        }
        
        public void StepToNextActivity() {
            base.Channel.StepToNextActivity();
        }
        
        public void DisableExecutor() {
            base.Channel.DisableExecutor();
        }
        
        public void EnableExecutor() {
            base.Channel.EnableExecutor();
        }
        
        public int GetTotalNumberOfQueuedSamples() {
            return base.Channel.GetTotalNumberOfQueuedSamples();
        }
        
        public int GetNumberOfQueuedSamples(string clientId) {
            return base.Channel.GetNumberOfQueuedSamples(clientId);
        }
        
        public int GetTotalNumberOfRunningSamples() {
            return base.Channel.GetTotalNumberOfRunningSamples();
        }
        
        public SampleExecutionInformationType CurrentlyRunningSample(string clientId) {
            return base.Channel.CurrentlyRunningSample(clientId);
        }
        
        public long GetMaximumScriptSize() {
            return base.Channel.GetMaximumScriptSize();
        }
    }
}
