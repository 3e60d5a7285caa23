// Needed by 021 (Telbezo.Palplus, RemoteSchedulerService): the details of the scheduler's events
// (SampleStateChanged, StoppedAtNextActivity, ScheduleExecutionEvent, SequenceStarted/Finished,
// InjectedSignalSet), in the form of the other event details of this contract.
namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SourceBoundsType
    {
        [XmlAttribute]
        public int startLine { get; set; }

        [XmlAttribute]
        public int startColumn { get; set; }

        [XmlAttribute]
        public int endLine { get; set; }

        [XmlAttribute]
        public int endColumn { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class StoppedAtNextActivityEventArgsType
    {
        public ActivityType NextActivity { get; set; }

        public SourceBoundsType NextActivityBounds { get; set; }

        [XmlAttribute]
        public string clientId { get; set; }

        [XmlAttribute]
        public string sampleId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SampleStateChangedEventArgsType
    {
        [XmlAttribute]
        public string clientId { get; set; }

        [XmlAttribute]
        public string sampleId { get; set; }

        [XmlAttribute]
        public string newState { get; set; }

        [XmlAttribute]
        public string invalidReason { get; set; }

        [XmlAttribute]
        public DateTime timestamp { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class InjectedSignalEventArgsType
    {
        [XmlAttribute]
        public string outputSignalGuid { get; set; }

        [XmlAttribute]
        public string sampleId { get; set; }

        [XmlAttribute]
        public string chromatographGuid { get; set; }

        [XmlAttribute]
        public DateTime timestamp { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class SequenceEventArgsType
    {
        [XmlAttribute]
        public long sequenceId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public partial class ScheduleEventArgsType
    {
        [XmlAttribute]
        public string eventType { get; set; }

        [XmlAttribute]
        public int actionblockId { get; set; }

        [XmlAttribute]
        public string guid { get; set; }

        [XmlAttribute]
        public DateTime timestamp { get; set; }

        [XmlAttribute]
        public int startTime { get; set; }

        [XmlAttribute]
        public int duration { get; set; }

        [XmlAttribute]
        public int state { get; set; }
    }
}
