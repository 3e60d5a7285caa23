using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// HeatModule MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, HeatModule.TypeName)]
    public class HeatModule : MachineObjectData, IComposite, IDataPublisher, IPalBusObject, ITemperatureControl
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-HeatModule
        /// </summary>
        public const string TypeName = "HeatModuleDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly.
        /// </summary>
        internal HeatModule(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new HeatModule CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller keeps the HeatModule accessors.
			return base.CreateUpdateObject().ToModelObject<HeatModule>();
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
				return typeof(HeatModule).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceError' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceError
		{
			get
			{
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
		/// Gets the ParameterAccessor for the 'CurrentLimit' Parameter.
		/// </summary>
		public ParameterAccessor<double> CurrentLimit
		{
			get
			{
				// Unlike the stirrer heater, this module also exposes controller tuning: current
				// limit, slope, PID terms and output limits.
				return new ParameterAccessor<double>(this, "CurrentLimit");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MaximumSlope' Parameter.
		/// </summary>
		public ParameterAccessor<double> MaximumSlope
		{
			get
			{
				return new ParameterAccessor<double>(this, "MaximumSlope");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PIDGain' Parameter.
		/// </summary>
		public ParameterAccessor<double> PIDGain
		{
			get
			{
				return new ParameterAccessor<double>(this, "PIDGain");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PIDITimeConst' Parameter.
		/// </summary>
		public ParameterAccessor<double> PIDITimeConst
		{
			get
			{
				return new ParameterAccessor<double>(this, "PIDITimeConst");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PIDDTimeConst' Parameter.
		/// </summary>
		public ParameterAccessor<double> PIDDTimeConst
		{
			get
			{
				return new ParameterAccessor<double>(this, "PIDDTimeConst");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PIDDFilterTimeConst' Parameter.
		/// </summary>
		public ParameterAccessor<double> PIDDFilterTimeConst
		{
			get
			{
				return new ParameterAccessor<double>(this, "PIDDFilterTimeConst");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureErrorLimit' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureErrorLimit
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureErrorLimit");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'IntegratorOutputLimit' Parameter.
		/// </summary>
		public ParameterAccessor<double> IntegratorOutputLimit
		{
			get
			{
				// The integrator output limit is kept apart from OutputLimit below; both are read
				// as double.
				return new ParameterAccessor<double>(this, "IntegratorOutputLimit");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'OutputLimit' Parameter.
		/// </summary>
		public ParameterAccessor<double> OutputLimit
		{
			get
			{
				return new ParameterAccessor<double>(this, "OutputLimit");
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
