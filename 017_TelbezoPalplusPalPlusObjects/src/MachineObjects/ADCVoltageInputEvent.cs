/*
 * Wraps a machine data object as a typed ADC voltage input event and exposes its raw and converted
 * readings as parameters looked up by name. CreateUpdateObject returns the update copy converted
 * to this type, and each parameter property returns a new accessor bound to this instance.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, "ADCVoltageInputEventDescription")]
    public class ADCVoltageInputEvent : MachineObjectData, IComposite
    {
        /// <summary>
        /// Repeats the name given to the ModelObject attribute above, but the two are separate
        /// literals, so changing one leaves the other as it was.
        /// </summary>
        public const string TypeName = "ADCVoltageInputEventDescription";
        
        internal ADCVoltageInputEvent(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        public new ADCVoltageInputEvent CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ADCVoltageInputEvent>();
		}

        private static ModelObjectAttribute Metadata =>
            (typeof (ADCVoltageInputEvent).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0]) as ModelObjectAttribute;

        #region Parameters
        /// <summary>
        /// Raw ADC value
        /// </summary>
        public ParameterAccessor<int> ADCValue => new ParameterAccessor<int>(this, "ADCValue");

        /// <summary>
        /// Conversion from raw ADC value to voltage
        /// </summary>
        public ParameterAccessor<double> Voltage => new ParameterAccessor<double>(this, "Voltage");
        #endregion
    }
}
