using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Defines values necessary to customize a completely configured method display.
    /// Used when obtaining multiple params for editing at the same time
    /// e.g. when a method editor is called from the Sample Manager.
    /// </summary>
    [DataContract]
    public class MethodConfiguration : OfflineControlConfiguration
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodConfiguration"/> class.
        /// </summary>
        internal MethodConfiguration()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodConfiguration"/> class.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        internal MethodConfiguration(string methodName)
        {
            // Only the name is set here; the parameters, values and groups are assigned later
            // through the internal setters.
            this.MethodName = methodName;
        }

        #endregion
        #region Public Server configurable Properties and Members

        /// <summary>
        /// Gets a value indicating whether this instance has data loaded for one or both heads.
        /// </summary>
        [DataMemberAttribute]
        public bool HasDataLoaded { get; internal set; }

        /// <summary>
        /// Gets the name of the method.
        /// </summary>
        /// <value>The name of the method.</value>
        [DataMemberAttribute]
        public string MethodName { get; internal set; }

        /// <summary>
        /// Gets the method parameters.
        /// </summary>
        /// <value>The method parameters.</value>
        [DataMemberAttribute]
        public List<IParameterDescription> MethodParameters { get; internal set; }

        /// <summary>
        /// Gets the current method values, if any.
        /// </summary>
        /// <value>The method values.</value>
        [DataMemberAttribute]
        public IDictionary<string, object> MethodValues { get; internal set; }

        /// <summary>
        /// Gets the current method values for the right-hand head, if any.
        /// </summary>
        [DataMemberAttribute]
        public IDictionary<string, object> RightMethodValues { get; internal set; }

        /// <summary>
        /// Gets a value indicating whether to configure the right-hand head.
        /// </summary>
        [DataMemberAttribute]
        public bool IsUsingRightHead { get; internal set; }

        /// <summary>
        /// Gets the method groups.
        /// </summary>
        /// <value>The method groups.</value>
        [DataMemberAttribute]
        public List<MethodGroup> Groups { get; internal set; }

        /// <summary>
        /// Gets a description of the method.
        /// </summary>
        /// <value>The description.</value>
        [DataMemberAttribute]
        public string MethodDescription { get; internal set; }

        /// <summary>
        /// Gets the collection of parameter translations.
        /// </summary>
        [DataMemberAttribute]
        public List<ParameterTranslation> ParameterTranslations { get; internal set; }
        #endregion

        #region Overridable members
        /// <summary>
        /// Validates the configured values.
        /// </summary>
        /// <remarks>Called by UI if using Uri parameters, before serializing request.
        /// No validation is performed.
        /// </remarks>
        public override void ValidateParameters()
        {
        }

        /// <summary>
        /// Gets the names of the required parameters.
        /// </summary>
        /// <value>The configuration parameter name.</value>
        /// <remarks>Abstract method overridden to provide a list of required parameters for 
        /// the method editor control (e.g. Method, LeftTip etc.)</remarks>
        public override IEnumerable<string> RequiredParameterNames
        {
            get 
            {
                // An empty array: the method editor has no parameters that must be supplied.
                return new string[0];
            }
        }

        /// <summary>
        /// Gets the types required for the ui.
        /// </summary>
        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            // No machine objects are requested for this configuration.
            get { yield break; }
        }
        #endregion

    }
}
