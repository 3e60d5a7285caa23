/*
 * Defines typed model-object wrappers for needle types and needle guide types. Each wrapper is a
 * thin shell over a MachineObjectData handed to an internal constructor. Six needle-type classes
 * expose the same nineteen named parameters, and five guide classes expose only Id and Offset.
 * Every property read builds a fresh ParameterAccessor bound to the instance and a literal
 * parameter name. Each class carries a ModelObject attribute whose name string is repeated in a
 * TypeName constant, and CreateUpdateObject converts the base class's update object back into the
 * same concrete type; none of the classes declares instance fields of its own.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// Registers the class as a MachineObject model type under this name string. TypeName below
	/// holds the same text, but the two literals are not linked, so renaming one without the other
	/// leaves them out of step.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleTypeGenericDescription")]
	public class NeedleTypeGeneric : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		/// <summary>
		/// Public copy of the attribute's name string, so callers can use the type name without
		/// reflecting over the attribute; it matches the attribute text character for character.
		/// </summary>
		public const string TypeName = "NeedleTypeGenericDescription";

		/// <summary>
		/// Internal, so only code in this assembly can wrap an existing data object. The explicit
		/// cast makes the call bind to the base constructor taking IMachineObjectData, and the body
		/// adds nothing beyond that base initialisation.
		/// </summary>
		internal NeedleTypeGeneric(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Calls the base CreateUpdateObject and converts its result with ToModelObject, so callers
		/// get a NeedleTypeGeneric rather than the base return type; the result is a separate
		/// wrapper, not this instance.
		/// </summary>
		public NeedleTypeGeneric CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleTypeGeneric>();
		}

		/// <summary>
		/// Reads this class's own ModelObject attribute by reflection, ignoring inherited ones. The
		/// [0] index throws if the attribute were removed, and the as cast gives null if the first
		/// entry were another type; with the attribute above it returns the one named
		/// "NeedleTypeGenericDescription".
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleTypeGeneric).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// Each getter builds a new ParameterAccessor from this instance and a literal name, so two
		/// reads give two accessor objects for the same parameter. The key is the string, not the
		/// property name, so renaming the property leaves the parameter key unchanged.
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
		}

		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// The type argument fixes the value type the accessor works with: double here, int for
		/// PointStyle, string for Gauge, bool for the flags.
		/// </summary>
		public ParameterAccessor<double> NeedleLength
		{
			get { return new ParameterAccessor<double>(this, "NeedleLength"); }
		}

		public ParameterAccessor<int> PointStyle
		{
			get { return new ParameterAccessor<int>(this, "PointStyle"); }
		}

		/// <summary>
		/// Gauge is the only string-typed parameter in this class; every other accessor here is
		/// bool, int or double.
		/// </summary>
		public ParameterAccessor<string> Gauge
		{
			get { return new ParameterAccessor<string>(this, "Gauge"); }
		}

		public ParameterAccessor<double> NeedleOutDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
		}

		public ParameterAccessor<double> NeedleInnerDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); }
		}

		/// <summary>
		/// NeedleFlangeType and NeedleCoating are int-typed like PointStyle; the accessors pass the
		/// integer through with no mapping of their own.
		/// </summary>
		public ParameterAccessor<int> NeedleFlangeType
		{
			get { return new ParameterAccessor<int>(this, "NeedleFlangeType"); }
		}

		public ParameterAccessor<int> NeedleCoating
		{
			get { return new ParameterAccessor<int>(this, "NeedleCoating"); }
		}

		public ParameterAccessor<double> PenDepthMax
		{
			get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
		}

		public ParameterAccessor<double> PenVelMax
		{
			get { return new ParameterAccessor<double>(this, "PenVelMax"); }
		}

		public ParameterAccessor<double> PenVelDef
		{
			get { return new ParameterAccessor<double>(this, "PenVelDef"); }
		}

		/// <summary>
		/// BottomSense is the third bool parameter, alongside IsImmutable and IsEmbeddedResource at
		/// the top of the class.
		/// </summary>
		public ParameterAccessor<bool> BottomSense
		{
			get { return new ParameterAccessor<bool>(this, "BottomSense"); }
		}

		/// <summary>
		/// AspirateMax, AspirateDef and AspirateDelayDef form a group mirrored name for name by the
		/// three Dispense accessors below, each keyed by its own literal.
		/// </summary>
		public ParameterAccessor<double> AspirateMax
		{
			get { return new ParameterAccessor<double>(this, "AspirateMax"); }
		}

		public ParameterAccessor<double> AspirateDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDef"); }
		}

		public ParameterAccessor<double> AspirateDelayDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); }
		}

		public ParameterAccessor<double> DispenseMax
		{
			get { return new ParameterAccessor<double>(this, "DispenseMax"); }
		}

		public ParameterAccessor<double> DispenseDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDef"); }
		}

		public ParameterAccessor<double> DispenseDelayDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); }
		}

	}
	/// <summary>
	/// Guide types implement IAutomaticallyCreated, IToolTipType and IUnique instead of the
	/// ICopyable, ICreatable and INeedleType set used by needle types, and expose only two
	/// parameters.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleGuideTypePip20Magn2mLDescription")]
	public class NeedleGuideTypePip20Magn2mL : MachineObjectData, IAutomaticallyCreated, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IToolTipType, IUnique
	{
		/// <summary>
		/// Must stay equal to the attribute string above; nothing checks that.
		/// </summary>
		public const string TypeName = "NeedleGuideTypePip20Magn2mLDescription";

		internal NeedleGuideTypePip20Magn2mL(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Same conversion as the needle types: the base update object is re-wrapped as
		/// NeedleGuideTypePip20Magn2mL.
		/// </summary>
		public NeedleGuideTypePip20Magn2mL CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleGuideTypePip20Magn2mL>();
		}

		/// <summary>
		/// Returns the attribute named "NeedleGuideTypePip20Magn2mLDescription"; the [0] index
		/// depends on the attribute staying on the class.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleGuideTypePip20Magn2mL).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// Id is an int-typed accessor keyed "Id", rebuilt on every read like the others.
		/// </summary>
		public ParameterAccessor<int> Id
		{
			get { return new ParameterAccessor<int>(this, "Id"); }
		}

		/// <summary>
		/// Offset is the only Vector-typed parameter in this file; each read returns a new accessor
		/// for the same "Offset" key.
		/// </summary>
		public ParameterAccessor<Vector> Offset
		{
			get { return new ParameterAccessor<Vector>(this, "Offset"); }
		}

	}
	/// <summary>
	/// Same shape as the previous guide class: identical interfaces and the same two parameters,
	/// differing only in class and attribute names.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleGuideTypePipette1000Description")]
	public class NeedleGuideTypePipette1000 : MachineObjectData, IAutomaticallyCreated, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IToolTipType, IUnique
	{
		public const string TypeName = "NeedleGuideTypePipette1000Description";

		internal NeedleGuideTypePipette1000(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleGuideTypePipette1000.
		/// </summary>
		public NeedleGuideTypePipette1000 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleGuideTypePipette1000>();
		}

		private static ModelObjectAttribute Metadata
		{
			// Reflection over this class only, so it yields
			// "NeedleGuideTypePipette1000Description" and not another guide's name.
			get { return typeof(NeedleGuideTypePipette1000).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<int> Id
		{
			get { return new ParameterAccessor<int>(this, "Id"); }
		}

		public ParameterAccessor<Vector> Offset
		{
			get { return new ParameterAccessor<Vector>(this, "Offset"); }
		}

	}
	/// <summary>
	/// Third guide class with the same interfaces, Id and Offset; a parameter added here is not
	/// added to the other guides.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleGuideTypePipette200Description")]
	public class NeedleGuideTypePipette200 : MachineObjectData, IAutomaticallyCreated, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IToolTipType, IUnique
	{
		public const string TypeName = "NeedleGuideTypePipette200Description";

		internal NeedleGuideTypePipette200(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleGuideTypePipette200.
		/// </summary>
		public NeedleGuideTypePipette200 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleGuideTypePipette200>();
		}

		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleGuideTypePipette200).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<int> Id
		{
			get { return new ParameterAccessor<int>(this, "Id"); }
		}

		/// <summary>
		/// Same "Offset" key as the other guides; the parameter name is shared, the owning class
		/// differs.
		/// </summary>
		public ParameterAccessor<Vector> Offset
		{
			get { return new ParameterAccessor<Vector>(this, "Offset"); }
		}

	}
	/// <summary>
	/// Fourth guide class, structurally identical to the three before it.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleGuideTypePipette20Description")]
	public class NeedleGuideTypePipette20 : MachineObjectData, IAutomaticallyCreated, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IToolTipType, IUnique
	{
		public const string TypeName = "NeedleGuideTypePipette20Description";

		internal NeedleGuideTypePipette20(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleGuideTypePipette20.
		/// </summary>
		public NeedleGuideTypePipette20 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleGuideTypePipette20>();
		}

		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleGuideTypePipette20).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// Keyed "Id" exactly like the other guide classes' Id accessors.
		/// </summary>
		public ParameterAccessor<int> Id
		{
			get { return new ParameterAccessor<int>(this, "Id"); }
		}

		public ParameterAccessor<Vector> Offset
		{
			get { return new ParameterAccessor<Vector>(this, "Offset"); }
		}

	}
	/// <summary>
	/// Fifth guide class, again only Id and Offset under the same interface set.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleGuideTypeDRANONOGasbenchDescription")]
	public class NeedleGuideTypeDRANONOGasbench : MachineObjectData, IAutomaticallyCreated, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IToolTipType, IUnique
	{
		public const string TypeName = "NeedleGuideTypeDRANONOGasbenchDescription";

		internal NeedleGuideTypeDRANONOGasbench(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleGuideTypeDRANONOGasbench.
		/// </summary>
		public NeedleGuideTypeDRANONOGasbench CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleGuideTypeDRANONOGasbench>();
		}

		private static ModelObjectAttribute Metadata
		{
			// The attribute's name string here has the same letters as the class name followed by
			// "Description", the pattern every class in this file follows.
			get { return typeof(NeedleGuideTypeDRANONOGasbench).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<int> Id
		{
			get { return new ParameterAccessor<int>(this, "Id"); }
		}

		public ParameterAccessor<Vector> Offset
		{
			get { return new ParameterAccessor<Vector>(this, "Offset"); }
		}

	}
	/// <summary>
	/// Same nineteen accessors as NeedleTypeGeneric with identical names and types; only the class
	/// name, the attribute name and TypeName differ, so a parameter added to one needle class is
	/// not picked up by the others.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleType_53Description")]
	public class NeedleType_53 : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		public const string TypeName = "NeedleType_53Description";

		internal NeedleType_53(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleType_53, so callers keep the concrete type.
		/// </summary>
		public NeedleType_53 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleType_53>();
		}

		private static ModelObjectAttribute Metadata
		{
			// Yields the attribute named "NeedleType_53Description"; it throws rather than
			// returning null if the attribute is missing.
			get { return typeof(NeedleType_53).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<bool> IsImmutable
		{
			get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
		}

		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// Keyed "NeedleLength" as in every needle class; the literal has to match across classes
		/// for shared code using the same name to see the same parameter.
		/// </summary>
		public ParameterAccessor<double> NeedleLength
		{
			get { return new ParameterAccessor<double>(this, "NeedleLength"); }
		}

		public ParameterAccessor<int> PointStyle
		{
			get { return new ParameterAccessor<int>(this, "PointStyle"); }
		}

		public ParameterAccessor<string> Gauge
		{
			get { return new ParameterAccessor<string>(this, "Gauge"); }
		}

		public ParameterAccessor<double> NeedleOutDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
		}

		public ParameterAccessor<double> NeedleInnerDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); }
		}

		public ParameterAccessor<int> NeedleFlangeType
		{
			get { return new ParameterAccessor<int>(this, "NeedleFlangeType"); }
		}

		public ParameterAccessor<int> NeedleCoating
		{
			get { return new ParameterAccessor<int>(this, "NeedleCoating"); }
		}

		public ParameterAccessor<double> PenDepthMax
		{
			get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
		}

		public ParameterAccessor<double> PenVelMax
		{
			get { return new ParameterAccessor<double>(this, "PenVelMax"); }
		}

		public ParameterAccessor<double> PenVelDef
		{
			get { return new ParameterAccessor<double>(this, "PenVelDef"); }
		}

		public ParameterAccessor<bool> BottomSense
		{
			get { return new ParameterAccessor<bool>(this, "BottomSense"); }
		}

		public ParameterAccessor<double> AspirateMax
		{
			get { return new ParameterAccessor<double>(this, "AspirateMax"); }
		}

		public ParameterAccessor<double> AspirateDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDef"); }
		}

		public ParameterAccessor<double> AspirateDelayDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); }
		}

		public ParameterAccessor<double> DispenseMax
		{
			get { return new ParameterAccessor<double>(this, "DispenseMax"); }
		}

		public ParameterAccessor<double> DispenseDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDef"); }
		}

		public ParameterAccessor<double> DispenseDelayDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); }
		}

	}
	/// <summary>
	/// Needle type with the same parameter set and interface list as NeedleTypeGeneric.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleType_55Description")]
	public class NeedleType_55 : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		public const string TypeName = "NeedleType_55Description";

		internal NeedleType_55(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleType_55.
		/// </summary>
		public NeedleType_55 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleType_55>();
		}

		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleType_55).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<bool> IsImmutable
		{
			get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
		}

		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
		}

		public ParameterAccessor<double> NeedleLength
		{
			get { return new ParameterAccessor<double>(this, "NeedleLength"); }
		}

		public ParameterAccessor<int> PointStyle
		{
			get { return new ParameterAccessor<int>(this, "PointStyle"); }
		}

		/// <summary>
		/// string-typed like every other Gauge accessor in the needle classes.
		/// </summary>
		public ParameterAccessor<string> Gauge
		{
			get { return new ParameterAccessor<string>(this, "Gauge"); }
		}

		public ParameterAccessor<double> NeedleOutDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
		}

		public ParameterAccessor<double> NeedleInnerDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); }
		}

		public ParameterAccessor<int> NeedleFlangeType
		{
			get { return new ParameterAccessor<int>(this, "NeedleFlangeType"); }
		}

		public ParameterAccessor<int> NeedleCoating
		{
			get { return new ParameterAccessor<int>(this, "NeedleCoating"); }
		}

		public ParameterAccessor<double> PenDepthMax
		{
			get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
		}

		public ParameterAccessor<double> PenVelMax
		{
			get { return new ParameterAccessor<double>(this, "PenVelMax"); }
		}

		public ParameterAccessor<double> PenVelDef
		{
			get { return new ParameterAccessor<double>(this, "PenVelDef"); }
		}

		public ParameterAccessor<bool> BottomSense
		{
			get { return new ParameterAccessor<bool>(this, "BottomSense"); }
		}

		/// <summary>
		/// First of the three Aspirate accessors, all double-typed.
		/// </summary>
		public ParameterAccessor<double> AspirateMax
		{
			get { return new ParameterAccessor<double>(this, "AspirateMax"); }
		}

		public ParameterAccessor<double> AspirateDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDef"); }
		}

		public ParameterAccessor<double> AspirateDelayDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); }
		}

		public ParameterAccessor<double> DispenseMax
		{
			get { return new ParameterAccessor<double>(this, "DispenseMax"); }
		}

		public ParameterAccessor<double> DispenseDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDef"); }
		}

		public ParameterAccessor<double> DispenseDelayDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); }
		}

	}
	/// <summary>
	/// Needle type with the same parameter set and interface list as NeedleTypeGeneric.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleType_80Description")]
	public class NeedleType_80 : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		public const string TypeName = "NeedleType_80Description";

		internal NeedleType_80(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleType_80.
		/// </summary>
		public NeedleType_80 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleType_80>();
		}

		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleType_80).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<bool> IsImmutable
		{
			get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
		}

		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
		}

		public ParameterAccessor<double> NeedleLength
		{
			get { return new ParameterAccessor<double>(this, "NeedleLength"); }
		}

		public ParameterAccessor<int> PointStyle
		{
			get { return new ParameterAccessor<int>(this, "PointStyle"); }
		}

		public ParameterAccessor<string> Gauge
		{
			get { return new ParameterAccessor<string>(this, "Gauge"); }
		}

		public ParameterAccessor<double> NeedleOutDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
		}

		public ParameterAccessor<double> NeedleInnerDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); }
		}

		public ParameterAccessor<int> NeedleFlangeType
		{
			get { return new ParameterAccessor<int>(this, "NeedleFlangeType"); }
		}

		public ParameterAccessor<int> NeedleCoating
		{
			get { return new ParameterAccessor<int>(this, "NeedleCoating"); }
		}

		/// <summary>
		/// Pen accessors here are double-typed, as in the other needle classes.
		/// </summary>
		public ParameterAccessor<double> PenDepthMax
		{
			get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
		}

		public ParameterAccessor<double> PenVelMax
		{
			get { return new ParameterAccessor<double>(this, "PenVelMax"); }
		}

		public ParameterAccessor<double> PenVelDef
		{
			get { return new ParameterAccessor<double>(this, "PenVelDef"); }
		}

		public ParameterAccessor<bool> BottomSense
		{
			get { return new ParameterAccessor<bool>(this, "BottomSense"); }
		}

		public ParameterAccessor<double> AspirateMax
		{
			get { return new ParameterAccessor<double>(this, "AspirateMax"); }
		}

		public ParameterAccessor<double> AspirateDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDef"); }
		}

		public ParameterAccessor<double> AspirateDelayDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); }
		}

		public ParameterAccessor<double> DispenseMax
		{
			get { return new ParameterAccessor<double>(this, "DispenseMax"); }
		}

		/// <summary>
		/// The Dispense group here mirrors the Aspirate group above: a maximum, a default and a
		/// default delay, all double.
		/// </summary>
		public ParameterAccessor<double> DispenseDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDef"); }
		}

		public ParameterAccessor<double> DispenseDelayDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); }
		}

	}
	/// <summary>
	/// Needle type with the same parameter set and interface list as NeedleTypeGeneric.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleType_93Description")]
	public class NeedleType_93 : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		public const string TypeName = "NeedleType_93Description";

		internal NeedleType_93(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleType_93.
		/// </summary>
		public NeedleType_93 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleType_93>();
		}

		private static ModelObjectAttribute Metadata
		{
			get { return typeof(NeedleType_93).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		/// <summary>
		/// The flag accessors at the top are bool, and like all accessors they are recreated on
		/// every read.
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
		}

		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
		}

		public ParameterAccessor<double> NeedleLength
		{
			get { return new ParameterAccessor<double>(this, "NeedleLength"); }
		}

		public ParameterAccessor<int> PointStyle
		{
			get { return new ParameterAccessor<int>(this, "PointStyle"); }
		}

		public ParameterAccessor<string> Gauge
		{
			get { return new ParameterAccessor<string>(this, "Gauge"); }
		}

		public ParameterAccessor<double> NeedleOutDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
		}

		public ParameterAccessor<double> NeedleInnerDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); }
		}

		public ParameterAccessor<int> NeedleFlangeType
		{
			get { return new ParameterAccessor<int>(this, "NeedleFlangeType"); }
		}

		public ParameterAccessor<int> NeedleCoating
		{
			get { return new ParameterAccessor<int>(this, "NeedleCoating"); }
		}

		public ParameterAccessor<double> PenDepthMax
		{
			get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
		}

		public ParameterAccessor<double> PenVelMax
		{
			get { return new ParameterAccessor<double>(this, "PenVelMax"); }
		}

		public ParameterAccessor<double> PenVelDef
		{
			get { return new ParameterAccessor<double>(this, "PenVelDef"); }
		}

		/// <summary>
		/// BottomSense keeps the same name and bool type as in every needle class.
		/// </summary>
		public ParameterAccessor<bool> BottomSense
		{
			get { return new ParameterAccessor<bool>(this, "BottomSense"); }
		}

		public ParameterAccessor<double> AspirateMax
		{
			get { return new ParameterAccessor<double>(this, "AspirateMax"); }
		}

		public ParameterAccessor<double> AspirateDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDef"); }
		}

		public ParameterAccessor<double> AspirateDelayDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); }
		}

		public ParameterAccessor<double> DispenseMax
		{
			get { return new ParameterAccessor<double>(this, "DispenseMax"); }
		}

		public ParameterAccessor<double> DispenseDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDef"); }
		}

		public ParameterAccessor<double> DispenseDelayDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); }
		}

	}
	/// <summary>
	/// Last needle type, again identical in parameters and interfaces to NeedleTypeGeneric.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "NeedleType_120Description")]
	public class NeedleType_120 : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		public const string TypeName = "NeedleType_120Description";

		/// <summary>
		/// Internal like every constructor here, so wrapping is limited to this assembly.
		/// </summary>
		internal NeedleType_120(MachineObjectData dataObject)
			: base((IMachineObjectData)dataObject) { }


		/// <summary>
		/// Re-wraps the base update object as NeedleType_120; the result is a new wrapper, not this
		/// instance.
		/// </summary>
		public NeedleType_120 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<NeedleType_120>();
		}

		private static ModelObjectAttribute Metadata
		{
			// Reflection reads only this class's attribute, giving "NeedleType_120Description".
			get { return typeof(NeedleType_120).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
		}

		public ParameterAccessor<bool> IsImmutable
		{
			get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
		}

		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// Each NeedleType_120 accessor is created with this instance, so it reaches this object's
		/// parameters, not those of another needle type.
		/// </summary>
		public ParameterAccessor<double> NeedleLength
		{
			get { return new ParameterAccessor<double>(this, "NeedleLength"); }
		}

		public ParameterAccessor<int> PointStyle
		{
			get { return new ParameterAccessor<int>(this, "PointStyle"); }
		}

		public ParameterAccessor<string> Gauge
		{
			get { return new ParameterAccessor<string>(this, "Gauge"); }
		}

		public ParameterAccessor<double> NeedleOutDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
		}

		public ParameterAccessor<double> NeedleInnerDia
		{
			get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); }
		}

		public ParameterAccessor<int> NeedleFlangeType
		{
			get { return new ParameterAccessor<int>(this, "NeedleFlangeType"); }
		}

		public ParameterAccessor<int> NeedleCoating
		{
			get { return new ParameterAccessor<int>(this, "NeedleCoating"); }
		}

		public ParameterAccessor<double> PenDepthMax
		{
			get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
		}

		public ParameterAccessor<double> PenVelMax
		{
			get { return new ParameterAccessor<double>(this, "PenVelMax"); }
		}

		public ParameterAccessor<double> PenVelDef
		{
			get { return new ParameterAccessor<double>(this, "PenVelDef"); }
		}

		public ParameterAccessor<bool> BottomSense
		{
			get { return new ParameterAccessor<bool>(this, "BottomSense"); }
		}

		public ParameterAccessor<double> AspirateMax
		{
			get { return new ParameterAccessor<double>(this, "AspirateMax"); }
		}

		public ParameterAccessor<double> AspirateDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDef"); }
		}

		public ParameterAccessor<double> AspirateDelayDef
		{
			get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); }
		}

		public ParameterAccessor<double> DispenseMax
		{
			get { return new ParameterAccessor<double>(this, "DispenseMax"); }
		}

		public ParameterAccessor<double> DispenseDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDef"); }
		}

		/// <summary>
		/// Last accessor of the set; like the rest it holds no value itself and only pairs this
		/// instance with the "DispenseDelayDef" key.
		/// </summary>
		public ParameterAccessor<double> DispenseDelayDef
		{
			get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); }
		}

	}
}
