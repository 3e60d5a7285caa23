namespace Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

    /// <summary>
    /// Defines the base data for a plugin light.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, PlugInLightMachineObjectBaseData.TypeName)]
    public class PlugInLightMachineObjectBaseData : MachineObjectData
    {
        /// <summary>
        /// Name of the object given in the core description.
        /// </summary>
        public const string TypeName = "PlugInLightMachineObjectBaseDataDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInLightMachineObjectBaseData"/> class.
        /// </summary>
        /// <param name="dataObject">The underlying data object.</param>
        public PlugInLightMachineObjectBaseData(IMachineObjectData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Create an object equal to the current containing updated values.
        /// </summary>
        /// <returns>A <see cref="PlugInLightMachineObjectBaseData"/> object.</returns>
        public new PlugInLightMachineObjectBaseData CreateUpdateObject()
        {
            // base.CreateUpdateObject returns untyped data, which is wrapped again so the typed
            // accessors stay available. Because of new, a call through a MachineObjectData
            // reference gets the untyped result.
            return new PlugInLightMachineObjectBaseData(base.CreateUpdateObject());
        }

        #region Metadata

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // inherit is false, so only this class's own attribute is read. Indexing [0]
                // relies on the attribute declared on this class.
                return typeof(PlugInLightMachineObjectBaseData).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter Accessors

        #region Base

        /// <summary>
        /// Gets the Ip-Adress of the PaLight Adapter.
        /// </summary>
        public ParameterAccessor<string> AdapterAddress
        {
            get
            {
                // Each get builds a fresh accessor. It holds no value, only this object as
                // container and the parameter name.
                return new ParameterAccessor<string>(this, "AdapterAddressWritable");
            }
        }

        /// <summary>
        /// Gets the Port of the PaLight Adapter.
        /// </summary>
        public ParameterAccessor<int> AdapterPort
        {
            get
            {
                return new ParameterAccessor<int>(this, "AdapterPortWritable");
            }
        }

        /// <summary>
        /// Gets the MAC address of the PaLight Adapter.
        /// </summary>
        public ParameterAccessor<string> AdapterMacAddress
        {
            get
            {
                return new ParameterAccessor<string>(this, "AdapterMACAddress");
            }
        }

        /// <summary>
        /// Gets the current state of the PaLight Adapter.
        /// </summary>
        public ParameterAccessor<string> AdapterState
        {
            get
            {
                return new ParameterAccessor<string>(this, "AdapterState");
            }
        }

        /// <summary>
        /// Gets the Integer representation of the state of the adapter.
        /// </summary>
        public ParameterAccessor<int> AdapterStateCode
        {
            get
            {
                return new ParameterAccessor<int>(this, "AdapterStateCode");
            }
        }

        /// <summary>
        /// Gets the adapter state.
        /// </summary>
        public PluginLightState State
        {
            get
            {
                try
                {
                    // ValueOrDefault yields 0 when no code is set, so an unset code maps to the
                    // PluginLightState member at 0. An int-to-enum cast never throws and does no
                    // range check: an unknown code becomes an undefined enum value, and only
                    // failures while reading the parameter end up as Error.
                    return (PluginLightState)this.AdapterStateCode.ValueOrDefault;
                }
                catch (System.Exception)
                {
                    return PluginLightState.Error;
                }
            }
        }

        /// <summary>
        /// Gets the object describing the LED IDs (1 - 12 if two adapters are connected).
        /// </summary>
        public ParameterAccessor<string> AdapterSerialInformation
        {
            get
            {
                return new ParameterAccessor<string>(this, "AdapterSerialInformation");
            }
        }

        /// <summary>
        /// Gets the error text, which is set if the AdapterState is 'InError'.
        /// </summary>
        public ParameterAccessor<string> AdapterError
        {
            get
            {
                return new ParameterAccessor<string>(this, "AdapterError");
            }
        }

        #endregion

        #endregion
    }
}
