using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector
{
    /// <summary>
    /// Represent an updated schedule of a machine.
    /// </summary>
    [DataContract]
    public class CollectorUpdateDto
    {
        /// <summary>
        /// Used by deserialization only. SampleData stays null unless the serializer fills it.
        /// </summary>
        private CollectorUpdateDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectorUpdateDto"/> class.
        /// </summary>
        /// <param name="sampleData">The sample data array.</param>
        public CollectorUpdateDto(SampleDataDto[] sampleData)
        {
            // Copies the array into a new list. A null array makes ToList throw
            // ArgumentNullException.
            SampleData=sampleData.ToList();
        }



        /// <summary>
        /// Initializes a new instance of the <see cref="CollectorUpdateDto"/> class.
        /// </summary>
        /// <param name="activeSampleData">The active sample data.</param>
        public CollectorUpdateDto(List<SampleDataDto> activeSampleData)
{
    // Keeps the caller's list itself, so later changes to that list show up in this object.
    SampleData=activeSampleData;
        }

        /// <summary>
        /// Gets or sets the sample data of the updated samples.
        /// </summary>
        /// <value>
        /// The sample data.
        /// </value>
        [DataMember]
        public List<SampleDataDto> SampleData { get; set; }
    }
}
