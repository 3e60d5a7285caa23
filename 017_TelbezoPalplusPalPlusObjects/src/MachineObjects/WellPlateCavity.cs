using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	
	/// <summary>
	/// Type for WellPlateCavityDescription
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class WellPlateCavity : MachineObjectData, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType {
		/// <summary>
		/// Registered type name used by the ModelObject attribute; it must stay equal to the stored
		/// description name.
		/// </summary>
		public const string TypeName = "WellPlateCavityDescription";

		/// <summary>
		/// Only wraps existing machine-object data; instances come from conversion, not from
		/// callers.
		/// </summary>
		internal WellPlateCavity(MachineObjectData dataObject) : base(dataObject) {}

		/// <summary>
		/// Creates a WellPlateCavity object that can be used for updating a machine object.
		/// The new object is always a copy of the actual parameter values.
		/// </summary>
		public WellPlateCavity CreateUpdateObject() {
			// Returns a typed copy, so changes made for an update do not touch this object until
			// applied.
			return base.CreateUpdateObject().ToModelObject<WellPlateCavity>();
		}

		/// <summary>
		/// Gets the ModelObjectAttribute (metadata) of the class.
		/// </summary>
		private static ModelObjectAttribute Metadata {
			// Throws if the ModelObject attribute is removed, because the first entry is indexed
			// without a check.
			get { return typeof(WellPlateCavity).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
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
		/// Gets the Index parameter accessor.
		/// </summary>
		/// <value>
		/// The Index parameter accessor.
		/// </value>
		public ParameterAccessor<Int32> Index {
			// Position of this cavity on its plate; the string names below are looked up at run
			// time, so a typo only fails when the accessor is used.
			get { return new ParameterAccessor<Int32>(this, "Index"); }
		}

		/// <summary>
		/// Gets the Offset parameter accessor.
		/// </summary>
		/// <value>
		/// The Offset parameter accessor.
		/// </value>
		public ParameterAccessor<Vector> Offset {
			// A fresh accessor is built per call; it reads the current value each time instead of
			// caching it.
			get { return new ParameterAccessor<Vector>(this, "Offset"); }
		}
	}
}
