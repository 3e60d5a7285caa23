using System;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// One entry of the history of a vial position shown by the tray status control: the state
    /// of the vial with the batch and job that led to it and their log texts.
    /// </summary>
    [DataContract]
    public class SamplePositionHistory
    {
        private SamplePositionHistory()
        {
        }

        /// <summary>
        /// Creates an entry without log texts.
        /// </summary>
        public static SamplePositionHistory Create(VialStates state, string batchId, string id)
        {
            return Create(state, batchId, id, null, null, null);
        }

        /// <summary>
        /// Creates an entry stamped with the current time.
        /// </summary>
        public static SamplePositionHistory Create(VialStates state, string batchId, string id, string info, string error, string log)
        {
            return new SamplePositionHistory
            {
                State = state,
                BatchID = batchId,
                ID = id,
                Info = info,
                Error = error,
                Log = log,
                TimeStamp = DateTime.Now
            };
        }

        [DataMember]
        public VialStates State { get; internal set; }

        [DataMember]
        public string BatchID { get; internal set; }

        /// <summary>
        /// Id of the job (sample).
        /// </summary>
        [DataMember]
        public string ID { get; internal set; }

        [DataMember]
        public string Info { get; internal set; }

        [DataMember]
        public string Error { get; internal set; }

        [DataMember]
        public string Log { get; internal set; }

        [DataMember]
        public DateTime TimeStamp { get; internal set; }
    }
}
