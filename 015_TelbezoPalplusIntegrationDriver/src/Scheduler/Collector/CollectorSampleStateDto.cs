using System;
using System.Runtime.Serialization;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector {
  /// <summary>
  /// Derives from EventArgs, so one instance can serve as an event argument as well as a serialized
  /// data item.
  /// </summary>
  [DataContract]
  public class CollectorSampleStateDto: EventArgs {

    /// <summary>
    /// Gets or sets the sample id with changed state.
    /// </summary>
    /// <value>
    /// The sample identifier.
    /// </value>
    [DataMember]
    public String SampleId { get; set; }

    /// <summary>
    /// Gets or sets the state of the sample.
    /// </summary>
    /// <value>
    /// The state.
    /// </value>
    [DataMember]
    public PalPlusSampleState State { get; set; }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String" /> that represents this instance.
    /// </returns>
    public override string ToString() {
      // A null SampleId prints as empty.
      return string.Format("<{0} SampleId:{1}, State:{2}>", "CollectorSampleStateDto", SampleId, State);
    }
  }
}
