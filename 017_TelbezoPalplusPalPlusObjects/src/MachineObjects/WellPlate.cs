using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	
	/// <summary>
	/// Type for WellPlateDescription
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class WellPlate : MachineObjectData, IEditChildrenProhibited, IMoveTarget, IObstacle, IPenetratable, ITeachable, ITeachTarget, ITray, IWellPlate {
		/// <summary>
		/// Registered type name for the ModelObject attribute; changing it detaches this class from
		/// existing plate objects.
		/// </summary>
		public const string TypeName = "WellPlateDescription";

		/// <summary>
		/// Only created by wrapping existing machine-object data.
		/// </summary>
		internal WellPlate(MachineObjectData dataObject) : base(dataObject) {}

		/// <summary>
		/// Creates a WellPlate object that can be used for updating a machine object.
		/// The new object is always a copy of the actual parameter values.
		/// </summary>
		public WellPlate CreateUpdateObject() {
			// The typed copy keeps the plate accessors usable on the update object.
			return base.CreateUpdateObject().ToModelObject<WellPlate>();
		}

		/// <summary>
		/// Gets the ModelObjectAttribute (metadata) of the class.
		/// </summary>
		private static ModelObjectAttribute Metadata {
			// Throws if the ModelObject attribute is missing, since the first entry is indexed
			// directly.
			get { return typeof(WellPlate).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// Gets the IsThreePointTaught parameter accessor.
		/// </summary>
		/// <value>
		/// The IsThreePointTaught parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> IsThreePointTaught {
			get { return new ParameterAccessor<Boolean>(this, "IsThreePointTaught"); }
		}

		/// <summary>
		/// Gets the HasCover parameter accessor.
		/// </summary>
		/// <value>
		/// The HasCover parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> HasCover {
			get { return new ParameterAccessor<Boolean>(this, "HasCover"); }
		}

		/// <summary>
		/// Gets the MaxVolume parameter accessor.
		/// </summary>
		/// <value>
		/// The MaxVolume parameter accessor.
		/// </value>
		public ParameterAccessor<Double> MaxVolume {
			get { return new ParameterAccessor<Double>(this, "MaxVolume"); }
		}

		/// <summary>
		/// Gets the WellPlateType parameter accessor.
		/// </summary>
		/// <value>
		/// The WellPlateType parameter accessor.
		/// </value>
		public ParameterAccessor<MachineObjectReference> WellPlateType {
			// Holds a reference to a separate plate-type object rather than the type's values, so
			// plate geometry is read through that object.
			get { return new ParameterAccessor<MachineObjectReference>(this, "WellPlateType"); }
		}

		/// <summary>
		/// Gets the CanWipeOff parameter accessor.
		/// </summary>
		/// <value>
		/// The CanWipeOff parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> CanWipeOff {
			get { return new ParameterAccessor<Boolean>(this, "CanWipeOff"); }
		}

		/// <summary>
		/// Gets the WipeOffOffset parameter accessor.
		/// </summary>
		/// <value>
		/// The WipeOffOffset parameter accessor.
		/// </value>
		public ParameterAccessor<Vector> WipeOffOffset {
			// Vector-valued parameter; like every accessor here it is bound by the literal name,
			// which must match the description.
			get { return new ParameterAccessor<Vector>(this, "WipeOffOffset"); }
		}

		/// <summary>
		/// Gets the HasFoil parameter accessor.
		/// </summary>
		/// <value>
		/// The HasFoil parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> HasFoil {
			get { return new ParameterAccessor<Boolean>(this, "HasFoil"); }
		}

		/// <summary>
		/// Gets the MaxIndex parameter accessor.
		/// </summary>
		/// <value>
		/// The MaxIndex parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> MaxIndex {
			// MaxIndex and PositionCount are separate parameters; nothing here keeps them
			// consistent with each other.
			get { return new ParameterAccessor<Int32>(this, "MaxIndex"); }
		}

		/// <summary>
		/// Gets the PositionCount parameter accessor.
		/// </summary>
		/// <value>
		/// The PositionCount parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> PositionCount {
			// Each call builds a new accessor reading the current value, so repeated reads see
			// updates made in between.
			get { return new ParameterAccessor<Int32>(this, "PositionCount"); }
		}
	}
}
