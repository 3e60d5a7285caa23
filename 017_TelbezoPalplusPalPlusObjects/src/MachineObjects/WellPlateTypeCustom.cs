using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	
	/// <summary>
	/// Type for WellPlateTypeCustomDescription
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class WellPlateTypeCustom : MachineObjectData, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, ITrayType, IWellPlateType {
		/// <summary>
		/// Registered type name for the ModelObject attribute; it must match the stored plate-type
		/// description.
		/// </summary>
		public const string TypeName = "WellPlateTypeCustomDescription";

		/// <summary>
		/// Only created by wrapping existing machine-object data.
		/// </summary>
		internal WellPlateTypeCustom(MachineObjectData dataObject) : base(dataObject) {}

		/// <summary>
		/// Creates a WellPlateTypeCustom object that can be used for updating a machine object.
		/// The new object is always a copy of the actual parameter values.
		/// </summary>
		public WellPlateTypeCustom CreateUpdateObject() {
			// Returns a typed copy of the current parameter values for use in an update.
			return base.CreateUpdateObject().ToModelObject<WellPlateTypeCustom>();
		}

		/// <summary>
		/// Gets the ModelObjectAttribute (metadata) of the class.
		/// </summary>
		private static ModelObjectAttribute Metadata {
			// Throws if the ModelObject attribute is removed, because the first entry is indexed
			// without a check.
			get { return typeof(WellPlateTypeCustom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// Gets the IsImmutable parameter accessor.
		/// </summary>
		/// <value>
		/// The IsImmutable parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> IsImmutable {
			get { return new ParameterAccessor<Boolean>(this, "IsImmutable"); }
		}

		/// <summary>
		/// Gets the IsEmbeddedResource parameter accessor.
		/// </summary>
		/// <value>
		/// The IsEmbeddedResource parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> IsEmbeddedResource {
			get { return new ParameterAccessor<Boolean>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// Gets the CavityDepth parameter accessor.
		/// </summary>
		/// <value>
		/// The CavityDepth parameter accessor.
		/// </value>
		public ParameterAccessor<Double> CavityDepth {
			// Cavity size parameters are plain doubles; no range or unit check is made here, so
			// callers must handle missing or zero values.
			get { return new ParameterAccessor<Double>(this, "CavityDepth"); }
		}

		/// <summary>
		/// Gets the CavityDiameter parameter accessor.
		/// </summary>
		/// <value>
		/// The CavityDiameter parameter accessor.
		/// </value>
		public ParameterAccessor<Double> CavityDiameter {
			get { return new ParameterAccessor<Double>(this, "CavityDiameter"); }
		}

		/// <summary>
		/// Gets the SlotOffset parameter accessor.
		/// </summary>
		/// <value>
		/// The SlotOffset parameter accessor.
		/// </value>
		public ParameterAccessor<Vector> SlotOffset {
			// Vector-valued parameter addressed by its literal name like all others.
			get { return new ParameterAccessor<Vector>(this, "SlotOffset"); }
		}

		/// <summary>
		/// Gets the ZTolerance parameter accessor.
		/// </summary>
		/// <value>
		/// The ZTolerance parameter accessor.
		/// </value>
		public ParameterAccessor<Double> ZTolerance {
			get { return new ParameterAccessor<Double>(this, "ZTolerance"); }
		}

		/// <summary>
		/// Gets the LengthX parameter accessor.
		/// </summary>
		/// <value>
		/// The LengthX parameter accessor.
		/// </value>
		public ParameterAccessor<Double> LengthX {
			get { return new ParameterAccessor<Double>(this, "LengthX"); }
		}

		/// <summary>
		/// Gets the LengthY parameter accessor.
		/// </summary>
		/// <value>
		/// The LengthY parameter accessor.
		/// </value>
		public ParameterAccessor<Double> LengthY {
			get { return new ParameterAccessor<Double>(this, "LengthY"); }
		}

		/// <summary>
		/// Gets the LengthZ parameter accessor.
		/// </summary>
		/// <value>
		/// The LengthZ parameter accessor.
		/// </value>
		public ParameterAccessor<Double> LengthZ {
			get { return new ParameterAccessor<Double>(this, "LengthZ"); }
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
		/// Gets the PenetrationSpeed parameter accessor.
		/// </summary>
		/// <value>
		/// The PenetrationSpeed parameter accessor.
		/// </value>
		public ParameterAccessor<Double> PenetrationSpeed {
			// Penetration and depenetration speeds are separate parameters and may differ.
			get { return new ParameterAccessor<Double>(this, "PenetrationSpeed"); }
		}

		/// <summary>
		/// Gets the DepenetrationSpeed parameter accessor.
		/// </summary>
		/// <value>
		/// The DepenetrationSpeed parameter accessor.
		/// </value>
		public ParameterAccessor<Double> DepenetrationSpeed {
			get { return new ParameterAccessor<Double>(this, "DepenetrationSpeed"); }
		}

		/// <summary>
		/// Gets the DefNdlPenetrDepth parameter accessor.
		/// </summary>
		/// <value>
		/// The DefNdlPenetrDepth parameter accessor.
		/// </value>
		public ParameterAccessor<Double> DefNdlPenetrDepth {
			get { return new ParameterAccessor<Double>(this, "DefNdlPenetrDepth"); }
		}

		/// <summary>
		/// Gets the SupportsBottomSense parameter accessor.
		/// </summary>
		/// <value>
		/// The SupportsBottomSense parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> SupportsBottomSense {
			get { return new ParameterAccessor<Boolean>(this, "SupportsBottomSense"); }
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
		/// Gets the CavityGeometry parameter accessor.
		/// </summary>
		/// <value>
		/// The CavityGeometry parameter accessor.
		/// </value>
		public ParameterAccessor<MachineObjectReference> CavityGeometry {
			// Reference to a separate geometry object rather than inline values, so the cavity
			// shape is read through that object.
			get { return new ParameterAccessor<MachineObjectReference>(this, "CavityGeometry"); }
		}
	}
}
