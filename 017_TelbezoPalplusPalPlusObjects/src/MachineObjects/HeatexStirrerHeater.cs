using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// HeatexStirrerHeater MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, HeatexStirrerHeater.TypeName)]
    public class HeatexStirrerHeater : MachineObjectData, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher, IPalBusObject
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-HeatexStirrerHeater
        /// </summary>
        public const string TypeName = "HeatexStirrerHeaterDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly.
        /// </summary>
        internal HeatexStirrerHeater(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new HeatexStirrerHeater CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller keeps the HeatexStirrerHeater accessors.
			return base.CreateUpdateObject().ToModelObject<HeatexStirrerHeater>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Throws if the ModelObject attribute is missing, since [0] is read without a
				// check.
				return typeof(HeatexStirrerHeater).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceError' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceError
		{
			get
			{
				// DeviceError, DeviceErrorName, DeviceState and DeviceWriteMapId are the same four
				// device-status parameters that every IPalBusObject class in this set exposes.
				return new ParameterAccessor<int>(this, "DeviceError");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceErrorName' Parameter.
		/// </summary>
		public ParameterAccessor<String> DeviceErrorName
		{
			get
			{
				return new ParameterAccessor<String>(this, "DeviceErrorName");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceState' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceState
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceState");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceWriteMapId' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceWriteMapId
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceWriteMapId");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'ActualTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> ActualTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSetpoint' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSetpoint
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSetpoint");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MaxTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> MaxTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "MaxTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MinTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> MinTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "MinTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'StandbyTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> StandbyTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "StandbyTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CalibrationTemperature1' Parameter.
		/// </summary>
		public ParameterAccessor<double> CalibrationTemperature1
		{
			get
			{
				// CalibrationTemperature1 and CalibrationTemperature2 go with the sensor offset
				// and gain below, as required by ICalibratableTemperatureControl.
				return new ParameterAccessor<double>(this, "CalibrationTemperature1");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CalibrationTemperature2' Parameter.
		/// </summary>
		public ParameterAccessor<double> CalibrationTemperature2
		{
			get
			{
				return new ParameterAccessor<double>(this, "CalibrationTemperature2");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSensorOffset' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSensorOffset
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSensorOffset");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSensorGain' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSensorGain
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSensorGain");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'StandbyTempControl' Parameter.
		/// </summary>
		public ParameterAccessor<bool> StandbyTempControl
		{
			get
			{
				return new ParameterAccessor<bool>(this, "StandbyTempControl");
			}
		}
    }
}
