using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Defines a method editor parameter translation dictionary.
    /// This allows to change the «business accessible» name of a parameter 
    /// from the script being executed. Also allow Telbezo to clearly 
    /// communicate that a parameter has changed from m1.
    /// </summary>
    [DataContract]
    public class ParameterTranslation
    {
       /// <summary>
        /// Initializes a new instance of the <see cref="ParameterTranslation"/> class.
        /// Required to support the DataContract serialization
        /// </summary>
       public ParameterTranslation()
        {

        }

        /// <summary>
        /// Gets the current script-parameter name.
        /// This is the parameter name accessible to the methodscripting.
        /// </summary>
        [DataMemberAttribute]
        public string ParameterScriptName { get; internal set; }
    
        /// <summary>
        /// Gets the name of the parameter display name.
        /// </summary>
        /// <value>
        /// The name of the parameter display name.
        /// </value>
        [DataMemberAttribute]
        public string ParameterDisplayName { get; internal set; }

        /// <summary>
        /// Gets the parameter description.
        /// </summary>
        /// <value>
        /// The parameter description.
        /// </value>
        [DataMemberAttribute]
        public string ParameterDescription { get; internal set; }
    }
}
