using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Drive Type of a rotative valve that allows to make absolute moves to defined positions.Axis with unlimited revolution.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class ValveDrive : MachineObjectData, IAxis, IPalDriveRotative, IValveDrive
    {
        /// <summary>
        /// Gets the type name of the model object.
        /// </summary>
        public const string TypeName = "ValveDriveDescription";

        /// <summary>
        /// Constructs a new  <see cref="ValveDrive" /> instance.
        /// </summary>
        /// <param name="dataObject">Data record of the new item.</param>
        internal ValveDrive(MachineObjectData dataObject) : base(dataObject)
        { }

        ///<summary>
        /// Converts MachineObjectData instance into ValveDrive update object (that is, copy) which can be use to change properties of ValveDrive object.
        /// </summary>
        /// <returns>ValveDrive update object.</returns>
        /// <remarks>
        ///     Extensions have to override this method only if they do add new properties to the object.
        ///     If instead only calculation, validation or default handlers are added/changed then overriding this method is not needed.
        /// </remarks>
        new public ValveDrive CreateUpdateObject()
        {
            // The `new` modifier hides rather than overrides; the result is an editable copy that
            // stays separate from this instance until saved.
            return (ValveDrive)(base.CreateUpdateObject().ToModelObject<ValveDrive>());
        }

		/// <summary>
        /// Gets the metadata item.
        /// </summary>
		private static ModelObjectAttribute Metadata
        {
		    get 
		    { 
		        // The attribute is read by reflection on every access, and index 0 throws if it is
		        // missing.
		        return (typeof(ValveDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
				
		    }
		}
        
        /// <summary>
        /// Gets the DeviceError parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceError
        {
            // DeviceError and DeviceErrorName are independent parameters and are not kept in sync
            // here.
            get { return new ParameterAccessor<System.Int32>(this, "DeviceError"); }
        }

		/// <summary>
        /// Gets the DeviceErrorName parameter accessor.
        /// </summary>
        public ParameterAccessor<System.String> DeviceErrorName
        {
            get { return new ParameterAccessor<System.String>(this, "DeviceErrorName"); }
        }

		/// <summary>
        /// Gets the DeviceState parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceState
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceState"); }
        }

		/// <summary>
        /// Gets the DeviceWriteMapId parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceWriteMapId
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceWriteMapId"); }
        }

		/// <summary>
        /// Gets the DynRedFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> DynRedFactor
        {
            // DynRedFactor is a raw double with no bounds here.
            get { return new ParameterAccessor<System.Double>(this, "DynRedFactor"); }
        }

		/// <summary>
        /// Gets the IsCalibrated parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsCalibrated
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsCalibrated"); }
        }

		/// <summary>
        /// Gets the IsHomed parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsHomed
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsHomed"); }
        }

		/// <summary>
        /// Gets the ActualPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ActualPosition
        {
            // ActualPosition, RawPosition and ReferencePosition are all stored; this class
            // computes none of them from the others.
            get { return new ParameterAccessor<System.Double>(this, "ActualPosition"); }
        }

		/// <summary>
        /// Gets the ValveType parameter accessor.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> ValveType
        {
            // ValveType is a reference to another object, while ValveTypeConfig is free text;
            // nothing here keeps the two consistent.
            get { return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "ValveType"); }
        }

		/// <summary>
        /// Gets the ValveTypeConfig parameter accessor.
        /// </summary>
        public ParameterAccessor<System.String> ValveTypeConfig
        {
            get { return new ParameterAccessor<System.String>(this, "ValveTypeConfig"); }
        }

		/// <summary>
        /// Gets the RawPosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> RawPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "RawPosition"); }
        }

		/// <summary>
        /// Gets the ReferencePositionOffset parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ReferencePositionOffset
        {
            // ReferencePositionOffset is stored alone, and this class does not apply it to any
            // position.
            get { return new ParameterAccessor<System.Double>(this, "ReferencePositionOffset"); }
        }

		/// <summary>
        /// Gets the ReferencePosition parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> ReferencePosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ReferencePosition"); }
        }

		/// <summary>
        /// Gets the HomeSpd parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> HomeSpd
        {
            get { return new ParameterAccessor<System.Double>(this, "HomeSpd"); }
        }

		/// <summary>
        /// Gets the GearTransmissionRatio parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> GearTransmissionRatio
        {
            // Nothing here prevents a zero gear ratio or conversion factor, which would break any
            // division by them in consuming code.
            get { return new ParameterAccessor<System.Double>(this, "GearTransmissionRatio"); }
        }

		/// <summary>
        /// Gets the LengthConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> LengthConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "LengthConversionFactor"); }
        }

		/// <summary>
        /// Gets the VelocityConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "VelocityConversionFactor"); }
        }

		/// <summary>
        /// Gets the AccelerationConversionFactor parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationConversionFactor"); }
        }

		/// <summary>
        /// Gets the PositionError parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> PositionError
        {
            // PositionError is stored without sign or limit checks.
            get { return new ParameterAccessor<System.Double>(this, "PositionError"); }
        }

		/// <summary>
        /// Gets the ShowLocation parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Boolean> ShowLocation
        {
            get { return new ParameterAccessor<System.Boolean>(this, "ShowLocation"); }
        }

		/// <summary>
        /// Gets the SwitchCount parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Int32> SwitchCount
        {
            // SwitchCount is Int32, so it tops out at 2,147,483,647; CumulatedDrive is a double
            // and does not wrap that way.
            get { return new ParameterAccessor<System.Int32>(this, "SwitchCount"); }
        }

		/// <summary>
        /// Gets the CumulatedDrive parameter accessor.
        /// </summary>
        public ParameterAccessor<System.Double> CumulatedDrive
        {
            get { return new ParameterAccessor<System.Double>(this, "CumulatedDrive"); }
        }

    }
}
