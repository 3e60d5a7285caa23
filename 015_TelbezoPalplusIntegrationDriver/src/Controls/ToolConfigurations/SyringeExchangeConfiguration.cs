namespace Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations
{
    using System;
    using System.Runtime.Serialization;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.PalPlusApi.Remote;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;

    #region XML Serialization Support
    /* If you want to create a Instance of a ControlConfiguration that is serializable than create a default constructor  *
     * This is because in Version 2.8 we serialize the created parameters to a son object. There is no other chance to       *
     * create an instance of such a structure. Before version 2.8 the instance was created by serializing the whole          *
     * configuration to a wrapped XML node. In this node the default contstructor was never used.                            */

    [Serializable]
    [DataContract]
    public sealed class SyringeExchangeConfiguration : ControlConfiguration
    {
        /// <summary>
        /// Parameterless constructor for the conversion path; ToolConfiguration stays null, which
        /// makes ValidateParameters throw and the autosampler behaviour report None.
        /// </summary>
        internal SyringeExchangeConfiguration()
            : base(null)
        {
            // only for userControlConvert.convertParameterWithDrivertableDatatoStruct
        }

        internal SyringeExchangeConfiguration(
            Uri toolToConfigure, PalRemoteAddress hostAddress)
            : base(null)
        {
            // Delegates the real work to a tool update configuration for the same tool;
            // InitializeMachineData and SaveResult both go through it.
            this.ToolConfiguration = new ToolUpdateConfiguration(toolToConfigure);
            this.IsOfflineSimulation = false;
            this.Tool = toolToConfigure;
            this.HostAddress = hostAddress;
        }

        /// <summary>
        /// Forwards to the tool configuration, so this throws when ToolConfiguration is null.
        /// </summary>
        protected internal override void InitializeMachineData()
        {
            // call the method of the tool configuration -> core workflow update the tools of the robot arms
            this.ToolConfiguration.InitializeMachineData();
        }

        /// <summary>
        /// The tool handling behavoir of the left tool, currently used to handle the behavoir of the autosampler.
        /// </summary>
        public ToolHandlingBehavior AutosamplerToolHandlingBehavoir
        {
            get
            {
                // Without a tool configuration no robot can be asked, so None is reported instead
                // of throwing.
                if (this.ToolConfiguration == null)
                {
                    return ToolHandlingBehavior.None;
                }
                // Reading Robot here may build the robot on first access.
                return this.ToolConfiguration.Robot.ToolHandlingLeft;
            }
        }

        #region Parameters

        /// <summary>
        /// Gets or sets a value indicating whether isOfflineSimulation is used.
        /// </summary>
        [DataMember]
        internal bool IsOfflineSimulation
        {
            get;
            set;
        }

        [DataMember]
        public Uri Tool
        {
            get;
            set;
        }

        [DataMember]
        public ToolUpdateConfiguration ToolConfiguration
        {
            get;
            set;
        }

        [DataMember]
        public PalRemoteAddress HostAddress
        {
            get;
            internal set;
        }

        /// <summary>
        /// ToolConfiguration is the only required member, because every operation of this class
        /// forwards to it.
        /// </summary>
        public override void ValidateParameters()
        {
            if (this.ToolConfiguration == null)
            {
                throw new ArgumentNullException("The ToolConfiguration parameter is Null.");
            }
        }

        /// <summary>
        /// The saved result is the tool configuration's own packet; nothing from this wrapper is
        /// added to it.
        /// </summary>
        public override UserControlDataPacket SaveResult(bool retainMachineData)
        {
            return this.ToolConfiguration.SaveResult(retainMachineData);
        }
        #endregion Parameters

    }
    #endregion XML Serialization Support
}
