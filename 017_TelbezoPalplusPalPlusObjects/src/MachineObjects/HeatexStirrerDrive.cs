using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// HeatexStirrerDrive MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, HeatexStirrerDrive.TypeName)]
    public class HeatexStirrerDrive : MachineObjectData, IAxis, IComposite, IPalBusObject, IPalDrive, IPalDriveRotative
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-HeatexStirrerDrive
        /// </summary>
        public const string TypeName = "HeatexStirrerDriveDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly.
        /// </summary>
        internal HeatexStirrerDrive(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new HeatexStirrerDrive CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller keeps the HeatexStirrerDrive accessors.
			return base.CreateUpdateObject().ToModelObject<HeatexStirrerDrive>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] throws if the ModelObject attribute is taken off the class.
				return typeof(HeatexStirrerDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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
		/// Gets the ParameterAccessor for the 'DynRedFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> DynRedFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "DynRedFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'IsCalibrated' Parameter.
		/// </summary>
		public ParameterAccessor<bool> IsCalibrated
		{
			get
			{
				// Only this drive exposes IsCalibrated; the agitator exposes IsHomed but has no
				// calibrated flag.
				return new ParameterAccessor<bool>(this, "IsCalibrated");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'IsHomed' Parameter.
		/// </summary>
		public ParameterAccessor<bool> IsHomed
		{
			get
			{
				return new ParameterAccessor<bool>(this, "IsHomed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'ActualPosition' Parameter.
		/// </summary>
		public ParameterAccessor<double> ActualPosition
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualPosition");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'GearTransmissionRatio' Parameter.
		/// </summary>
		public ParameterAccessor<double> GearTransmissionRatio
		{
			get
			{
				// Gear ratio and the length, velocity and acceleration conversion factors together
				// map the drive to its axis units; all four are read as double.
				return new ParameterAccessor<double>(this, "GearTransmissionRatio");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'LengthConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> LengthConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "LengthConversionFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'VelocityConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> VelocityConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "VelocityConversionFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'AccelerationConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> AccelerationConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "AccelerationConversionFactor");
			}
		}
    }
}
