using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	
	/// <summary>
	/// Type for WellDescription
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class Well : MachineObjectData {
		/// <summary>
		/// The registered type name that ties this class to its machine-object description; the
		/// ModelObject attribute reads it, so renaming it breaks the mapping to stored objects.
		/// </summary>
		public const string TypeName = "WellDescription";

		/// <summary>
		/// Internal so that instances are only made by wrapping existing machine-object data, as
		/// the ToModelObject conversion does.
		/// </summary>
		internal Well(MachineObjectData dataObject) : base(dataObject) {}

		/// <summary>
		/// Creates a Well object that can be used for updating a machine object.
		/// The new object is always a copy of the actual parameter values.
		/// </summary>
		public Well CreateUpdateObject() {
			// The base call makes the copy; the cast back keeps the typed parameter accessors
			// available on the copy.
			return base.CreateUpdateObject().ToModelObject<Well>();
		}

		/// <summary>
		/// Gets the ModelObjectAttribute (metadata) of the class.
		/// </summary>
		private static ModelObjectAttribute Metadata {
			// Reads the attribute declared on this class only; indexing the first entry throws if
			// the attribute is ever removed.
			get { return typeof(Well).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// Gets the ActualLiquidVolume parameter accessor.
		/// </summary>
		/// <value>
		/// The ActualLiquidVolume parameter accessor.
		/// </value>
		public ParameterAccessor<Double> ActualLiquidVolume {
			// Each get builds a fresh accessor bound to this object, so holding one does not
			// snapshot the value. The parameter name must match the description exactly.
			get { return new ParameterAccessor<Double>(this, "ActualLiquidVolume"); }
		}
	}
}
