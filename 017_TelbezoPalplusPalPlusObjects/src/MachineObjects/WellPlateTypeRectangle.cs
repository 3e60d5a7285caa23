using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	
	/// <summary>
	/// Type for WellPlateTypeRectangleDescription
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class WellPlateTypeRectangle : MachineObjectData, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, ITrayType, IWellPlateType {
		/// <summary>
		/// Registered type name for the ModelObject attribute; it must match the stored rectangle
		/// plate-type description.
		/// </summary>
		public const string TypeName = "WellPlateTypeRectangleDescription";

		/// <summary>
		/// Only created by wrapping existing machine-object data.
		/// </summary>
		internal WellPlateTypeRectangle(MachineObjectData dataObject) : base(dataObject) {}

		/// <summary>
		/// Creates a WellPlateTypeRectangle object that can be used for updating a machine object.
		/// The new object is always a copy of the actual parameter values.
		/// </summary>
		public WellPlateTypeRectangle CreateUpdateObject() {
			// Typed copy of the current values for use in an update.
			return base.CreateUpdateObject().ToModelObject<WellPlateTypeRectangle>();
		}

		/// <summary>
		/// Gets the ModelObjectAttribute (metadata) of the class.
		/// </summary>
		private static ModelObjectAttribute Metadata {
			// Throws if the ModelObject attribute is removed, since the first entry is indexed
			// directly.
			get { return typeof(WellPlateTypeRectangle).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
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
		/// Gets the TotalRowLengthY parameter accessor.
		/// </summary>
		/// <value>
		/// The TotalRowLengthY parameter accessor.
		/// </value>
		public ParameterAccessor<Double> TotalRowLengthY {
			// Overall row and column spans are stored beside Rows and Columns; nothing here checks
			// that they agree.
			get { return new ParameterAccessor<Double>(this, "TotalRowLengthY"); }
		}

		/// <summary>
		/// Gets the TotalColumnLengthX parameter accessor.
		/// </summary>
		/// <value>
		/// The TotalColumnLengthX parameter accessor.
		/// </value>
		public ParameterAccessor<Double> TotalColumnLengthX {
			get { return new ParameterAccessor<Double>(this, "TotalColumnLengthX"); }
		}

		/// <summary>
		/// Gets the Rows parameter accessor.
		/// </summary>
		/// <value>
		/// The Rows parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> Rows {
			// Integer grid counts; a plate of 8 rows and 12 columns gives 96 positions, but no
			// such product is stored or enforced here.
			get { return new ParameterAccessor<Int32>(this, "Rows"); }
		}

		/// <summary>
		/// Gets the Columns parameter accessor.
		/// </summary>
		/// <value>
		/// The Columns parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> Columns {
			get { return new ParameterAccessor<Int32>(this, "Columns"); }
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
		/// Gets the FirstSampleOffset parameter accessor.
		/// </summary>
		/// <value>
		/// The FirstSampleOffset parameter accessor.
		/// </value>
		public ParameterAccessor<Vector> FirstSampleOffset {
			// Vector-valued parameter; like all accessors it is tied to the literal parameter
			// name.
			get { return new ParameterAccessor<Vector>(this, "FirstSampleOffset"); }
		}

		/// <summary>
		/// Gets the IndexingOrientation parameter accessor.
		/// </summary>
		/// <value>
		/// The IndexingOrientation parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> IndexingOrientation {
			// Plain integer with no validation here, so any value read must be checked by the
			// consumer.
			get { return new ParameterAccessor<Int32>(this, "IndexingOrientation"); }
		}

		/// <summary>
		/// Gets the SlotSpan parameter accessor.
		/// </summary>
		/// <value>
		/// The SlotSpan parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> SlotSpan {
			// Integer parameter read without range checks here.
			get { return new ParameterAccessor<Int32>(this, "SlotSpan"); }
		}

		/// <summary>
		/// Gets the TeachingMandatory parameter accessor.
		/// </summary>
		/// <value>
		/// The TeachingMandatory parameter accessor.
		/// </value>
		public ParameterAccessor<Boolean> TeachingMandatory {
			get { return new ParameterAccessor<Boolean>(this, "TeachingMandatory"); }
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
			// Reference to a separate geometry object, not inline values.
			get { return new ParameterAccessor<MachineObjectReference>(this, "CavityGeometry"); }
		}
	}
}
