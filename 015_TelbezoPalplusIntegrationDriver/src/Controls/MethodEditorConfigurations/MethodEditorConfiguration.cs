using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Defines values necessary to customize a completely configured method display.
    /// Used when obtaining multiple params for editing at the same time
    /// e.g. when a method editor is called from the Sample Manager.
    /// </summary>
    [DataContract]
    public sealed class MethodEditorConfiguration : ControlConfiguration
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodEditorConfiguration"/> class.
        /// </summary>
        internal MethodEditorConfiguration() : base(PalPlusApi.PalPlusMachineServiceFactory.CreateOffline())
        {
            // The serialization constructor still creates a head configuration, so
            // ConfigurationHeads is never null after construction.
            ConfigurationHeads = new MethodConfiguration();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodEditorConfiguration"/> class.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        internal MethodEditorConfiguration(string methodName) : base(PalPlusApi.PalPlusMachineServiceFactory.CreateOffline())
        {
            ConfigurationHeads = new MethodConfiguration(methodName);
        }

        #endregion

        #region Public Server configurable Properties and Members

        /// <summary>
        /// Gets the method configuration.
        /// </summary>
        /// <value>The method configuration.</value>
        [DataMemberAttribute]
        public MethodConfiguration ConfigurationHeads { get; private set;}
        #endregion

        #region Overridable members
        /// <summary>
        /// Initializes the machine data.
        /// </summary>
        /// <remarks>Called by the UI when all properties passed from the <see cref="IControlFacade"/> have 
        /// been de-serialized. 
        /// Override to load and prepare the data that will be presented to the user.
        /// </remarks>
        protected internal override void InitializeMachineData()
        {
            // The method configuration receives the UI's initialization call.
            ConfigurationHeads.InitializeMachineData();
        }

        /// <summary>
        /// Validates the configured values.
        /// </summary>
        /// <remarks>Called by UI before serializing request.
        /// Delegates the validation to the method configuration.
        /// </remarks>
        public override void ValidateParameters()
        {
            // MethodConfiguration performs no checks, so validation currently never throws.
            ConfigurationHeads.ValidateParameters();
        }

        /// <summary>
        /// Saves the results of the configuration.
        /// </summary>
        /// <remarks>
        /// Called by driver UI.
        /// </remarks>
        /// <param name="retainMachineData">if set to <c>true</c> retain machine data.</param>
        /// <returns>a <see cref="UserControlDataPacket"/> instance containing the results of the configuration.</returns>
        public override UserControlDataPacket SaveResult(bool retainMachineData)
        {
            // The heads save first so their results are in place before this object is wrapped in
            // the packet.
            ConfigurationHeads.SaveResult(retainMachineData);

            UserControlDataPacket userControlDataPacket = new UserControlDataPacket(this);
            // Marks the packet as a result rather than a request.
            userControlDataPacket.ExchangeStateInternal = DataExchange.ExchangeMode.Result;
            return userControlDataPacket;
        }
        #endregion

    }
}
