using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// A method as saved to and loaded from a method file ("PAL3Method"): its name, the parameter
    /// values for the left and the right head and its script document.
    /// </summary>
    [DataContract]
    internal class MethodPersistance
    {
        /// <summary>
        /// Required for serialization.
        /// </summary>
        public MethodPersistance()
        {
        }

        internal MethodPersistance(string methodName)
        {
            MethodName = methodName;
        }

        [DataMember]
        internal string MethodName { get; set; }

        [DataMember]
        internal Dictionary<string, object> MethodValues { get; set; }

        [DataMember]
        internal Dictionary<string, object> MethodValuesRightHead { get; set; }

        [DataMember]
        internal XDocument ScriptDocument { get; set; }
    }
}
