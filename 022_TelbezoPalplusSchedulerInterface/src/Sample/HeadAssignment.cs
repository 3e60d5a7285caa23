using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Indicates, whether a machine object shall be assigned by PAL, or whether it is predefined.
    /// </summary>
    public enum HeadAssignment
    {
        /// <summary>
        /// Machine objects that can be assigned to multiple heads.
        /// </summary>
        [XmlEnum("0")]
        Shared,

        /// <summary>
        /// Predefined left head 
        /// </summary>
        [XmlEnum("1")]
        LeftOnly,

        /// <summary>
        /// Predefined right head 
        /// </summary>
        [XmlEnum("2")]
        RightOnly
    }
}
