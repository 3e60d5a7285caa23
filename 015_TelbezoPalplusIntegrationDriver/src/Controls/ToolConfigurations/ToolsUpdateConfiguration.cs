namespace Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
    using Telbezo.Palplus.PalPlusApi;

    #region XML Serialization Support
    /* If you want to create a Instance of a ControlConfiguration that is serializable than to create a default constructor  *
     * This is because in Version 2.8 we serialize the created parameters to a son object. There is no other chance to       *
     * create an instance of such a structure. Before version 2.8 the instance was created by serializing the whole          *
     * configuration to a wrapped XML node. In this node the default contstructor was never used.                            */

    /// <summary>
    /// Offline ControlConfiguration which is used to create the ToolsUpdateConfigurationUserControl
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class ToolsUpdateConfiguration : OfflineControlConfiguration
    {
        /// <summary> Initializes a new instance of the ToolsUpdateConfiguration class. </summary>
        public ToolsUpdateConfiguration()
        {
            // Starts with an empty list so callers can add per-tool configurations without a null
            // check; Tools has no such default and is null until set.
            this.ToolUpdateConfigurations = new List<ToolUpdateConfiguration>();
        }


        /// <summary>
        /// This list holds the individual configurations for the individual tools.
        /// For each tool exactly one configuration must be present.
        /// </summary>
        [DataMember]
        public List<ToolUpdateConfiguration> ToolUpdateConfigurations
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether or not the robot has to dual heads
        /// </summary>
        [DataMember]
        public bool IsDualHead
        {
            get;
            set;
        }

        /// <summary>
        /// com.telbezo.pal.ToolUpdateControl
        /// </summary>
        [DataMember]
        public Guid LeftHeadToolControl
        {
            get;
            set;
        }

        /// <summary>
        /// com.telbezo.pal.ToolUpdateControl
        /// </summary>
        [DataMember]
        public Guid RightHeadToolControl
        {
            get;
            set;
        }

        /// <inheritdoc/>
        public override void ValidateParameters()
        {
            return;
        }

        /// <summary>
        /// Gets or sets the tools.
        /// </summary>
        [DataMember]
        public List<Uri> Tools
        {
            get;
            set;
        }

        /// <summary>
        /// indicates whether user interface allows to edit more than the first tool
        /// </summary>
        [DataMember]
        public bool CanOnlyShowOneTool
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a list of available tools.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetTools()
        {
            // Asks for every object with the ITool capability, with all parameters; the result
            // depends on the data service, not on the Tools list.
            return this.DataService.GetMachineObjects(MachineObjectReference.FromCapability("ITool"), ParameterFragment.All, false);
        }


        /// <summary>
        /// RequestMachineDataObjects
        /// </summary>
        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            // Declares the ITool capability as the machine data this control needs, matching what
            // GetTools queries.
            get
            {
                yield return MachineObjectReference.FromCapability("ITool");
            }
        }

        /// <summary>
        /// RequiredParameterNames
        /// </summary>
        public override IEnumerable<string> RequiredParameterNames
        {
            get
            {
                // Yields nothing, so no named parameters are required for this control.
                yield break;
            }
        }
    }
    #endregion
}
