namespace Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public enum SchedulerAccessMode {
        Shared = 0,
        Exclusive = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrument.example/pal3/api/v1/")]
    public enum SchedulerForecastType {
        OnlyForecast = 0,
        All = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://instrument.example/pal3/api/v1/", ConfigurationName="PalPlusSchedulerWebservice.PalPlusSchedulerWebserviceSoap")]
    public interface PalPlusSchedulerWebserviceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetConnectedCds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string[] GetConnectedCds();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ReadSchedulerSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        SchedulerSettingsType ReadSchedulerSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/WriteSchedulerSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        SchedulerSettingsType WriteSchedulerSettings(string clientId, SchedulerSettingsType newSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/Lock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        bool Lock(string clientId, string cdsDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/Unlock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void Unlock(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/CanLock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        bool CanLock(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetSystemConfigurationInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        string GetSystemConfigurationInformation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/SetAccessMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void SetAccessMode(string clientId, SchedulerAccessMode newMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetAccessMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        SchedulerAccessMode GetAccessMode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ReadTimingInformationData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        MethodTimingInformationDataType ReadTimingInformationData(string methodName, string methodHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/WriteTimingInformationData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void WriteTimingInformationData(string methodName, string methodHash, MethodTimingInformationDataType sampleTimingInformationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/DeleteTimingInformationData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void DeleteTimingInformationData(string methodName, string methodHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/DeleteAllTimingInformationData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void DeleteAllTimingInformationData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetNumberOfStoredTimingInfos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        int GetNumberOfStoredTimingInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/DeleteSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void DeleteSchedule();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/CalculateSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void CalculateSchedule(string clientId, ScriptType[] samplesToCalculate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/CalculateSchedule2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void CalculateSchedule2(string clientId, ScriptType[] samplesToCalculate, long fittingResolutionInTicks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ReadSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        TimingInformationDataType ReadSchedule(string[] sampleIds, bool includeResources);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetCurrentBatchImmutableData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        GetCurrentBatchImmutableDataResponse GetCurrentBatchImmutableData(GetCurrentBatchImmutableDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/TriggerScheduleForecastCalculation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void TriggerScheduleForecastCalculation(SchedulerForecastType schedulerForecastType, long fittingResolutionInTicks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ReadEntireSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        TimingInformationDataType ReadEntireSchedule();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetSampleExecutionStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        SampleExecutionStatusDataType GetSampleExecutionStatus(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetSequenceStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        SequenceStatusDataType GetSequenceStatus(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/CanExecuteSample", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        bool CanExecuteSample(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ExecuteSample", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void ExecuteSample(string clientId, ScriptType sampleScriptData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ExecuteSamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void ExecuteSamples(string clientId, ScriptType[] samplesToExecute, bool useOverlappingScheduler);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ExecuteSamplesStepwise", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        ExecuteSamplesStepwise1 ExecuteSamplesForTesting(ExecuteSamplesStepwise request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ExecuteSampleBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        uint ExecuteSampleBatch(string clientId, ScriptType[] samplesData, bool executeWithSchedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/ExecuteSampleBatch2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        uint ExecuteSampleBatch2(string clientId, ScriptType[] samplesData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/AddSampleToRunningBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void AddSampleToRunningBatch(string clientId, ScriptType samplesData, uint batchId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetExecutionLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        GetExecutionLogResponse GetExecutionLog(GetExecutionLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/StopMySamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void StopMySamples(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/RequestPause", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        bool RequestPause(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/Resume", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        bool Resume(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/AbortMySamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void AbortMySamples(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/AbortTheirSamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void AbortTheirSamples(string roleName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/AbortAllSamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void AbortAllSamples();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/IsCdsReady", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        bool IsCdsReady(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/SetCdsReady", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void SetCdsReady(string clientId, bool state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/DisableStepwiseExecution", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void DisableStepwiseExecution();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/StepToNextActivity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void StepToNextActivity();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/DisableExecutor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void DisableExecutor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/EnableExecutor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        void EnableExecutor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetTotalNumberOfQueuedSamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        int GetTotalNumberOfQueuedSamples();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetNumberOfQueuedSamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        int GetNumberOfQueuedSamples(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetTotalNumberOfRunningSamples", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        int GetTotalNumberOfRunningSamples();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/CurrentlyRunningSample", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        SampleExecutionInformationType CurrentlyRunningSample(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://instrument.example/pal3/api/v1/GetMaximumScriptSize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(ParameterType))]
        long GetMaximumScriptSize();
    }
}
